namespace TalriTec.Serialization.Json.Tests
{
	using System;
	using System.IO;
	using System.IO.Compression;
	using System.Text;
	using TalriTec.Serialization.Json.Exceptions;
	using TalriTec.Serialization.Json.Serializers;
	using Xunit;

	/// <summary>Tests of the serializers through the context, the writer and the reader.</summary>
	public class SerializationTests
	{
		/// <summary>The context of the tests.</summary>
		private static readonly SerializationContext Context = new SerializationContext();

		/// <summary>A type that declares its serializer.</summary>
		[TypeSerializer(typeof(UriSerializer))]
		private class Marked
		{
		}

		/// <summary>Writes a value with the type's serializer.</summary>
		private static string Write(Type type, object value)
		{
			var json = new StringWriter();
			Context.GetSerializerForType(type).Serialize(new JsonWriter(json), value);
			return json.ToString();
		}

		/// <summary>Reads a value with the type's serializer.</summary>
		private static object Read(Type type, string json)
		{
			return Context.GetSerializerForType(type).Deserialize(new JsonReader(new StringReader(json), Context));
		}

		/// <summary>A stream is written as base64 and read back.</summary>
		[Fact]
		public void StreamRoundTrip()
		{
			string json = Write(typeof(MemoryStream), new MemoryStream(Encoding.ASCII.GetBytes("0123456789")));
			Assert.Equal("\"MDEyMzQ1Njc4OQ==\"", json);
			Assert.Equal("0123456789", Encoding.ASCII.GetString(((MemoryStream)Read(typeof(Stream), json)).ToArray()));
		}

		/// <summary>A stream not at its start gives the bytes after its position.</summary>
		[Fact]
		public void StreamFromPosition()
		{
			var stream = new MemoryStream(Encoding.ASCII.GetBytes("0123456789")) { Position = 5 };
			Assert.Equal("56789", Encoding.ASCII.GetString(((MemoryStream)Read(typeof(Stream), Write(typeof(Stream), stream))).ToArray()));
		}

		/// <summary>A stream that reads in parts is written as one valid base64 string.</summary>
		[Fact]
		public void StreamReadInParts()
		{
			var bytes = new byte[100000];
			new Random(1).NextBytes(bytes);
			var compressed = new MemoryStream();
			using (var zip = new GZipStream(compressed, CompressionMode.Compress, true))
			{
				zip.Write(bytes, 0, bytes.Length);
			}
			compressed.Position = 0;
			string json = Write(typeof(Stream), new GZipStream(compressed, CompressionMode.Decompress));
			Assert.Equal(bytes, ((MemoryStream)Read(typeof(Stream), json)).ToArray());
		}

		/// <summary>An absolute or relative Uri is written as its text and read back.</summary>
		[Theory]
		[InlineData("https://example.org/a?b=c")]
		[InlineData("../a?b=c")]
		public void UriRoundTrip(string text)
		{
			var uri = new Uri(text, UriKind.RelativeOrAbsolute);
			Assert.Equal(uri, Read(typeof(Uri), Write(typeof(Uri), uri)));
		}

		/// <summary>Null is written as a null literal and read back as null.</summary>
		[Theory]
		[InlineData(typeof(Stream))]
		[InlineData(typeof(Uri))]
		public void NullRoundTrip(Type type)
		{
			Assert.Equal("null", Write(type, null));
			Assert.Null(Read(type, "null"));
		}

		/// <summary>Only a readable stream is serialized.</summary>
		[Fact]
		public void StreamSerializerRejectsWrongValues()
		{
			var closed = new MemoryStream();
			closed.Dispose();
			Assert.Throws<TypeContractViolation>(() => Write(typeof(Stream), "text"));
			Assert.Throws<UnreadableStream>(() => Write(typeof(Stream), closed));
		}

		/// <summary>The lookup takes the declared serializer and fails for a type with none.</summary>
		[Fact]
		public void LookupTakesAttribute()
		{
			Assert.IsType<UriSerializer>(Context.GetSerializerForType(typeof(Marked)));
			Assert.Throws<JsonSerializerException>(() => Context.GetSerializerForType(typeof(int)));
		}

		/// <summary>Type resolution finds the library's own types.</summary>
		[Fact]
		public void GetTypeResolvesLibraryTypes()
		{
			Assert.Equal(typeof(JsonToken), Context.GetType("TalriTec.Serialization.Json.JsonToken"));
			Assert.Null(Context.GetType("No.Such.Type"));
		}

		/// <summary>Escaped characters come back the same.</summary>
		[Fact]
		public void EscapesRoundTrip()
		{
			string text = "a\"b\\c\nd\u0001e";
			var json = new StringWriter();
			new JsonWriter(json).WriteString(text);
			Assert.Equal("\"a\\\"b\\\\c\\nd\\u0001e\"", json.ToString());
			Assert.Equal(text, new JsonReader(new StringReader(json.ToString()), Context).ReadString(false));
		}

		/// <summary>The reader's errors carry their codes.</summary>
		[Theory]
		[InlineData("\"abc", 3002)]
		[InlineData("\"a\\qb\"", 3003)]
		[InlineData("[1]", 3004)]
		public void ReaderErrors(string json, int code)
		{
			Assert.Equal(code, Assert.Throws<JsonSerializerException>(() => new JsonReader(new StringReader(json), Context)).HResult);
		}
	}
}
