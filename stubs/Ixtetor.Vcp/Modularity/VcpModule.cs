// Stand-in for Vcp.
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.Modularity;

public abstract class VcpModule
{
    internal ServiceConfigurationContext Context { get; set; }

    public virtual void ConfigureServices(ServiceConfigurationContext context)
    {
    }

    protected void Configure<TOptions>(Action<TOptions> configureOptions)
        where TOptions : class => Context.Services.Configure(configureOptions);
}
