namespace TalriTec.Serialization.Json.Tests
{
	using System;
	using TalriTec.Serialization.Json.Serializers;
	using Xunit;

	/// <summary>Tests of <see cref="TypeSerializerAttribute"/>.</summary>
	public class AttributeTests
	{
		/// <summary>Only a <see cref="TypeSerializer"/> type is taken.</summary>
		[Fact]
		public void SerializerTypeMustInheritFromTypeSerializer()
		{
			Assert.Throws<ArgumentException>(() => new TypeSerializerAttribute(typeof(string)));
			Assert.Equal(typeof(UriSerializer), new TypeSerializerAttribute(typeof(UriSerializer)).SerializerType);
		}
	}
}
