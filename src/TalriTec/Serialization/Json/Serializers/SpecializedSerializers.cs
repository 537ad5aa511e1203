namespace TalriTec.Serialization.Json.Serializers
{
	using System;
	using System.IO;
	using TalriTec.Serialization.Json.Exceptions;

	/// <summary>
	/// Serializer for <see cref="Stream"/> values.
	/// </summary>
	public sealed class StreamSerializer : TypeSerializer
	{
		/// <summary>
		/// Gets the type of <see cref="Stream"/>.
		/// </summary>
		public override Type SerializedType
		{
			get { return typeof(Stream); }
		}

		/// <summary>
		/// Deserializes the <see cref="Stream"/> by base64-decoding
		/// its raw string value into a <see cref="MemoryStream"/>.
		/// </summary>
		/// <param name="reader">Reader to read the value from.</param>
		/// <returns>
		/// <see cref="MemoryStream"/> containing the deserialized value.
		/// </returns>
		public override object Deserialize(IJsonReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// A JSON null token yields a null result, not an empty stream.
			if (reader.Token == JsonToken.Null)
			{
				return null;
			}

			// The raw value is formatted with the context's format provider and then
			// base64-decoded. Text that is not valid base64 throws FormatException.
			string value = Convert.ToString(reader.RawValue, reader.Context.Format);
			var bytes = Convert.FromBase64String(value);
			return new MemoryStream(bytes);
		}

		/// <summary>
		/// Serializes a <see cref="Stream"/> value. Stream contents are
		/// base64-encoded before being serialized.
		/// </summary>
		/// <param name="writer">Writer to write the serialized value to.</param>
		/// <param name="value">Value to serialize.</param>
		/// <exception cref="TypeContractViolation">
		/// <paramref name="value"/> is not a <see cref="Stream"/>.
		/// </exception>
		public override void Serialize(IJsonWriter writer, object value)
		{
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}
			if (value == null)
			{
				writer.WriteNull();
				return;
			}
			Stream valueStream = value as Stream;
			if (valueStream == null)
			{
				throw new TypeContractViolation(GetType(), "be a Stream");
			}

			if (!valueStream.CanRead)
			{
				throw new UnreadableStream("value");
			}

			// no more than 3Mb per iteration
			int bufferSize = 3 * 1024 * 1024;
			// 3 * 1024 * 1024 is a multiple of 3, so each full chunk encodes to 4 * 1024 * 1024
			// base64 characters with no '=' padding. Only the last chunk can be padded, so the
			// chunks join into one valid base64 string.
			byte[] buffer = new byte[bufferSize];

			// A seekable stream shorter than the buffer takes one read and one WriteString. For
			// example, a 10-byte stream is written as one 16-character string.
			if (valueStream.CanSeek && valueStream.Length < bufferSize)
			{
				int count = valueStream.ReadAtLeast(buffer, buffer.Length, false);
				string json = Convert.ToBase64String(buffer, 0, count);
				writer.WriteString(json);
				return;
			}

			int length = 0;
			// Quotes are written raw around the chunks, because each chunk passed to WriteString
			// would become a separate string literal.
			writer.WriteJson("\"");
			while ((length = valueStream.ReadAtLeast(buffer, buffer.Length, false)) > 0)
			{
				string json = Convert.ToBase64String(buffer, 0, length);
				writer.WriteJson(json);
			}
			writer.WriteJson("\"");
		}

		/// <summary>
		/// Gets a string containing the type of serializer.
		/// </summary>
		/// <returns>
		/// Serializer type.
		/// </returns>
		public override string ToString()
		{
			return "stream";
		}
	}

	/// <summary>
	/// Provides functionality for serializing Uri objects.
	/// </summary>
	public sealed class UriSerializer : TypeSerializer
	{
		/// <summary>
		/// Gets the type that the current serializer can serialize.
		/// </summary>
		/// <value>The type that the current serializer can serialize.</value>
		public override Type SerializedType
		{
			get { return typeof(Uri); }
		}

		/// <summary>
		/// Deserializes the specified reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <returns>Deserialized value.</returns>
		public override object Deserialize(IJsonReader reader)
		{
			if (reader.Token == JsonToken.Null)
			{
				return null;
			}

			string value = reader.ReadString(false);
			// A relative address is read back as a relative Uri, as Serialize writes it.
			return new Uri(value, UriKind.RelativeOrAbsolute);
		}

		/// <summary>
		/// Serializes the specified value for deserialization.
		/// </summary>
		/// <param name="writer">The writer.</param>
		/// <param name="valueObj">The value to serialize.</param>
		public override void Serialize(IJsonWriter writer, object valueObj)
		{
			// A non-Uri value throws InvalidCastException here. A null value passes the cast and
			// is handled below.
			var value = (Uri)valueObj;
			if (value == null)
			{
				writer.WriteNull();
				return;
			}
			writer.WriteString(value.ToString());
		}
	}
}
