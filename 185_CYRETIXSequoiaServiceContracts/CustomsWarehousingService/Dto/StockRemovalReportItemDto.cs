/*
 * Flattens one stock removal into a report row: dates, references, parties, product and stock
 * identifiers, declaration fields and money amounts. Most of these are plain strings rather than
 * nested DTOs. Each property is tagged for both DataContractSerializer and protobuf-net. The row
 * holds its own Guid and the removal's Guid side by side.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class StockRemovalReportItemDto
    {
        /// <summary>
        /// This is the row's identity, separate from StockRemovalId at tag 15; both default to
        /// Guid.Empty when unset.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid StockRemovalReportItemId { get; set; }
        
        [DataMember]
        [ProtoMember(15)]
        public Guid StockRemovalId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string RemovalReference { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so an unset one reads as DateTime.MinValue, while EntryDate
        /// below can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public DateTime RemovalDate { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public DateTime IntoWarehouseDate { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string IntoWarehouseJobReference { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Owner { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string CustomerReference { get; set; }

        /// <summary>
        /// This is an int, whereas StockRemovalDto.Quantity is decimal. Casting a decimal quantity
        /// of 2.5 into it yields 2, because the explicit conversion truncates.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public int RemovalQuantity { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string Depositor { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string WarehouseAuthorisation { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string WarehouseSite { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string ProductCode { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string SerialNumber { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string Sku { get; set; }

        /// <summary>
        /// Tag 145 falls between 140 and 150. New members must pick unused numbers so that existing
        /// payloads still read correctly.
        /// </summary>
        [DataMember]
        [ProtoMember(145)]
        public string StockNumber { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string StockLotNumber { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string Epu { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string EntryNumber { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public DateTime? EntryDate { get; set; }

        /// <summary>
        /// Status, UCR and UCR part travel as free strings, and nothing here checks their format.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public string DeclarationStatus { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string DeclarationUcrPart { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public string InvoiceNumber { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string PurchaseOrder { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public string CustomsProcedureCode { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Currency is a plain string here rather than a lookup DTO, and the Value beside it
        /// defaults to 0.
        /// </summary>
        [DataMember]
        [ProtoMember(280)]
        public string Currency { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public decimal Value { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string Origin { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public string Preference { get; set; }

        /// <summary>
        /// The nullable rates and amounts keep a missing figure distinct from zero; protobuf-net
        /// writes nothing for null.
        /// </summary>
        [DataMember]
        [ProtoMember(320)]
        public decimal? VatRate { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public decimal? Duty { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public decimal? Vat { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public string DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public decimal? TotalCustomsValue { get; set; }

        /// <summary>
        /// Each amount is followed by a string currency: SaleInWarehouseValue by
        /// SaleInWarehouseCurrency, and StockValue by StockCurrency.
        /// </summary>
        [DataMember]
        [ProtoMember(370)]
        public decimal? SaleInWarehouseValue { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public string SaleInWarehouseCurrency { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public decimal? StockValue { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string StockCurrency { get; set; }

        [DataMember]
        [ProtoMember(410)]
        public decimal? DeclaredValueInGbp { get; set; }
    }
}
