/*
 * Console smoke test for the HTTP API client. It registers a workspace, sets its provider and
 * model, and reads back the stored configuration. It then requests a chat completion, first whole
 * and then streamed. Each step finds the workspace by the name saved first.
 */
using Ixtetor.AIManagement;
using Ixtetor.AIManagement.Integration.Chat;
using Ixtetor.AIManagement.Workspaces;
using Ixtetor.AIManagement.Workspaces.Configuration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

var configuration = new ConfigurationBuilder().AddJsonFile("appsettings.json").Build();
var services = new ServiceCollection().AddSingleton<IConfiguration>(configuration).AddApplication<AIManagementHttpApiClientModule>().BuildServiceProvider();
// Registers the Assistant workspace under ConsoleTestApp, with OpenAI as the only supported
// provider.
await services.GetRequiredService<IWorkspaceSaver>().SaveAsync("ConsoleTestApp", ["OpenAI"], [new() { Name = "Assistant" }]);
var workspaces = services.GetRequiredService<IWorkspaceAppService>();
var workspace = await workspaces.UpdateAsync((await workspaces.GetByNameAsync("Assistant")).Id, new() { Provider = "OpenAI", ModelName = "gpt-4" });
var chatClient = await services.GetRequiredService<IWorkspaceConfigurationStore>().GetOrNullAsync("Assistant");
Console.WriteLine($"{workspace.Name} ({workspace.ApplicationName}): {chatClient.Provider} {chatClient.ModelName}");
var chat = services.GetRequiredService<IAIChatCompletionIntegrationService>();
var request = new AIChatCompletionIntegrationRequestDto { Messages = [new() { Content = "Hello there" }] };
Console.WriteLine((await chat.ChatCompletionsAsync("Assistant", request)).Content);
// Collects the content of every streamed update and joins the pieces with a pipe, which shows how
// the reply was chunked.
Console.WriteLine(string.Join("|", await chat.StreamChatCompletionsAsync("Assistant", request).Select(x => x.Content).ToListAsync()));
