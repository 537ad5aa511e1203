namespace TalriTec.Serialization.Json
{
	using System;

	/// <summary>
	/// Specifies options for serialization.
	/// </summary>
	[Flags]
	public enum SerializationOptions
	{
		/// <summary>
		/// Don't define any specific flags and use
		/// default serialization strategy.
		/// </summary>
		None = 0,

		/// <summary>
		/// Suppress emitting [<c>__type</c>] information with
		/// potentially generic types.
		/// </summary>
		SuppressTypeInformation = 2,

		/// <summary>
		/// Specify to format output properly: prettify
		/// serialization output with appropriate tabulations
		/// and line-breaks. Suitable for human-reading.
		/// </summary>
		PrettyPrint = 4,
	}
}
