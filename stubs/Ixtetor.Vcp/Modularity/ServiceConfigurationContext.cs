// Stand-in for Vcp.
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.Modularity;

public class ServiceConfigurationContext(IServiceCollection services)
{
    public IServiceCollection Services { get; } = services;
}
