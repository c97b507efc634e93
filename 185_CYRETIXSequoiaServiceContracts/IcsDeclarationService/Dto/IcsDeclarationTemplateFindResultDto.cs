/*
 * Summarizes a declaration template by name, description, creator and creation time, without a
 * template id or declaration body. CreatedOn is a non-nullable DateTime, so an unset value reads
 * as DateTime.MinValue.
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
	public class IcsDeclarationTemplateFindResultDto
	{

		[DataMember]
		[ProtoMember(20)]
		public System.String Name { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public System.String Description { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public System.DateTime CreatedOn { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public System.String CreatedBy { get; set; }
	}
}
