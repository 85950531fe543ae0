/*
 * Reports an application's workspaces and supported providers to the server through the workspace
 * integration service, in a single SaveWorkspacesAsync call. Each workspace item is reduced to its
 * name, and the provider sequences are turned into arrays before the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixtetor.AIManagement.Integration.Workspaces;
using Ixtetor.AIManagement.Workspaces;
using Ixtetor.Vcp.DependencyInjection;

namespace Ixtetor.AIManagement.Client.Configuration;

[Dependency(ReplaceServices = true)]
[ExposeServices(typeof(IWorkspaceSaver))]
public class IntegrationWorkspaceSaver : IWorkspaceSaver, ITransientDependency
{
    public IntegrationWorkspaceSaver(IWorkspaceIntegrationService workspaceIntegrationService)
    {
        WorkspaceIntegrationService = workspaceIntegrationService;
    }

    protected IWorkspaceIntegrationService WorkspaceIntegrationService { get; }

    public async Task SaveAsync(string applicationName, IEnumerable<string> supportedProviders, IEnumerable<WorkspaceItemInfo> workspaces, IEnumerable<string> supportedEmbedderProviders = null, IEnumerable<string> supportedVectorStoreProviders = null)
    {
        // Only Name is copied from each item and IsActive is always true, so every reported
        // workspace is sent as active. ToList enumerates the workspaces once.
        var input = workspaces.Select(x => new WorkspaceIntegrationDto
        {
            Name = x.Name,
            IsActive = true
        }).ToList();
        await WorkspaceIntegrationService.SaveWorkspacesAsync(new WorkspaceIntegrationSaveInput
        {
            ApplicationName = applicationName,
            Workspaces = input,
            SupportedProviders = supportedProviders.ToArray(),
            SupportedEmbedderProviders = supportedEmbedderProviders?.ToArray() ?? Array.Empty<string>(),
            SupportedVectorStoreProviders = supportedVectorStoreProviders?.ToArray() ?? Array.Empty<string>(),
        }).ConfigureAwait(false);
    }
}
