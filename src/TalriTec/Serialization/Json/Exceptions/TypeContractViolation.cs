namespace TalriTec.Serialization.Json.Exceptions
{
	using System;

	/// <summary>A value breaks the contract of its serializer.</summary>
	public class TypeContractViolation : JsonSerializerException
	{
		/// <summary>Initializes a new instance for the serializer type and the contract the value breaks.</summary>
		public TypeContractViolation(Type serializerType, string contract)
			: base(ErrorCode.TypeContractViolation, string.Format("Serializer '{0}' expects the value to {1}.", serializerType, contract))
		{
		}
	}
}
