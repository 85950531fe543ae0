/*
 * Answers workspace configuration lookups in a client application by passing them to the workspace
 * configuration integration service, and it replaces any other IWorkspaceConfigurationStore
 * registration. A lookup by type first resolves a workspace name through WorkspaceNameAttribute
 * and then takes the by-name path.
 */
using System.Threading.Tasks;
using Ixtetor.AIManagement.Factory;
using Ixtetor.AIManagement.Integration.Configuration;
using Ixtetor.AIManagement.Workspaces.Configuration;
using Ixtetor.Vcp.AI;
using Ixtetor.Vcp.DependencyInjection;

namespace Ixtetor.AIManagement.Client.Configuration;

[Dependency(ReplaceServices = true)]
[ExposeServices(typeof(IWorkspaceConfigurationStore))]
public class IntegrationWorkspaceConfigurationStore : IWorkspaceConfigurationStore, ITransientDependency
{
    public IntegrationWorkspaceConfigurationStore(IWorkspaceConfigurationIntegrationService workspaceConfigurationIntegrationService)
    {
        WorkspaceConfigurationIntegrationService = workspaceConfigurationIntegrationService;
    }

    protected IWorkspaceConfigurationIntegrationService WorkspaceConfigurationIntegrationService { get; }

    public Task<ChatClientCreationConfiguration> GetOrNullAsync(string name)
    {
        // The task is returned without awaiting, so any null result or exception comes directly
        // from the integration service.
        return WorkspaceConfigurationIntegrationService.GetAsync(name);
    }

    public Task<ChatClientCreationConfiguration> GetOrNullAsync<T>()
    {
        // T only supplies the workspace name; the lookup itself is the same as the string
        // overload.
        return GetOrNullAsync(WorkspaceNameAttribute.GetWorkspaceName<T>());
    }
}
