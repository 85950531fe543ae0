// Stand-in for Vcp.
namespace Ixtetor.Vcp.Http.Client.ClientProxying;

public class ClientProxyRequestTypeValue : List<KeyValuePair<Type, object>>
{
    public void Add(Type type, object value) => Add(new(type, value));
}
