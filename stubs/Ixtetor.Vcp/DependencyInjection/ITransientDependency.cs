// Stand-in for Vcp.
namespace Ixtetor.Vcp.DependencyInjection;

public interface ITransientDependency
{
}
