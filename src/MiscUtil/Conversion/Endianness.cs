namespace MiscUtil.Conversion
{
	/// <summary>
	/// Endianness of a converter.
	/// </summary>
	internal enum Endianness
	{
		/// <summary>
		/// Specifies that a converter is little-endian.
		/// </summary>
		LittleEndian = 0,

		/// <summary>
		/// Specifies that a converter is big-endian.
		/// </summary>
		BigEndian = 1
	}
}
