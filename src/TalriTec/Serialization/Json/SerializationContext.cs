namespace TalriTec.Serialization.Json
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Text;
	using TalriTec.Serialization.Json.Exceptions;
	using TalriTec.Serialization.Json.Serializers;

	/// <summary>The default <see cref="ISerializationContext"/>.</summary>
	public class SerializationContext : ISerializationContext
	{
		/// <summary>The hierarchy stack of this context.</summary>
		private readonly Stack hierarchy = new Stack();

		/// <summary>Gets the invariant culture.</summary>
		public IFormatProvider Format { get { return CultureInfo.InvariantCulture; } }

		/// <summary>Gets ISO 8601 date time formats.</summary>
		public string[] DateTimeFormats { get { return new[] { "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-dd" }; } }

		/// <summary>Gets UTF-8 without a byte order mark.</summary>
		public Encoding Encoding { get { return new UTF8Encoding(false); } }

		/// <summary>Gets <see cref="SerializationOptions.None"/>.</summary>
		public SerializationOptions Options { get { return SerializationOptions.None; } }

		/// <summary>Gets the current hierarchy stack.</summary>
		public Stack Hierarchy { get { return hierarchy; } }

		/// <summary>Gets the serializer that the type's <see cref="TypeSerializerAttribute"/> declares, else the one for <see cref="Stream"/> or <see cref="Uri"/>.</summary>
		public TypeSerializer GetSerializerForType(Type valueType)
		{
			var attribute = (TypeSerializerAttribute)Attribute.GetCustomAttribute(valueType, typeof(TypeSerializerAttribute));
			if (attribute != null)
			{
				return (TypeSerializer)Activator.CreateInstance(attribute.SerializerType);
			}
			if (typeof(Stream).IsAssignableFrom(valueType))
			{
				return new StreamSerializer();
			}
			if (valueType == typeof(Uri))
			{
				return new UriSerializer();
			}
			throw new JsonSerializerException(ErrorCode.GenericJsonSerializationException, string.Format("No serializer for type '{0}'.", valueType));
		}

		/// <summary>Loads the named assembly.</summary>
		public Assembly GetAssembly(AssemblyName name)
		{
			return Assembly.Load(name);
		}

		/// <summary>Loads the named assembly, giving null where it fails and <paramref name="throwOnError"/> is false.</summary>
		public Assembly GetAssembly(AssemblyName name, bool throwOnError)
		{
			try
			{
				return Assembly.Load(name);
			}
			catch (Exception) when (!throwOnError)
			{
				return null;
			}
		}

		/// <summary>Gets the location of the named assembly.</summary>
		public string GetPathOfAssembly(AssemblyName name)
		{
			return Assembly.Load(name).Location;
		}

		/// <summary>Gets the named type.</summary>
		public Type GetType(string name)
		{
			return Type.GetType(name);
		}

		/// <summary>Gets the named type.</summary>
		public Type GetType(string name, bool throwOnError)
		{
			return Type.GetType(name, throwOnError);
		}

		/// <summary>Gets the named type.</summary>
		public Type GetType(string name, bool throwOnError, bool ignoreCase)
		{
			return Type.GetType(name, throwOnError, ignoreCase);
		}

		/// <summary>Loads the named assembly.</summary>
		public void ReferenceAssembly(AssemblyName name)
		{
			Assembly.Load(name);
		}
	}
}
