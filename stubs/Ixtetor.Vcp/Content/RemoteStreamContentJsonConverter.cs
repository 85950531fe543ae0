// Stand-in for Vcp.
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Ixtetor.Vcp.Content;

public class RemoteStreamContentJsonConverter : JsonConverter<IRemoteStreamContent>
{
    public override IRemoteStreamContent Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var json = JsonElement.ParseValue(ref reader);
        return new RemoteStreamContent(new MemoryStream(json.GetProperty("content").GetBytesFromBase64()), json.GetProperty("fileName").GetString(), json.GetProperty("contentType").GetString());
    }

    public override void Write(Utf8JsonWriter writer, IRemoteStreamContent value, JsonSerializerOptions options)
    {
        using var content = new MemoryStream();
        value.GetStream().CopyTo(content);
        JsonSerializer.Serialize(writer, new { value.FileName, value.ContentType, Content = content.ToArray() }, options);
    }
}
