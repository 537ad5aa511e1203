namespace TalriTec.Serialization.Json
{
	/// <summary>Reads JSON tokens.</summary>
	public interface IJsonReader
	{
		/// <summary>Gets the context to read with.</summary>
		ISerializationContext Context { get; }

		/// <summary>Gets the current token.</summary>
		JsonToken Token { get; }

		/// <summary>Gets the current token's value: a string, a number, a boolean or null.</summary>
		object RawValue { get; }

		/// <summary>Gets the current token's value as a string, null for a null token, moving to the next token when <paramref name="nextToken"/> is true.</summary>
		string ReadString(bool nextToken);
	}
}
