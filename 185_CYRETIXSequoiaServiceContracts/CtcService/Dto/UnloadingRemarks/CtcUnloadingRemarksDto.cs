/*
 * Carries a full unloading remarks record for one movement. It holds the identity, the declarant
 * and destination parties, the unloading outcome, routing, equipment, transport means, documents,
 * house consignments, a message summary, the latest status and audit fields. Each house
 * consignment repeats the document and transport means lists at its own level, so those kinds of
 * data can sit on the whole record and on each consignment.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks
{
    [DataContract]
    [ProtoContract]
    public class CtcUnloadingRemarksDto
    {
        [DataMember]
        [ProtoMember(50)]
        public Guid UnloadingRemarksId { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string DeclarantEori { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string OtherThingsToReport { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string DestinationCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string TraderAtDestination { get; set; }

        /// <summary>
        /// Tags 501 and 502 fill the gap after 500. Only uniqueness matters, and renumbering an
        /// existing tag would break reading data already written under it.
        /// </summary>
        [DataMember]
        [ProtoMember(501)]
        public string TraderAtDestinationName { get; set; }

        [DataMember]
        [ProtoMember(502)]
        public Guid? TraderAtDestinationId { get; set; }

        /// <summary>
        /// These nullable flags have three states, so false and not answered stay distinct.
        /// </summary>
        [DataMember]
        [ProtoMember(600)]
        public bool? Conform { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public bool? UnloadingCompleted { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public DateTime? UnloadingDate { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public bool? SealsInGoodState { get; set; }

        [DataMember]
        [ProtoMember(1000)]
        public string UnloadingRemark { get; set; }

        [DataMember]
        [ProtoMember(1100)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(1110)]
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// Unlike every other list here, this one has no initializer and stays null until assigned
        /// or read.
        /// </summary>
        [DataMember]
        [ProtoMember(1120)]
        public List<CtcRoutingCountryDto> RoutingCountries { get; set; }

        /// <summary>
        /// The initializers give fresh empty lists on construction. DataContractSerializer bypasses
        /// constructors and initializers, so a payload that lacks a list member leaves that member
        /// null after such a read.
        /// </summary>
        [DataMember]
        [ProtoMember(1200)]
        public List<CtcTransportEquipmentDto> TransportEquipment { get; set; } = new List<CtcTransportEquipmentDto>();

        [DataMember]
        [ProtoMember(1300)]
        public List<CtcTransportMeansDto> DepartureMeans { get; set; } = new List<CtcTransportMeansDto>();

        [DataMember]
        [ProtoMember(1400)]
        public List<CtcUnloadingRemarksSupportingDocumentDto> SupportingDocuments { get; set; } =
            new List<CtcUnloadingRemarksSupportingDocumentDto>();

        /// <summary>
        /// TransportDocuments and AdditionalReference share the CtcDocumentDto element type. Only
        /// the property and its tag tell them apart on the wire.
        /// </summary>
        [DataMember]
        [ProtoMember(1500)]
        public List<CtcDocumentDto> TransportDocuments { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(1600)]
        public List<CtcDocumentDto> AdditionalReference { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(1700)]
        public List<CtcUnloadingRemarksHouseConsignmentDto> HouseConsignments { get; set; } =
            new List<CtcUnloadingRemarksHouseConsignmentDto>();

        [DataMember]
        [ProtoMember(1750)]
        public List<CtcMessageSummaryDto> MessagesSummary { get; set; } = new List<CtcMessageSummaryDto>();

        [DataMember]
        [ProtoMember(1800)]
        public string LatestStatusDescription { get; set; }

        /// <summary>
        /// The latest status is held as separate optional description, numeric code and UTC time.
        /// Nothing here derives them from MessagesSummary.
        /// </summary>
        [DataMember]
        [ProtoMember(1850)]
        public int? LatestStatusCode { get; set; }

        [DataMember]
        [ProtoMember(1900)]
        public DateTime? LatestStatusTimeUtc { get; set; }

        [DataMember]
        [ProtoMember(2000)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Audit timestamps are non-nullable, so unset ones hold DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(2100)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(2200)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(2300)]
        public DateTime ModifiedOn { get; set; }
    }
}
