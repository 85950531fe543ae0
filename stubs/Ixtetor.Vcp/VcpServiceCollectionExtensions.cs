// Stand-in for Vcp.
using System.Reflection;
using Ixtetor.Vcp.Application.Services;
using Ixtetor.Vcp.DependencyInjection;
using Ixtetor.Vcp.Http.Client;
using Ixtetor.Vcp.Modularity;

namespace Microsoft.Extensions.DependencyInjection;

public static class VcpServiceCollectionExtensions
{
    public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services)
        where TStartupModule : VcpModule
    {
        AddModule(services, typeof(TStartupModule));
        return services;
    }

    public static IServiceCollection AddStaticHttpClientProxies(this IServiceCollection services, Assembly assembly, string remoteServiceName, ApplicationServiceTypes types)
    {
        foreach (var type in assembly.GetExportedTypes().Where(x => x.IsInterface && x.IsAssignableTo(typeof(IApplicationService))))
        {
            services.AddKeyedSingleton<string>(type, remoteServiceName);
        }

        return services;
    }

    private static void AddModule(IServiceCollection services, Type moduleType)
    {
        foreach (var dependedModuleType in moduleType.GetCustomAttribute<DependsOnAttribute>()?.DependedModuleTypes ?? [])
        {
            AddModule(services, dependedModuleType);
        }

        foreach (var type in moduleType.Assembly.GetTypes().Where(x => !x.IsAbstract && x.IsAssignableTo(typeof(ITransientDependency))))
        {
            foreach (var serviceType in type.GetCustomAttribute<ExposeServicesAttribute>()?.ServiceTypes ?? [type])
            {
                services.AddTransient(serviceType, provider => CreateInstance(provider, type));
            }
        }

        var module = (VcpModule)Activator.CreateInstance(moduleType);
        module.ConfigureServices(module.Context = new ServiceConfigurationContext(services));
    }

    private static object CreateInstance(IServiceProvider provider, Type type)
    {
        var instance = ActivatorUtilities.CreateInstance(provider, type);
        type.GetProperties().FirstOrDefault(x => x.PropertyType == typeof(IServiceProvider))?.SetValue(instance, provider);
        return instance;
    }
}
