namespace TalriTec.Serialization.Json
{
	using System;
	using System.Collections;
	using System.ComponentModel.Design;
	using System.Text;

	/// <summary>
	/// Specifies the <see cref="JsonSerializer"/>-specific
	/// context for serialization and deserialization.
	/// </summary>
	public interface ISerializationContext : ITypeResolutionService
	{
		/// <summary>
		/// Gets an <see cref="IFormatProvider"/> to use
		/// for serialization/deserialization.
		/// </summary>
		IFormatProvider Format { get; }
		/// <summary>
		/// Gets a set of date time formats to try to
		/// use for deserialization with the <see cref="JsonSerializer"/>.
		/// </summary>
		/// <remarks>
		/// Inspired by JSON.NET
		/// </remarks>
		string[] DateTimeFormats { get; }

		/// <summary>
		/// Gets the text encoding to use for serialization.
		/// </summary>
		Encoding Encoding { get; }

		/// <summary>
		/// Gets the <see cref="SerializationOptions"/>
		/// to serialize with.
		/// </summary>
		SerializationOptions Options { get; }

		/// <summary>
		/// Gets the current hierarchy stack.
		/// </summary>
		/// <remarks>Currently used by
		/// <see cref="CyclicReferenceException"/> to report
		/// about cyclic references found in object hierarchy.
		/// </remarks>
		Stack Hierarchy { get; }

		/// <summary>
		/// Retrieves a <see cref="TypeSerializer"/>
		/// for the specified <see cref="System.Type"/>.
		/// </summary>
		/// <param name="valueType">Type to obtain serializer for.</param>
		/// <returns><see cref="TypeSerializer"/> for the
		/// specified type.</returns>
		TypeSerializer GetSerializerForType(Type valueType);
	}
}
