/*
 * Describes a declaration's consignment: the places of acceptance, loading, unloading and
 * delivery, the carrier, consignee and consignor parties, and transport document data. It also
 * holds child lists of supporting documents, additional supply chain actors and house
 * consignments. Protobuf tags run from 100 to 1400 in steps of 100, skipping 1300.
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
	public class IcsDeclarationConsignmentDto
	{

		[DataMember]
		[ProtoMember(100)]
		public IcsPlaceDto PlaceOfAcceptance { get; set; }

		/// <summary>
		/// Each of the three lists starts empty rather than null, so code that appends to them
		/// needs no null check.
		/// </summary>
		[DataMember]
		[ProtoMember(200)]
		public List<IcsSupportingDocumentDto> SupportingDocuments { get; set; } = new List<IcsSupportingDocumentDto>();

		[DataMember]
		[ProtoMember(300)]
		public List<IcsAdditionalSupplyChainActorDto> AdditionalSupplyChainActors { get; set; } = new List<IcsAdditionalSupplyChainActorDto>();

		[DataMember]
		[ProtoMember(400)]
		public IcsPartyDto Carrier { get; set; }

		[DataMember]
		[ProtoMember(500)]
		public IcsPartyDto Consignee { get; set; }

		[DataMember]
		[ProtoMember(600)]
		public IcsPartyDto Consignor { get; set; }

		[DataMember]
		[ProtoMember(700)]
		public System.String TransportChargesMethodOfPayment { get; set; }

		[DataMember]
		[ProtoMember(800)]
		public IcsPlaceDto PlaceOfDelivery { get; set; }

		[DataMember]
		[ProtoMember(900)]
		public List<IcsHouseConsignmentDto> HouseConsignments { get; set; } = new List<IcsHouseConsignmentDto>();

		[DataMember]
		[ProtoMember(1000)]
		public IcsPlaceDto PlaceOfLoading { get; set; }

		[DataMember]
		[ProtoMember(1100)]
		public System.String TransportDocumentReferenceNumber { get; set; }

		[DataMember]
		[ProtoMember(1200)]
		public System.String TransportDocumentType { get; set; }

		/// <summary>
		/// Tag 1400 follows tag 1200 directly, because no member here uses tag 1300.
		/// </summary>
		[DataMember]
		[ProtoMember(1400)]
		public IcsPlaceDto PlaceOfUnloading { get; set; }
	}
}
