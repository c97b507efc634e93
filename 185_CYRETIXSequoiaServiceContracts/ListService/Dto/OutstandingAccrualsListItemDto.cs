/*
 * Holds one outstanding accrual line for a list, serializable through both the DataContract
 * serializer and protobuf-net. PrimaryKey forwards AccrualID and carries no contract attributes,
 * so the key is rebuilt from the ID on the receiving side. The ProtoMember numbers are what
 * protobuf-net writes on the wire, so each must stay unique and unchanged for both ends to agree.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class OutstandingAccrualsListItemDto : IRecordIdentifier
    {

        /// <summary>
        /// Read-only alias of AccrualID, kept out of serialization because it has no setter and no
        /// DataMember or ProtoMember attribute.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return this.AccrualID; }
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid AccrualID { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public string Mode { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public string Type { get; set; }
        [DataMember]
        [ProtoMember(40)]
        public string ChargeCodeDescription { get; set; }
        [DataMember]
        [ProtoMember(50)]
        public string Supplier { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public string Reference { get; set; }
        [DataMember]
        [ProtoMember(70)]
        public string Master { get; set; }
        [DataMember]
        [ProtoMember(80)]
        public string House { get; set; }
        /// <summary>
        /// Tag 85 uses the gap between House at 80 and AccrualCurrencyCode at 90.
        /// </summary>
        [DataMember]
        [ProtoMember(85)]
        public string Split { get; set; }
        [DataMember]
        [ProtoMember(90)]
        public string AccrualCurrencyCode { get; set; }
        [DataMember]
        [ProtoMember(100)]
        public decimal AccrualAmount { get; set; }
        /// <summary>
        /// Held as a string, unlike the decimal AccrualAmount, so the VAT value passes through in
        /// whatever text form the sender sets.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public string AccrualVat { get; set; }
        [DataMember]
        [ProtoMember(120)]
        public DateTime CreatedOn { get; set; }
        [DataMember]
        [ProtoMember(130)]
        public string CreatedBy { get; set; }
        [DataMember]
        [ProtoMember(140)]
        public bool IsDeleted { get; set; }
        [DataMember]
        [ProtoMember(150)]
        public Guid AccrualStatusID { get; set; }
        [DataMember]
        [ProtoMember(160)]
        public DateTime? ModifiedOn { get; set; }
    }
}
