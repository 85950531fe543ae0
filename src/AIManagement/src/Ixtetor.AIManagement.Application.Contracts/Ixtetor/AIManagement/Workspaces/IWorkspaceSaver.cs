/*
 * Registers an application's workspaces and supported providers; the embedder and vector store
 * lists default to null.
 */
namespace Ixtetor.AIManagement.Workspaces;

public interface IWorkspaceSaver
{
    Task SaveAsync(string applicationName, IEnumerable<string> supportedProviders, IEnumerable<WorkspaceItemInfo> workspaces, IEnumerable<string> supportedEmbedderProviders = null, IEnumerable<string> supportedVectorStoreProviders = null);
}
