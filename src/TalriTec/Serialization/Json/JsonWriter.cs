namespace TalriTec.Serialization.Json
{
	using System.IO;

	/// <summary>Writes JSON text to a <see cref="TextWriter"/>.</summary>
	public class JsonWriter : IJsonWriter
	{
		/// <summary>The text to write to.</summary>
		private readonly TextWriter output;

		/// <summary>Initializes a new instance writing to <paramref name="output"/>.</summary>
		public JsonWriter(TextWriter output)
		{
			this.output = output;
		}

		/// <summary>Writes a null literal.</summary>
		public void WriteNull()
		{
			output.Write("null");
		}

		/// <summary>Writes a quoted string literal, escaping quotes, back-slashes and control characters.</summary>
		public void WriteString(string value)
		{
			output.Write('"');
			foreach (char c in value)
			{
				switch (c)
				{
					case '"': output.Write("\\\""); break;
					case '\\': output.Write("\\\\"); break;
					case '\n': output.Write("\\n"); break;
					case '\r': output.Write("\\r"); break;
					case '\t': output.Write("\\t"); break;
					default:
						if (c < ' ')
						{
							output.Write(string.Format("\\u{0:x4}", (int)c));
						}
						else
						{
							output.Write(c);
						}
						break;
				}
			}
			output.Write('"');
		}

		/// <summary>Writes raw JSON text as it is.</summary>
		public void WriteJson(string json)
		{
			output.Write(json);
		}
	}
}
