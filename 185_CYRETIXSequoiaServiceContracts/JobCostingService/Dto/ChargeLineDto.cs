/*
 * Wire shape of one job costing charge line, pairing a charge code with an accrual and a sale and
 * linking to its job costing header and a parent charge line by entity identifier. Every property
 * carries both DataMember and ProtoMember, so the two formats hold the same members.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [System.Runtime.Serialization.DataContract]
    [ProtoBuf.ProtoContract]
	public class ChargeLineDto
	{
        /// <summary>
        /// Protobuf-net matches members by these tag numbers, not by names, so renumbering one
        /// breaks reading data written with the old number; steps of ten leave room for new tags.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(10)]
        public Guid ChargeLineId { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(20)] 
        public JobCostingChargeCodeLookupDto ChargeCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(30)] 
        public AccrualDto Accrual { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(40)] 
        public SaleDto Sale { get; set; }

        /// <summary>
        /// Plain int with no range check here; it reads as 0 when a sender omits it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(50)]
        public int DisplayOrder { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(60)]
        public Guid CreatedBy { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(70)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Nullable, unlike CreatedBy and CreatedOn, so a line can travel with no modification
        /// stamp; the non-nullable pair falls back to Guid.Empty and DateTime.MinValue if unset.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(80)]
        public Guid? ModifiedBy { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(90)]
        public DateTime? ModifiedOn { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(100)]
        public EntityIdentifierDto ParentChargeLineIdentifier { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(110)]
        public EntityIdentifierDto JobCostingHeaderIdentifier { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(120)]
        public string JobReference { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(130)]
        public string OtherReference { get; set; }
	}
}
