/*
 * Integration contract with a single call that saves the workspaces described by its input.
 */
using Ixtetor.Vcp;
using Ixtetor.Vcp.Application.Services;

namespace Ixtetor.AIManagement.Integration.Workspaces;

[IntegrationService]
public interface IWorkspaceIntegrationService : IApplicationService
{
    Task SaveWorkspacesAsync(WorkspaceIntegrationSaveInput input);
}
