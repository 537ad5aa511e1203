namespace TalriTec.Serialization.Json
{
	using System;

	/// <summary>
	/// Specifies the <see cref="TypeSerializer"/> used to serialize and deserialize
	/// the marked type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class TypeSerializerAttribute : Attribute
	{
		/// <summary>
		/// The declared <see cref="TypeSerializer"/> type.
		/// </summary>
		private readonly Type type;

		/// <summary>
		/// Gets the declared <see cref="TypeSerializer"/>.
		/// </summary>
		public Type SerializerType { get { return type; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeSerializerAttribute"/> class.
		/// </summary>
		/// <param name="type">The type of <see cref="TypeSerializer"/> to use. This type
		/// must inherit from <see cref="TypeSerializer"/>.</param>
		public TypeSerializerAttribute(Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}
			// The check runs when the attribute is constructed, usually when it is read through
			// reflection. A wrong type fails there instead of later at serializer lookup.
			if (!typeof(TypeSerializer).IsAssignableFrom(type))
			{
				throw new ArgumentException(string.Format("Type '{0}' should inherit from '{1}'.", type, typeof(TypeSerializer)), "type");
			}
			// Only the type is stored. No serializer instance is created here.
			this.type = type;
		}
	}
}
