namespace TalriTec.Serialization.Json.Exceptions
{
	/// <summary>
	/// Specifies an error code for a <see cref="JsonSerializerException"/>
	/// </summary>
	internal enum ErrorCode
	{
		/// <summary>
		/// Generic JSON serialization error.
		/// </summary>
		GenericJsonSerializationException = 3000,

		/// <summary>
		/// Generic data contract exception.
		/// </summary>
		GenericDataContractException = 3001,

		/// <summary>
		/// String literal unterminated at the end.
		/// </summary>
		UnterminatedStringLiteral = 3002,

		/// <summary>
		/// Unknown escape sequence encountered.
		/// </summary>
		UnknownEscapeSequence = 3003,

		/// <summary>
		/// Unexpected token has occurred.
		/// </summary>
		UnexpectedToken = 3004,

		/// <summary>
		/// Unexpected end of stream.
		/// </summary>
		UnexpectedEndOfStream = 3005,

		/// <summary>
		/// Empty member name in <see cref="IJsonReader"/>.
		/// </summary>
		EmptyMemberName = 3006,

		/// <summary>
		/// Unserializable JSON token.
		/// </summary>
		UnserializableJsonToken = 3007,

		/// <summary>
		/// Member is not found.
		/// </summary>
		MemberIsNotFound = 3008,

		/// <summary>
		/// Type contract violation.
		/// </summary>
		TypeContractViolation = 3009,
	}
}
