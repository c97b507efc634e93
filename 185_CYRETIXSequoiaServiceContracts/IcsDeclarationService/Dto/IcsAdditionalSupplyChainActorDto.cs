/*
 * Names one additional supply chain actor by identification number and role, as a flat DTO marked
 * for DataContract and protobuf-net with tags 100 and 200.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
	using System;
	using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class IcsAdditionalSupplyChainActorDto
	{

		[DataMember]
		[ProtoMember(100)]
		public System.String IdentificationNumber { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public System.String Role { get; set; }
	}
}
