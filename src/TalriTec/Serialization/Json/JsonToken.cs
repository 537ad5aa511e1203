namespace TalriTec.Serialization.Json
{
	/// <summary>
	/// Specifies recognizable tokens in JSON grammar.
	/// </summary>
	public enum JsonToken
	{
		/// <summary>
		/// None
		/// </summary>
		None,

		/// <summary>
		/// Array beginning &quot;[&quot;
		/// </summary>
		BeginArray,

		/// <summary>
		/// End of array mark &quot;]&quot;
		/// </summary>
		EndOfArray,

		/// <summary>
		/// Object beginning &quot;{&quot;
		/// </summary>
		BeginObject,

		/// <summary>
		/// End of object mark &quot;}&quot;
		/// </summary>
		EndOfObject,

		/// <summary>
		/// Object member an array element delimiter &quot;,&quot;
		/// </summary>
		Member,

		/// <summary>
		/// Number
		/// </summary>
		Number,

		/// <summary>
		/// String literal
		/// </summary>
		StringLiteral,

		/// <summary>
		/// Date and Time
		/// </summary>
		DateTime,

		/// <summary>
		/// &quot;null&quot; literal
		/// </summary>
		Null,

		/// <summary>
		/// Boolean values &quot;true&quot; and &quot;false&quot;
		/// </summary>
		Boolean,

		/// <summary>
		/// End of file/stream.
		/// </summary>
		EndOfStream
	}
}
