// Stand-in for Vcp.
namespace Ixtetor.Vcp.Application.Services;

public interface IApplicationService
{
}
