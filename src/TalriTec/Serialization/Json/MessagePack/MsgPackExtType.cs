namespace TalriTec.Serialization.Json.MessagePack
{
	/// <summary>
	/// Specifies MsgPack extension types for MsgPack JSON optimization.
	/// </summary>
	public enum MsgPackExtType
		: byte
	{
		/// <summary>
		/// No special token.
		/// </summary>
		None,
		/// <summary>
		/// 64-bit <see cref="System.DateTime"/> token.
		/// </summary>
		DateTime,
		/// <summary>
		/// 128-bit decimal number.
		/// </summary>
		Decimal,
		/// <summary>
		/// Json string that contains no single-quotes and no back-\ slashes.
		/// </summary>
		JsonString
	} 
}
