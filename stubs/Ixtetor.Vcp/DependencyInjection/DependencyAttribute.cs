// Stand-in for Vcp.
namespace Ixtetor.Vcp.DependencyInjection;

public class DependencyAttribute : Attribute
{
    public bool ReplaceServices { get; set; }
}
