/*
 * Carries one goods-on-hand record as flat data that the WCF DataContractSerializer and
 * protobuf-net can both serialize. Its identity, exposed through PrimaryKey, is the receipt id
 * rather than the inventory id. Several items that share an ErtsInventoryID therefore remain
 * distinct records.
 */
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ErtsGoodsOnHandListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Tags mostly step by ten, with 105, 115 to 117 and 155 used inside the gaps. Any addition
        /// must pick a number not yet taken, since protobuf-net maps fields purely by tag.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid ErtsInventoryReceiptID { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid ErtsInventoryID { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Guid? BadgeID { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string AirWaybillPrefix { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string AirWaybillMaster { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string AirWayBillHouse { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// This is a nullable int, so a missing count (null) stays distinct from zero available.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public int? Available { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string Location { get; set; }

        [DataMember]
        [ProtoMember(105)]
        public string WarehouseLocationReference { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public DateTime? Status1Set { get; set; }

        [DataMember]
        [ProtoMember(115)]
        public string CustomsSummaryText { get; set; }

        [DataMember]
        [ProtoMember(116)]
        public DateTime? CustomsSummaryTime { get; set; }

        [DataMember]
        [ProtoMember(117)]
        public string CustomsStatusCode { get; set; }

        /// <summary>
        /// IsDeleted and IsRecordDeleted are separate members with their own tags, 120 and 130, and
        /// are serialized independently. Neither is derived from the other in this type.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public bool IsDeleted { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public bool IsRecordDeleted { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string Role { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string IataPortCode { get; set; }

        [DataMember]
        [ProtoMember(155)]
        public int? NumberOfChildren { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Finalised is nullable, so null is how the record reports that it has no finalised time.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public DateTime? Finalised { get; set; }

        /// <summary>
        /// This key is not serialized; it is rebuilt from ErtsInventoryReceiptID on each read.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return ErtsInventoryReceiptID; }
        }
    }
}
