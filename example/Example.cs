/*
 * Round-trips a Uri and a memory stream through JSON text: the context picks each value's
 * serializer, which writes the value and then reads it back through a reader built on the same
 * context.
 */
#:project ../src/TalriTec.Serialization.Json.csproj
using System;
using System.IO;
using System.Text;
using TalriTec.Serialization.Json;

var context = new SerializationContext();
foreach (object value in new object[] { new Uri("https://example.org/a?b=c"), new MemoryStream(Encoding.UTF8.GetBytes("Hello, stream")) })
{
	TypeSerializer serializer = context.GetSerializerForType(value.GetType());
	var json = new StringWriter();
	serializer.Serialize(new JsonWriter(json), value);
	Console.WriteLine("JSON: {0}", json);
	object back = serializer.Deserialize(new JsonReader(new StringReader(json.ToString()), context));
	// A stream comes back as a MemoryStream, so its bytes are decoded as UTF-8 text before
	// printing.
	Console.WriteLine("Read back: {0}", back is MemoryStream stream ? Encoding.UTF8.GetString(stream.ToArray()) : back);
}
