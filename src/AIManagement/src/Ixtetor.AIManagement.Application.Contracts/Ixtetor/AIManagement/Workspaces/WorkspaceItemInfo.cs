/*
 * A minimal workspace description that holds nothing but a name string.
 */
namespace Ixtetor.AIManagement.Workspaces;

public class WorkspaceItemInfo
{
    public string Name { get; set; }
}
