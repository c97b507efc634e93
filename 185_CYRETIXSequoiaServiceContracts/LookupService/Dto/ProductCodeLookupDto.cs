using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the ProductCode generic lookup entity
    /// <summary>
    [ProtoContract]
    public class ProductCodeLookupDto
    {
        /// <summary>
        /// The id of the Product Code lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Product Code lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// Product Code lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        /// <summary>
        /// Product Code lookup item CustomerShortCode
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string CustomerShortCode { get; set; }

        /// <summary>
        /// Product Code lookup item SupplierShortCode
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string SupplierShortCode { get; set; }

        /// <summary>
        /// Product Code lookup item CommodityCode
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Product Code lookup item CommodityAdditionalCode
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string CommodityAdditionalCode { get; set; }

        /// <summary>
        /// Product Code lookup item CurrencyCode
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Product Code lookup item UnitPrice
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public decimal? UnitPrice { get; set; }

        /// <summary>
        /// Product Code lookup item NetWeight
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public decimal? NetWeight { get; set; }

        /// <summary>
        /// Product Code lookup item GrossWeight
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public decimal? GrossWeight { get; set; }

        /// <summary>
        /// Product Code lookup item VatRate
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public string VatRate { get; set; }

        /// <summary>
        /// Product Code lookup item ValuationMethod
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public string ValuationMethod { get; set; }

        /// <summary>
        /// Product Code lookup item IsActive (indicates whether the lookup entity is currently active or Defunct)
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public bool IsActive { get; set; }
    }
}
