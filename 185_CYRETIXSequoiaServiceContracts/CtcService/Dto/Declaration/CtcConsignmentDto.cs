/*
 * Gathers the consignment-level data of a declaration: the carrier, countries, transport modes,
 * gross mass and parties, plus many repeated child records such as equipment, routing countries
 * and documents. An instance sits in CtcDeclarationDto.Consignment and reuses DTO types also used
 * by CtcHouseConsignmentDto. Every member carries both DataMember and ProtoMember. A new member
 * therefore needs both attributes and a ProtoMember number not already used in this class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcConsignmentDto
    {
        /// <summary>
        /// Tags 10 and 20 sit below the run spaced by hundreds. The gaps between hundreds let new
        /// members slot in without renumbering existing tags, as 750 does.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid? CarrierAccountId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string CarrierShortCode { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public int? InlandTransportMode { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public int? BorderTransportMode { get; set; }

        /// <summary>
        /// Nullable decimal, so an absent mass stays null rather than reading as 0 after a round
        /// trip.
        /// </summary>
        [DataMember]
        [ProtoMember(500)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string UniversalConsignmentReference { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string CarrierIdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(750)]
        public string CarrierName { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public CtcContactPersonDto CarrierContact { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public CtcPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(1000)]
        public CtcPartyDto Consignee { get; set; }

        /// <summary>
        /// Each list starts empty, so code building a new instance can call Add at once.
        /// DataContractSerializer does not run initializers, so a list missing from an incoming
        /// message can still arrive null.
        /// </summary>
        [DataMember]
        [ProtoMember(1100)]
        public List<CtcSupplyChainActorDto> AdditionalSupplyChainActors { get; set; } = new List<CtcSupplyChainActorDto>();

        [DataMember]
        [ProtoMember(1200)]
        public List<CtcTransportEquipmentDto> TransportEquipment { get; set; } = new List<CtcTransportEquipmentDto>();

        [DataMember]
        [ProtoMember(1300)]
        public CtcGoodsLocationDto GoodsLocation { get; set; }

        [DataMember]
        [ProtoMember(1400)]
        public List<CtcTransportMeansDto> DepartureTransportationMeans { get; set; } = new List<CtcTransportMeansDto>();

        [DataMember]
        [ProtoMember(1500)]
        public List<CtcRoutingCountryDto> RoutingCountries { get; set; } = new List<CtcRoutingCountryDto>();

        [DataMember]
        [ProtoMember(1600)]
        public List<CtcBorderTransportMeansDto> MeansOfTransportAtBorder { get; set; } = new List<CtcBorderTransportMeansDto>();

        /// <summary>
        /// PlaceOfLoading and PlaceOfUnloading share CtcPlaceOfLoadingDto, so a change to that type
        /// affects both.
        /// </summary>
        [DataMember]
        [ProtoMember(1700)]
        public CtcPlaceOfLoadingDto PlaceOfLoading { get; set; }

        [DataMember]
        [ProtoMember(1800)]
        public CtcPlaceOfLoadingDto PlaceOfUnloading { get; set; }

        [DataMember]
        [ProtoMember(1900)]
        public List<CtcPreviousDocumentDto> PreviousDocuments { get; set; } = new List<CtcPreviousDocumentDto>();

        [DataMember]
        [ProtoMember(2000)]
        public List<CtcSupportingDocumentDto> SupportingDocuments { get; set; } = new List<CtcSupportingDocumentDto>();

        /// <summary>
        /// TransportDocuments and AdditionalReferences share CtcDocumentDto and are told apart only
        /// by their member name and tag.
        /// </summary>
        [DataMember]
        [ProtoMember(2100)]
        public List<CtcDocumentDto> TransportDocuments { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(2200)]
        public List<CtcDocumentDto> AdditionalReferences { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(2300)]
        public List<CtcAdditionalInformationDto> AdditionalInformation { get; set; } = new List<CtcAdditionalInformationDto>();

        [DataMember]
        [ProtoMember(2400)]
        public string TransportChargesMethodOfPayment { get; set; }

        [DataMember]
        [ProtoMember(2500)]
        public int? TotalNumberOfPackages { get; set; }
    }
}
