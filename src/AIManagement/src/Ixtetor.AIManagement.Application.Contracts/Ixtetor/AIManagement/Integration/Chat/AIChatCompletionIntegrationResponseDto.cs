/*
 * A whole chat answer, held as a single content string.
 */
namespace Ixtetor.AIManagement.Integration.Chat;

public class AIChatCompletionIntegrationResponseDto
{
    public string Content { get; set; }
}
