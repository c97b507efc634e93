namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	using ProtoBuf;

	/// <summary>
	/// IcsClarificationQuery message, for each Reference (referenceNumberList) in AdditionalXmlInformation
	///     case DocumentQueryType of the original request
	/// </summary>
	[DataContract]
	[ProtoContract]
	public class IcsClarificationQueryDto
	{

		[DataMember]
		[ProtoMember(10)]
		public Guid IcsClarificationQueryId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public System.String Reference { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public IList<IcsClarificationQueryAdditionalInformationDto> AdditionalInformation { get; set; }
	}
}
