/*
 * Implements the chat-completion integration interface as a client proxy: each method passes its
 * own name and its arguments to a request helper inherited from ClientProxyBase. One method
 * returns a single response, the other a sequence of update items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixtetor.AIManagement.Integration.Chat;
using Ixtetor.Vcp;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.Http.Client.ClientProxying;

namespace Ixtetor.AIManagement.Integration.Chat;

[IntegrationService]
[Dependency(ReplaceServices = true)]
[ExposeServices(typeof(IAIChatCompletionIntegrationService), typeof(AIChatCompletionClientProxy))]
public class AIChatCompletionClientProxy : ClientProxyBase<IAIChatCompletionIntegrationService>, IAIChatCompletionIntegrationService
{
    public virtual async Task<AIChatCompletionIntegrationResponseDto> ChatCompletionsAsync(string workspaceName, AIChatCompletionIntegrationRequestDto input)
    {
        // The arguments are listed by declared type in parameter order, workspace name first;
        // nameof keeps the passed name matched to the interface member if it is renamed.
        return await RequestAsync<AIChatCompletionIntegrationResponseDto>(nameof(ChatCompletionsAsync), new ClientProxyRequestTypeValue
        {
            { typeof(string), workspaceName },
            { typeof(AIChatCompletionIntegrationRequestDto), input }
        });
    }

    /// <summary>
    /// Not marked async: the sequence from RequestAsyncEnumerable is handed back as is, with no
    /// await here.
    /// </summary>
    public virtual IAsyncEnumerable<AIChatCompletionIntegrationResponseUpdateDto> StreamChatCompletionsAsync(string workspaceName, AIChatCompletionIntegrationRequestDto input)
    {
        return RequestAsyncEnumerable<AIChatCompletionIntegrationResponseUpdateDto>(nameof(StreamChatCompletionsAsync), new ClientProxyRequestTypeValue
        {
            { typeof(string), workspaceName },
            { typeof(AIChatCompletionIntegrationRequestDto), input }
        });
    }
}
