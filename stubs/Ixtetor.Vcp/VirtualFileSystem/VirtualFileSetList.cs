// Stand-in for Vcp.
using System.Reflection;

namespace Ixtetor.Vcp.VirtualFileSystem;

public class VirtualFileSetList : List<Assembly>
{
    public void AddEmbedded<T>() => Add(typeof(T).Assembly);
}
