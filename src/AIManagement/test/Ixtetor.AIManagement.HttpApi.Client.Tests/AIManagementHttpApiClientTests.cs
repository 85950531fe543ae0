/*
 * Drives the services through their HTTP client proxies against one host, which the class fixture
 * starts once and shares, so data written by one test stays visible to the others. Each test
 * therefore uses its own names, and the assertions filter by those names or use Contains. The
 * helpers at the end create workspaces and uploads with fixed values that several assertions
 * depend on.
 */
using System.Net;
using Ixtetor.AIManagement.Client.Configuration;
using Ixtetor.AIManagement.Integration.Chat;
using Ixtetor.AIManagement.Integration.Configuration;
using Ixtetor.AIManagement.Integration.Workspaces;
using Ixtetor.AIManagement.McpServers;
using Ixtetor.AIManagement.WorkspaceDataSources;
using Ixtetor.AIManagement.Workspaces;
using Ixtetor.AIManagement.Workspaces.Configuration;
using Ixtetor.Vcp.AI;
using Ixtetor.Vcp.Content;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Ixtetor.AIManagement;

public class AIManagementHttpApiClientTests(AIManagementClientFixture fixture) : IClassFixture<AIManagementClientFixture>
{
    /// <summary>
    /// Each contract, including the configuration store and the workspace saver, must resolve to
    /// exactly the type named, because IsType fails for a subclass.
    /// </summary>
    [Fact]
    public void Module_resolves_each_service_to_its_client()
    {
        Assert.IsType<McpServerClientProxy>(Get<IMcpServerAppService>());
        Assert.IsType<WorkspaceClientProxy>(Get<IWorkspaceAppService>());
        Assert.IsType<WorkspaceDataSourceClientProxy>(Get<IWorkspaceDataSourceAppService>());
        Assert.IsType<AIChatCompletionClientProxy>(Get<IAIChatCompletionIntegrationService>());
        Assert.IsType<WorkspaceConfigurationIntegrationClientProxy>(Get<IWorkspaceConfigurationIntegrationService>());
        Assert.IsType<WorkspacesIntegrationClientProxy>(Get<IWorkspaceIntegrationService>());
        Assert.IsType<IntegrationWorkspaceConfigurationStore>(Get<IWorkspaceConfigurationStore>());
        Assert.IsType<IntegrationWorkspaceSaver>(Get<IWorkspaceSaver>());
    }

    [Fact]
    public async Task Mcp_servers_are_managed_and_their_connection_tested()
    {
        var mcpServers = Get<IMcpServerAppService>();
        // This endpoint is the test host itself, so the probe gets an HTTP answer; nothing
        // normally listens on loopback port 1, so the second probe should fail.
        var files = await mcpServers.CreateAsync(new() { Name = "files", Endpoint = fixture.ServerUrl });
        var silent = await mcpServers.CreateAsync(new() { Name = "silent", Endpoint = "http://127.0.0.1:1" });
        Assert.Equal((true, false), ((await mcpServers.TestConnectionAsync(files.Id)).IsSuccess, (await mcpServers.TestConnectionAsync(silent.Id)).IsSuccess));
        await mcpServers.UpdateAsync(files.Id, new() { Name = "files", Description = "Docs" });
        Assert.Equal("Docs", (await mcpServers.GetByNameAsync("files")).Description);
        // Other tests add servers to the same host, so only these two names are counted.
        Assert.Equal(2, (await mcpServers.GetListAsync(new())).Items.Count(x => x.Name is "files" or "silent"));
        await mcpServers.DeleteAsync(files.Id);
        // Once an id has been deleted, fetching it is expected to come back as 404.
        await AssertStatusAsync(HttpStatusCode.NotFound, () => mcpServers.GetAsync(files.Id));
    }

    [Fact]
    public async Task Workspaces_are_managed_duplicated_and_connected_to_mcp_servers()
    {
        var workspaces = Get<IWorkspaceAppService>();
        var writer = await CreateWorkspaceAsync("writer");
        // The copy is made before the update below, so it keeps the gpt-4 model that the helper
        // gave writer.
        Assert.Equal("gpt-4", (await workspaces.DuplicateAsync(writer.Id, new() { Name = "copy" })).ModelName);
        await workspaces.UpdateAsync(writer.Id, new() { ModelName = "llama3" });
        Assert.Equal(2, (await workspaces.GetListAsync(new())).Items.Count(x => x.Name is "writer" or "copy"));
        Assert.Equal("llama3", (await workspaces.GetAsync(writer.Id)).ModelName);
        // Links search and then mail; the indexes 0 and 1 below assume the connections come back
        // in that order.
        foreach (var name in new[] { "search", "mail" })
        {
            var mcpServer = await Get<IMcpServerAppService>().CreateAsync(new() { Name = name });
            await workspaces.AddMcpServerConnectionAsync(writer.Id, new() { McpServerId = mcpServer.Id });
        }

        var connections = await workspaces.GetMcpServerConnectionsAsync(writer.Id);
        // Only McpServerId is sent, so IsEnabled keeps its default of false, which disables the
        // mail link.
        await workspaces.UpdateMcpServerConnectionAsync(writer.Id, new() { McpServerId = connections[1].McpServerId });
        await workspaces.RemoveMcpServerConnectionAsync(writer.Id, connections[0].McpServerId);
        var connection = Assert.Single(await workspaces.GetMcpServerConnectionsAsync(writer.Id));
        // With search removed, the single remaining link must be mail, and it must now be
        // disabled.
        Assert.Equal(("mail", false), (connection.McpServerName, connection.IsEnabled));
        await workspaces.DeleteAsync(writer.Id);
        await AssertStatusAsync(HttpStatusCode.NotFound, () => workspaces.GetAsync(writer.Id));
    }

    [Fact]
    public async Task Saved_workspaces_and_providers_are_listed_per_application()
    {
        // Judging by the assertions below, the first list names chat providers, the fourth
        // embedder providers and the fifth vector store providers; Blog passes only chat
        // providers.
        await Get<IWorkspaceSaver>().SaveAsync("Shop", ["OpenAI", "Ollama"], [new() { Name = "shop" }], ["OpenAI"], ["Qdrant"]);
        await Get<IWorkspaceSaver>().SaveAsync("Blog", ["Azure"], [new() { Name = "blog" }]);
        var workspaces = Get<IWorkspaceAppService>();
        Assert.Equal("Shop", (await workspaces.GetByNameAsync("shop")).ApplicationName);
        // Shop alone has OpenAI and Ollama, which gives 2.
        Assert.Equal(2, (await workspaces.GetProvidersAsync("Shop", new())).TotalCount);
        // With no application filter, Shop's two providers plus Blog's Azure give 3.
        Assert.Equal(3, (await workspaces.GetProvidersAsync(new WorkspaceGetProvidersInput())).TotalCount);
        // Across both applications only Shop saved an embedder, so there is exactly one entry.
        Assert.Equal("OpenAI", Assert.Single((await workspaces.GetEmbedderProvidersAsync()).Items).Name);
        Assert.Equal("Qdrant", Assert.Single((await workspaces.GetVectorStoreProvidersAsync("Shop")).Items).Name);
    }

    [Fact]
    public async Task Data_sources_are_uploaded_downloaded_and_reindexed()
    {
        var dataSources = Get<IWorkspaceDataSourceAppService>();
        var workspace = await CreateWorkspaceAsync("library");
        // .md must be allowed, or the readme upload below would be rejected.
        Assert.Contains(".md", (await dataSources.GetUploadOptionsAsync()).AllowedExtensions);
        var notes = await UploadAsync(workspace.Id, "notes.txt");
        var readme = await UploadAsync(workspace.Id, "readme.md");
        var file = await dataSources.DownloadAsync(notes.Id);
        // The download must return the stored name and type, plus the exact five bytes that the
        // helper uploaded.
        Assert.Equal(("notes.txt", "text/plain", "Hello"), (file.FileName, file.ContentType, new StreamReader(file.GetStream()).ReadToEnd()));
        await dataSources.ReIndexAsync(notes.Id);
        Assert.NotNull((await dataSources.GetAsync(notes.Id)).LastIndexedTime);
        // Reindexes every source of the workspace; this is what gives readme, which is renamed
        // next, the LastIndexedTime checked below.
        await dataSources.ReIndexAllAsync(workspace.Id);
        await dataSources.UpdateAsync(readme.Id, new() { FileName = "todo.txt" });
        await dataSources.DeleteAsync(notes.Id);
        // The unfiltered list also includes other tests' sources, hence Contains rather than
        // Single.
        Assert.Contains((await dataSources.GetListAsync(new())).Items, x => x.FileName == "todo.txt" && x.LastIndexedTime != null);
        // With notes deleted, readme is the workspace's only source, and it keeps its id through
        // the rename.
        Assert.Equal(readme.Id, Assert.Single((await dataSources.GetListByWorkspaceIdAsync(workspace.Id, new())).Items).Id);
    }

    [Fact]
    public async Task Workspace_is_configured_and_answers_whole_and_streamed()
    {
        await CreateWorkspaceAsync("configured");
        // The WorkspaceName attribute on ConfiguredChatClient maps that type to the workspace just
        // created, whose model the helper set to gpt-4.
        Assert.Equal("gpt-4", (await Get<IWorkspaceConfigurationStore>().GetOrNullAsync<ConfiguredChatClient>()).ModelName);
        // An unknown name gives null here, not an HTTP error.
        Assert.Null(await Get<IWorkspaceConfigurationStore>().GetOrNullAsync("missing"));
        var chat = Get<IAIChatCompletionIntegrationService>();
        var request = new AIChatCompletionIntegrationRequestDto { Messages = [new() { Content = "Be brief" }, new() { Content = "Hi there" }] };
        // The answer is expected to be the bracketed model followed by the text of the last
        // message only, so "Be brief" does not appear.
        Assert.Equal("[gpt-4] Hi there", (await chat.ChatCompletionsAsync("configured", request)).Content);
        // The stream is expected to split after each space, and its pieces joined together equal
        // the whole answer above.
        Assert.Equal(["[gpt-4] ", "Hi ", "there"], await chat.StreamChatCompletionsAsync("configured", request).Select(x => x.Content).ToListAsync());
    }

    [Fact]
    public async Task Errors_answer_with_their_status()
    {
        var workspace = await CreateWorkspaceAsync("taken");
        // A second workspace with a name already taken must be rejected with 400.
        await AssertStatusAsync(HttpStatusCode.BadRequest, () => CreateWorkspaceAsync("taken"));
        // Chatting with an unknown workspace name must answer 404.
        await AssertStatusAsync(HttpStatusCode.NotFound, () => Get<IAIChatCompletionIntegrationService>().ChatCompletionsAsync("missing", new()));
        // The content is the same as in the accepted uploads, so only the .exe extension causes
        // this 400.
        await AssertStatusAsync(HttpStatusCode.BadRequest, () => UploadAsync(workspace.Id, "setup.exe"));
    }

    /// <summary>
    /// Resolves from the client container built by the fixture, not from the host's own services.
    /// </summary>
    private T Get<T>() => fixture.Services.GetRequiredService<T>();

    /// <summary>
    /// Every workspace created here uses OpenAI and gpt-4, the model that several assertions
    /// expect.
    /// </summary>
    private Task<WorkspaceDetailDto> CreateWorkspaceAsync(string name) =>
        Get<IWorkspaceAppService>().CreateAsync(new() { Name = name, Provider = "OpenAI", ModelName = "gpt-4" });

    /// <summary>
    /// Uploads the five bytes of "Hello" labelled text/plain whatever the name, so only the file
    /// name differs between uploads.
    /// </summary>
    private Task<WorkspaceDataSourceDto> UploadAsync(Guid workspaceId, string fileName) =>
        Get<IWorkspaceDataSourceAppService>().CreateAsync(workspaceId, new() { File = new RemoteStreamContent(new MemoryStream("Hello"u8.ToArray()), fileName, "text/plain") });

    /// <summary>
    /// Passes only if the call throws exactly HttpRequestException and its StatusCode equals the
    /// expected status; any other exception, or none at all, fails the test.
    /// </summary>
    private static async Task AssertStatusAsync(HttpStatusCode status, Func<Task> call) =>
        Assert.Equal(status, (await Assert.ThrowsAsync<HttpRequestException>(call)).StatusCode);

    /// <summary>
    /// An empty marker type whose only role is to carry a workspace name for the type-based store
    /// lookup.
    /// </summary>
    [WorkspaceName("configured")]
    private class ConfiguredChatClient;
}
