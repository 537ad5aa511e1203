namespace TalriTec.Serialization.Json.Exceptions
{
	using System;

	/// <summary>An error of JSON serialization, its <see cref="ErrorCode"/> in <see cref="Exception.HResult"/>.</summary>
	public class JsonSerializerException : Exception
	{
		/// <summary>Initializes a new instance with an error code and a message.</summary>
		internal JsonSerializerException(ErrorCode code, string message)
			: base(message)
		{
			HResult = (int)code;
		}
	}
}
