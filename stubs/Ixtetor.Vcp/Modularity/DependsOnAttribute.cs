// Stand-in for Vcp.
namespace Ixtetor.Vcp.Modularity;

public class DependsOnAttribute(params Type[] dependedModuleTypes) : Attribute
{
    public Type[] DependedModuleTypes { get; } = dependedModuleTypes;
}
