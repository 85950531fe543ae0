/*
 * An empty list query with no filter or paging fields of its own.
 */
namespace Ixtetor.AIManagement.WorkspaceDataSources;

public class WorkspaceDataSourceGetListInput
{
}
