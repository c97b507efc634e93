/*
 * Reply carrying the full safety and security declaration DTO under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetSafetyAndSecurityDeclarationResponse
	{
		[ProtoMember(10)]
		[DataMember]
		public SafetyAndSecurityDeclarationDto SafetyAndSecurityDeclaration { get; set; }
	}
}
