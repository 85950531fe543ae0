/*
 * Carries one application's workspace list and the provider names it supports for chat, embedding
 * and vector stores, all in one save request.
 */
namespace Ixtetor.AIManagement.Integration.Workspaces;

public class WorkspaceIntegrationSaveInput
{
    public string ApplicationName { get; set; }
    public List<WorkspaceIntegrationDto> Workspaces { get; set; }
    public string[] SupportedProviders { get; set; }
    public string[] SupportedEmbedderProviders { get; set; }
    public string[] SupportedVectorStoreProviders { get; set; }
}
