/*
 * Declares the MCP server application service. Create, update and the single lookups by id or name
 * return the detailed DTO, listing returns a paged summary, and a connection test runs by id.
 */
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Application.Services;

namespace Ixtetor.AIManagement.McpServers;

public interface IMcpServerAppService : IApplicationService
{
    Task<McpServerDetailDto> CreateAsync(McpServerCreateInput input);

    Task DeleteAsync(Guid id);

    Task<McpServerDetailDto> GetAsync(Guid id);

    Task<PagedResultDto<McpServerDto>> GetListAsync(McpServerGetListInput input);

    Task<McpServerDetailDto> UpdateAsync(Guid id, McpServerUpdateInput input);

    Task<McpServerDetailDto> GetByNameAsync(string name);

    Task<McpServerTestConnectionResultDto> TestConnectionAsync(Guid id);
}
