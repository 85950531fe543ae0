/*
 * One streamed piece of an answer; in the tests, the pieces join to form the whole reply.
 */
namespace Ixtetor.AIManagement.Integration.Chat;

public class AIChatCompletionIntegrationResponseUpdateDto
{
    public string Content { get; set; }
}
