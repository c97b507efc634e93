/*
 * Regulatory control information for an FWB record, keyed by a Guid. It holds a country lookup and
 * three identifier strings. The class is named FwbRegulatoryControlInformationDto, not after this
 * file.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class FwbRegulatoryControlInformationDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid RegulatoryControlInformationId { get; set; }

		/// <summary>
		/// Country is a CountryLookupDto object here, not a plain string as in RegulatedAgentDto.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public CountryLookupDto Country { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string InformationIdentifier { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string ControlInformationIdentifier { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string RegulatoryControlInformationIdentifier { get; set; }
	}
}
