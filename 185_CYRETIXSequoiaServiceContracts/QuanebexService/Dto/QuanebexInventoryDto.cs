/*
 * Flat transfer shape for one inventory record, serialisable by WCF and protobuf-net. It holds
 * Guid references to related lookups, shed and airwaybill identity, piece counts, dates, flags and
 * audit fields. Records nest: SubordinateRecords holds child DTOs of the same type, and
 * ParentQuanebexInventoryId can point back up, so a record can travel as a tree. Protobuf tags
 * mostly rise in tens, with 133, 134, 275, 385 and 475 placed between them. Each tag must stay
 * unique and must never be reused or renumbered.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto
{
    [DataContract]
    [ProtoContract]
    public class QuanebexInventoryDto
    {
        /// <summary>
        /// The constructor pre-creates both lists, so new DTOs can be filled without null checks.
        /// protobuf-net runs the constructor and then appends to these lists, while the WCF data
        /// contract serializer skips it and may leave them null.
        /// </summary>
        public QuanebexInventoryDto()
        {
            SubordinateRecords = new List<QuanebexInventoryDto>();
            CommunityHandlingCodes = new List<string>();
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid QuanebexInventoryId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid? ParentQuanebexInventoryId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Guid? OriginLocationId { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public Guid? DestinationLocationId { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public Guid? BadgeId { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public Guid? SdcCodeId { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public Guid? CarrierId { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public Guid? NominatedAgentId { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public Guid? CustomsStatusId { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public Guid? QuanebexInventoryStatusId { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public Guid? BorderTransportModeId { get; set; }

        /// <summary>
        /// Unlike the ids around it, this Guid is not nullable, so an unset category cannot be told
        /// apart from one left at the type's default.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public Guid ConsignmentCategoryId { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public Guid? ConsignmentStateId { get; set; }

        /// <summary>
        /// The shed fields use tags 133 and 134, between 130 and 140. Any new member needs a tag
        /// that no field has taken yet.
        /// </summary>
        [DataMember]
        [ProtoMember(133)]
        public string ShedCode { get; set; }

        [DataMember]
        [ProtoMember(134)]
        public string ShedLocation { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string AirWaybillPrefix { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string AirWaybillMaster { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string AirWaybillHouse { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// PiecesExpected is nullable, but PiecesReceived and PiecesDelivered are plain ints. Those
        /// two read as 0 when never set, the same as a real zero.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public int? PiecesExpected { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public int PiecesReceived { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public decimal? GrossWeight { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string FlightNumber { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public DateTime? FlightDate { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public string ConsolReference { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string ReleaseNoteComments { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public string PackagesAndMarks { get; set; }

        /// <summary>
        /// Status1Set and OldStatus1Set are both nullable dates, tags 270 and 275, so both
        /// timestamps can travel together and either one can be absent.
        /// </summary>
        [DataMember]
        [ProtoMember(270)]
        public DateTime? Status1Set { get; set; }

        [DataMember]
        [ProtoMember(275)]
        public DateTime? OldStatus1Set { get; set; }

        /// <summary>
        /// Status2Set is a nullable bool, unlike the date used for status 1, so it has three
        /// states: true, false or not set.
        /// </summary>
        [DataMember]
        [ProtoMember(280)]
        public bool? Status2Set { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public bool IsPreArrival { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string CustomsSummaryText { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public DateTime? CustomsSummaryTime { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public string AgentReference { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public DateTime? NominatedAgentSet { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public int? LastSplitReference { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public bool FrcTransmissionRequired { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public bool DataModified { get; set; }

        [DataMember]
        [ProtoMember(370)]
        public int PiecesDelivered { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public DateTime? Finalised { get; set; }

        [DataMember]
        [ProtoMember(385)]
        public string FinalisationNotes { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public bool IsRecordDeleted { get; set; }

        /// <summary>
        /// Self-referencing list: each child is a full QuanebexInventoryDto with its own
        /// SubordinateRecords, so serialising writes every level of the tree.
        /// </summary>
        [DataMember]
        [ProtoMember(400)]
        public IList<QuanebexInventoryDto> SubordinateRecords { get; set; }

        [DataMember]
        [ProtoMember(410)]
        public DateTime? P5ArrivalDate { get; set; }

        /// <summary>
        /// CreatedOn and CreatedBy are non-nullable, while the Modified pair is nullable, so a
        /// record that was never modified can leave ModifiedOn and ModifiedBy null.
        /// </summary>
        [DataMember]
        [ProtoMember(420)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(430)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(440)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(450)]
        public Guid? ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(460)]
        public Guid? InterShedRemovalId { get; set; }

        /// <summary>
        /// Embeds a ShedLookupDto from the LookupService contracts, where the other references use
        /// a Guid id.
        /// </summary>
        [DataMember]
        [ProtoMember(470)]
        public CYRETIX.Sequoia.Service.Contracts.LookupService.Dto.ShedLookupDto PreviousShed { get; set; }

        [DataMember]
        [ProtoMember(475)]
        public bool Status1EventPublished { get; set; }

        /// <summary>
        /// The constructor creates this list empty. protobuf-net writes nothing for an empty list,
        /// so empty and absent look the same on the wire.
        /// </summary>
        [DataMember]
        [ProtoMember(480)]
        public IList<string> CommunityHandlingCodes { get; set; }

        [DataMember]
        [ProtoMember(490)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string ExternalReference { get; set; }
    }
}
