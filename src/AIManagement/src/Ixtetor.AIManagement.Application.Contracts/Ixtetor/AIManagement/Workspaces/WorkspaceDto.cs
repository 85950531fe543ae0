namespace Ixtetor.AIManagement.Workspaces;

/// <summary>
/// A workspace summary; the tests expect ApplicationName to be filled after an application saves
/// the workspace.
/// </summary>
public class WorkspaceDto
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Provider { get; set; }
    public string ModelName { get; set; }
    public string ApplicationName { get; set; }
    public bool IsActive { get; set; }
}
