/*
 * The result of a connection test: a success flag plus a message string.
 */
namespace Ixtetor.AIManagement.McpServers;

public class McpServerTestConnectionResultDto
{
    public bool IsSuccess { get; set; }
    public string Message { get; set; }
}
