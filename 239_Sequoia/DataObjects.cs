// Written from the callers: the data objects that the customs warehousing provider fills and hands back through the
// contracts' interfaces (no file of the first commit holds them for this provider); plain property bags.
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Header of a stock record. Readers fill it by injecting matching properties from
    /// StockHeaderPoco, then set the object-valued members themselves. Depositor and Owner are set
    /// by each reader that builds one. StockItems is set only through MapStockHeader and
    /// GetStockRecordForRemovals, and StockDeclaration through those two and GetStockHeader. A
    /// member a reader does not set keeps its default, which is null for the lists and objects.
    /// </summary>
    public class StockHeaderData : IStockHeaderData
    {
        /// <summary>
        /// GetStockHeader and GetStockHeaderLinkedToDeclaration assign this explicitly after the
        /// injection.
        /// </summary>
        public Guid StockHeaderId { get; set; }
        public IStockPartyData Depositor { get; set; }
        public IStockPartyData Owner { get; set; }
        public IList<IStockItemData> StockItems { get; set; }
        public IStockDeclarationData StockDeclaration { get; set; }
        public Guid WarehouseAuthorisationId { get; set; }
        public Guid WarehouseSiteId { get; set; }
        public DateTime IntoWarehouseDateTime { get; set; }
        public string StockNumber { get; set; }
        public bool DutyPaid { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        public string CustomerReference { get; set; }
        public bool StockDetailsComplete { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// The created fields are required values, while ModifiedBy and ModifiedOn are nullable and
        /// can hold null.
        /// </summary>
        public Nullable<Guid> ModifiedBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
    }

    /// <summary>
    /// Declaration details linked to one stock header through StockHeaderId. Every reference id
    /// here is nullable, so a declaration can be held with any of them unset; the money amounts are
    /// nullable decimals.
    /// </summary>
    public class StockDeclarationData : IStockDeclarationData
    {
        public Guid StockDeclarationId { get; set; }
        public Guid StockHeaderId { get; set; }
        public Nullable<Guid> DeclarationId { get; set; }
        public Nullable<Guid> DeclarationTypeId { get; set; }
        public Nullable<Guid> DispatchCountryId { get; set; }
        public Nullable<Guid> TransportCountryId { get; set; }
        public Nullable<Guid> InvoiceCurrencyId { get; set; }
        public Nullable<Guid> BorderTransportModeId { get; set; }
        public Nullable<Guid> AirportOfLoadingId { get; set; }
        public Nullable<Guid> FreightChargesCurrencyId { get; set; }
        public Nullable<Guid> AllowableDiscountCurrencyId { get; set; }
        public Nullable<Guid> OtherChargesCurrencyId { get; set; }
        public Nullable<Guid> InsuranceCurrencyId { get; set; }
        public Nullable<Guid> VatAdjustmentCurrencyId { get; set; }
        public Nullable<Guid> RepresentationId { get; set; }
        public IList<IStockDeclarationHeaderAiStatementData> AiStatements { get; set; }
        public IStockPartyData Consignor { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPart { get; set; }
        public string TraderReference { get; set; }
        public Nullable<decimal> InvoiceTotal { get; set; }
        public Nullable<decimal> AirTransportCosts { get; set; }
        public Nullable<decimal> FreightChargesAmount { get; set; }
        public string FreightApportionmentCode { get; set; }
        public Nullable<decimal> AllowableDiscountAmount { get; set; }
        /// <summary>
        /// This percentage is a double while every amount here is a decimal, so arithmetic that
        /// mixes the two needs an explicit conversion.
        /// </summary>
        public Nullable<double> AllowableDiscountPercentage { get; set; }
        public Nullable<decimal> InsuranceAmount { get; set; }
        public Nullable<decimal> OtherChargesAmount { get; set; }
        public Nullable<decimal> VatAdjustmentAmount { get; set; }
        public string Epu { get; set; }
        public string EntryNumber { get; set; }
        public Nullable<DateTime> EntryDate { get; set; }
        /// <summary>
        /// The associated data holds text fields whose names match the id fields above, such as
        /// DispatchCountry beside DispatchCountryId.
        /// </summary>
        public IAssociatedStockDeclarationData AssociatedStockDeclarationData { get; set; }
    }

    /// <summary>
    /// A party record. GetStockParty fills it by injecting the matching properties from
    /// StockPartyPoco; one overload also sets StockPartyId from the key it was asked for.
    /// </summary>
    public class StockPartyData : IStockPartyData
    {
        public Guid StockPartyId { get; set; }
        public Nullable<Guid> AccountId { get; set; }
        public Guid CountryId { get; set; }
        public string Eori { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostCode { get; set; }

        /// <summary>
        /// Orders parties by ShortCode alone, ignoring case and using the invariant culture. So
        /// "abc" and "ABC" compare as 0, and "A1" sorts before "b2". A null ShortCode sorts before
        /// any text, and two nulls compare as equal. The other party must not be null, because its
        /// ShortCode is read.
        /// </summary>
        public int CompareTo(IStockPartyData other)
        {
            return string.Compare(ShortCode, other.ShortCode, true, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True only when every text field is null or empty and CountryId is Guid.Empty.
        /// StockPartyId and AccountId are not checked, so a party with an id but no details counts
        /// as empty, while one with only a Name does not.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Eori) && string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(ShortCode) && string.IsNullOrEmpty(Street)
                   && string.IsNullOrEmpty(City) && string.IsNullOrEmpty(State) && string.IsNullOrEmpty(PostCode) && CountryId == Guid.Empty;
        }
    }

    /// <summary>
    /// Extra declaration data tied to one StockDeclaration row by StockDeclarationId. The CDS,
    /// offline import and internal type links are nullable. Apart from the ids,
    /// HandlingChargesAmount and the additions list, every value here is a string.
    /// </summary>
    public class AssociatedStockDeclarationData : IAssociatedStockDeclarationData
    {
        public Guid AssociatedStockDeclarationId { get; set; }
        public Guid StockDeclarationId { get; set; }
        public Guid? CdsDeclarationId { get; set; }
        public Guid? CdsOfflineImportDeclarationId { get; set; }
        public Guid? InternalDeclarationTypeId { get; set; }
        public string MovementRefenceNumber { get; set; }
        public string Representation { get; set; }
        public string DispatchCountry { get; set; }
        public string InvoiceCurrency { get; set; }
        public string DeliveryTerms { get; set; }
        public string DeliveryTermsLocode { get; set; }
        public string DeliveryTermsLocation { get; set; }
        public string BorderTransportCountry { get; set; }
        public string BorderTransportMode { get; set; }
        public string NatureOfTransaction { get; set; }
        public string ApportionmentMode { get; set; }
        public string AirportOfLoading { get; set; }
        public string AirTransportCostsCode { get; set; }
        public string FreightChargesCurrency { get; set; }
        public string AllowableDiscountCurrency { get; set; }
        public string AllowableDiscountAmountCode { get; set; }
        public string AllowableDiscountPercentageCode { get; set; }
        public string InsuranceCurrency { get; set; }
        public string InsuranceCode { get; set; }
        public string OtherChargesCurrency { get; set; }
        public string OtherChargesCode { get; set; }
        public string HandlingChargesCurrency { get; set; }
        public decimal? HandlingChargesAmount { get; set; }
        public string HandlingChargesCode { get; set; }
        public string VatAdjustmentCurrency { get; set; }
        public string VatAdjustmentCode { get; set; }
        /// <summary>
        /// Each entry points back through AssociatedStockDeclarationId and carries an int Order
        /// value.
        /// </summary>
        public IList<IStockDeclarationAdditionsDeductionsData> AdditionsDeductions { get; set; }
    }

    /// <summary>
    /// One removal taken from a stock item, linked by StockItemId; GetStockRecordForRemovals groups
    /// removals onto items by that value. ExceptionMessage, TimeFinalised, CdsDeclarationId and
    /// CdsDeclarationItemId share their names with the columns that ResetRemovalState clears.
    /// ExceptionMessage also matches the column that SetRemovalState fills.
    /// </summary>
    public class StockRemovalData : IStockRemovalData
    {
        public Guid StockRemovalId { get; set; }
        public IStockPartyData Customer { get; set; }
        public string StockReferenceNumber { get; set; }
        public Guid StockItemId { get; set; }
        /// <summary>
        /// A decimal, so fractional quantities can be held; the report row type uses an int for the
        /// same name.
        /// </summary>
        public decimal RemovalQuantity { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public string CustomsProcedureCode { get; set; }
        public DateTime RemovalDate { get; set; }
        public Guid? DestinationCountryId { get; set; }
        public string CustomerRemovalReference { get; set; }
        public bool DutyPaid { get; set; }
        public Guid? DeclarationId { get; set; }
        public string ExceptionMessage { get; set; }
        /// <summary>
        /// Holds a Guid, not the StockRemovalState enum that the state-setting methods take.
        /// </summary>
        public Guid RemovalState { get; set; }
        public DateTime? TimeFinalised { get; set; }
        public decimal Value { get; set; }
        public string Epu { get; set; }
        public string EntryNumber { get; set; }
        public DateTime? EntryDate { get; set; }
        public string MovementReferenceNumber { get; set; }
        public Guid? WarehouseValueCurrencyId { get; set; }
        public decimal? WarehouseValue { get; set; }
        public Guid? DeclarationItemId { get; set; }
        public int? DeclarationItemNumber { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public Guid? CdsDeclarationId { get; set; }
        public Guid? CdsDeclarationItemId { get; set; }
    }

    /// <summary>
    /// One stock item. GetStockItem fills it by injecting from a poco joined to its header, then
    /// sets StockHeaderReference and Owner itself, because those are not copied by name.
    /// GetStockRecordForRemovals sets StockRemovals for each item.
    /// </summary>
    public class StockItemData : IStockItemData
    {
        public Guid StockItemId { get; set; }
        public string StockHeaderReference { get; set; }
        public bool DutyPaid { get; set; }
        public IList<IStockItemDocumentData> StockItemDocuments { get; set; }
        public IList<IStockItemAiStatementData> StockItemAiStatements { get; set; }
        public IList<IStockRemovalData> StockRemovals { get; set; }
        public Guid StockHeaderId { get; set; }
        public IStockPartyData Owner { get; set; }
        public Nullable<Guid> WarehouseSiteId { get; set; }
        public Guid CurrencyId { get; set; }
        public Nullable<Guid> DispatchCountryId { get; set; }
        public Nullable<Guid> OriginCountryId { get; set; }
        public Nullable<Guid> PreferenceCodeId { get; set; }
        public Nullable<Guid> ValuationMethodCodeId { get; set; }
        public Nullable<Guid> ValuationAdjustmentCodeId { get; set; }
        public Nullable<Guid> VatRateId { get; set; }
        /// <summary>
        /// An int, and the value GetStockItem searches on, as opposed to the Guid StockItemId.
        /// </summary>
        public int ItemNumber { get; set; }
        public DateTime IntoWarehouseDateTime { get; set; }
        public Nullable<DateTime> TimeFinalised { get; set; }
        /// <summary>
        /// Quantities, values and masses each have an into-warehouse figure and a remaining figure.
        /// The quantities and values are required decimals, while the masses are nullable.
        /// </summary>
        public decimal QuantityIntoWarehouse { get; set; }
        public decimal QuantityRemaining { get; set; }
        public decimal ValueIntoWarehouse { get; set; }
        public decimal ValueRemaining { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string SerialNumber { get; set; }
        public string GoodsDescription { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal UnitPrice { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityAdditionalCode { get; set; }
        public Nullable<decimal> ItemGrossMass { get; set; }
        public Nullable<decimal> ItemGrossMassRemaining { get; set; }
        public string CustomsProcedureCode { get; set; }
        public Nullable<decimal> ItemNetMass { get; set; }
        public Nullable<decimal> ItemNetMassRemaining { get; set; }
        public string QuotaOrderNumber { get; set; }
        public Nullable<decimal> ItemThirdQuantity { get; set; }
        public Nullable<decimal> ValuationAdjustmentPercentage { get; set; }
        public Nullable<decimal> AntiDumpingDutyPercent { get; set; }
        public string CustomerReference { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Nullable<Guid> ModifiedBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public IAssociatedStockItemData AssociatedStockItem { get; set; }
    }

    /// <summary>
    /// One event recorded against a stock item and typed by StockEventTypeId. Every figure and
    /// CurrencyId is nullable, so an event may carry a quantity without a value, or the reverse.
    /// Only CreatedBy is kept; there are no modification fields.
    /// </summary>
    public class StockEventData : IStockEventData
    {
        public Guid StockEventId { get; set; }
        public Guid StockItemId { get; set; }
        public Guid StockEventTypeId { get; set; }
        public Nullable<Guid> CurrencyId { get; set; }
        public IStockPartyData Owner { get; set; }
        public DateTime EventTime { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<decimal> UnitPrice { get; set; }
        public Nullable<decimal> Value { get; set; }
        public Nullable<decimal> GrossMass { get; set; }
        public Nullable<decimal> NetMass { get; set; }
        public string CpcCode { get; set; }
        public string Notes { get; set; }
        public Guid CreatedBy { get; set; }
    }

    /// <summary>
    /// Header for a batch of external removal rows, with a data file number and a data file name.
    /// Deletion is held as the IsDeleted flag rather than by removing the header. Each row links
    /// back through ExternalRemovalHeaderId.
    /// </summary>
    public class ExternalRemovalHeaderData : IExternalRemovalHeaderData
    {
        public System.Guid ExternalRemovalHeaderId { get; set; }
        public System.Guid DepositorId { get; set; }
        public System.Guid WarehouseAuthorisationId { get; set; }
        public System.Guid SiteId { get; set; }
        public string DataFileNumber { get; set; }
        public string DataFileName { get; set; }
        public bool IsDeleted { get; set; }
        public System.Guid CreatedBy { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public IList<IExternalRemovalRowData> ExternalRemovalRows { get; set; }
    }

    /// <summary>
    /// One line of a stock summary. Unlike StockItemData, the parties, site, authorisation,
    /// currency and users are text here rather than ids, and duty is a bool named DutyStatus. Gross
    /// and net mass are plain decimals, so a null mass has to be replaced by a value before it can
    /// be stored. StockItemId and StockHeaderId keep the link to the rows.
    /// </summary>
    public class WarehouseStockSummaryData : IWarehouseStockSummaryData
    {
        public string StockLotNumber { get; set; }
        public string WarehouseSite { get; set; }
        public string ProductCode { get; set; }
        public bool DutyStatus { get; set; }
        public string WarehouseAuthorisation { get; set; }
        public DateTime IntoWarehouseDateTime { get; set; }
        public string Depositor { get; set; }
        public string Owner { get; set; }
        public decimal QuantityIntoWarehouse { get; set; }
        public decimal QuantityRemaining { get; set; }
        public string GoodsDescription { get; set; }
        public string Currency { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal ValueIntoWarehouse { get; set; }
        public decimal ValueRemaining { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityAdditionalCode { get; set; }
        public string OriginCountry { get; set; }
        public string Preference { get; set; }
        public decimal ItemGrossMass { get; set; }
        public decimal ItemNetMass { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Sku { get; set; }
        public string SerialNumber { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        public string QuotaOrderNumber { get; set; }
        public string CustomerReference { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string StockNumber { get; set; }
        public Guid StockItemId { get; set; }
        public Guid StockHeaderId { get; set; }
        public string JobReference { get; set; }
    }

    /// <summary>
    /// Four ids for one removal: the removal itself, its header and the removal customer are
    /// required, and SaleInWarehouseCurrencyId is nullable.
    /// </summary>
    public class StockRemovalToProcessData : IStockRemovalToProcessData
    {
        public Guid StockRemovalId { get; set; }
        public Guid StockHeaderId { get; set; }
        public Guid RemovalCustomerId { get; set; }
        public Guid? SaleInWarehouseCurrencyId { get; set; }
    }

    /// <summary>
    /// One row of a removal report that combines removal, item, header, party and declaration
    /// fields, mostly as display text. It keeps a declaration pair of ids and a CDS declaration
    /// pair, all nullable, so a row can carry either pair, both or neither.
    /// </summary>
    public class StockRemovalReportItemData : IStockRemovalReportItemData
    {
        public Guid StockRemovalId { get; set; }
        public string RemovalReference { get; set; }
        public DateTime RemovalDate { get; set; }
        public Guid? OutOfWarehouseDeclarationId { get; set; }
        public Guid? DeclarationItemId { get; set; }
        public Guid? OutOfWarehouseCdsDeclarationId { get; set; }
        public Guid? CdsDeclarationItemId { get; set; }
        public DateTime IntoWarehouseDate { get; set; }
        public string IntoWarehouseJobReference { get; set; }
        public string OwnerShortCode { get; set; }
        public string OwnerName { get; set; }
        public string CustomerReference { get; set; }
        /// <summary>
        /// An int here, while StockRemovalData holds the same quantity as a decimal, so this type
        /// cannot hold a fractional quantity exactly.
        /// </summary>
        public int RemovalQuantity { get; set; }
        public string DepositorShortCode { get; set; }
        public string DepositorName { get; set; }
        public string WarehouseAuthorisation { get; set; }
        public string WarehouseSite { get; set; }
        public string ProductCode { get; set; }
        public string SerialNumber { get; set; }
        public string Sku { get; set; }
        public string StockNumber { get; set; }
        public string StockLotNumber { get; set; }
        public string Epu { get; set; }
        public string EntryNumber { get; set; }
        public DateTime? EntryDate { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string Description { get; set; }
        public string InvoiceNumber { get; set; }
        public string PurchaseOrder { get; set; }
        public string CustomsProcedureCode { get; set; }
        public string CommodityCode { get; set; }
        public string StockCurrency { get; set; }
        public decimal StockValue { get; set; }
        public string Origin { get; set; }
        public string Preference { get; set; }
        public string SaleInWarehouseCurrency { get; set; }
        /// <summary>
        /// Nullable, while StockValue is not.
        /// </summary>
        public decimal? SaleInWarehouseValue { get; set; }
        public string Destination { get; set; }
    }

    /// <summary>
    /// One search result for a removal. DutyStatus and State are strings here, not the bool and
    /// Guid used by the other types. RemovalDate is nullable, although StockRemovalData requires
    /// one. UniqueReference is an int.
    /// </summary>
    public class StockRemovalFindData : IStockRemovalFindData
    {
        public Guid RemovalId { get; set; }
        public Guid StockHeaderId { get; set; }
        public string StockLotNumber { get; set; }
        public string StockHeaderNumber { get; set; }
        public string StockRemovalReference { get; set; }
        public DateTime StockRemovalCreated { get; set; }
        public string CreatedBy { get; set; }
        public string Owner { get; set; }
        public string Depositor { get; set; }
        public decimal RemovalQuantity { get; set; }
        public string RemovalCustomer { get; set; }
        public string RemovalCpcCode { get; set; }
        public DateTime? RemovalDate { get; set; }
        public string DestinationCountry { get; set; }
        public string CustomerRemovalReference { get; set; }
        public string DutyStatus { get; set; }
        public string State { get; set; }
        public DateTime? TimeFinalised { get; set; }
        public string EntryNumber { get; set; }
        public string Epu { get; set; }
        public DateTime? EntryDate { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string SerialNumber { get; set; }
        public string CommodityCode { get; set; }
        public string OriginCountry { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclartionUcrPartNumber { get; set; }
        public string JobReference { get; set; }
        public string Description { get; set; }
        public string Site { get; set; }
        public int UniqueReference { get; set; }
    }

    /// <summary>
    /// A stock item together with fields from its header. Depositor, WarehouseAuthorisation and
    /// StockNumber sit beside the item's own members, along with its events and removals. Most item
    /// members share their names and types with StockItemData, so the matching properties copy
    /// across by name.
    /// </summary>
    public class StockRecordItemData : IStockRecordItemData
    {
        public Guid StockItemId { get; set; }
        public Guid StockHeaderId { get; set; }
        public IStockPartyData Owner { get; set; }
        public IStockPartyData Depositor { get; set; }
        public IList<IStockItemDocumentData> StockItemDocuments { get; set; }
        public IList<IStockItemAiStatementData> StockItemAiStatements { get; set; }
        public string WarehouseAuthorisation { get; set; }
        public string StockNumber { get; set; }
        public bool DutyPaid { get; set; }
        public Guid? WarehouseSiteId { get; set; }
        public Guid CurrencyId { get; set; }
        public Guid? DispatchCountryId { get; set; }
        public Guid? OriginCountryId { get; set; }
        public Guid? PreferenceCodeId { get; set; }
        public Guid? ValuationMethodCodeId { get; set; }
        public Guid? ValuationAdjustmentCodeId { get; set; }
        public Guid? VatRateId { get; set; }
        public int ItemNumber { get; set; }
        public DateTime IntoWarehouseDateTime { get; set; }
        public DateTime? TimeFinalised { get; set; }
        public decimal QuantityIntoWarehouse { get; set; }
        public decimal QuantityRemaining { get; set; }
        public decimal ValueIntoWarehouse { get; set; }
        public decimal ValueRemaining { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string SerialNumber { get; set; }
        public string GoodsDescription { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal UnitPrice { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityAdditionalCode { get; set; }
        public decimal? ItemGrossMass { get; set; }
        public decimal? ItemGrossMassRemaining { get; set; }
        public string CustomsProcedureCode { get; set; }
        public decimal? ItemNetMass { get; set; }
        public decimal? ItemNetMassRemaining { get; set; }
        public string QuotaOrderNumber { get; set; }
        public decimal? ItemThirdQuantity { get; set; }
        public decimal? ValuationAdjustmentPercentage { get; set; }
        public string CustomerReference { get; set; }
        public decimal? AntiDumpingDutyPercent { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public IList<IStockEventData> StockEvents { get; set; }
        public IList<IStockRemovalData> StockRemovals { get; set; }
        public IAssociatedStockItemData AssociatedStockItem { get; set; }
    }

    /// <summary>
    /// A product code with its description; both are plain strings.
    /// </summary>
    public class StockItemProductCodeData : IStockItemProductCodeData
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// A document attached to one stock item through StockItemId. Quantity is a nullable double,
    /// and the expiry date is nullable too.
    /// </summary>
    public class StockItemDocumentData : IStockItemDocumentData
    {
        public Guid StockItemDocumentId { get; set; }
        public Guid StockItemId { get; set; }
        public string DocumentCode { get; set; }
        public string DocumentReference { get; set; }
        public string DocumentStatus { get; set; }
        public Nullable<DateTime> DocumentExpiryDate { get; set; }
        public string Part { get; set; }
        public Nullable<double> Quantity { get; set; }
        public string Reason { get; set; }
        public string Units { get; set; }
        public string IssuingAuthority { get; set; }
    }

    /// <summary>
    /// An AI statement code and text for one stock item. CreateStockItems writes these after the
    /// item row and passes in the new item id.
    /// </summary>
    public class StockItemAiStatementData : IStockItemAiStatementData
    {
        public Guid StockItemAiStatementId { get; set; }
        public Guid StockItemId { get; set; }
        public string AiStatementCode { get; set; }
        public string AiStatementText { get; set; }
    }

    /// <summary>
    /// Code and text of a statement held at declaration level, tied to one declaration through
    /// StockDeclarationId.
    /// </summary>
    public class StockDeclarationHeaderAiStatementData : IStockDeclarationHeaderAiStatementData
    {
        public Guid StockDeclarationHeaderAiStatementId { get; set; }
        public Guid StockDeclarationId { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// An addition or deduction on an associated declaration: a currency code, a nullable amount, a
    /// code and an int Order.
    /// </summary>
    public class StockDeclarationAdditionsDeductionsData : IStockDeclarationAdditionsDeductionsData
    {
        public Guid StockDeclarationAdditionsDeductionsId { get; set; }
        public Guid AssociatedStockDeclarationId { get; set; }
        public string Currency { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string Code { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// One row of an external removal batch, linked to its header by ExternalRemovalHeaderId.
    /// Removal date, quantity and sale value are nullable, and the country, customer and currency
    /// appear as text codes. ProcessedOn and ProcessingErrorText are nullable or text; IsOnHold and
    /// StateId are required.
    /// </summary>
    public class ExternalRemovalRowData : IExternalRemovalRowData
    {
        public System.Guid ExternalRemovalRowId { get; set; }
        public System.Guid ExternalRemovalHeaderId { get; set; }
        public System.Guid StateId { get; set; }
        public int ItemNumber { get; set; }
        public string StockRemovalReference { get; set; }
        public string ProductCode { get; set; }
        public string SerialNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? RemovalDate { get; set; }
        public string RemovalCpcCode { get; set; }
        public decimal? RemovalQuantity { get; set; }
        public string DestinationCountryCode { get; set; }
        public string RemovalCustomerShortCode { get; set; }
        public string SaleInWarehouseCurrencyCode { get; set; }
        public decimal? SaleInWarehouseValue { get; set; }
        public bool IsOnHold { get; set; }
        public System.Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string ProcessingErrorText { get; set; }
    }

    /// <summary>
    /// A badge id with its code, location and gateway, all held as text.
    /// </summary>
    public class BadgeData : IBadgeData
    {
        public Guid BadgeId { get; set; }
        public string BadgeCode { get; set; }
        public string BadgeLocation { get; set; }
        public string BadgeGateway { get; set; }
    }

    /// <summary>
    /// Text values tied to one stock item. Names such as Currency and OriginCountry match
    /// StockItemData's id fields, where CurrencyId and OriginCountryId hold Guids.
    /// </summary>
    public class AssociatedStockItemData : IAssociatedStockItemData
    {
        public Guid AssociatedStockItemId { get; set; }
        public Guid StockItemId { get; set; }
        public string Currency { get; set; }
        public string DispatchCountry { get; set; }
        public string OriginCountry { get; set; }
        public string ValuationMethod { get; set; }
        public string PreferenceCode { get; set; }
        public string CountryOfPreferentialOrigin { get; set; }
        public string ValuationAdjustmentCode { get; set; }
        public string VatRate { get; set; }
        public string ValuationIndicators { get; set; }
    }

    /// <summary>
    /// Four stock item members: remaining quantity, into-warehouse time, item number and duty flag.
    /// Each name and type matches its member in StockItemData.
    /// </summary>
    public class AvailableQuantityStockItemSummary : IAvailableQuantityStockItemSummary
    {
        public decimal QuantityRemaining { get; set; }
        public DateTime IntoWarehouseDateTime { get; set; }
        public int ItemNumber { get; set; }
        public bool DutyPaid { get; set; }
    }
}
