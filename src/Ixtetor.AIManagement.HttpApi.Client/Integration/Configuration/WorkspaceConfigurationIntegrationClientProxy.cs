/*
 * Implements the workspace configuration interface as a client proxy: it passes one workspace name
 * to the inherited RequestAsync helper and returns the ChatClientCreationConfiguration that helper
 * yields.
 */
using System.Threading.Tasks;
using Ixtetor.AIManagement.Factory;
using Ixtetor.Vcp;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.Http.Client.ClientProxying;

namespace Ixtetor.AIManagement.Integration.Configuration;

[IntegrationService]
[Dependency(ReplaceServices = true)]
[ExposeServices(typeof(IWorkspaceConfigurationIntegrationService), typeof(WorkspaceConfigurationIntegrationClientProxy))]
public class WorkspaceConfigurationIntegrationClientProxy : ClientProxyBase<IWorkspaceConfigurationIntegrationService>, IWorkspaceConfigurationIntegrationService
{
    public virtual async Task<ChatClientCreationConfiguration> GetAsync(string workspaceName)
    {
        // The single argument is keyed by typeof(string), and nameof supplies the interface
        // method's name.
        return await RequestAsync<ChatClientCreationConfiguration>(nameof(GetAsync), new ClientProxyRequestTypeValue
        {
            { typeof(string), workspaceName }
        });
    }
}
