/*
 * Defines an integration contract that turns a workspace name into the configuration used to
 * create its chat client.
 */
using Ixtetor.AIManagement.Factory;
using Ixtetor.Vcp;
using Ixtetor.Vcp.Application.Services;

namespace Ixtetor.AIManagement.Integration.Configuration;

[IntegrationService]
public interface IWorkspaceConfigurationIntegrationService : IApplicationService
{
    Task<ChatClientCreationConfiguration> GetAsync(string workspaceName);
}
