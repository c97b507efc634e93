namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
	using System;
	using CYRETIX.Common.DesignByContract;
	using CYRETIX.Sequoia.Common.Query.Enums;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using CYRETIX.Common.Core.Configuration;
	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
	using ISequoiaUser = CYRETIX.Sequoia.Common.Domain.Security.SequoiaUser;

	using ProtoBuf;

	/// <summary>
	/// IcsDocumentQuery message, for each Reference (referenceNumberList) in AdditionalXmlInformation
	///     case DocumentQueryType of the original request
	/// </summary>
	[DataContract]
	[ProtoContract]
	public class IcsDocumentQueryDto
	{

		[DataMember]
		[ProtoMember(10)]
		public Guid IcsDocumentQueryId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public System.String Reference { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public IList<IcsDocumentQueryAdditionalInformationDto> AdditionalInformation { get; set; }
	}
}
