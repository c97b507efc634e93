namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
	using System;
	using CYRETIX.Common.DesignByContract;
	using CYRETIX.Sequoia.Common.Query.Enums;
	using System.Runtime.Serialization;

	using CYRETIX.Common.Core.Configuration;
	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
	using ISequoiaUser = CYRETIX.Sequoia.Common.Domain.Security.SequoiaUser;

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
