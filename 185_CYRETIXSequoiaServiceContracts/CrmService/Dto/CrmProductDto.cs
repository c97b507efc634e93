using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CrmProductDto
    {
        /// <summary>
        /// Gets or sets product id.
        /// </summary>
        [DataMember]
		[ProtoMember(10)]
        public Guid ProductId { get; set; }

        /// <summary>
        /// Gets or sets customer id.
        /// </summary>
        [DataMember]
		[ProtoMember(20)]
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Gets or sets supplier id.
        /// </summary>
        [DataMember]
		[ProtoMember(30)]
        public Guid? SupplierId { get; set; }

        /// <summary>
        /// Gets or sets currency id.
        /// </summary>
        [DataMember]
		[ProtoMember(40)]
        public Guid? CurrencyId { get; set; }

        /// <summary>
        /// Gets or sets vat rate id.
        /// </summary>
        [DataMember]
		[ProtoMember(50)]
        public Guid? VatRateId { get; set; }

        /// <summary>
        /// Gets or sets valuation adjustment id.
        /// </summary>
        [DataMember]
		[ProtoMember(60)]
        public Guid? ValuationAdjustmentId { get; set; }

        /// <summary>
        /// Gets or sets valuation method id.
        /// </summary>
        [DataMember]
		[ProtoMember(70)]
        public Guid? ValuationMethodId { get; set; }

        /// <summary>
        /// Gets or sets product code.
        /// </summary>
        [DataMember]
		[ProtoMember(80)]
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets description.
        /// </summary>
        [DataMember]
		[ProtoMember(90)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets commodity code.
        /// </summary>
        [DataMember]
		[ProtoMember(100)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets commodity additional code.
        /// </summary>
        [DataMember]
		[ProtoMember(110)]
        public string CommodityAdditionalCode { get; set; }

        /// <summary>
        /// Gets or sets unit price.
        /// </summary>
        [DataMember]
		[ProtoMember(120)]
        public decimal? UnitPrice { get; set; }

        /// <summary>
        /// Gets or sets net weight.
        /// </summary>
        [DataMember]
		[ProtoMember(130)]
        public decimal? NetWeight { get; set; }

		[DataMember]
		[ProtoMember(135)]
		public decimal? GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets valuation adjustment percentage.
        /// </summary>
        [DataMember]
		[ProtoMember(140)]
        public decimal? ValuationAdjustmentPercentage { get; set; }

        /// <summary>
        /// Gets or sets is active.
        /// </summary>
        [DataMember]
		[ProtoMember(150)]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets created by.
        /// </summary>
        [DataMember]
		[ProtoMember(160)]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets created on.
        /// </summary>
        [DataMember]
		[ProtoMember(170)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets modified by.
        /// </summary>
        [DataMember]
		[ProtoMember(180)]
		public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets modified on.
        /// </summary>
        [DataMember]
		[ProtoMember(190)]
        public DateTime? ModifiedOn { get; set; }
    }
}
