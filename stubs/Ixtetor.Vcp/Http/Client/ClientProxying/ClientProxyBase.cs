// Stand-in for Vcp.
using System.Net.Http.Json;
using System.Text.Json;
using Ixtetor.Vcp.DependencyInjection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.Http.Client.ClientProxying;

public abstract class ClientProxyBase<TService> : ITransientDependency
{
    public IServiceProvider ServiceProvider { get; set; }

    protected virtual async Task RequestAsync(string methodName, ClientProxyRequestTypeValue arguments = null) =>
        (await SendAsync(methodName, arguments).ConfigureAwait(false)).Dispose();

    protected virtual async Task<T> RequestAsync<T>(string methodName, ClientProxyRequestTypeValue arguments = null)
    {
        using var response = await SendAsync(methodName, arguments).ConfigureAwait(false);
        return await response.Content.ReadFromJsonAsync<T>(JsonSerializerOptions.Web).ConfigureAwait(false);
    }

    protected virtual async IAsyncEnumerable<T> RequestAsyncEnumerable<T>(string methodName, ClientProxyRequestTypeValue arguments = null)
    {
        using var response = await SendAsync(methodName, arguments).ConfigureAwait(false);
        await foreach (var item in response.Content.ReadFromJsonAsAsyncEnumerable<T>(JsonSerializerOptions.Web).ConfigureAwait(false))
        {
            yield return item;
        }
    }

    private async Task<HttpResponseMessage> SendAsync(string methodName, ClientProxyRequestTypeValue arguments)
    {
        arguments ??= [];
        var method = typeof(TService).GetMethods().Single(x => x.Name == methodName && x.GetParameters().Select(p => p.ParameterType).SequenceEqual(arguments.Select(a => a.Key)));
        var baseUrl = ServiceProvider.GetRequiredService<IConfiguration>()[$"RemoteServices:{ServiceProvider.GetRequiredKeyedService<string>(typeof(TService))}:BaseUrl"];
        var url = $"{baseUrl}/api/{typeof(TService).Name}/{methodName}";
        var body = method.GetParameters().Zip(arguments).ToDictionary(x => x.First.Name, x => x.Second.Value);
        var response = await ServiceProvider.GetRequiredService<IHttpClientFactory>().CreateClient().SendAsync(
            new HttpRequestMessage(HttpMethod.Post, url) { Content = JsonContent.Create(body, options: JsonSerializerOptions.Web) },
            HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            throw new HttpRequestException(await response.Content.ReadAsStringAsync().ConfigureAwait(false), null, response.StatusCode);
        }

        return response;
    }
}
