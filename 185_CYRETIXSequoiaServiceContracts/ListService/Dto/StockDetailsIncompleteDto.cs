/*
 * Describes one stock header row for a list of stock records, serializable by both the
 * DataContract serializer and protobuf-net. PrimaryKey returns StockHeaderId and is not
 * serialized, so it follows the ID after deserialization. Each ProtoMember tag fixes that
 * property's protobuf field and must stay unique.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class StockDetailsIncompleteDto : IRecordIdentifier
    {

        /// <summary>
        /// Read-only alias of StockHeaderId, with no setter and no contract attributes.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return StockHeaderId; }
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid StockHeaderId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string StockNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Authorisation { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Site { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Depositor { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string PurchaseOrder { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string InvoiceNumber { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string CustomerReference { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public bool IsDutyPaid { get; set; }

        /// <summary>
        /// Tag 95 uses the gap below IntoWarehouse's 100. Being a non-nullable bool, the flag
        /// arrives as false when never set.
        /// </summary>
        [DataMember]
        [ProtoMember(95)]
        public bool StockDetailsComplete { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public DateTime IntoWarehouse { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Non-nullable here, unlike ModifiedOn in the other list rows, so every item carries a
        /// value, DateTime.MinValue if never set.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string ModifiedBy { get; set; }
    }

}
