/*
 * One provider entry, identified only by its name string.
 */
namespace Ixtetor.AIManagement.Workspaces;

public class WorkspaceProviderDto
{
    public string Name { get; set; }
}
