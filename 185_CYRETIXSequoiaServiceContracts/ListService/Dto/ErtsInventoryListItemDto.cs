/*
 * Carries one inventory row as a flat record. It holds air waybill references, piece counts and
 * weight, flight and carrier, agent, customs and inventory status, origin and destination, and
 * audit times. Both DataContractSerializer and protobuf-net can read and write it. The only logic
 * is PrimaryKey, which returns ErtsInventoryID so the row is keyed like other IRecordIdentifier
 * types.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    /// <summary>
    /// As with the other list DTOs, DataContract serialization matches by property name and
    /// protobuf-net matches by the ProtoMember tag. Each tag here is used once, and changing one
    /// breaks data written with the old number.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ErtsInventoryListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Not serialized; it is recomputed from ErtsInventoryID after the row is received.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return ErtsInventoryID; }
        }

        /// <summary>
        /// Tag 1 and the source of PrimaryKey. Like BadgeID below, it is a plain Guid, so a value
        /// not sent reads as Guid.Empty.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public Guid ErtsInventoryID { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public Guid BadgeID { get; set; }

        [DataMember]
        [ProtoMember(3)]
        public string ShedCode { get; set; }

        [DataMember]
        [ProtoMember(4)]
        public string ShedLocation { get; set; }

        [DataMember]
        [ProtoMember(5)]
        public string AirWaybillPrefix { get; set; }

        [DataMember]
        [ProtoMember(6)]
        public string AirWaybillMaster { get; set; }

        [DataMember]
        [ProtoMember(7)]
        public string AirWaybillHouse { get; set; }

        [DataMember]
        [ProtoMember(8)]
        public string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// Only the expected count is nullable. PiecesReceived and PiecesDelivered default to 0, so
        /// a row with nothing received reads 0 there, while an unknown expected count stays null.
        /// </summary>
        [DataMember]
        [ProtoMember(9)]
        public int? PiecesExpected { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public int PiecesReceived { get; set; }

        [DataMember]
        [ProtoMember(11)]
        public decimal? GrossWeight { get; set; }

        [DataMember]
        [ProtoMember(12)]
        public int PiecesDelivered { get; set; }

        [DataMember]
        [ProtoMember(13)]
        public string FlightNumber { get; set; }

        [DataMember]
        [ProtoMember(14)]
        public DateTime? FlightDate { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public Guid? CarrierID { get; set; }

        [DataMember]
        [ProtoMember(16)]
        public string CarrierCode { get; set; }

        [DataMember]
        [ProtoMember(17)]
        public string CarrierName { get; set; }

        [DataMember]
        [ProtoMember(18)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(19)]
        public Guid? SdcCodeID { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string SdcCode { get; set; }

        [DataMember]
        [ProtoMember(21)]
        public Guid? AgentID { get; set; }

        [DataMember]
        [ProtoMember(22)]
        public string AgentCode { get; set; }

        [DataMember]
        [ProtoMember(23)]
        public string AgentName { get; set; }

        [DataMember]
        [ProtoMember(24)]
        public string PackagesAndMarks { get; set; }

        [DataMember]
        [ProtoMember(25)]
        public Guid? CustomsStatusID { get; set; }

        [DataMember]
        [ProtoMember(26)]
        public string CustomsStatusCode { get; set; }

        [DataMember]
        [ProtoMember(27)]
        public string CustomsStatusDescription { get; set; }

        [DataMember]
        [ProtoMember(28)]
        public Guid? ErtsInventoryStatusID { get; set; }

        [DataMember]
        [ProtoMember(29)]
        public string ErtsInventoryStatus { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Guid? OriginLocationID { get; set; }

        [DataMember]
        [ProtoMember(31)]
        public string OriginPortCode { get; set; }

        [DataMember]
        [ProtoMember(32)]
        public string OriginName { get; set; }

        [DataMember]
        [ProtoMember(33)]
        public Guid? DestinationLocationID { get; set; }

        [DataMember]
        [ProtoMember(34)]
        public string DestinationPortCode { get; set; }

        [DataMember]
        [ProtoMember(35)]
        public string DestinationName { get; set; }

        [DataMember]
        [ProtoMember(36)]
        public string CustomsSummaryText { get; set; }

        [DataMember]
        [ProtoMember(37)]
        public DateTime? CustomsSummaryTime { get; set; }

        [DataMember]
        [ProtoMember(38)]
        public Guid? ConsignmentCategoryID { get; set; }

        [DataMember]
        [ProtoMember(39)]
        public string ConsignmentCategoryDescription { get; set; }

        /// <summary>
        /// Status1Set is a nullable time, but Status2Set is a nullable bool with three states
        /// (null, false, true). The two cannot be tested in the same way.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public DateTime? Status1Set { get; set; }

        [DataMember]
        [ProtoMember(41)]
        public bool? Status2Set { get; set; }

        [DataMember]
        [ProtoMember(42)]
        public DateTime? NominatedAgentSet { get; set; }

        [DataMember]
        [ProtoMember(43)]
        public DateTime? Finalised { get; set; }

        [DataMember]
        [ProtoMember(44)]
        public bool IsPreArrival { get; set; }

        /// <summary>
        /// IsDeleted and IsRecordDeleted are independent flags, each false when not sent. Nothing
        /// in this class ties one to the other.
        /// </summary>
        [DataMember]
        [ProtoMember(45)]
        public bool IsDeleted { get; set; }

        [DataMember]
        [ProtoMember(46)]
        public bool IsRecordDeleted { get; set; }

        [DataMember]
        [ProtoMember(47)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(48)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(49)]
        public string Location { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string AgentReference { get; set; }

        [DataMember]
        [ProtoMember(51)]
        public Guid? NominatedAgentID { get; set; }

        /// <summary>
        /// Destination and origin each carry two separate nullable ids: LocationID at tags 30 and
        /// 33, and UnLocationID here. Their port code and name strings travel alongside them, and
        /// nothing here keeps these in agreement.
        /// </summary>
        [DataMember]
        [ProtoMember(52)]
        public Guid? DestinationUnLocationID { get; set; }

        [DataMember]
        [ProtoMember(53)]
        public Guid? OriginUnLocationID { get; set; }

        [DataMember]
        [ProtoMember(54)]
        public Guid? ConsignmentStateID { get; set; }

        [DataMember]
        [ProtoMember(55)]
        public int? NumberOfChildren { get; set; }

        /// <summary>
        /// Tags jump from 55 to 60, 70 and 80. The numbers in between are unused in this class, so
        /// new members can take them without clashing, as long as no existing tag is reused.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string CommunityHandlingCodes { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public DateTime? TemporaryStorageEndDate { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string ExternalReference { get; set; }
    }
}
