/*
 * Upload limits: the allowed extensions (the tests expect ".md" among them) and a maximum file
 * size.
 */
namespace Ixtetor.AIManagement.WorkspaceDataSources;

public class WorkspaceDataSourceUploadOptionsDto
{
    public string[] AllowedExtensions { get; set; }
    public long MaxFileSize { get; set; }
}
