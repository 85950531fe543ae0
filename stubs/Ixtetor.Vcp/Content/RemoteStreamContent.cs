// Stand-in for Vcp.
namespace Ixtetor.Vcp.Content;

public class RemoteStreamContent(Stream stream, string fileName, string contentType) : IRemoteStreamContent
{
    public string FileName { get; } = fileName;

    public string ContentType { get; } = contentType;

    public Stream GetStream() => stream;
}
