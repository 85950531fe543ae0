/*
 * One embedder provider, identified only by its name string.
 */
namespace Ixtetor.AIManagement.Workspaces;

public class EmbedderProviderDto
{
    public string Name { get; set; }
}
