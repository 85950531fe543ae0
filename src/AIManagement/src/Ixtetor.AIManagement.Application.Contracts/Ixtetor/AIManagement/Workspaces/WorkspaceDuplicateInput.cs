/*
 * The name for a copy; the tests expect the other settings, such as the model, to come from the
 * source.
 */
namespace Ixtetor.AIManagement.Workspaces;

public class WorkspaceDuplicateInput
{
    public string Name { get; set; }
}
