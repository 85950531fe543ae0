/*
 * Sets the enabled flag of one Mcp server link; IsEnabled is false when it is not sent.
 */
namespace Ixtetor.AIManagement.McpServers;

public class WorkspaceMcpServerUpdateInput
{
    public Guid McpServerId { get; set; }
    public bool IsEnabled { get; set; }
}
