/*
 * Implements IWorkspaceDataSourceAppService on the client. Each operation is forwarded to the
 * inherited RequestAsync under its method name, with the arguments keyed by declared type. The
 * calls fall into three groups. Workspace-scoped calls send a workspace id first: create, list by
 * workspace, and re-index all. Calls on a single data source send only its id, plus an input where
 * needed: get, update, delete, download and re-index. GetUploadOptionsAsync sends no arguments.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.Http.Client.ClientProxying;
using Ixtetor.AIManagement.Workspaces;

// ReSharper disable once CheckNamespace
namespace Ixtetor.AIManagement.WorkspaceDataSources
{
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IWorkspaceDataSourceAppService), typeof(WorkspaceDataSourceClientProxy))]
    public class WorkspaceDataSourceClientProxy : ClientProxyBase<IWorkspaceDataSourceAppService>, IWorkspaceDataSourceAppService
    {
        /// <summary>
        /// No argument collection is passed, so the request carries no parameters.
        /// </summary>
        public virtual async Task<WorkspaceDataSourceUploadOptionsDto> GetUploadOptionsAsync()
        {
            return await RequestAsync<WorkspaceDataSourceUploadOptionsDto>(nameof(GetUploadOptionsAsync)).ConfigureAwait(false);
        }

        /// <summary>
        /// The owning workspace id comes first and the create input second, matching the parameter
        /// order.
        /// </summary>
        public virtual async Task<WorkspaceDataSourceDto> CreateAsync(Guid workspaceId, WorkspaceDataSourceCreateInput input)
        {
            return await RequestAsync<WorkspaceDataSourceDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), workspaceId },
                { typeof(WorkspaceDataSourceCreateInput), input }
            }).ConfigureAwait(false);
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            }).ConfigureAwait(false);
        }

        public virtual async Task<WorkspaceDataSourceDto> GetAsync(Guid id)
        {
            return await RequestAsync<WorkspaceDataSourceDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// This list call has no workspace id, unlike GetListByWorkspaceIdAsync below, which puts a
        /// Guid entry before the same input type.
        /// </summary>
        public virtual async Task<PagedResultDto<WorkspaceDataSourceDto>> GetListAsync(WorkspaceDataSourceGetListInput input)
        {
            return await RequestAsync<PagedResultDto<WorkspaceDataSourceDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(WorkspaceDataSourceGetListInput), input }
            }).ConfigureAwait(false);
        }

        public virtual async Task<PagedResultDto<WorkspaceDataSourceDto>> GetListByWorkspaceIdAsync(Guid workspaceId, WorkspaceDataSourceGetListInput input)
        {
            return await RequestAsync<PagedResultDto<WorkspaceDataSourceDto>>(nameof(GetListByWorkspaceIdAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), workspaceId },
                { typeof(WorkspaceDataSourceGetListInput), input }
            }).ConfigureAwait(false);
        }

        public virtual async Task<WorkspaceDataSourceDto> UpdateAsync(Guid id, WorkspaceDataSourceUpdateInput input)
        {
            return await RequestAsync<WorkspaceDataSourceDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(WorkspaceDataSourceUpdateInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// The result is requested as IRemoteStreamContent rather than a DTO, so the caller reads
        /// the file content from the returned stream object.
        /// </summary>
        public virtual async Task<Vcp.Content.IRemoteStreamContent> DownloadAsync(Guid id)
        {
            return await RequestAsync<Vcp.Content.IRemoteStreamContent>(nameof(DownloadAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Re-indexes one data source by its id. No value is returned, so the task reports only
        /// that the remote call completed or failed.
        /// </summary>
        public virtual async Task ReIndexAsync(Guid id)
        {
            await RequestAsync(nameof(ReIndexAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the workspace id rather than a data source id, so the re-index request covers the
        /// whole workspace.
        /// </summary>
        public virtual async Task ReIndexAllAsync(Guid workspaceId)
        {
            await RequestAsync(nameof(ReIndexAllAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), workspaceId }
            }).ConfigureAwait(false);
        }
    }
}
