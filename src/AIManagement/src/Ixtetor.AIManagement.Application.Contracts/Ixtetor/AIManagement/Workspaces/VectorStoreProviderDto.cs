/*
 * One vector store provider, identified only by its name string.
 */
namespace Ixtetor.AIManagement.Workspaces;

public class VectorStoreProviderDto
{
    public string Name { get; set; }
}
