/*
 * An Mcp server as it is returned: its Guid id, its name and its endpoint string.
 */
namespace Ixtetor.AIManagement.McpServers;

public class McpServerDto
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Endpoint { get; set; }
}
