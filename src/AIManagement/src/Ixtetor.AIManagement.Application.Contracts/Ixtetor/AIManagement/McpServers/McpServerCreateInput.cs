/*
 * Fields for creating an Mcp server; none of them is required or validated here.
 */
namespace Ixtetor.AIManagement.McpServers;

public class McpServerCreateInput
{
    public string Name { get; set; }
    public string Endpoint { get; set; }
    public string Description { get; set; }
}
