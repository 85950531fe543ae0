/*
 * Implements IWorkspaceAppService on the client. Each method sends its own name and a
 * ClientProxyRequestTypeValue of its arguments, keyed by declared type, to the inherited
 * RequestAsync and awaits the typed result. The calls cover workspace create, read, update, delete
 * and duplication, the provider catalogs, and the MCP server connections of a workspace.
 * GetProvidersAsync, GetEmbedderProvidersAsync and GetVectorStoreProvidersAsync each have two
 * overloads that share one nameof value. The overloads differ only in the count and types of the
 * arguments they send, so adding or reordering those entries changes which remote action is
 * matched.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixtetor.AIManagement.McpServers;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.Http.Client.ClientProxying;
using Ixtetor.AIManagement.Workspaces;

// ReSharper disable once CheckNamespace
namespace Ixtetor.AIManagement.Workspaces
{
    /// <summary>
    /// Replaces any earlier IWorkspaceAppService registration, so clients that resolve the
    /// interface get this HTTP proxy.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IWorkspaceAppService), typeof(WorkspaceClientProxy))]
    public class WorkspaceClientProxy : ClientProxyBase<IWorkspaceAppService>, IWorkspaceAppService
    {
        public virtual async Task<WorkspaceDetailDto> CreateAsync(WorkspaceCreateInput input)
        {
            return await RequestAsync<WorkspaceDetailDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(WorkspaceCreateInput), input }
            }).ConfigureAwait(false);
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            }).ConfigureAwait(false);
        }

        public virtual async Task<WorkspaceDetailDto> GetAsync(Guid id)
        {
            return await RequestAsync<WorkspaceDetailDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            }).ConfigureAwait(false);
        }

        public virtual async Task<PagedResultDto<WorkspaceDto>> GetListAsync(WorkspaceGetListInput input)
        {
            return await RequestAsync<PagedResultDto<WorkspaceDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(WorkspaceGetListInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// This overload sends only the filter input. The overload that takes an applicationName
        /// sends a string entry first.
        /// </summary>
        public virtual async Task<PagedResultDto<WorkspaceProviderDto>> GetProvidersAsync(WorkspaceGetProvidersInput input)
        {
            return await RequestAsync<PagedResultDto<WorkspaceProviderDto>>(nameof(GetProvidersAsync), new ClientProxyRequestTypeValue
            {
                { typeof(WorkspaceGetProvidersInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// No argument collection is passed, so the request carries no parameters. The
        /// applicationName overload below sends one string entry under the same action name.
        /// </summary>
        public virtual async Task<PagedResultDto<EmbedderProviderDto>> GetEmbedderProvidersAsync()
        {
            return await RequestAsync<PagedResultDto<EmbedderProviderDto>>(nameof(GetEmbedderProvidersAsync)).ConfigureAwait(false);
        }

        public virtual async Task<PagedResultDto<VectorStoreProviderDto>> GetVectorStoreProvidersAsync()
        {
            return await RequestAsync<PagedResultDto<VectorStoreProviderDto>>(nameof(GetVectorStoreProvidersAsync)).ConfigureAwait(false);
        }

        public virtual async Task<WorkspaceDetailDto> UpdateAsync(Guid id, WorkspaceUpdateInput input)
        {
            return await RequestAsync<WorkspaceDetailDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(WorkspaceUpdateInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the id of the source workspace followed by the duplicate input, and returns the
        /// new workspace's detail DTO.
        /// </summary>
        public virtual async Task<WorkspaceDetailDto> DuplicateAsync(Guid id, WorkspaceDuplicateInput input)
        {
            return await RequestAsync<WorkspaceDetailDto>(nameof(DuplicateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(WorkspaceDuplicateInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a plain List rather than a paged result, so all connections of the workspace
        /// come back in one response.
        /// </summary>
        public virtual async Task<List<WorkspaceMcpServerDto>> GetMcpServerConnectionsAsync(Guid workspaceId)
        {
            return await RequestAsync<List<WorkspaceMcpServerDto>>(nameof(GetMcpServerConnectionsAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), workspaceId }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// The workspace id is always the first entry for connection calls; the input follows it
        /// and the single resulting connection DTO is returned.
        /// </summary>
        public virtual async Task<WorkspaceMcpServerDto> AddMcpServerConnectionAsync(Guid workspaceId, WorkspaceMcpServerConnectionInput input)
        {
            return await RequestAsync<WorkspaceMcpServerDto>(nameof(AddMcpServerConnectionAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), workspaceId },
                { typeof(WorkspaceMcpServerConnectionInput), input }
            }).ConfigureAwait(false);
        }

        public virtual async Task<WorkspaceMcpServerDto> UpdateMcpServerConnectionAsync(Guid workspaceId, WorkspaceMcpServerUpdateInput input)
        {
            return await RequestAsync<WorkspaceMcpServerDto>(nameof(UpdateMcpServerConnectionAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), workspaceId },
                { typeof(WorkspaceMcpServerUpdateInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Both entries are keyed by typeof(Guid), so only their order tells them apart: the
        /// workspace comes first, then the MCP server. Swapping the two arguments would send the
        /// ids in the wrong positions.
        /// </summary>
        public virtual async Task RemoveMcpServerConnectionAsync(Guid workspaceId, Guid mcpServerId)
        {
            await RequestAsync(nameof(RemoveMcpServerConnectionAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), workspaceId },
                { typeof(Guid), mcpServerId }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Looks up a workspace by name using a single string entry, and returns the same detail
        /// DTO as the Guid-based GetAsync.
        /// </summary>
        public virtual async Task<WorkspaceDetailDto> GetByNameAsync(string name)
        {
            return await RequestAsync<WorkspaceDetailDto>(nameof(GetByNameAsync), new ClientProxyRequestTypeValue
            {
                { typeof(string), name }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Both entries are built on one line: first the string key for applicationName, then the
        /// filter input. This is the order that separates the call from the one-argument overload.
        /// </summary>
        public virtual async Task<PagedResultDto<WorkspaceProviderDto>> GetProvidersAsync(string applicationName, WorkspaceGetProvidersInput input)
        {
            return await RequestAsync<PagedResultDto<WorkspaceProviderDto>>(nameof(GetProvidersAsync), new ClientProxyRequestTypeValue
            {
                { typeof(string), applicationName }, { typeof(WorkspaceGetProvidersInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Scopes the embedder provider list to one application by sending its name as the only
        /// string entry.
        /// </summary>
        public virtual async Task<PagedResultDto<EmbedderProviderDto>> GetEmbedderProvidersAsync(string applicationName)
        {
            return await RequestAsync<PagedResultDto<EmbedderProviderDto>>(nameof(GetEmbedderProvidersAsync), new ClientProxyRequestTypeValue
            {
                { typeof(string), applicationName }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Same pattern as the embedder overload above, but it returns the vector store providers
        /// for the named application.
        /// </summary>
        public virtual async Task<PagedResultDto<VectorStoreProviderDto>> GetVectorStoreProvidersAsync(string applicationName)
        {
            return await RequestAsync<PagedResultDto<VectorStoreProviderDto>>(nameof(GetVectorStoreProvidersAsync), new ClientProxyRequestTypeValue
            {
                { typeof(string), applicationName }
            }).ConfigureAwait(false);
        }
    }
}
