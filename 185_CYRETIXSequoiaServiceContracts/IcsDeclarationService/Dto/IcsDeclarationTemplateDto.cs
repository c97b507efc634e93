/*
 * Wraps a complete declaration DTO under a template Guid, a name and a description. Its protobuf
 * tags start at 50 and then step by 100.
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
	public class IcsDeclarationTemplateDto
	{

		[DataMember]
		[ProtoMember(50)]
		public Guid IcsDeclarationTemplateId { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public System.String Name { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public System.String Description { get; set; }

		[DataMember]
		[ProtoMember(300)]
		public IcsDeclarationDto Declaration { get; set; }
	}
}
