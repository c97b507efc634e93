using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    /// <summary>
    /// this is a job service dto.
    /// </summary>
    [ProtoContract, DataContract]
    public class JobHeaderDto
    {
        #region Properties

        /// <summary>
        /// The job Header id.
        /// </summary>
        [ProtoMember(10), DataMember]
        public Guid JobHeaderId { get; set; }

        /// <summary>
        /// The job type id.
        /// </summary>
        [ProtoMember(20), DataMember]
        public Guid JobTypeId { get; set; }

        /// <summary>
        /// The Type.
        /// </summary>
        [ProtoMember(30), DataMember]
        public string Type { get; set; }

        /// <summary>
        /// The Mode.
        /// </summary>
        [ProtoMember(40), DataMember]
        public string Mode { get; set; }

        /// <summary>
        /// The shipment id.
        /// </summary>
        [ProtoMember(50), DataMember]
        public Guid? ShipmentId { get; set; }

        /// <summary>
        /// The customer account id.
        /// </summary>
        [ProtoMember(60), DataMember]
        public Guid CustomerAccountId { get; set; }

        /// <summary>
        /// The consignor account id.
        /// </summary>
        [ProtoMember(70), DataMember]
        public Guid? ConsignorAccountId { get; set; }

        /// <summary>
        /// The consignee account id.
        /// </summary>
        [ProtoMember(80), DataMember]
        public Guid? ConsigneeAccountId { get; set; }

        /// <summary>
        /// The origin location id.
        /// </summary>
        [ProtoMember(90), DataMember]
        public Guid? OriginLocationId { get; set; }

        /// <summary>
        /// The destination location id.
        /// </summary>
        [ProtoMember(100), DataMember]
        public Guid? DestinationLocationId { get; set; }

        /// <summary>
        /// The currency id.
        /// </summary>
        [ProtoMember(110), DataMember]
        public Guid? CurrencyId { get; set; }

        /// <summary>
        /// The team id.
        /// </summary>
        [ProtoMember(120), DataMember]
        public Guid? TeamId { get; set; }

        /// <summary>
        /// The community transit id.
        /// </summary>
        [ProtoMember(130), DataMember]
        public Guid? CommunityTransitId { get; set; }

        /// <summary>
        /// The job reference.
        /// </summary>
        [ProtoMember(140), DataMember]
        public string JobReference { get; set; }

        /// <summary>
        /// The packages.
        /// </summary>
        [ProtoMember(150), DataMember]
        public int? Packages { get; set; }

        /// <summary>
        /// The gross weight.
        /// </summary>
        [ProtoMember(160), DataMember]
        public decimal? GrossWeight { get; set; }

        /// <summary>
        /// The freight charges.
        /// </summary>
        [ProtoMember(170), DataMember]
        public decimal? FreightCharges { get; set; }

        /// <summary>
        /// The transport costs.
        /// </summary>
        [ProtoMember(180), DataMember]
        public decimal? TransportCosts { get; set; }

        /// <summary>
        /// The goods description.
        /// </summary>
        [ProtoMember(190), DataMember]
        public string GoodsDescription { get; set; }

        /// <summary>
        /// The UCR.
        /// </summary>
        [ProtoMember(200), DataMember]
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// Whether the Dos Disassociation is pending.
        /// </summary>
        [ProtoMember(210), DataMember]
        public bool IsPendingDisassociation { get; set; }

        /// <summary>
        /// Whether the Dos Amendment is pending.
        /// </summary>
        [ProtoMember(220), DataMember]
        public bool IsPendingDepAmendment { get; set; }

        /// <summary>
        /// The Finalised date.
        /// </summary>
        [ProtoMember(230), DataMember]
        public DateTime? Finalised { get; set; }

        /// <summary>
        /// Whether the job is deleted.
        /// </summary>
        [ProtoMember(240), DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// The CreatedOn date.
        /// </summary>
        [ProtoMember(250), DataMember]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// The CreatedBy.
        /// </summary>
        [ProtoMember(260), DataMember]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// The ModifiedOn date.
        /// </summary>
        [ProtoMember(270), DataMember]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// The ModifiedBy
        /// </summary>
        [ProtoMember(280), DataMember]
        public Guid ModifiedBy { get; set; }

        /// <summary>
        /// The external customs authorisation reference.
        /// </summary>
        [ProtoMember(290), DataMember]
        public string CustomsAuthorisationReference { get; set; }

        [ProtoMember(300), DataMember]
        public decimal? ChargeableWeight { get; set; }
        #endregion
    }
}
