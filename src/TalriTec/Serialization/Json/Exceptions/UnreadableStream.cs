namespace TalriTec.Serialization.Json.Exceptions
{
	using System;

	/// <summary>A stream to serialize cannot be read.</summary>
	public class UnreadableStream : ArgumentException
	{
		/// <summary>Initializes a new instance for the parameter that holds the stream.</summary>
		public UnreadableStream(string paramName)
			: base("The stream cannot be read.", paramName)
		{
		}
	}
}
