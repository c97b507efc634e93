/*
 * Carries one stock item: its id and owning header id, nested lists of documents, statements,
 * removals and events, party and lookup DTOs, and quantity, value and mass figures held both as
 * into-warehouse and remaining values. It sits in StockRecordDto.StockItems and is serialized by
 * both WCF and protobuf-net. The quantity and value pairs are non-nullable decimals, so a missing
 * one reads as zero; the masses are nullable, so an absent mass stays distinct from zero. Nothing
 * in this class keeps the remaining figures in step with the into-warehouse ones.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class StockRecordItemDto
    {
        /// <summary>
        /// Starts all four collections empty, so code creating an item can add documents,
        /// statements, removals and events directly. DataContractSerializer does not run this
        /// constructor, so instances deserialized through WCF can still have null lists.
        /// </summary>
        public StockRecordItemDto()
        {
            StockItemDocuments = new List<StockItemDocumentDto>();
            StockItemAiStatements = new List<StockItemAiStatementDto>();
            StockRemovals = new List<StockRemovalDto>();
            StockEvents = new List<StockRecordEventDto>();
        }

        [DataMember, ProtoMember(10)]
        public Guid StockItemId { get; set; }

        [DataMember, ProtoMember(20)]
        public List<StockItemDocumentDto> StockItemDocuments { get; set; }

        [DataMember, ProtoMember(30)]
        public List<StockItemAiStatementDto> StockItemAiStatements { get; set; }

        /// <summary>
        /// Declared as IList, while the two lists above are List, so callers see only the interface
        /// even though the constructor supplies a List.
        /// </summary>
        [DataMember, ProtoMember(35)]
        public IList<StockRemovalDto> StockRemovals { get; set; }

        [DataMember, ProtoMember(40)]
        public StockPartyDto Owner { get; set; }

        [DataMember, ProtoMember(50)]
        public StockPartyDto Depositor { get; set; }

        /// <summary>
        /// A plain string, unlike the lookup DTO of the same name on StockRecordDto, so each item
        /// carries only the text value.
        /// </summary>
        [DataMember, ProtoMember(60)]
        public string WarehouseAuthorisation { get; set; }

        [DataMember, ProtoMember(70)]
        public string StockNumber { get; set; }

        [DataMember, ProtoMember(80)]
        public bool DutyPaid { get; set; }

        [DataMember, ProtoMember(90)]
        public string WarehouseSiteShortCode { get; set; }

        [DataMember, ProtoMember(100)]
        public CurrencyLookupDto Currency { get; set; }

        [DataMember, ProtoMember(110)]
        public CountryLookupDto DispatchCountry { get; set; }

        [DataMember, ProtoMember(120)]
        public CountryLookupDto OriginCountry { get; set; }

        [DataMember, ProtoMember(130)]
        public PreferenceCodeLookupDto PreferenceCode { get; set; }

        [DataMember, ProtoMember(140)]
        public ValuationMethodLookupDto ValuationMethodCode { get; set; }

        [DataMember, ProtoMember(150)]
        public ValuationAdjustmentCodeLookupDto ValuationAdjustmentCode { get; set; }

        [DataMember, ProtoMember(160)]
        public VatRateLookupDto VatRate { get; set; }

        /// <summary>
        /// Non-nullable int, so an unset item number reads as 0.
        /// </summary>
        [DataMember, ProtoMember(170)]
        public int ItemNumber { get; set; }

        [DataMember, ProtoMember(180)]
        public DateTime IntoWarehouseDateTime { get; set; }

        /// <summary>
        /// Nullable, so it stays null until a finalisation time is set, unlike
        /// IntoWarehouseDateTime, which always holds a value.
        /// </summary>
        [DataMember, ProtoMember(190)]
        public DateTime? TimeFinalised { get; set; }

        [DataMember, ProtoMember(200)]
        public decimal QuantityIntoWarehouse { get; set; }
        
        [DataMember, ProtoMember(210)]
        public decimal QuantityRemaining { get; set; }

        [DataMember, ProtoMember(220)]
        public decimal ValueIntoWarehouse { get; set; }
        
        [DataMember, ProtoMember(230)]
        public decimal ValueRemaining { get; set; }

        [DataMember, ProtoMember(240)]
        public string ProductCode { get; set; }

        [DataMember, ProtoMember(250)]
        public string Sku { get; set; }

        [DataMember, ProtoMember(260)]
        public string SerialNumber { get; set; }

        [DataMember, ProtoMember(270)]
        public string GoodsDescription { get; set; }

        [DataMember, ProtoMember(280)]
        public string PurchaseOrder { get; set; }

        [DataMember, ProtoMember(290)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Non-nullable here but nullable on StockRecordEventDto, so an unset item price reads as
        /// 0.
        /// </summary>
        [DataMember, ProtoMember(300)]
        public decimal UnitPrice { get; set; }

        [DataMember, ProtoMember(310)]
        public string CommodityCode { get; set; }

        [DataMember, ProtoMember(320)]
        public string CommodityAdditionalCode { get; set; }

        [DataMember, ProtoMember(330)]
        public decimal? ItemGrossMass { get; set; }

        [DataMember, ProtoMember(335)]
        public decimal? ItemGrossMassRemaining { get; set; }

        [DataMember, ProtoMember(340)]
        public string CustomsProcedureCode { get; set; }

        [DataMember, ProtoMember(350)]
        public decimal? ItemNetMass { get; set; }

        [DataMember, ProtoMember(355)]
        public decimal? ItemNetMassRemaining { get; set; }

        [DataMember, ProtoMember(360)]
        public string QuotaOrderNumber { get; set; }

        [DataMember, ProtoMember(370)]
        public decimal? ItemThirdQuantity { get; set; }

        [DataMember, ProtoMember(380)]
        public decimal? ValuationAdjustmentPercentage { get; set; }

        [DataMember, ProtoMember(390)]
        public string CustomerReference { get; set; }

        /// <summary>
        /// Declared as IList, like StockRemovals; it holds the StockRecordEventDto entries and
        /// starts empty from the constructor.
        /// </summary>
        [DataMember, ProtoMember(400)]
        public IList<StockRecordEventDto> StockEvents { get; set; }

        [DataMember, ProtoMember(410)]
        public decimal? AntiDumpingDutyPercent { get; set; }

        /// <summary>
        /// Holds a header id on the item itself, so an item names its header even when it is
        /// serialized without its parent StockRecordDto.
        /// </summary>
        [DataMember, ProtoMember(420)]
        public Guid StockHeaderId { get; set; }

        /// <summary>
        /// The property shares its type's name, which C# allows; protobuf-net leaves it out of the
        /// output when it is null.
        /// </summary>
        [DataMember, ProtoMember(430)]
        public AssociatedStockItemDto AssociatedStockItemDto { get; set; }
    }
}
