// Stand-in for Vcp.
namespace Ixtetor.Vcp.VirtualFileSystem;

public class VcpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = [];
}
