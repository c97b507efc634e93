/*
 * Wraps one UN number string for dangerous goods as a DTO marked for DataContract and protobuf-net
 * serialization under tag 100.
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
	public class IcsDangerousGoodsDto
	{

		[DataMember]
		[ProtoMember(100)]
		public System.String UnNumber { get; set; }
	}
}
