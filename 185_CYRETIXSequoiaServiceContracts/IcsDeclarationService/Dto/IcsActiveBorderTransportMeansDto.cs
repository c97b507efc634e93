/*
 * Carries the active border transport means of a declaration across service boundaries. It is
 * marked for both DataContract and protobuf-net serialization, with protobuf tags stepping by 100.
 * The nullable members keep an absent value distinct from zero or a default date.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class IcsActiveBorderTransportMeansDto
	{

		[DataMember]
		[ProtoMember(100)]
		public System.String IdentificationNumber { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public Nullable<System.Int32> TypeOfIdentification { get; set; }

		[DataMember]
		[ProtoMember(300)]
		public System.String TypeOfMeansOfTransport { get; set; }

		[DataMember]
		[ProtoMember(400)]
		public System.String Nationality { get; set; }

		[DataMember]
		[ProtoMember(500)]
		public Nullable<System.Int32> ModeOfTransport { get; set; }

		[DataMember]
		[ProtoMember(600)]
		public Nullable<System.DateTime> ActualDateAndTimeOfDepartureUtc { get; set; }

		[DataMember]
		[ProtoMember(700)]
		public Nullable<System.DateTime> EstimatedDateAndTimeOfDepartureUtc { get; set; }

		[DataMember]
		[ProtoMember(800)]
		public Nullable<System.DateTime> EstimatedDateAndTimeOfArrivalUtc { get; set; }

		/// <summary>
		/// Starts as an empty list, so callers can append without a null check; the public setter
		/// can still replace it with null.
		/// </summary>
		[DataMember]
		[ProtoMember(900)]
		public List<IcsRoutingCountryDto> RoutingCountries { get; set; } = new List<IcsRoutingCountryDto>();
	}
}
