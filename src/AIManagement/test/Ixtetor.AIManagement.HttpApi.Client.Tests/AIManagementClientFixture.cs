/*
 * xUnit starts the host built by Program on loopback before the tests and disposes of it
 * afterwards. It then builds a separate client container whose configuration points the
 * AIManagement remote service at that host, so services resolved from Services reach the host over
 * HTTP.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Ixtetor.AIManagement;

public class AIManagementClientFixture : IAsyncLifetime
{
    /// <summary>
    /// Port 0 lets the system choose a free port, so ServerUrl only holds the real address after
    /// StartAsync.
    /// </summary>
    private readonly WebApplication _server = Program.Build(["--urls", "http://127.0.0.1:0"]);

    public IServiceProvider Services { get; private set; }

    public string ServerUrl => _server.Urls.First();

    public async Task InitializeAsync()
    {
        await _server.StartAsync();
        var configuration = new ConfigurationBuilder().AddInMemoryCollection([new("RemoteServices:AIManagement:BaseUrl", ServerUrl)]).Build();
        Services = new ServiceCollection().AddSingleton<IConfiguration>(configuration).AddApplication<AIManagementHttpApiClientModule>().BuildServiceProvider();
    }

    public Task DisposeAsync() => _server.DisposeAsync().AsTask();
}
