/*
 * Declares workspace management: CRUD by id, lookup by name, duplication, provider catalogs for
 * chat, embedders and vector stores, and a workspace's MCP server connections. Each provider
 * catalog query comes in two overloads, one scoped to an application name and one without it.
 */
using Ixtetor.AIManagement.McpServers;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Application.Services;

namespace Ixtetor.AIManagement.Workspaces;

public interface IWorkspaceAppService : IApplicationService
{
    Task<WorkspaceDetailDto> CreateAsync(WorkspaceCreateInput input);

    Task DeleteAsync(Guid id);

    Task<WorkspaceDetailDto> GetAsync(Guid id);

    Task<PagedResultDto<WorkspaceDto>> GetListAsync(WorkspaceGetListInput input);

    Task<PagedResultDto<WorkspaceProviderDto>> GetProvidersAsync(WorkspaceGetProvidersInput input);

    Task<PagedResultDto<EmbedderProviderDto>> GetEmbedderProvidersAsync();

    Task<PagedResultDto<VectorStoreProviderDto>> GetVectorStoreProvidersAsync();

    Task<WorkspaceDetailDto> UpdateAsync(Guid id, WorkspaceUpdateInput input);

    /// <summary>
    /// Duplication takes the source workspace id plus a separate input that describes the copy.
    /// </summary>
    Task<WorkspaceDetailDto> DuplicateAsync(Guid id, WorkspaceDuplicateInput input);

    Task<List<WorkspaceMcpServerDto>> GetMcpServerConnectionsAsync(Guid workspaceId);

    Task<WorkspaceMcpServerDto> AddMcpServerConnectionAsync(Guid workspaceId, WorkspaceMcpServerConnectionInput input);

    Task<WorkspaceMcpServerDto> UpdateMcpServerConnectionAsync(Guid workspaceId, WorkspaceMcpServerUpdateInput input);

    Task RemoveMcpServerConnectionAsync(Guid workspaceId, Guid mcpServerId);

    Task<WorkspaceDetailDto> GetByNameAsync(string name);

    /// <summary>
    /// Overload scoped to one application name; the earlier overload takes only the paging input.
    /// </summary>
    Task<PagedResultDto<WorkspaceProviderDto>> GetProvidersAsync(string applicationName, WorkspaceGetProvidersInput input);

    Task<PagedResultDto<EmbedderProviderDto>> GetEmbedderProvidersAsync(string applicationName);

    Task<PagedResultDto<VectorStoreProviderDto>> GetVectorStoreProvidersAsync(string applicationName);
}
