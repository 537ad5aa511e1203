namespace TalriTec.Serialization.Json
{
	using System;

	/// <summary>Serializes and deserializes values of one type.</summary>
	public abstract class TypeSerializer
	{
		/// <summary>Gets the type that the serializer serializes.</summary>
		public abstract Type SerializedType { get; }

		/// <summary>Reads a value from the reader.</summary>
		public abstract object Deserialize(IJsonReader reader);

		/// <summary>Writes a value to the writer.</summary>
		public abstract void Serialize(IJsonWriter writer, object value);
	}
}
