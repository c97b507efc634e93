/*
 * Describes one house consignment within a declaration, held in
 * CtcDeclarationDto.HouseConsignments. It mirrors much of CtcConsignmentDto and reuses the same
 * party, actor, transport means and document DTOs, but adds its own goods Items list and an export
 * security indicator. Its tag numbers are its own: DispatchCountry is tag 100 in CtcConsignmentDto
 * but tag 200 here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcHouseConsignmentDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string DispatchCountry { get; set; }

        /// <summary>
        /// Tag 250 uses the gap between 200 and 300.
        /// </summary>
        [DataMember]
        [ProtoMember(250)]
        public string DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string TraderReferenceUcr { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public CtcPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public CtcPartyDto Consignee { get; set; }

        /// <summary>
        /// Lists start empty for newly built objects. DataContractSerializer skips initializers, so
        /// a list absent from its message can still deserialise as null.
        /// </summary>
        [DataMember]
        [ProtoMember(700)]
        public List<CtcSupplyChainActorDto> AdditionalSupplyChainActors { get; set; } = new List<CtcSupplyChainActorDto>();

        [DataMember]
        [ProtoMember(800)]
        public List<CtcTransportMeansDto> DepartureTransportationMeans { get; set; } = new List<CtcTransportMeansDto>();

        [DataMember]
        [ProtoMember(900)]
        public List<CtcPreviousDocumentDto> PreviousDocuments { get; set; } = new List<CtcPreviousDocumentDto>();

        [DataMember]
        [ProtoMember(1000)]
        public List<CtcSupportingDocumentDto> SupportingDocuments { get; set; } = new List<CtcSupportingDocumentDto>();

        [DataMember]
        [ProtoMember(1100)]
        public List<CtcDocumentDto> TransportDocuments { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(1200)]
        public List<CtcDocumentDto> AdditionalReferences { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(1300)]
        public List<CtcAdditionalInformationDto> AdditionalInformation { get; set; } = new List<CtcAdditionalInformationDto>();

        [DataMember]
        [ProtoMember(1400)]
        public string TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        /// Goods items nest under each house consignment, not under the consignment.
        /// </summary>
        [DataMember]
        [ProtoMember(1500)]
        public List<CtcHouseConsignmentItemDto> Items { get; set; } = new List<CtcHouseConsignmentItemDto>();

        /// <summary>
        /// Nullable, so an unset indicator is left off the wire rather than written as 0.
        /// </summary>
        [DataMember]
        [ProtoMember(1600)]
        public int? ExportSecurityIndicator { get; set; }
    }
}
