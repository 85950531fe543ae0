// Stand-in for the AI Management server.
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace Ixtetor.AIManagement;

public class Program
{
    private const int MaxFileSize = 10 * 1024 * 1024;
    private static readonly string[] AllowedExtensions = [".txt", ".md", ".pdf"];
    private static readonly IResult NotFound = Results.Text("Not found", statusCode: 404);
    private static readonly HttpClient Client = new();
    private readonly List<JsonObject> _servers = [], _workspaces = [], _sources = [], _links = [], _applications = [];

    public static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.Create(args);
        app.MapPost("/api/{service}/{method}", new Program().HandleAsync);
        return app;
    }

    private async Task<object> HandleAsync(string service, string method, JsonObject a)
    {
        var input = a["input"]?.AsObject();
        var list = service == "IMcpServerAppService" ? _servers : service == "IWorkspaceDataSourceAppService" ? _sources : _workspaces;
        var item = Find(list, "id", a["id"]);
        var workspaceId = (string)a["workspaceId"];
        var workspace = Find(_workspaces, "id", workspaceId) ?? Find(_workspaces, "name", a["workspaceName"]);
        var server = Find(_servers, "id", (input ?? a)["mcpServerId"]);
        var ofWorkspace = (method.Contains("McpServerConnection") ? _links : list).Where(x => (string)x["workspaceId"] == workspaceId);
        var link = ofWorkspace.FirstOrDefault(x => (string)x["mcpServerId"] == (string)server?["id"]);
        if (service == "IWorkspaceConfigurationIntegrationService")
        {
            return workspace;
        }

        if (a["id"] != null && item == null || (a["workspaceId"] ?? a["workspaceName"]) != null && workspace == null)
        {
            return NotFound;
        }

        switch (method)
        {
            case "CreateAsync" when workspace != null:
                var file = input["file"].AsObject();
                file["workspaceId"] = workspaceId;
                file["fileSize"] = Convert.FromBase64String((string)file["content"]).Length;
                return !AllowedExtensions.Contains(Path.GetExtension((string)file["fileName"])) || (int)file["fileSize"] > MaxFileSize
                    ? Results.Text("File not allowed", statusCode: 400)
                    : Store(_sources, file);
            case "CreateAsync" or "DuplicateAsync":
                var created = item?.DeepClone().AsObject() ?? input;
                created["name"] = (string)input["name"];
                return Find(list, "name", created["name"]) != null
                    ? Results.Text("Name taken", statusCode: 400)
                    : Store(list, created);
            case "GetAsync" or "DownloadAsync":
                return item;
            case "GetByNameAsync":
                return (object)Find(list, "name", a["name"]) ?? NotFound;
            case "GetListAsync" or "GetListByWorkspaceIdAsync":
                return Paged(workspace == null ? list : ofWorkspace);
            case "UpdateAsync" or "UpdateMcpServerConnectionAsync" when (item ??= link) != null:
                return Set(item, input);
            case "DeleteAsync" or "RemoveMcpServerConnectionAsync" when (item ??= link) != null:
                list.Remove(item);
                _links.Remove(item);
                return null;
            case "TestConnectionAsync":
                var error = await Client.GetAsync((string)item["endpoint"]).ContinueWith(x => x.Exception?.InnerException.Message);
                return new { isSuccess = error == null, message = error };
            case "GetProvidersAsync" or "GetEmbedderProvidersAsync" or "GetVectorStoreProvidersAsync":
                return Paged(_applications.Where(x => a["applicationName"] == null || (string)x["applicationName"] == (string)a["applicationName"])
                    .SelectMany(x => x["supported" + method[3..^14] + "Providers"].AsArray()).Select(x => (string)x).Distinct()
                    .Select(x => new JsonObject { ["name"] = x }));
            case "GetMcpServerConnectionsAsync":
                return ofWorkspace;
            case "AddMcpServerConnectionAsync" when server != null:
                link = new() { ["workspaceId"] = workspaceId, ["mcpServerId"] = (string)server["id"], ["mcpServerName"] = (string)server["name"], ["isEnabled"] = true };
                _links.Add(link);
                return link;
            case "GetUploadOptionsAsync":
                return new { AllowedExtensions, MaxFileSize };
            case "ReIndexAsync" or "ReIndexAllAsync":
                foreach (var indexed in item == null ? ofWorkspace : [item])
                {
                    indexed["lastIndexedTime"] = DateTime.UtcNow;
                }

                return null;
            case "ChatCompletionsAsync" or "StreamChatCompletionsAsync":
                var reply = $"[{(string)workspace["modelName"]}] {(string)input["messages"].AsArray().Last()["content"]}";
                return method == "ChatCompletionsAsync" ? new { content = reply } : Regex.Split(reply, "(?<= )").Select(x => new { content = x });
            case "SaveWorkspacesAsync":
                _applications.Add(input);
                foreach (var saving in input["workspaces"].AsArray())
                {
                    Set(Find(_workspaces, "name", saving["name"]) ?? Store(_workspaces, new()), saving.AsObject())["applicationName"] = (string)input["applicationName"];
                }

                return null;
            default:
                return NotFound;
        }
    }

    private static JsonObject Find(List<JsonObject> list, string key, JsonNode value) => list.Find(x => (string)x[key] == (string)value);

    private static JsonObject Set(JsonObject item, JsonObject values)
    {
        foreach (var (key, value) in values)
        {
            item[key] = value?.DeepClone();
        }

        return item;
    }

    private static JsonObject Store(List<JsonObject> list, JsonObject item)
    {
        item["id"] = Guid.NewGuid().ToString();
        item["isActive"] = true;
        list.Add(item);
        return item;
    }

    private static object Paged(IEnumerable<JsonObject> items) => new { totalCount = items.Count(), items };
}
