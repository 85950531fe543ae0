/*
 * A plain settings holder of six strings, returned by the workspace configuration store lookups;
 * it has no logic or defaults.
 */
namespace Ixtetor.AIManagement.Factory;

public class ChatClientCreationConfiguration
{
    public string Name { get; set; }
    public string Provider { get; set; }
    public string ModelName { get; set; }
    public string ApiKey { get; set; }
    public string ApiBaseUrl { get; set; }
    public string SystemPrompt { get; set; }
}
