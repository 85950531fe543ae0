/*
 * Identifies, by Guid, the Mcp server to connect to a workspace.
 */
namespace Ixtetor.AIManagement.McpServers;

public class WorkspaceMcpServerConnectionInput
{
    public Guid McpServerId { get; set; }
}
