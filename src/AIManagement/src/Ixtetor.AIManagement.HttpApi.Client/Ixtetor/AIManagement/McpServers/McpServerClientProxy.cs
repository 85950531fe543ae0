/*
 * Implements IMcpServerAppService on the client by forwarding each call to the inherited
 * RequestAsync. Each method passes its own name, taken with nameof, together with a
 * ClientProxyRequestTypeValue that holds its arguments keyed by their declared types, and awaits
 * the typed result. Because the class replaces existing registrations, resolving
 * IMcpServerAppService in a client application returns this proxy. Each await uses
 * ConfigureAwait(false), so continuations do not return to the caller's synchronization context.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.Http.Client.ClientProxying;
using Ixtetor.AIManagement.McpServers;

namespace Ixtetor.AIManagement.McpServers
{
    /// <summary>
    /// ReplaceServices makes this proxy override an earlier registration of the interface, and
    /// ExposeServices also lets code inject the concrete proxy type directly.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IMcpServerAppService), typeof(McpServerClientProxy))]
    public class McpServerClientProxy : ClientProxyBase<IMcpServerAppService>, IMcpServerAppService
    {
        public virtual async Task<McpServerDetailDto> CreateAsync(McpServerCreateInput input)
        {
            return await RequestAsync<McpServerDetailDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(McpServerCreateInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Delete returns no body, so the non-generic RequestAsync is used and only completion or
        /// failure reaches the caller.
        /// </summary>
        public virtual async Task DeleteAsync(Guid id)
        {
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            }).ConfigureAwait(false);
        }

        public virtual async Task<McpServerDetailDto> GetAsync(Guid id)
        {
            return await RequestAsync<McpServerDetailDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            }).ConfigureAwait(false);
        }

        public virtual async Task<PagedResultDto<McpServerDto>> GetListAsync(McpServerGetListInput input)
        {
            return await RequestAsync<PagedResultDto<McpServerDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(McpServerGetListInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Two entries are sent in the same order as the parameters: the id first, then the update
        /// input.
        /// </summary>
        public virtual async Task<McpServerDetailDto> UpdateAsync(Guid id, McpServerUpdateInput input)
        {
            return await RequestAsync<McpServerDetailDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(McpServerUpdateInput), input }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Looks the server up by its name instead of its Guid, using the same request pattern with
        /// a single string entry.
        /// </summary>
        public virtual async Task<McpServerDetailDto> GetByNameAsync(string name)
        {
            return await RequestAsync<McpServerDetailDto>(nameof(GetByNameAsync), new ClientProxyRequestTypeValue
            {
                { typeof(string), name }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Only the server id is sent, and the outcome comes back as
        /// McpServerTestConnectionResultDto rather than as an exception-only signal.
        /// </summary>
        public virtual async Task<McpServerTestConnectionResultDto> TestConnectionAsync(Guid id)
        {
            return await RequestAsync<McpServerTestConnectionResultDto>(nameof(TestConnectionAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            }).ConfigureAwait(false);
        }
    }
}
