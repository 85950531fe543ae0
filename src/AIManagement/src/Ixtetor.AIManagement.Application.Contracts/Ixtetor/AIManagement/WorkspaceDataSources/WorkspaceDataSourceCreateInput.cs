/*
 * An upload request that wraps a single file as remote stream content.
 */
using Ixtetor.Vcp.Content;

namespace Ixtetor.AIManagement.WorkspaceDataSources;

public class WorkspaceDataSourceCreateInput
{
    public IRemoteStreamContent File { get; set; }
}
