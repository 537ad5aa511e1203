namespace TalriTec.Serialization.Json
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using TalriTec.Serialization.Json.Exceptions;

	/// <summary>Reads the scalar tokens of JSON text from a <see cref="TextReader"/>.</summary>
	public class JsonReader : IJsonReader
	{
		/// <summary>The text to read.</summary>
		private readonly TextReader input;

		/// <summary>The context to read with.</summary>
		private readonly ISerializationContext context;

		/// <summary>The current token.</summary>
		private JsonToken token;

		/// <summary>The current token's value.</summary>
		private object rawValue;

		/// <summary>Initializes a new instance positioned on the first token of <paramref name="input"/>.</summary>
		public JsonReader(TextReader input, ISerializationContext context)
		{
			this.input = input;
			this.context = context;
			NextToken();
		}

		/// <summary>Gets the context to read with.</summary>
		public ISerializationContext Context { get { return context; } }

		/// <summary>Gets the current token.</summary>
		public JsonToken Token { get { return token; } }

		/// <summary>Gets the current token's value.</summary>
		public object RawValue { get { return rawValue; } }

		/// <summary>Gets the current token's value as a string, moving to the next token when <paramref name="nextToken"/> is true.</summary>
		public string ReadString(bool nextToken)
		{
			if (token == JsonToken.EndOfStream)
			{
				throw new JsonSerializerException(ErrorCode.UnexpectedEndOfStream, "Unexpected end of stream.");
			}
			string value = token == JsonToken.Null ? null : Convert.ToString(rawValue, context.Format);
			if (nextToken)
			{
				NextToken();
			}
			return value;
		}

		/// <summary>Reads the next token and its value.</summary>
		private void NextToken()
		{
			int c = input.Read();
			while (c >= 0 && char.IsWhiteSpace((char)c))
			{
				c = input.Read();
			}
			rawValue = null;
			if (c < 0)
			{
				token = JsonToken.EndOfStream;
				return;
			}
			if (c == '"')
			{
				token = JsonToken.StringLiteral;
				rawValue = ReadStringLiteral();
				return;
			}
			var word = new StringBuilder().Append((char)c);
			for (int next = input.Peek(); next >= 0 && (char.IsLetterOrDigit((char)next) || "+-.".IndexOf((char)next) >= 0); next = input.Peek())
			{
				word.Append((char)input.Read());
			}
			string text = word.ToString();
			double number;
			if (text == "true" || text == "false")
			{
				token = JsonToken.Boolean;
				rawValue = text == "true";
			}
			else if (text == "null")
			{
				token = JsonToken.Null;
			}
			else if ((c == '-' || char.IsDigit((char)c)) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				token = JsonToken.Number;
				rawValue = number;
			}
			else
			{
				throw new JsonSerializerException(ErrorCode.UnexpectedToken, string.Format("Unexpected token '{0}'.", text));
			}
		}

		/// <summary>Reads a string literal after its opening quote.</summary>
		private string ReadStringLiteral()
		{
			var value = new StringBuilder();
			for (int c = ReadChar(); c != '"'; c = ReadChar())
			{
				if (c == '\\')
				{
					int escape = ReadChar();
					int index = "\"\\/bfnrt".IndexOf((char)escape);
					if (index >= 0)
					{
						c = "\"\\/\b\f\n\r\t"[index];
					}
					else if (escape != 'u' || !int.TryParse(new string(new[] { (char)ReadChar(), (char)ReadChar(), (char)ReadChar(), (char)ReadChar() }), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out c))
					{
						throw new JsonSerializerException(ErrorCode.UnknownEscapeSequence, string.Format("Unknown escape sequence '\\{0}'.", (char)escape));
					}
				}
				value.Append((char)c);
			}
			return value.ToString();
		}

		/// <summary>Reads a character of a string literal.</summary>
		private int ReadChar()
		{
			int c = input.Read();
			if (c < 0)
			{
				throw new JsonSerializerException(ErrorCode.UnterminatedStringLiteral, "Unterminated string literal.");
			}
			return c;
		}
	}
}
