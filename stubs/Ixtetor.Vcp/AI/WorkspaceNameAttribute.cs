// Stand-in for Vcp.
using System.Reflection;

namespace Ixtetor.Vcp.AI;

public class WorkspaceNameAttribute(string name) : Attribute
{
    public string Name { get; } = name;

    public static string GetWorkspaceName<T>() => typeof(T).GetCustomAttribute<WorkspaceNameAttribute>()?.Name ?? typeof(T).FullName;
}
