/*
 * One link between a workspace and an Mcp server, with both ids, the server's name and an enabled
 * flag.
 */
namespace Ixtetor.AIManagement.McpServers;

public class WorkspaceMcpServerDto
{
    public Guid WorkspaceId { get; set; }
    public Guid McpServerId { get; set; }
    public string McpServerName { get; set; }
    public bool IsEnabled { get; set; }
}
