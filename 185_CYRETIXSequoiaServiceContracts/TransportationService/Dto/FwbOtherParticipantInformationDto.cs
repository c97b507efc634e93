/*
 * Holds other participant information for an FWB record, keyed by a Guid. It groups two things
 * under one name: an office message address in three parts and a participant identification in
 * three parts. Both airport or city codes use UnLocationLookupDto, while the other parts are plain
 * strings.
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
	public class FwbOtherParticipantInformationDto
	{
		/// <summary>
		/// This Guid is not nullable, so an unset key arrives as Guid.Empty rather than null.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public Guid OtherParticipantInformationFwbDataId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string Name { get; set; }

		/// <summary>
		/// This lookup object is null when the sender leaves it out, so readers must check it
		/// before using its fields.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
		public UnLocationLookupDto OfficeMessageAddressAirportCityCode { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string OfficeMessageAddressOfficeFunctionDesignator { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string OfficeMessageAddressCompanyDesignator { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string FileReference { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public string ParticipantIdentificationParticipantIdentifier { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public string ParticipantIdentificationParticipantCode { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public UnLocationLookupDto ParticipantIdentificationAirportCityCode { get; set; }
	}
}
