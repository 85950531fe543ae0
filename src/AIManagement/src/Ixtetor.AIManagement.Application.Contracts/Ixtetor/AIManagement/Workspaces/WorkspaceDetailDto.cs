/*
 * Detail DTO adds the API key, base URL and system prompt.
 */
namespace Ixtetor.AIManagement.Workspaces;

public class WorkspaceDetailDto : WorkspaceDto
{
    public string ApiKey { get; set; }
    public string ApiBaseUrl { get; set; }
    public string SystemPrompt { get; set; }
}
