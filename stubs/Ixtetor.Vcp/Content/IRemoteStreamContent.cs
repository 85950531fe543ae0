// Stand-in for Vcp.
using System.Text.Json.Serialization;

namespace Ixtetor.Vcp.Content;

[JsonConverter(typeof(RemoteStreamContentJsonConverter))]
public interface IRemoteStreamContent
{
    string FileName { get; }

    string ContentType { get; }

    Stream GetStream();
}
