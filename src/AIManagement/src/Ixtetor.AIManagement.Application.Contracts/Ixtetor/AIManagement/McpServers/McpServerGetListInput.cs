/*
 * An empty list query with no filter, paging or sorting fields.
 */
namespace Ixtetor.AIManagement.McpServers;

public class McpServerGetListInput
{
}
