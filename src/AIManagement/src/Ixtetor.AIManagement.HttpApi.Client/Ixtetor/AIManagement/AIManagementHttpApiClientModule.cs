/*
 * Registers the HTTP client side of this module, after the application contracts and the HTTP
 * client infrastructure it depends on. It registers proxies for all application service types in
 * the contracts assembly under the remote service name "AIManagement", and it adds this assembly's
 * embedded files to the virtual file system.
 */
using Microsoft.Extensions.DependencyInjection;
using Ixtetor.Vcp;
using Ixtetor.Vcp.Http.Client;
using Ixtetor.Vcp.Modularity;
using Ixtetor.Vcp.VirtualFileSystem;

namespace Ixtetor.AIManagement;

[DependsOn(typeof(AIManagementApplicationContractsModule), typeof(VcpHttpClientModule))]
public class AIManagementHttpApiClientModule : VcpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddStaticHttpClientProxies(
            typeof(AIManagementApplicationContractsModule).Assembly,
            "AIManagement",
            ApplicationServiceTypes.All
        );

        Configure<VcpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<AIManagementHttpApiClientModule>();
        });
    }
}
