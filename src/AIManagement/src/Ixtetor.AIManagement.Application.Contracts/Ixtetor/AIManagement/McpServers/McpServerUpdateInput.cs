/*
 * Update input reuses the create input's fields and adds none of its own.
 */
namespace Ixtetor.AIManagement.McpServers;

public class McpServerUpdateInput : McpServerCreateInput
{
}
