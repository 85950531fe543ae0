/*
 * Declares operations on the data sources of a workspace. Creation needs the owning workspace id,
 * and listing can cover all sources or one workspace. A source's file can be downloaded as remote
 * stream content, and indexing can be rerun for one source or for every source of a workspace.
 */
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Application.Services;
using Ixtetor.Vcp.Content;

namespace Ixtetor.AIManagement.WorkspaceDataSources;

public interface IWorkspaceDataSourceAppService : IApplicationService
{
    Task<WorkspaceDataSourceUploadOptionsDto> GetUploadOptionsAsync();

    Task<WorkspaceDataSourceDto> CreateAsync(Guid workspaceId, WorkspaceDataSourceCreateInput input);

    Task DeleteAsync(Guid id);

    Task<WorkspaceDataSourceDto> GetAsync(Guid id);

    Task<PagedResultDto<WorkspaceDataSourceDto>> GetListAsync(WorkspaceDataSourceGetListInput input);

    Task<PagedResultDto<WorkspaceDataSourceDto>> GetListByWorkspaceIdAsync(Guid workspaceId, WorkspaceDataSourceGetListInput input);

    Task<WorkspaceDataSourceDto> UpdateAsync(Guid id, WorkspaceDataSourceUpdateInput input);

    Task<IRemoteStreamContent> DownloadAsync(Guid id);

    Task ReIndexAsync(Guid id);

    Task ReIndexAllAsync(Guid workspaceId);
}
