/*
 * Update input carries just the data source's file name.
 */
namespace Ixtetor.AIManagement.WorkspaceDataSources;

public class WorkspaceDataSourceUpdateInput
{
    public string FileName { get; set; }
}
