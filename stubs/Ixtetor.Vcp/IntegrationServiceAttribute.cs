// Stand-in for Vcp.
namespace Ixtetor.Vcp;

public class IntegrationServiceAttribute : Attribute
{
}
