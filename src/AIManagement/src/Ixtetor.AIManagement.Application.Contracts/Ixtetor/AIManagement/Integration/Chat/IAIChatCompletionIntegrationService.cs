/*
 * Declares the chat completion contract addressed by workspace name, with one call that returns a
 * whole response and one that yields updates.
 */
using Ixtetor.Vcp;
using Ixtetor.Vcp.Application.Services;

namespace Ixtetor.AIManagement.Integration.Chat;

[IntegrationService]
public interface IAIChatCompletionIntegrationService : IApplicationService
{
    Task<AIChatCompletionIntegrationResponseDto> ChatCompletionsAsync(string workspaceName, AIChatCompletionIntegrationRequestDto input);

    /// <summary>
    /// Returns an IAsyncEnumerable, so callers consume updates with await foreach or async LINQ.
    /// </summary>
    IAsyncEnumerable<AIChatCompletionIntegrationResponseUpdateDto> StreamChatCompletionsAsync(string workspaceName, AIChatCompletionIntegrationRequestDto input);
}
