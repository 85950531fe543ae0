/*
 * An empty providers query with no filter or paging fields.
 */
namespace Ixtetor.AIManagement.Workspaces;

public class WorkspaceGetProvidersInput
{
}
