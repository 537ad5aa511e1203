namespace TalriTec.Serialization.Json
{
	/// <summary>Writes JSON text.</summary>
	public interface IJsonWriter
	{
		/// <summary>Writes a null literal.</summary>
		void WriteNull();

		/// <summary>Writes a quoted, escaped string literal.</summary>
		void WriteString(string value);

		/// <summary>Writes raw JSON text as it is.</summary>
		void WriteJson(string json);
	}
}
