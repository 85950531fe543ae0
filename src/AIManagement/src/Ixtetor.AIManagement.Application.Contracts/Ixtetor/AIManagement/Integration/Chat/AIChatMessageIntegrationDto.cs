/*
 * One chat message: a free-text role string and its content.
 */
namespace Ixtetor.AIManagement.Integration.Chat;

public class AIChatMessageIntegrationDto
{
    public string Role { get; set; }
    public string Content { get; set; }
}
