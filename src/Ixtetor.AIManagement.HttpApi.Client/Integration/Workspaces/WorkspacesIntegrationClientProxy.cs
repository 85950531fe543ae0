/*
 * Implements the workspace integration interface as a client proxy whose one method forwards a
 * save input to the inherited RequestAsync helper and expects no result back.
 */
using System.Threading.Tasks;
using Ixtetor.Vcp;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.Http.Client.ClientProxying;

namespace Ixtetor.AIManagement.Integration.Workspaces;

[IntegrationService]
[Dependency(ReplaceServices = true)]
[ExposeServices(typeof(IWorkspaceIntegrationService), typeof(WorkspacesIntegrationClientProxy))]
public class WorkspacesIntegrationClientProxy : ClientProxyBase<IWorkspaceIntegrationService>, IWorkspaceIntegrationService
{
    public virtual async Task SaveWorkspacesAsync(WorkspaceIntegrationSaveInput input)
    {
        // The non-generic RequestAsync is used because this call returns only a Task with no
        // payload.
        await RequestAsync(nameof(SaveWorkspacesAsync), new ClientProxyRequestTypeValue
        {
            { typeof(WorkspaceIntegrationSaveInput), input }
        });
    }
}
