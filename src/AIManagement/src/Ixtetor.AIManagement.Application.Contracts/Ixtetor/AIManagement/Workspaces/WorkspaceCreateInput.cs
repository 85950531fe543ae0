/*
 * Create input is the update input plus the workspace name.
 */
namespace Ixtetor.AIManagement.Workspaces;

public class WorkspaceCreateInput : WorkspaceUpdateInput
{
    public string Name { get; set; }
}
