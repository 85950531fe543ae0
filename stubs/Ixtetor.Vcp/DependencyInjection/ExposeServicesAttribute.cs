// Stand-in for Vcp.
namespace Ixtetor.Vcp.DependencyInjection;

public class ExposeServicesAttribute(params Type[] serviceTypes) : Attribute
{
    public Type[] ServiceTypes { get; } = serviceTypes;
}
