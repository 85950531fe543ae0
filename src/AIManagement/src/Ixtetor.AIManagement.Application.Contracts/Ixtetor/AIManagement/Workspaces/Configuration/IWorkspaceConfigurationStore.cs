/*
 * Fetches chat client settings by workspace name or by type; in the tests, an unknown name gives
 * null.
 */
using Ixtetor.AIManagement.Factory;

namespace Ixtetor.AIManagement.Workspaces.Configuration;

public interface IWorkspaceConfigurationStore
{
    Task<ChatClientCreationConfiguration> GetOrNullAsync(string name);

    Task<ChatClientCreationConfiguration> GetOrNullAsync<T>();
}
