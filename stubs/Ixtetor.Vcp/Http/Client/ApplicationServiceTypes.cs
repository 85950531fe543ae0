// Stand-in for Vcp.
namespace Ixtetor.Vcp.Http.Client;

public enum ApplicationServiceTypes
{
    ApplicationServices,
    IntegrationServices,
    All
}
