// ReSharper disable InconsistentNaming
namespace CYRETIX.Sequoia.DataProviders.Worksheet.PetaPoco.Models
{
    using System;

    using global::PetaPoco;

    /// <summary>
    /// Misc entities that provide intellisense for Peta.Poco - we're not interested in all columns so these are handy
    /// </summary>
    /// <remarks>The classes in this file have to have their Table Name set so that the generated SQL for them is correct</remarks>

    [TableName("[Declaration].[Item]")]
    [PrimaryKey("ItemId", autoIncrement = false)]
    public class DeclarationItem
    {
        /// <summary>
        /// DeclarationItem maps only the key of [Declaration].[Item], so any SQL PetaPoco builds
        /// from this type names only ItemId. Because autoIncrement is false, PetaPoco will not read
        /// a generated key back on insert, and the Guid must be set before the row is written.
        /// </summary>
        public Guid ItemId { get; set; }
    }

    /// <summary>
    /// Maps a view that puts header fields (reference, type, status), row fields and row-item
    /// amounts into one flat record. The key is WorksheetRowItemId, so each record is one worksheet
    /// row item and a row with several items appears several times.
    /// </summary>
    [TableName("[Worksheet].[ListTransitionalDataView]")]
    [PrimaryKey("WorksheetRowItemId", autoIncrement = false)]
    public class ListTransitionalDataView
    {
        /// <summary>
        /// Column attributes give the exact name PetaPoco writes into SQL. Properties without one
        /// are mapped under their own property name.
        /// </summary>
        [Column("WorksheetHeaderID")]
        public Guid WorksheetHeaderId { get; set; }
        [Column("WorksheetRowID")]
        public Guid WorksheetRowId { get; set; }
        [Column("WorksheetRowItemID")]
        public Guid WorksheetRowItemId { get; set; }
        [Column("DeclarationItemID")]
        public Guid DeclarationItemId { get; set; }
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        /// <summary>
        /// Header and item fields sit before LineNumber. From OrderNumber on, the names match
        /// WorksheetRow properties, so the same column names serve both types.
        /// </summary>
        public int ItemNumber { get; set; }
        public string WorksheetReference { get; set; }
        public string WorksheetType { get; set; }
        /// <summary>
        /// WorksheetStatus is an int here and on WorksheetHeader, but a string on
        /// WorksheetSummaryPoco. Code that moves the value between these types must convert it.
        /// </summary>
        public int WorksheetStatus { get; set; }
        public int LineNumber { get; set; }

        public string OrderNumber { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string DestinationCountry { get; set; }
        public string DispatchCountry { get; set; }
        public string OriginCountry { get; set; }
        public string GoodsDescription { get; set; }
        public string CommodityCode { get; set; }
        public string PreferenceCode { get; set; }
        public string CustomsProcedureCode { get; set; }
        public string QuotaOrderNumber { get; set; }
        public string Currency { get; set; }
        public string ValuationMethodCode { get; set; }
        public string ValuationAdjustmentCode { get; set; }
        /// <summary>
        /// Nullable numeric properties let a NULL column come through as null instead of zero. This
        /// lets a caller tell "not given" apart from a real 0.
        /// </summary>
        public decimal? ValuationAdjustmentPercentage { get; set; }
        public string UnDangerousGoodsCode { get; set; }
        public string DutyType { get; set; }
        public string DutyRate { get; set; }
        public string VatRate { get; set; }
        /// <summary>
        /// The package count is int? while most other counts are decimal?. It holds whole numbers
        /// only.
        /// </summary>
        public int? PackagesNumberOf { get; set; }
        public string PackageKind { get; set; }
        public string PackagesMarksAndNumbers { get; set; }
        /// <summary>
        /// Supporting documents use five fixed slots. The first has no suffix and the rest run 2 to
        /// 5, so a sixth document has no column in this shape.
        /// </summary>
        public string DocumentCode { get; set; }
        public string DocumentReference { get; set; }
        public string DocumentStatus { get; set; }
        public string DocumentCode2 { get; set; }
        public string DocumentReference2 { get; set; }
        public string DocumentStatus2 { get; set; }
        public string DocumentCode3 { get; set; }
        public string DocumentReference3 { get; set; }
        public string DocumentStatus3 { get; set; }
        public string DocumentCode4 { get; set; }
        public string DocumentReference4 { get; set; }
        public string DocumentStatus4 { get; set; }
        public string DocumentCode5 { get; set; }
        public string DocumentReference5 { get; set; }
        public string DocumentStatus5 { get; set; }
        public string ConsignorTid { get; set; }
        public string ConsignorName { get; set; }
        public string ConsignorStreet { get; set; }
        public string ConsignorCity { get; set; }
        public string ConsignorPostCode { get; set; }
        public string ConsignorCountry { get; set; }
        public string ConsigneeTid { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsigneeStreet { get; set; }
        public string ConsigneeCity { get; set; }
        public string ConsigneePostCode { get; set; }
        public string ConsigneeCountry { get; set; }
        /// <summary>
        /// Additional information statements follow the same five-slot pattern as documents, with
        /// code and text kept as separate columns for each slot.
        /// </summary>
        public string AiStatementCode { get; set; }
        public string AiStatementText { get; set; }
        public string AiStatementCode2 { get; set; }
        public string AiStatementText2 { get; set; }
        public string AiStatementCode3 { get; set; }
        public string AiStatementText3 { get; set; }
        public string AiStatementCode4 { get; set; }
        public string AiStatementText4 { get; set; }
        public string AiStatementCode5 { get; set; }
        public string AiStatementText5 { get; set; }                
        /// <summary>
        /// Previous documents have three slots, numbered from 1 with the number in the middle of
        /// the name. This differs from the suffix style of the document and statement slots.
        /// </summary>
        public string PreviousDocument1Class { get; set; }
        public string PreviousDocument1Type { get; set; }
        public string PreviousDocument1Reference { get; set; }
        public string PreviousDocument2Class { get; set; }
        public string PreviousDocument2Type { get; set; }
        public string PreviousDocument2Reference { get; set; }
        public string PreviousDocument3Class { get; set; }
        public string PreviousDocument3Type { get; set; }
        public string PreviousDocument3Reference { get; set; }
        public string CommodityAdditionalCode { get; set; }
        public string SerialNumber { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// These amounts also appear on WorksheetRowItem under the same names. That type holds them
        /// per item, and the view returns them next to the row's own fields.
        /// </summary>
        public decimal? ItemGrossMass { get; set; }
        public decimal? ItemNetMass { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? TotalValue { get; set; }
        public decimal? ItemThirdQuantity { get; set; }
        public decimal? ItemStatisticalValue { get; set; }
    }
    /// <summary>
    /// A WorksheetRowItem links one WorksheetRow to one declaration item through two foreign-key
    /// Guids and holds that pairing's own amounts. Its key is assigned by the caller, not
    /// generated.
    /// </summary>
    [TableName("[Worksheet].[WorksheetRowItem]")]
    [PrimaryKey("WorksheetRowItemId", autoIncrement = false)]
    public class WorksheetRowItem
    {
        public Guid WorksheetRowItemId { get; set; }
        /// <summary>
        /// The column name differs in case from the property, so the attribute fixes the exact name
        /// sent to the database.
        /// </summary>
        [Column("DeclarationItemID")]
        public Guid DeclarationItemId { get; set; }
        [Column("WorksheetRowID")]
        public Guid WorksheetRowId { get; set; }
        /// <summary>
        /// The seven amount columns repeat names found on WorksheetRow. Values stored here are
        /// separate from the row's copies, and each item can hold its own.
        /// </summary>
        public decimal? ItemGrossMass { get; set; }
        public decimal? ItemNetMass { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? TotalValue { get; set; }
        public decimal? ItemThirdQuantity { get; set; }
        public decimal? ItemStatisticalValue { get; set; }
        /// <summary>
        /// The audit fields are non-nullable, so an insert always writes a value for them even if
        /// the caller never set one.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// PetaPoco writes RowVersion like any other column. With no version attribute on it,
        /// PetaPoco does not compare it during an update.
        /// </summary>
        public Int32 RowVersion { get; set; }
    }
    /// <summary>
    /// The read-side summary of a worksheet is mapped to a view, with one record per header keyed
    /// by WorksheetHeaderID. Each property has an explicit Column name matching the view.
    /// </summary>
    [TableName("[Worksheet].[AvailableWorksheetView]")]
    [PrimaryKey("WorksheetHeaderID", autoIncrement = false)]
    public class WorksheetSummaryPoco
    {
        /// <summary>
        /// The key name given in PrimaryKey is WorksheetHeaderID, which matches this column name
        /// exactly.
        /// </summary>
        [Column("WorksheetHeaderID")]
        public Guid WorksheetHeaderId { get; set; }
        [Column("WorksheetType")]
        public string WorksheetType { get; set; }

        [Column("WorksheetReference")]
        public string WorksheetReference { get; set; }
        [Column("CustomerShortCode")]
        public string CustomerShortCode { get; set; }
        [Column("CustomerName")]
        public string CustomerName { get; set; }
        /// <summary>
        /// The attribute still applies to the property after the blank line, so InvoiceNumber maps
        /// to the InvoiceNumber column.
        /// </summary>
        [Column("InvoiceNumber")]

        public string InvoiceNumber { get; set; }
        [Column("PurchaseOrderNumber")]
        public string PurchaseOrderNumber { get; set; }
        [Column("ShipmentDate")]
        public DateTime? ShipmentDate { get; set; }
        [Column("ShipmentMaster")]
        public string ShipmentMaster { get; set; }
        [Column("ShipmentHouse")]
        public string ShipmentHouse { get; set; }
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Finalised is nullable and carries a date rather than a flag. A null value means the view
        /// returned no date for that worksheet.
        /// </summary>
        [Column("Finalised")]
        public DateTime? Finalised { get; set; }
        [Column("TransportIdentifier")]
        public string TransportIdentifier { get; set; }
        /// <summary>
        /// The view gives WorksheetStatus as a string, unlike the int on WorksheetHeader. A reader
        /// of this type must not cast it as a number.
        /// </summary>
        [Column("WorksheetStatus")]
        public string WorksheetStatus { get; set; }
        [Column("IncoTerm")]
        public string IncoTerm { get; set; }

        [Column("IncoTermLocation")]
        public string IncoTermLocation { get; set; }

        /// <summary>
        /// CreatedBy and ModifiedBy are strings here but Guids on WorksheetHeader. The view returns
        /// them as text, so they cannot be assigned directly between the two types.
        /// </summary>
        [Column("CreatedBy")]
        public string CreatedBy { get; set; }
        [Column("ModifiedBy")]
        public string ModifiedBy { get; set; }
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Used is a plain bool taken from the view, and this type does no logic to work it out.
        /// </summary>
        [Column("Used")]
        public bool Used { get; set; }
    }
    /// <summary>
    /// Maps a translator lookup table with a caller-assigned Guid key, a name, a description and a
    /// default flag.
    /// </summary>
    [TableName("[Worksheet].[WorksheetTranslator]")]
    [PrimaryKey("WorksheetTranslatorId", autoIncrement = false)]
    public class WorksheetTranslator
    {
        public Guid WorksheetTranslatorId { get; set; }
        public string TranslatorName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// IsDefault is stored for each row. Nothing in this type stops several rows from being
        /// marked default at once.
        /// </summary>
        public bool IsDefault { get; set; }
    }
    /// <summary>
    /// WorksheetHeader is the full writable shape of the header table. It is the parent of
    /// WorksheetRow through WorksheetHeaderId, and every key must be assigned before insert.
    /// </summary>
    [TableName("[Worksheet].[WorksheetHeader]")]
    [PrimaryKey("WorksheetHeaderId", autoIncrement = false)]
    public class WorksheetHeader
    {
        public Guid WorksheetHeaderId { get; set; }

        /// <summary>
        /// AccountId is non-nullable, so each header written through this type carries an account.
        /// SupplierId below is nullable and may be left empty.
        /// </summary>
        [Column("AccountID")]
        public Guid AccountId { get; set; }

        [Column("SupplierID")]
        public Guid? SupplierId { get; set; }

        public string WorksheetType { get; set; }

        /// <summary>
        /// Status is stored as an int in the table. The view above presents it as a string.
        /// </summary>
        public int WorksheetStatus { get; set; }

        public string WorksheetReference { get; set; }

        public string InvoiceNumber { get; set; }

        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// ShipmentDate and Finalised are nullable dates, while CreatedOn and ModifiedOn are not.
        /// The audit dates are always written.
        /// </summary>
        public DateTime? ShipmentDate { get; set; }

        public string ShipmentMaster { get; set; }

        public string ShipmentHouse { get; set; }

        public bool IsDeleted { get; set; }

        public DateTime? Finalised { get; set; }

        public string TransportIdentifier { get; set; }

        public string SourceDataLocation { get; set; }

        public string IncoTerm { get; set; }

        public string IncoTermLocation { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// RowVersion here is an int with no version attribute, the same as on WorksheetRowItem, so
        /// PetaPoco treats it as ordinary data.
        /// </summary>
        public int RowVersion { get; set; }

        public string WarehouseIdentity { get; set; }

        public string WarehouseSite { get; set; }

        /// <summary>
        /// These three flags are non-nullable bools, so an insert writes false for any flag the
        /// caller did not set.
        /// </summary>
        public bool IgnoreProductCatalogue { get; set; }

        public bool AutoPopulateDeclarationTaxlines { get; set; }

        public bool ApportionNetMassByValue { get; set; }

        /// <summary>
        /// NetMass is the header-level mass and may be null. Each WorksheetRow has its own
        /// ApportionedNetMass column alongside it.
        /// </summary>
        public decimal? NetMass { get; set; }

    }
    /// <summary>
    /// WorksheetRow is one line of a worksheet, keyed by a caller-assigned Guid. It belongs to a
    /// header through WorksheetHeaderId and carries the goods, party, document and tax fields for
    /// that line.
    /// </summary>
    [TableName("[Worksheet].[WorksheetRow]")]
    [PrimaryKey("WorksheetRowId", autoIncrement = false)]
    public class WorksheetRow
    {
        public Guid WorksheetRowId { get; set; }

        /// <summary>
        /// This is the link to WorksheetHeader. It is non-nullable, so every row written through
        /// this type names a header.
        /// </summary>
        [Column("WorksheetHeaderID")]
        public Guid WorksheetHeaderId { get; set; }

        /// <summary>
        /// LineNumber is a plain int with no uniqueness enforced here. Any ordering or uniqueness
        /// within a header depends on the values the caller writes.
        /// </summary>
        public int LineNumber { get; set; }

        public string OrderNumber { get; set; }

        public string ProductCode { get; set; }

        public string Sku { get; set; }

        public string DestinationCountry { get; set; }

        public string DispatchCountry { get; set; }

        public string OriginCountry { get; set; }

        public string GoodsDescription { get; set; }

        public string CommodityCode { get; set; }

        public decimal? ItemGrossMass { get; set; }

        public string PreferenceCode { get; set; }

        public string CustomsProcedureCode { get; set; }

        public decimal? ItemNetMass { get; set; }

        public string QuotaOrderNumber { get; set; }

        public decimal? Quantity { get; set; }

        public string Currency { get; set; }

        public decimal? UnitPrice { get; set; }

        public decimal? TotalValue { get; set; }

        public string ValuationMethodCode { get; set; }

        public decimal? ItemThirdQuantity { get; set; }

        public string ValuationAdjustmentCode { get; set; }

        public decimal? ValuationAdjustmentPercentage { get; set; }

        public decimal? ItemStatisticalValue { get; set; }

        public string UnDangerousGoodsCode { get; set; }

        public string DutyType { get; set; }

        public string DutyRate { get; set; }

        public string VatRate { get; set; }

        public int? PackagesNumberOf { get; set; }

        public string PackageKind { get; set; }

        public string PackagesMarksAndNumbers { get; set; }

        /// <summary>
        /// Document, statement and previous-document slots match the ListTransitionalDataView
        /// layout name for name, with the first document and statement slot unsuffixed.
        /// </summary>
        public string DocumentCode { get; set; }

        public string DocumentReference { get; set; }

        public string DocumentStatus { get; set; }

        public string DocumentCode2 { get; set; }

        public string DocumentReference2 { get; set; }

        public string DocumentStatus2 { get; set; }

        public string DocumentCode3 { get; set; }

        public string DocumentReference3 { get; set; }

        public string DocumentStatus3 { get; set; }

        public string DocumentCode4 { get; set; }

        public string DocumentReference4 { get; set; }

        public string DocumentStatus4 { get; set; }

        public string DocumentCode5 { get; set; }

        public string DocumentReference5 { get; set; }

        public string DocumentStatus5 { get; set; }

        public string ConsignorTid { get; set; }

        public string ConsignorName { get; set; }

        public string ConsignorStreet { get; set; }

        public string ConsignorCity { get; set; }

        public string ConsignorPostCode { get; set; }

        public string ConsignorCountry { get; set; }

        public string ConsigneeTid { get; set; }

        public string ConsigneeName { get; set; }

        public string ConsigneeStreet { get; set; }

        public string ConsigneeCity { get; set; }

        public string ConsigneePostCode { get; set; }

        public string ConsigneeCountry { get; set; }

        public string AiStatementCode { get; set; }

        public string AiStatementText { get; set; }

        public string AiStatementCode2 { get; set; }

        public string AiStatementText2 { get; set; }

        public string AiStatementCode3 { get; set; }

        public string AiStatementText3 { get; set; }

        public string AiStatementCode4 { get; set; }

        public string AiStatementText4 { get; set; }

        public string AiStatementCode5 { get; set; }

        public string AiStatementText5 { get; set; }

        public string PreviousDocument1Class { get; set; }

        public string PreviousDocument1Type { get; set; }

        public string PreviousDocument1Reference { get; set; }

        public string PreviousDocument2Class { get; set; }

        public string PreviousDocument2Type { get; set; }

        public string PreviousDocument2Reference { get; set; }

        public string PreviousDocument3Class { get; set; }

        public string PreviousDocument3Type { get; set; }

        public string PreviousDocument3Reference { get; set; }

        public string CommodityAdditionalCode { get; set; }

        public string SerialNumber { get; set; }

        public string PurchaseOrder { get; set; }

        public string InvoiceNumber { get; set; }

        /// <summary>
        /// CustomerDefined1 and CustomerDefined2, and the override, tax, VAT and payment columns
        /// after them, exist on WorksheetRow but not in ListTransitionalDataView. Reads through
        /// that view will not return them.
        /// </summary>
        public string CustomerDefined1 { get; set; }

        public string CustomerDefined2 { get; set; }

        public string TaxRateOverrideCode { get; set; }

        /// <summary>
        /// TaxAmount and VatAmount are nullable decimals kept next to their override codes, so a
        /// code can be stored without an amount.
        /// </summary>
        public decimal? TaxAmount { get; set; }

        public decimal? ApportionedNetMass { get; set; }

        public string VatRateOverrideCode { get; set; }
                
        public decimal? VatAmount { get; set; }
                
        public string VatMethodOfPayment { get; set; }
                
        public string DutyMethodOfPayment { get; set; }
    }
}
// ReSharper restore InconsistentNaming
