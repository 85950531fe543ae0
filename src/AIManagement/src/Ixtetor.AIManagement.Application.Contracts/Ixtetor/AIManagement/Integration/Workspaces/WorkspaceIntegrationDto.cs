/*
 * A workspace name and an active flag; the flag is false unless it is set.
 */
namespace Ixtetor.AIManagement.Integration.Workspaces;

public class WorkspaceIntegrationDto
{
    public string Name { get; set; }
    public bool IsActive { get; set; }
}
