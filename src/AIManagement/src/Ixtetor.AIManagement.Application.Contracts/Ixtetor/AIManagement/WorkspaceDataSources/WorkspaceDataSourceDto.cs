/*
 * A file record tied to a workspace by WorkspaceId; LastIndexedTime is nullable, and the tests
 * expect it to be set after reindexing.
 */
namespace Ixtetor.AIManagement.WorkspaceDataSources;

public class WorkspaceDataSourceDto
{
    public Guid Id { get; set; }
    public Guid WorkspaceId { get; set; }
    public string FileName { get; set; }
    public string ContentType { get; set; }
    public long FileSize { get; set; }
    public DateTime? LastIndexedTime { get; set; }
}
