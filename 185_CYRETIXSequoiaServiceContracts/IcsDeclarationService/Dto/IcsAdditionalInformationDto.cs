/*
 * Pairs a code with free text as one additional-information entry, marked for DataContract and
 * protobuf-net serialization under protobuf tags 100 and 200.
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
	public class IcsAdditionalInformationDto
	{

		[DataMember]
		[ProtoMember(100)]
		public System.String Code { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public System.String Text { get; set; }
	}
}
