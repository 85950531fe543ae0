/*
 * An empty list query with no filter or paging fields.
 */
namespace Ixtetor.AIManagement.Workspaces;

public class WorkspaceGetListInput
{
}
