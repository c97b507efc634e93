/*
 * Summarises one stock item in a warehouse: lot, site, product, parties, quantities and values
 * into and remaining, commodity and origin data, masses, references and audit fields. It ends with
 * the item and header Guids. Most members are plain strings, decimals and dates rather than nested
 * DTOs. The class carries ProtoContract, and every property has a ProtoMember tag alongside
 * DataMember.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [ProtoContract]
    public class WarehouseStockSummaryDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string StockLotNumber { get; set; }

        /// <summary>
        /// The SuppressMessage attribute silences code analysis rule CA1720 for this property only.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public string WarehouseSite { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string ProductCode { get; set; }

        /// <summary>
        /// As a bool it carries only two states; false is the protobuf-net default and is not
        /// written to the wire.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public bool DutyStatus { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string WarehouseAuthorisation { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DateTime IntoWarehouseDateTime { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Depositor { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string Owner { get; set; }

        /// <summary>
        /// Tags 85 and 125 sit between their neighbours. Wire identity follows the tag, not the
        /// declaration order, so new members need unused numbers.
        /// </summary>
        [DataMember]
        [ProtoMember(85)]
        public decimal QuantityIntoWarehouse { get; set; }

        /// <summary>
        /// Nothing here ties QuantityRemaining to QuantityIntoWarehouse; any check that the
        /// remaining amount does not exceed the amount in is up to the code filling the DTO.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public decimal QuantityRemaining { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string Currency { get; set; }

        /// <summary>
        /// UnitPrice, ValueIntoWarehouse and ValueRemaining are stored independently; none of them
        /// is computed from another here.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public decimal UnitPrice { get; set; }

        [DataMember]
        [ProtoMember(125)]
        public decimal ValueIntoWarehouse { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public decimal ValueRemaining { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string CommodityAdditionalCode { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string OriginCountry { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string Preference { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public decimal ItemGrossMass { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public decimal ItemNetMass { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public DateTime CreatedOn { get; set; }
    
        [DataMember]
        [ProtoMember(210)]
        public string Sku { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string SerialNumber { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string PurchaseOrder { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public string InvoiceNumber { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string QuotaOrderNumber { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public string CustomerReference { get; set; }

        /// <summary>
        /// CreatedBy and ModifiedBy are strings here, while StockRemovalDto uses Guids for members
        /// of the same names.
        /// </summary>
        [DataMember]
        [ProtoMember(270)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public DateTime? ModifiedOn { get; set; }
    
        [DataMember]
        [ProtoMember(290)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string StockNumber { get; set; }

        /// <summary>
        /// These Guids are non-nullable, so an unset id reads as Guid.Empty rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(310)]
        public Guid StockItemId { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public Guid StockHeaderId { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public string JobReference { get; set; }
    }
}
