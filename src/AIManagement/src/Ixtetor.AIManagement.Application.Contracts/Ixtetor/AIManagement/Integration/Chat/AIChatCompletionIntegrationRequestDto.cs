/*
 * A chat request carrying an ordered list of messages; nothing here checks the list for null or
 * emptiness.
 */
namespace Ixtetor.AIManagement.Integration.Chat;

public class AIChatCompletionIntegrationRequestDto
{
    public List<AIChatMessageIntegrationDto> Messages { get; set; }
}
