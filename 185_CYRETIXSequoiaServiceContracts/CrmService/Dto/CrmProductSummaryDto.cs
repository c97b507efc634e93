using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CrmProductSummaryDto
    {
        /// <summary>
        /// Gets or sets product id.
        /// </summary>
        [DataMember]
		[ProtoMember(10)]
        public Guid ProductId { get; set; }

        /// <summary>
		/// Gets or sets customer short code.
		/// </summary>
        [DataMember]
		[ProtoMember(20)]
        public string CustomerShortCode { get; set; }

        /// <summary>
		/// Gets or sets customer name.
		/// </summary>
        [DataMember]
		[ProtoMember(30)]
        public string CustomerName { get; set; }

        /// <summary>
		/// Gets or sets supplier short code.
		/// </summary>
        [DataMember]
		[ProtoMember(40)]
        public string SupplierShortCode { get; set; }

        /// <summary>
		/// Gets or sets supplier name.
		/// </summary>
        [DataMember]
		[ProtoMember(50)]
        public string SupplierName { get; set; }

        /// <summary>
		/// Gets or sets currency code.
		/// </summary>
        [DataMember]
		[ProtoMember(60)]
        public string CurrencyCode { get; set; }

        /// <summary>
		/// Gets or sets vat rate code.
		/// </summary>
        [DataMember]
		[ProtoMember(70)]
        public string VatRateCode { get; set; }

        /// <summary>
		/// Gets or sets vat rate description.
		/// </summary>
        [DataMember]
		[ProtoMember(80)]
        public string VatRateDescription { get; set; }

        /// <summary>
		/// Gets or sets valuation adjustment code.
		/// </summary>
        [DataMember]
		[ProtoMember(90)]
        public string ValuationAdjustmentCode { get; set; }

        /// <summary>
		/// Gets or sets valuation adjustment description.
		/// </summary>
        [DataMember]
		[ProtoMember(100)]
        public string ValuationAdjustmentDescription { get; set; }

        /// <summary>
		/// Gets or sets valuation method code.
		/// </summary>
        [DataMember]
		[ProtoMember(110)]
        public string ValuationMethodCode { get; set; }

        /// <summary>
		/// Gets or sets valuation method description.
		/// </summary>
        [DataMember]
		[ProtoMember(120)]
        public string ValuationMethodDescription { get; set; }

        /// <summary>
		/// Gets or sets product code.
		/// </summary>
        [DataMember]
		[ProtoMember(130)]
        public string ProductCode { get; set; }

        /// <summary>
		/// Gets or sets description.
		/// </summary>
        [DataMember]
		[ProtoMember(140)]
        public string Description { get; set; }

        /// <summary>
		/// Gets or sets commodity code.
		/// </summary>
        [DataMember]
		[ProtoMember(150)]
        public string CommodityCode { get; set; }

        /// <summary>
		/// Gets or sets commodity additional code.
		/// </summary>
        [DataMember]
		[ProtoMember(160)]
        public string CommodityAdditionalCode { get; set; }

        /// <summary>
		/// Gets or sets unit price.
		/// </summary>
        [DataMember]
		[ProtoMember(170)]
        public decimal? UnitPrice { get; set; }

        /// <summary>
		/// Gets or sets net weight.
		/// </summary>
        [DataMember]
		[ProtoMember(180)]
        public decimal? NetWeight { get; set; }

		[DataMember]
		[ProtoMember(185)]
		public decimal? GrossWeight { get; set; }

        /// <summary>
		/// Gets or sets valuation adjustment percentage.
		/// </summary>
        [DataMember]
		[ProtoMember(190)]
        public decimal? ValuationAdjustmentPercentage { get; set; }

        /// <summary>
		/// Gets or sets is active.
		/// </summary>
        [DataMember]
		[ProtoMember(200)]
        public bool IsActive { get; set; }

        /// <summary>
		/// Gets or sets created by.
		/// </summary>
        [DataMember]
		[ProtoMember(210)]
        public Guid CreatedBy { get; set; }

        /// <summary>
		/// Gets or sets created on.
		/// </summary>
        [DataMember]
		[ProtoMember(220)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
		/// Gets or sets modified by.
		/// </summary>
        [DataMember]
		[ProtoMember(230)]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
		/// Gets or sets modified on.
		/// </summary>
        [DataMember]
		[ProtoMember(240)]
        public DateTime? ModifiedOn { get; set; }
    }
}
