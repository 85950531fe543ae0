/*
 * Extends the MCP server summary DTO with a description for detail views.
 */
namespace Ixtetor.AIManagement.McpServers;

public class McpServerDetailDto : McpServerDto
{
    public string Description { get; set; }
}
