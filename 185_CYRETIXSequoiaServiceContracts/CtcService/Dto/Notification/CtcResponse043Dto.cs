/*
 * Carries the largest notification here, a 043 message: identifying references and flags, the
 * destination office and trader, the holder, consignor and consignee parties, mass and transport
 * modes, and lists of equipment, transport means, documents, information, incidents, routing
 * countries and house consignments. Every scalar is nullable and every list starts empty, so a
 * newly built instance has no null collections. Tags run from 100 to 2700 in steps of 100 in
 * declaration order, which is also the order protobuf-net writes them.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse043Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ReferenceNumberUcr { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public DateTime? AcceptanceDateUtc { get; set; }

        /// <summary>
        /// bool? for both indicators, so not sent stays apart from false.
        /// </summary>
        [DataMember]
        [ProtoMember(500)]
        public bool? SecurityIndicator { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public bool? ReducedDatasetIndicator { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string DestinationCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public string TirHolderIdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }

        [DataMember]
        [ProtoMember(1000)]
        public string TraderAtDestination { get; set; }

        [DataMember]
        [ProtoMember(1100)]
        public string ContinueUnloading { get; set; }

        [DataMember]
        [ProtoMember(1200)]
        public string DestinationCountry { get; set; }

        /// <summary>
        /// Containerised and InlandModeOfTransport are raw int? codes, not enums, so values outside
        /// any expected list pass through.
        /// </summary>
        [DataMember]
        [ProtoMember(1300)]
        public int? Containerised { get; set; }

        [DataMember]
        [ProtoMember(1400)]
        public int? InlandModeOfTransport { get; set; }

        [DataMember]
        [ProtoMember(1500)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(1600)]
        public CtcPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(1700)]
        public CtcPartyDto Consignee { get; set; }

        [DataMember]
        [ProtoMember(1800)]
        public List<CtcTransportEquipmentDto> TransportEquipment { get; set; } = new List<CtcTransportEquipmentDto>();

        [DataMember]
        [ProtoMember(1900)]
        public List<CtcTransportMeansDto> DepartureTransportMeans { get; set; } = new List<CtcTransportMeansDto>();

        [DataMember]
        [ProtoMember(2000)]
        public List<CtcPreviousDocumentDto> PreviousDocuments { get; set; } = new List<CtcPreviousDocumentDto>();

        [DataMember]
        [ProtoMember(2100)]
        public List<CtcSupportingDocumentDto> SupportingDocuments { get; set; } = new List<CtcSupportingDocumentDto>();

        /// <summary>
        /// TransportDocuments and AdditionalReference share CtcDocumentDto; only the property and
        /// its tag tell them apart, so these two must not be swapped.
        /// </summary>
        [DataMember]
        [ProtoMember(2200)]
        public List<CtcDocumentDto> TransportDocuments { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(2300)]
        public List<CtcDocumentDto> AdditionalReference { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(2400)]
        public List<CtcAdditionalInformationDto> AdditionalInformation { get; set; } = new List<CtcAdditionalInformationDto>();

        [DataMember]
        [ProtoMember(2500)]
        public List<CtcResponseIncidentsDto> Incidents { get; set; } = new List<CtcResponseIncidentsDto>();

        [DataMember]
        [ProtoMember(2600)]
        public List<CtcRoutingCountryDto> RoutingCountries { get; set; } = new List<CtcRoutingCountryDto>();

        /// <summary>
        /// List initialisers do not run under the WCF data contract serialiser, so any of these
        /// lists can be null after that path if its element is missing from the message.
        /// </summary>
        [DataMember]
        [ProtoMember(2700)]
        public List<CtcHouseConsignmentDto> HouseConsignments { get; set; } = new List<CtcHouseConsignmentDto>();
    }
}
