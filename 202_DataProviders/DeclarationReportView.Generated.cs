/*
 * Defines a typed DataTable whose 102 columns mirror the DeclarationReportView source under the
 * Declaration owner, and whose rows are created as DeclarationReportView objects. Each column is
 * reached through a property that looks it up by name on first use and keeps the DataColumn in a
 * private field. CreateTableMappingInfo binds every source column to the table column of the same
 * name. InitColumnProperties runs the base setup first and then sets each column's caption to its
 * name; because it reads every property, it also fills every cache field. Each column name appears
 * as the same string in its property, its binding and its caption, so adding or renaming a column
 * means changing the field, the property, the binding and the caption together.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Represents the strongly named DataTable class.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class DeclarationReportViewDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

        /// <summary>
        /// One cache field per column, 102 in all, declared in the same order as the properties,
        /// bindings and captions below. Each starts null and is filled by its property the first
        /// time the base GetColumn lookup returns a column. No member of this class sets a field
        /// back to null, so a field keeps the first DataColumn instance it received.
        /// </summary>
        private DataColumn mItemIDColumn;
        /// <summary>
        /// The ItemID field above uses upper-case ID and this one uses Id. Each spelling must be
        /// kept as written, because the lookup, the binding and the caption all repeat the same
        /// text.
        /// </summary>
        private DataColumn mDeclarationIdColumn;
        private DataColumn mFirstDefermentNumberColumn;
        private DataColumn mSecondDefermentNumberColumn;
        private DataColumn mAcceptanceTimeColumn;
        private DataColumn mSupplementaryUnitsColumn;
        private DataColumn mAirTransportCostsColumn;
        private DataColumn mTaricCommodityCodeColumn;
        private DataColumn mConsigneeColumn;
        private DataColumn mConsigneeEoriColumn;
        private DataColumn mConsigneeNameColumn;
        private DataColumn mConsignorEoriColumn;
        private DataColumn mConsignorNameColumn;
        private DataColumn mDeclarantEoriColumn;
        private DataColumn mDeclarantNameColumn;
        private DataColumn mCustomsProcedureCodeColumn;
        private DataColumn mDeclarationCreatedOnColumn;
        private DataColumn mDeclarationTypeColumn;
        private DataColumn mDeclarationRepresentationColumn;
        private DataColumn mJobDestinationAirPortColumn;
        private DataColumn mJobDestinationPortColumn;
        /// <summary>
        /// The destination, dispatch and origin country code fields here each have a counterpart
        /// with an Item prefix near the end of the list. Those are separate columns with their own
        /// cache fields.
        /// </summary>
        private DataColumn mDestinationCountryCodeColumn;
        private DataColumn mDiscountAmountColumn;
        private DataColumn mDiscountCurrencyColumn;
        private DataColumn mDiscountExchangeRateColumn;
        private DataColumn mDiscountPercentColumn;
        private DataColumn mDispatchCountryCodeColumn;
        private DataColumn mDeclarationUcrColumn;
        private DataColumn mDeclarationUcrPartNumberColumn;
        private DataColumn mEntryEpuNumberColumn;
        private DataColumn mEntryNumberColumn;
        private DataColumn mEntryTimeColumn;
        private DataColumn mEntryTypeColumn;
        private DataColumn mExitOfficeCodeColumn;
        private DataColumn mFreightApportionmentCodeColumn;
        private DataColumn mFreightChargeAmountColumn;
        private DataColumn mFreightChargeCurrencyColumn;
        private DataColumn mFreightChargeExchangeRateColumn;
        private DataColumn mGrossWeightColumn;
        private DataColumn mInlandTransportModeColumn;
        private DataColumn mInsuranceAmountColumn;
        private DataColumn mInsuranceCurrencyColumn;
        private DataColumn mInsuranceExchangeRateColumn;
        private DataColumn mInvoiceAmountCurrencyColumn;
        private DataColumn mInvoiceAmountColumn;
        private DataColumn mItemCustomsValueColumn;
        private DataColumn mItemCustomsDutyColumn;
        private DataColumn mItemCustomsDutyRateColumn;
        private DataColumn mItemNumberColumn;
        private DataColumn mItemLicenseValueColumn;
        private DataColumn mItemOtherRevenueColumn;
        private DataColumn mItemPriceColumn;
        private DataColumn mItemVatColumn;
        private DataColumn mVatPayableColumn;
        private DataColumn mItemVatRateColumn;
        private DataColumn mJobReferenceColumn;
        private DataColumn mAirportOfLoadingCodeColumn;
        private DataColumn mModeColumn;
        private DataColumn mNetMassColumn;
        private DataColumn mOriginCountryCodeColumn;
        private DataColumn mJobOriginAirPortColumn;
        private DataColumn mJobOriginPortColumn;
        private DataColumn mOtherChargesDeductionsCurrencyColumn;
        private DataColumn mOtherChargesDeductionsAmountColumn;
        private DataColumn mOtherChargesExchangeRateColumn;
        private DataColumn mPackagesColumn;
        private DataColumn mPreferenceCodeColumn;
        private DataColumn mQuotaOrderNumberColumn;
        private DataColumn mRevenuePayableColumn;
        private DataColumn mEntryRouteColumn;
        private DataColumn mShipperColumn;
        private DataColumn mStatisticalValueColumn;
        private DataColumn mThirdQuantityColumn;
        private DataColumn mTotalCustomsValueColumn;
        /// <summary>
        /// The field, the property, the lookup string, the binding and the caption all spell this
        /// name TotalDeferedRevenue, so any rename has to touch all five together.
        /// </summary>
        private DataColumn mTotalDeferedRevenueColumn;
        private DataColumn mTotalDutyColumn;
        private DataColumn mTotalImmediateRevenueColumn;
        private DataColumn mTotalVatColumn;
        private DataColumn mTotalVatValueColumn;
        private DataColumn mDutyPaidColumn;
        private DataColumn mVatPaidColumn;
        private DataColumn mOtherRevenuePaidColumn;
        private DataColumn mRevenuePaidColumn;
        private DataColumn mTraderReferenceColumn;
        private DataColumn mTransportModeColumn;
        private DataColumn mTypeColumn;
        private DataColumn mVatValueAdjustmentAmountColumn;
        private DataColumn mVatValueAdjustmentCurrencyColumn;
        private DataColumn mVatAdjustmentExchangeRateColumn;
        private DataColumn mUnDangerousGoodsColumn;
        private DataColumn mAdditionalCodeColumn;
        private DataColumn mInvoiceExchangeRateColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mMasterUcrColumn;
        private DataColumn mUserNameColumn;
        private DataColumn mWarehouseIdColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        /// <summary>
        /// These three Item-prefixed country code fields are declared in dispatch, destination,
        /// origin order, which differs from the order of their counterparts earlier in the list.
        /// </summary>
        private DataColumn mItemDispatchCountryCodeColumn;
        private DataColumn mItemDestinationCountryCodeColumn;
        private DataColumn mItemOriginCountryCodeColumn;
        private DataColumn mCreatedOnColumn;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeclarationReportViewDataTable"/> class.
        /// </summary>
        public DeclarationReportViewDataTable()
            : base() {
        }

        /// <summary>
        /// Constructor called from deserialization
        /// </summary>
        protected DeclarationReportViewDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        /// <summary>
        /// Constructs a new <see cref="DeclarationReportView"/> object from the specified row builder object.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // DataTable calls this override whenever it builds a row, for example from NewRow or
            // while rows are loaded, so every row in this table is a DeclarationReportView.
            // GetRowType below must name the same class; otherwise the row arrays that DataTable
            // creates from that type could not hold the rows made here.
            return new DeclarationReportView(pRowBuilder);
        }

        /// <summary>
        /// DataTable uses the returned type when it creates arrays of rows, for example the arrays
        /// returned by Select. It names the same class that NewRowFromBuilder instantiates, and the
        /// two must change together.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(DeclarationReportView);
        }

        /// <summary>
        /// Gets the IRdbDataSource key name.
        /// </summary>
        public override string DataSourceKeyName {
            // Returns a fixed string, so every instance of this table reports the same data source
            // key no matter which rows it holds.
            get {
                return "default";
            }
        }

        #region CLR Properties 

        /// <summary>
        /// Every column property works the same way: return the cached column if there is one,
        /// otherwise look it up by name, store it and return it.
        /// </summary>
        public DataColumn ItemIDColumn {
            get {
                // The null check is the only guard on the cache. If GetColumn returns null, the
                // field stays null and the next read repeats the lookup, so only a column that was
                // found is served from the cache.
                if (mItemIDColumn != null) { return mItemIDColumn; }
                // Example: the first read of ItemIDColumn finds mItemIDColumn null, calls
                // GetColumn("ItemID", true), stores the result and returns it. A second read
                // returns that same instance from the line above without another lookup. The
                // second argument is true in all 102 properties.
                mItemIDColumn = base.GetColumn("ItemID", true);
                return mItemIDColumn;
            }
        }
        /// <summary>
        /// The string "DeclarationId" also appears in the binding and the caption for this column.
        /// A rename means changing all three strings, plus the field and the property names.
        /// </summary>
        public DataColumn DeclarationIdColumn {
            get {
                if (mDeclarationIdColumn != null) { return mDeclarationIdColumn; }
                mDeclarationIdColumn = base.GetColumn("DeclarationId", true);
                return mDeclarationIdColumn;
            }
        }
        /// <summary>
        /// The first and second deferment number columns are independent, each with its own field.
        /// Reading one of them never fills the other's cache.
        /// </summary>
        public DataColumn FirstDefermentNumberColumn {
            get {
                if (mFirstDefermentNumberColumn != null) { return mFirstDefermentNumberColumn; }
                mFirstDefermentNumberColumn = base.GetColumn("FirstDefermentNumber", true);
                return mFirstDefermentNumberColumn;
            }
        }
        public DataColumn SecondDefermentNumberColumn {
            get {
                if (mSecondDefermentNumberColumn != null) { return mSecondDefermentNumberColumn; }
                mSecondDefermentNumberColumn = base.GetColumn("SecondDefermentNumber", true);
                return mSecondDefermentNumberColumn;
            }
        }
        /// <summary>
        /// From here down to CreatedOnColumn, each property repeats the check, fetch, store, return
        /// sequence of ItemIDColumn. Only the field and the name string change.
        /// </summary>
        public DataColumn AcceptanceTimeColumn {
            get {
                if (mAcceptanceTimeColumn != null) { return mAcceptanceTimeColumn; }
                mAcceptanceTimeColumn = base.GetColumn("AcceptanceTime", true);
                return mAcceptanceTimeColumn;
            }
        }
        public DataColumn SupplementaryUnitsColumn {
            get {
                if (mSupplementaryUnitsColumn != null) { return mSupplementaryUnitsColumn; }
                mSupplementaryUnitsColumn = base.GetColumn("SupplementaryUnits", true);
                return mSupplementaryUnitsColumn;
            }
        }
        /// <summary>
        /// AirTransportCosts is a single column. This table has no currency or exchange rate column
        /// named with the same prefix.
        /// </summary>
        public DataColumn AirTransportCostsColumn {
            get {
                if (mAirTransportCostsColumn != null) { return mAirTransportCostsColumn; }
                mAirTransportCostsColumn = base.GetColumn("AirTransportCosts", true);
                return mAirTransportCostsColumn;
            }
        }
        /// <summary>
        /// TaricCommodityCode and AdditionalCode, further down, are separate columns. This class
        /// keeps them apart and builds no combined code from them.
        /// </summary>
        public DataColumn TaricCommodityCodeColumn {
            get {
                if (mTaricCommodityCodeColumn != null) { return mTaricCommodityCodeColumn; }
                mTaricCommodityCodeColumn = base.GetColumn("TaricCommodityCode", true);
                return mTaricCommodityCodeColumn;
            }
        }
        /// <summary>
        /// Consignee, ConsigneeEori and ConsigneeName are three separate columns, each bound and
        /// captioned on its own. Reading one of them gives nothing from the others.
        /// </summary>
        public DataColumn ConsigneeColumn {
            get {
                if (mConsigneeColumn != null) { return mConsigneeColumn; }
                mConsigneeColumn = base.GetColumn("Consignee", true);
                return mConsigneeColumn;
            }
        }
        public DataColumn ConsigneeEoriColumn {
            get {
                if (mConsigneeEoriColumn != null) { return mConsigneeEoriColumn; }
                mConsigneeEoriColumn = base.GetColumn("ConsigneeEori", true);
                return mConsigneeEoriColumn;
            }
        }
        public DataColumn ConsigneeNameColumn {
            get {
                if (mConsigneeNameColumn != null) { return mConsigneeNameColumn; }
                mConsigneeNameColumn = base.GetColumn("ConsigneeName", true);
                return mConsigneeNameColumn;
            }
        }
        /// <summary>
        /// The consignor side has only Eori and Name columns and no plain Consignor column, unlike
        /// the consignee side. Shipper appears further down as its own column.
        /// </summary>
        public DataColumn ConsignorEoriColumn {
            get {
                if (mConsignorEoriColumn != null) { return mConsignorEoriColumn; }
                mConsignorEoriColumn = base.GetColumn("ConsignorEori", true);
                return mConsignorEoriColumn;
            }
        }
        public DataColumn ConsignorNameColumn {
            get {
                if (mConsignorNameColumn != null) { return mConsignorNameColumn; }
                mConsignorNameColumn = base.GetColumn("ConsignorName", true);
                return mConsignorNameColumn;
            }
        }
        /// <summary>
        /// The declarant pair follows the same Eori and Name pattern as the consignor pair, with no
        /// single Declarant column.
        /// </summary>
        public DataColumn DeclarantEoriColumn {
            get {
                if (mDeclarantEoriColumn != null) { return mDeclarantEoriColumn; }
                mDeclarantEoriColumn = base.GetColumn("DeclarantEori", true);
                return mDeclarantEoriColumn;
            }
        }
        public DataColumn DeclarantNameColumn {
            get {
                if (mDeclarantNameColumn != null) { return mDeclarantNameColumn; }
                mDeclarantNameColumn = base.GetColumn("DeclarantName", true);
                return mDeclarantNameColumn;
            }
        }
        /// <summary>
        /// Apart from this lookup, this class sets only a caption on the column. Its data type and
        /// any constraints come from whatever the base class and the source supply.
        /// </summary>
        public DataColumn CustomsProcedureCodeColumn {
            get {
                if (mCustomsProcedureCodeColumn != null) { return mCustomsProcedureCodeColumn; }
                mCustomsProcedureCodeColumn = base.GetColumn("CustomsProcedureCode", true);
                return mCustomsProcedureCodeColumn;
            }
        }
        /// <summary>
        /// DeclarationCreatedOn is a different column from CreatedOn at the end of the list. Both
        /// are bound separately, so code that needs a creation time must pick one of them by name.
        /// </summary>
        public DataColumn DeclarationCreatedOnColumn {
            get {
                if (mDeclarationCreatedOnColumn != null) { return mDeclarationCreatedOnColumn; }
                mDeclarationCreatedOnColumn = base.GetColumn("DeclarationCreatedOn", true);
                return mDeclarationCreatedOnColumn;
            }
        }
        public DataColumn DeclarationTypeColumn {
            get {
                if (mDeclarationTypeColumn != null) { return mDeclarationTypeColumn; }
                mDeclarationTypeColumn = base.GetColumn("DeclarationType", true);
                return mDeclarationTypeColumn;
            }
        }
        public DataColumn DeclarationRepresentationColumn {
            get {
                if (mDeclarationRepresentationColumn != null) { return mDeclarationRepresentationColumn; }
                mDeclarationRepresentationColumn = base.GetColumn("DeclarationRepresentation", true);
                return mDeclarationRepresentationColumn;
            }
        }
        /// <summary>
        /// The name keeps a capital P in AirPort, as JobOriginAirPort does below, while
        /// AirportOfLoadingCode uses a lower-case p. Each string must be used exactly as written in
        /// its property, binding and caption.
        /// </summary>
        public DataColumn JobDestinationAirPortColumn {
            get {
                if (mJobDestinationAirPortColumn != null) { return mJobDestinationAirPortColumn; }
                mJobDestinationAirPortColumn = base.GetColumn("JobDestinationAirPort", true);
                return mJobDestinationAirPortColumn;
            }
        }
        public DataColumn JobDestinationPortColumn {
            get {
                if (mJobDestinationPortColumn != null) { return mJobDestinationPortColumn; }
                mJobDestinationPortColumn = base.GetColumn("JobDestinationPort", true);
                return mJobDestinationPortColumn;
            }
        }
        /// <summary>
        /// DestinationCountryCode, DispatchCountryCode and OriginCountryCode each have a separate
        /// column with an Item prefix near the end of the list. Each has its own field and binding.
        /// </summary>
        public DataColumn DestinationCountryCodeColumn {
            get {
                if (mDestinationCountryCodeColumn != null) { return mDestinationCountryCodeColumn; }
                mDestinationCountryCodeColumn = base.GetColumn("DestinationCountryCode", true);
                return mDestinationCountryCodeColumn;
            }
        }
        /// <summary>
        /// The discount columns come in the order amount, currency, exchange rate and percent, here
        /// and in the bindings and captions below.
        /// </summary>
        public DataColumn DiscountAmountColumn {
            get {
                if (mDiscountAmountColumn != null) { return mDiscountAmountColumn; }
                mDiscountAmountColumn = base.GetColumn("DiscountAmount", true);
                return mDiscountAmountColumn;
            }
        }
        public DataColumn DiscountCurrencyColumn {
            get {
                if (mDiscountCurrencyColumn != null) { return mDiscountCurrencyColumn; }
                mDiscountCurrencyColumn = base.GetColumn("DiscountCurrency", true);
                return mDiscountCurrencyColumn;
            }
        }
        public DataColumn DiscountExchangeRateColumn {
            get {
                if (mDiscountExchangeRateColumn != null) { return mDiscountExchangeRateColumn; }
                mDiscountExchangeRateColumn = base.GetColumn("DiscountExchangeRate", true);
                return mDiscountExchangeRateColumn;
            }
        }
        /// <summary>
        /// DiscountPercent is its own column next to DiscountAmount. Nothing in this class derives
        /// one from the other.
        /// </summary>
        public DataColumn DiscountPercentColumn {
            get {
                if (mDiscountPercentColumn != null) { return mDiscountPercentColumn; }
                mDiscountPercentColumn = base.GetColumn("DiscountPercent", true);
                return mDiscountPercentColumn;
            }
        }
        public DataColumn DispatchCountryCodeColumn {
            get {
                if (mDispatchCountryCodeColumn != null) { return mDispatchCountryCodeColumn; }
                mDispatchCountryCodeColumn = base.GetColumn("DispatchCountryCode", true);
                return mDispatchCountryCodeColumn;
            }
        }
        /// <summary>
        /// DeclarationUcr, DeclarationUcrPartNumber and MasterUcr (near the end) are three separate
        /// columns. None of these properties derives one from another.
        /// </summary>
        public DataColumn DeclarationUcrColumn {
            get {
                if (mDeclarationUcrColumn != null) { return mDeclarationUcrColumn; }
                mDeclarationUcrColumn = base.GetColumn("DeclarationUcr", true);
                return mDeclarationUcrColumn;
            }
        }
        public DataColumn DeclarationUcrPartNumberColumn {
            get {
                if (mDeclarationUcrPartNumberColumn != null) { return mDeclarationUcrPartNumberColumn; }
                mDeclarationUcrPartNumberColumn = base.GetColumn("DeclarationUcrPartNumber", true);
                return mDeclarationUcrPartNumberColumn;
            }
        }
        /// <summary>
        /// EntryEpuNumber, EntryNumber, EntryTime, EntryType and, further down, EntryRoute are five
        /// separate columns. The shared prefix groups them only by name.
        /// </summary>
        public DataColumn EntryEpuNumberColumn {
            get {
                if (mEntryEpuNumberColumn != null) { return mEntryEpuNumberColumn; }
                mEntryEpuNumberColumn = base.GetColumn("EntryEpuNumber", true);
                return mEntryEpuNumberColumn;
            }
        }
        public DataColumn EntryNumberColumn {
            get {
                if (mEntryNumberColumn != null) { return mEntryNumberColumn; }
                mEntryNumberColumn = base.GetColumn("EntryNumber", true);
                return mEntryNumberColumn;
            }
        }
        public DataColumn EntryTimeColumn {
            get {
                if (mEntryTimeColumn != null) { return mEntryTimeColumn; }
                mEntryTimeColumn = base.GetColumn("EntryTime", true);
                return mEntryTimeColumn;
            }
        }
        public DataColumn EntryTypeColumn {
            get {
                if (mEntryTypeColumn != null) { return mEntryTypeColumn; }
                mEntryTypeColumn = base.GetColumn("EntryType", true);
                return mEntryTypeColumn;
            }
        }
        public DataColumn ExitOfficeCodeColumn {
            get {
                if (mExitOfficeCodeColumn != null) { return mExitOfficeCodeColumn; }
                mExitOfficeCodeColumn = base.GetColumn("ExitOfficeCode", true);
                return mExitOfficeCodeColumn;
            }
        }
        public DataColumn FreightApportionmentCodeColumn {
            get {
                if (mFreightApportionmentCodeColumn != null) { return mFreightApportionmentCodeColumn; }
                mFreightApportionmentCodeColumn = base.GetColumn("FreightApportionmentCode", true);
                return mFreightApportionmentCodeColumn;
            }
        }
        /// <summary>
        /// The freight charge amount, currency and exchange rate are three columns side by side. No
        /// code in this class converts between them.
        /// </summary>
        public DataColumn FreightChargeAmountColumn {
            get {
                if (mFreightChargeAmountColumn != null) { return mFreightChargeAmountColumn; }
                mFreightChargeAmountColumn = base.GetColumn("FreightChargeAmount", true);
                return mFreightChargeAmountColumn;
            }
        }
        public DataColumn FreightChargeCurrencyColumn {
            get {
                if (mFreightChargeCurrencyColumn != null) { return mFreightChargeCurrencyColumn; }
                mFreightChargeCurrencyColumn = base.GetColumn("FreightChargeCurrency", true);
                return mFreightChargeCurrencyColumn;
            }
        }
        public DataColumn FreightChargeExchangeRateColumn {
            get {
                if (mFreightChargeExchangeRateColumn != null) { return mFreightChargeExchangeRateColumn; }
                mFreightChargeExchangeRateColumn = base.GetColumn("FreightChargeExchangeRate", true);
                return mFreightChargeExchangeRateColumn;
            }
        }
        public DataColumn GrossWeightColumn {
            get {
                if (mGrossWeightColumn != null) { return mGrossWeightColumn; }
                mGrossWeightColumn = base.GetColumn("GrossWeight", true);
                return mGrossWeightColumn;
            }
        }
        public DataColumn InlandTransportModeColumn {
            get {
                if (mInlandTransportModeColumn != null) { return mInlandTransportModeColumn; }
                mInlandTransportModeColumn = base.GetColumn("InlandTransportMode", true);
                return mInlandTransportModeColumn;
            }
        }
        /// <summary>
        /// The insurance group uses the same amount, currency, exchange rate order as the freight
        /// and discount groups.
        /// </summary>
        public DataColumn InsuranceAmountColumn {
            get {
                if (mInsuranceAmountColumn != null) { return mInsuranceAmountColumn; }
                mInsuranceAmountColumn = base.GetColumn("InsuranceAmount", true);
                return mInsuranceAmountColumn;
            }
        }
        public DataColumn InsuranceCurrencyColumn {
            get {
                if (mInsuranceCurrencyColumn != null) { return mInsuranceCurrencyColumn; }
                mInsuranceCurrencyColumn = base.GetColumn("InsuranceCurrency", true);
                return mInsuranceCurrencyColumn;
            }
        }
        public DataColumn InsuranceExchangeRateColumn {
            get {
                if (mInsuranceExchangeRateColumn != null) { return mInsuranceExchangeRateColumn; }
                mInsuranceExchangeRateColumn = base.GetColumn("InsuranceExchangeRate", true);
                return mInsuranceExchangeRateColumn;
            }
        }
        /// <summary>
        /// Here the currency column comes before the amount column, the reverse of the discount,
        /// freight and insurance groups. The invoice exchange rate sits much further down as
        /// InvoiceExchangeRateColumn. The bindings and captions repeat this same order.
        /// </summary>
        public DataColumn InvoiceAmountCurrencyColumn {
            get {
                if (mInvoiceAmountCurrencyColumn != null) { return mInvoiceAmountCurrencyColumn; }
                mInvoiceAmountCurrencyColumn = base.GetColumn("InvoiceAmountCurrency", true);
                return mInvoiceAmountCurrencyColumn;
            }
        }
        public DataColumn InvoiceAmountColumn {
            get {
                if (mInvoiceAmountColumn != null) { return mInvoiceAmountColumn; }
                mInvoiceAmountColumn = base.GetColumn("InvoiceAmount", true);
                return mInvoiceAmountColumn;
            }
        }
        /// <summary>
        /// Item-prefixed columns such as ItemCustomsValue, ItemCustomsDuty and ItemVat sit
        /// alongside total columns such as TotalCustomsValue, TotalDuty and TotalVat. This class
        /// reads each one from the source as given and computes no totals.
        /// </summary>
        public DataColumn ItemCustomsValueColumn {
            get {
                if (mItemCustomsValueColumn != null) { return mItemCustomsValueColumn; }
                mItemCustomsValueColumn = base.GetColumn("ItemCustomsValue", true);
                return mItemCustomsValueColumn;
            }
        }
        public DataColumn ItemCustomsDutyColumn {
            get {
                if (mItemCustomsDutyColumn != null) { return mItemCustomsDutyColumn; }
                mItemCustomsDutyColumn = base.GetColumn("ItemCustomsDuty", true);
                return mItemCustomsDutyColumn;
            }
        }
        public DataColumn ItemCustomsDutyRateColumn {
            get {
                if (mItemCustomsDutyRateColumn != null) { return mItemCustomsDutyRateColumn; }
                mItemCustomsDutyRateColumn = base.GetColumn("ItemCustomsDutyRate", true);
                return mItemCustomsDutyRateColumn;
            }
        }
        /// <summary>
        /// ItemNumber is a different column from ItemID at the top of the list, and the table reads
        /// both from the source.
        /// </summary>
        public DataColumn ItemNumberColumn {
            get {
                if (mItemNumberColumn != null) { return mItemNumberColumn; }
                mItemNumberColumn = base.GetColumn("ItemNumber", true);
                return mItemNumberColumn;
            }
        }
        public DataColumn ItemLicenseValueColumn {
            get {
                if (mItemLicenseValueColumn != null) { return mItemLicenseValueColumn; }
                mItemLicenseValueColumn = base.GetColumn("ItemLicenseValue", true);
                return mItemLicenseValueColumn;
            }
        }
        public DataColumn ItemOtherRevenueColumn {
            get {
                if (mItemOtherRevenueColumn != null) { return mItemOtherRevenueColumn; }
                mItemOtherRevenueColumn = base.GetColumn("ItemOtherRevenue", true);
                return mItemOtherRevenueColumn;
            }
        }
        public DataColumn ItemPriceColumn {
            get {
                if (mItemPriceColumn != null) { return mItemPriceColumn; }
                mItemPriceColumn = base.GetColumn("ItemPrice", true);
                return mItemPriceColumn;
            }
        }
        public DataColumn ItemVatColumn {
            get {
                if (mItemVatColumn != null) { return mItemVatColumn; }
                mItemVatColumn = base.GetColumn("ItemVat", true);
                return mItemVatColumn;
            }
        }
        /// <summary>
        /// In every list in this class, VatPayable sits between ItemVat and ItemVatRate. Lookups
        /// and bindings go by name, not by position, so the position only keeps the four lists easy
        /// to compare.
        /// </summary>
        public DataColumn VatPayableColumn {
            get {
                if (mVatPayableColumn != null) { return mVatPayableColumn; }
                mVatPayableColumn = base.GetColumn("VatPayable", true);
                return mVatPayableColumn;
            }
        }
        public DataColumn ItemVatRateColumn {
            get {
                if (mItemVatRateColumn != null) { return mItemVatRateColumn; }
                mItemVatRateColumn = base.GetColumn("ItemVatRate", true);
                return mItemVatRateColumn;
            }
        }
        /// <summary>
        /// JobReference and TraderReference, further down, are two distinct reference columns with
        /// separate bindings.
        /// </summary>
        public DataColumn JobReferenceColumn {
            get {
                if (mJobReferenceColumn != null) { return mJobReferenceColumn; }
                mJobReferenceColumn = base.GetColumn("JobReference", true);
                return mJobReferenceColumn;
            }
        }
        public DataColumn AirportOfLoadingCodeColumn {
            get {
                if (mAirportOfLoadingCodeColumn != null) { return mAirportOfLoadingCodeColumn; }
                mAirportOfLoadingCodeColumn = base.GetColumn("AirportOfLoadingCode", true);
                return mAirportOfLoadingCodeColumn;
            }
        }
        /// <summary>
        /// Mode, TransportMode, InlandTransportMode and Type are four distinct columns. ModeColumn
        /// and TypeColumn have one-word names, so a text search for them also matches the longer
        /// names that contain them.
        /// </summary>
        public DataColumn ModeColumn {
            get {
                if (mModeColumn != null) { return mModeColumn; }
                mModeColumn = base.GetColumn("Mode", true);
                return mModeColumn;
            }
        }
        /// <summary>
        /// NetMass and GrossWeight, earlier in the list, are separate columns. Neither is derived
        /// from the other in this class.
        /// </summary>
        public DataColumn NetMassColumn {
            get {
                if (mNetMassColumn != null) { return mNetMassColumn; }
                mNetMassColumn = base.GetColumn("NetMass", true);
                return mNetMassColumn;
            }
        }
        public DataColumn OriginCountryCodeColumn {
            get {
                if (mOriginCountryCodeColumn != null) { return mOriginCountryCodeColumn; }
                mOriginCountryCodeColumn = base.GetColumn("OriginCountryCode", true);
                return mOriginCountryCodeColumn;
            }
        }
        public DataColumn JobOriginAirPortColumn {
            get {
                if (mJobOriginAirPortColumn != null) { return mJobOriginAirPortColumn; }
                mJobOriginAirPortColumn = base.GetColumn("JobOriginAirPort", true);
                return mJobOriginAirPortColumn;
            }
        }
        public DataColumn JobOriginPortColumn {
            get {
                if (mJobOriginPortColumn != null) { return mJobOriginPortColumn; }
                mJobOriginPortColumn = base.GetColumn("JobOriginPort", true);
                return mJobOriginPortColumn;
            }
        }
        /// <summary>
        /// The other-charges group uses the OtherChargesDeductions prefix for currency and amount
        /// but OtherChargesExchangeRate for its rate, and lists the currency before the amount.
        /// </summary>
        public DataColumn OtherChargesDeductionsCurrencyColumn {
            get {
                if (mOtherChargesDeductionsCurrencyColumn != null) { return mOtherChargesDeductionsCurrencyColumn; }
                mOtherChargesDeductionsCurrencyColumn = base.GetColumn("OtherChargesDeductionsCurrency", true);
                return mOtherChargesDeductionsCurrencyColumn;
            }
        }
        public DataColumn OtherChargesDeductionsAmountColumn {
            get {
                if (mOtherChargesDeductionsAmountColumn != null) { return mOtherChargesDeductionsAmountColumn; }
                mOtherChargesDeductionsAmountColumn = base.GetColumn("OtherChargesDeductionsAmount", true);
                return mOtherChargesDeductionsAmountColumn;
            }
        }
        public DataColumn OtherChargesExchangeRateColumn {
            get {
                if (mOtherChargesExchangeRateColumn != null) { return mOtherChargesExchangeRateColumn; }
                mOtherChargesExchangeRateColumn = base.GetColumn("OtherChargesExchangeRate", true);
                return mOtherChargesExchangeRateColumn;
            }
        }
        public DataColumn PackagesColumn {
            get {
                if (mPackagesColumn != null) { return mPackagesColumn; }
                mPackagesColumn = base.GetColumn("Packages", true);
                return mPackagesColumn;
            }
        }
        public DataColumn PreferenceCodeColumn {
            get {
                if (mPreferenceCodeColumn != null) { return mPreferenceCodeColumn; }
                mPreferenceCodeColumn = base.GetColumn("PreferenceCode", true);
                return mPreferenceCodeColumn;
            }
        }
        public DataColumn QuotaOrderNumberColumn {
            get {
                if (mQuotaOrderNumberColumn != null) { return mQuotaOrderNumberColumn; }
                mQuotaOrderNumberColumn = base.GetColumn("QuotaOrderNumber", true);
                return mQuotaOrderNumberColumn;
            }
        }
        /// <summary>
        /// RevenuePayable and RevenuePaid, further down, are separate columns, and neither is
        /// computed here.
        /// </summary>
        public DataColumn RevenuePayableColumn {
            get {
                if (mRevenuePayableColumn != null) { return mRevenuePayableColumn; }
                mRevenuePayableColumn = base.GetColumn("RevenuePayable", true);
                return mRevenuePayableColumn;
            }
        }
        public DataColumn EntryRouteColumn {
            get {
                if (mEntryRouteColumn != null) { return mEntryRouteColumn; }
                mEntryRouteColumn = base.GetColumn("EntryRoute", true);
                return mEntryRouteColumn;
            }
        }
        /// <summary>
        /// Shipper is its own column, separate from the ConsignorEori and ConsignorName columns
        /// above.
        /// </summary>
        public DataColumn ShipperColumn {
            get {
                if (mShipperColumn != null) { return mShipperColumn; }
                mShipperColumn = base.GetColumn("Shipper", true);
                return mShipperColumn;
            }
        }
        public DataColumn StatisticalValueColumn {
            get {
                if (mStatisticalValueColumn != null) { return mStatisticalValueColumn; }
                mStatisticalValueColumn = base.GetColumn("StatisticalValue", true);
                return mStatisticalValueColumn;
            }
        }
        public DataColumn ThirdQuantityColumn {
            get {
                if (mThirdQuantityColumn != null) { return mThirdQuantityColumn; }
                mThirdQuantityColumn = base.GetColumn("ThirdQuantity", true);
                return mThirdQuantityColumn;
            }
        }
        /// <summary>
        /// TotalCustomsValue is read from the source like every other column. It is not a sum of
        /// the ItemCustomsValue rows built by this class.
        /// </summary>
        public DataColumn TotalCustomsValueColumn {
            get {
                if (mTotalCustomsValueColumn != null) { return mTotalCustomsValueColumn; }
                mTotalCustomsValueColumn = base.GetColumn("TotalCustomsValue", true);
                return mTotalCustomsValueColumn;
            }
        }
        /// <summary>
        /// Keep the one-r spelling here. Changing it only in this lookup string would leave the
        /// lookup and the binding pointing at different names.
        /// </summary>
        public DataColumn TotalDeferedRevenueColumn {
            get {
                if (mTotalDeferedRevenueColumn != null) { return mTotalDeferedRevenueColumn; }
                mTotalDeferedRevenueColumn = base.GetColumn("TotalDeferedRevenue", true);
                return mTotalDeferedRevenueColumn;
            }
        }
        public DataColumn TotalDutyColumn {
            get {
                if (mTotalDutyColumn != null) { return mTotalDutyColumn; }
                mTotalDutyColumn = base.GetColumn("TotalDuty", true);
                return mTotalDutyColumn;
            }
        }
        public DataColumn TotalImmediateRevenueColumn {
            get {
                if (mTotalImmediateRevenueColumn != null) { return mTotalImmediateRevenueColumn; }
                mTotalImmediateRevenueColumn = base.GetColumn("TotalImmediateRevenue", true);
                return mTotalImmediateRevenueColumn;
            }
        }
        public DataColumn TotalVatColumn {
            get {
                if (mTotalVatColumn != null) { return mTotalVatColumn; }
                mTotalVatColumn = base.GetColumn("TotalVat", true);
                return mTotalVatColumn;
            }
        }
        public DataColumn TotalVatValueColumn {
            get {
                if (mTotalVatValueColumn != null) { return mTotalVatValueColumn; }
                mTotalVatValueColumn = base.GetColumn("TotalVatValue", true);
                return mTotalVatValueColumn;
            }
        }
        /// <summary>
        /// DutyPaid, VatPaid, OtherRevenuePaid and RevenuePaid are four separate columns.
        /// RevenuePaid is not computed here from the other three.
        /// </summary>
        public DataColumn DutyPaidColumn {
            get {
                if (mDutyPaidColumn != null) { return mDutyPaidColumn; }
                mDutyPaidColumn = base.GetColumn("DutyPaid", true);
                return mDutyPaidColumn;
            }
        }
        public DataColumn VatPaidColumn {
            get {
                if (mVatPaidColumn != null) { return mVatPaidColumn; }
                mVatPaidColumn = base.GetColumn("VatPaid", true);
                return mVatPaidColumn;
            }
        }
        public DataColumn OtherRevenuePaidColumn {
            get {
                if (mOtherRevenuePaidColumn != null) { return mOtherRevenuePaidColumn; }
                mOtherRevenuePaidColumn = base.GetColumn("OtherRevenuePaid", true);
                return mOtherRevenuePaidColumn;
            }
        }
        public DataColumn RevenuePaidColumn {
            get {
                if (mRevenuePaidColumn != null) { return mRevenuePaidColumn; }
                mRevenuePaidColumn = base.GetColumn("RevenuePaid", true);
                return mRevenuePaidColumn;
            }
        }
        public DataColumn TraderReferenceColumn {
            get {
                if (mTraderReferenceColumn != null) { return mTraderReferenceColumn; }
                mTraderReferenceColumn = base.GetColumn("TraderReference", true);
                return mTraderReferenceColumn;
            }
        }
        public DataColumn TransportModeColumn {
            get {
                if (mTransportModeColumn != null) { return mTransportModeColumn; }
                mTransportModeColumn = base.GetColumn("TransportMode", true);
                return mTransportModeColumn;
            }
        }
        public DataColumn TypeColumn {
            get {
                if (mTypeColumn != null) { return mTypeColumn; }
                mTypeColumn = base.GetColumn("Type", true);
                return mTypeColumn;
            }
        }
        /// <summary>
        /// The VAT value adjustment group pairs VatValueAdjustmentAmount and
        /// VatValueAdjustmentCurrency with a rate named VatAdjustmentExchangeRate, which has no
        /// Value in its name.
        /// </summary>
        public DataColumn VatValueAdjustmentAmountColumn {
            get {
                if (mVatValueAdjustmentAmountColumn != null) { return mVatValueAdjustmentAmountColumn; }
                mVatValueAdjustmentAmountColumn = base.GetColumn("VatValueAdjustmentAmount", true);
                return mVatValueAdjustmentAmountColumn;
            }
        }
        public DataColumn VatValueAdjustmentCurrencyColumn {
            get {
                if (mVatValueAdjustmentCurrencyColumn != null) { return mVatValueAdjustmentCurrencyColumn; }
                mVatValueAdjustmentCurrencyColumn = base.GetColumn("VatValueAdjustmentCurrency", true);
                return mVatValueAdjustmentCurrencyColumn;
            }
        }
        public DataColumn VatAdjustmentExchangeRateColumn {
            get {
                if (mVatAdjustmentExchangeRateColumn != null) { return mVatAdjustmentExchangeRateColumn; }
                mVatAdjustmentExchangeRateColumn = base.GetColumn("VatAdjustmentExchangeRate", true);
                return mVatAdjustmentExchangeRateColumn;
            }
        }
        public DataColumn UnDangerousGoodsColumn {
            get {
                if (mUnDangerousGoodsColumn != null) { return mUnDangerousGoodsColumn; }
                mUnDangerousGoodsColumn = base.GetColumn("UnDangerousGoods", true);
                return mUnDangerousGoodsColumn;
            }
        }
        public DataColumn AdditionalCodeColumn {
            get {
                if (mAdditionalCodeColumn != null) { return mAdditionalCodeColumn; }
                mAdditionalCodeColumn = base.GetColumn("AdditionalCode", true);
                return mAdditionalCodeColumn;
            }
        }
        /// <summary>
        /// This is the rate column with the Invoice prefix, listed apart from
        /// InvoiceAmountCurrencyColumn and InvoiceAmountColumn.
        /// </summary>
        public DataColumn InvoiceExchangeRateColumn {
            get {
                if (mInvoiceExchangeRateColumn != null) { return mInvoiceExchangeRateColumn; }
                mInvoiceExchangeRateColumn = base.GetColumn("InvoiceExchangeRate", true);
                return mInvoiceExchangeRateColumn;
            }
        }
        public DataColumn DescriptionColumn {
            get {
                if (mDescriptionColumn != null) { return mDescriptionColumn; }
                mDescriptionColumn = base.GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        public DataColumn MasterUcrColumn {
            get {
                if (mMasterUcrColumn != null) { return mMasterUcrColumn; }
                mMasterUcrColumn = base.GetColumn("MasterUcr", true);
                return mMasterUcrColumn;
            }
        }
        public DataColumn UserNameColumn {
            get {
                if (mUserNameColumn != null) { return mUserNameColumn; }
                mUserNameColumn = base.GetColumn("UserName", true);
                return mUserNameColumn;
            }
        }
        /// <summary>
        /// WarehouseId uses the same Id casing as DeclarationId, unlike ItemID at the top.
        /// </summary>
        public DataColumn WarehouseIdColumn {
            get {
                if (mWarehouseIdColumn != null) { return mWarehouseIdColumn; }
                mWarehouseIdColumn = base.GetColumn("WarehouseId", true);
                return mWarehouseIdColumn;
            }
        }
        /// <summary>
        /// ModifiedOn and ModifiedBy are read like the other columns. This class never writes to
        /// them.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
                if (mModifiedOnColumn != null) { return mModifiedOnColumn; }
                mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        public DataColumn ModifiedByColumn {
            get {
                if (mModifiedByColumn != null) { return mModifiedByColumn; }
                mModifiedByColumn = base.GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
            }
        }
        /// <summary>
        /// These three Item-prefixed country code columns match DispatchCountryCode,
        /// DestinationCountryCode and OriginCountryCode by name, but each is looked up, bound and
        /// captioned separately.
        /// </summary>
        public DataColumn ItemDispatchCountryCodeColumn {
            get {
                if (mItemDispatchCountryCodeColumn != null) { return mItemDispatchCountryCodeColumn; }
                mItemDispatchCountryCodeColumn = base.GetColumn("ItemDispatchCountryCode", true);
                return mItemDispatchCountryCodeColumn;
            }
        }
        public DataColumn ItemDestinationCountryCodeColumn {
            get {
                if (mItemDestinationCountryCodeColumn != null) { return mItemDestinationCountryCodeColumn; }
                mItemDestinationCountryCodeColumn = base.GetColumn("ItemDestinationCountryCode", true);
                return mItemDestinationCountryCodeColumn;
            }
        }
        public DataColumn ItemOriginCountryCodeColumn {
            get {
                if (mItemOriginCountryCodeColumn != null) { return mItemOriginCountryCodeColumn; }
                mItemOriginCountryCodeColumn = base.GetColumn("ItemOriginCountryCode", true);
                return mItemOriginCountryCodeColumn;
            }
        }
        /// <summary>
        /// This is the last of the 102 column properties. A column added after it needs its binding
        /// after CreatedOn in CreateTableMappingInfo and its caption after CreatedOn in
        /// InitColumnProperties, so the four lists stay aligned.
        /// </summary>
        public DataColumn CreatedOnColumn {
            get {
                if (mCreatedOnColumn != null) { return mCreatedOnColumn; }
                mCreatedOnColumn = base.GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }
        #endregion

        /// <summary>
        /// Builds a new mapping description on each call and returns it. The description names the
        /// source and lists one binding per column, pairing each source column with the table
        /// column of the identical name.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var info = new RdbTableMappingInfo(this);

            // The owner and table names identify the mapped source in two parts. The table part
            // matches the row class name DeclarationReportView, but the two are set separately, so
            // renaming one does not rename the other.
            info.SourceOwnerName = "Declaration";
            info.SourceTableName = "DeclarationReportView";

            info.ConcurrencyColumnName = "";

            // The source column list is given as "*" instead of individual names. Only the
            // bindings below tie each source name to a table column.
            info.SourceColumnNames = "*";
            var bindings = info.TableMapping.ColumnMappings;
            // Clearing first means that, once this method returns, the collection holds the 102
            // pairs added below and nothing left from the RdbTableMappingInfo constructor.
            bindings.Clear();

            // Each Add pairs a source name with a table column name. In all 102 bindings the two
            // strings are identical; for example "ItemID" maps to "ItemID". So a source column
            // must carry the same name as the matching property's lookup string.
            bindings.Add("ItemID", "ItemID");
            bindings.Add("DeclarationId", "DeclarationId");
            bindings.Add("FirstDefermentNumber", "FirstDefermentNumber");
            bindings.Add("SecondDefermentNumber", "SecondDefermentNumber");
            bindings.Add("AcceptanceTime", "AcceptanceTime");
            bindings.Add("SupplementaryUnits", "SupplementaryUnits");
            bindings.Add("AirTransportCosts", "AirTransportCosts");
            bindings.Add("TaricCommodityCode", "TaricCommodityCode");
            bindings.Add("Consignee", "Consignee");
            bindings.Add("ConsigneeEori", "ConsigneeEori");
            bindings.Add("ConsigneeName", "ConsigneeName");
            bindings.Add("ConsignorEori", "ConsignorEori");
            bindings.Add("ConsignorName", "ConsignorName");
            bindings.Add("DeclarantEori", "DeclarantEori");
            bindings.Add("DeclarantName", "DeclarantName");
            bindings.Add("CustomsProcedureCode", "CustomsProcedureCode");
            bindings.Add("DeclarationCreatedOn", "DeclarationCreatedOn");
            bindings.Add("DeclarationType", "DeclarationType");
            bindings.Add("DeclarationRepresentation", "DeclarationRepresentation");
            bindings.Add("JobDestinationAirPort", "JobDestinationAirPort");
            bindings.Add("JobDestinationPort", "JobDestinationPort");
            bindings.Add("DestinationCountryCode", "DestinationCountryCode");
            bindings.Add("DiscountAmount", "DiscountAmount");
            bindings.Add("DiscountCurrency", "DiscountCurrency");
            bindings.Add("DiscountExchangeRate", "DiscountExchangeRate");
            bindings.Add("DiscountPercent", "DiscountPercent");
            bindings.Add("DispatchCountryCode", "DispatchCountryCode");
            bindings.Add("DeclarationUcr", "DeclarationUcr");
            bindings.Add("DeclarationUcrPartNumber", "DeclarationUcrPartNumber");
            bindings.Add("EntryEpuNumber", "EntryEpuNumber");
            bindings.Add("EntryNumber", "EntryNumber");
            bindings.Add("EntryTime", "EntryTime");
            bindings.Add("EntryType", "EntryType");
            bindings.Add("ExitOfficeCode", "ExitOfficeCode");
            bindings.Add("FreightApportionmentCode", "FreightApportionmentCode");
            bindings.Add("FreightChargeAmount", "FreightChargeAmount");
            bindings.Add("FreightChargeCurrency", "FreightChargeCurrency");
            bindings.Add("FreightChargeExchangeRate", "FreightChargeExchangeRate");
            bindings.Add("GrossWeight", "GrossWeight");
            bindings.Add("InlandTransportMode", "InlandTransportMode");
            bindings.Add("InsuranceAmount", "InsuranceAmount");
            bindings.Add("InsuranceCurrency", "InsuranceCurrency");
            bindings.Add("InsuranceExchangeRate", "InsuranceExchangeRate");
            // The invoice pair is bound currency first, matching the property order above.
            bindings.Add("InvoiceAmountCurrency", "InvoiceAmountCurrency");
            bindings.Add("InvoiceAmount", "InvoiceAmount");
            bindings.Add("ItemCustomsValue", "ItemCustomsValue");
            bindings.Add("ItemCustomsDuty", "ItemCustomsDuty");
            bindings.Add("ItemCustomsDutyRate", "ItemCustomsDutyRate");
            bindings.Add("ItemNumber", "ItemNumber");
            bindings.Add("ItemLicenseValue", "ItemLicenseValue");
            bindings.Add("ItemOtherRevenue", "ItemOtherRevenue");
            bindings.Add("ItemPrice", "ItemPrice");
            bindings.Add("ItemVat", "ItemVat");
            bindings.Add("VatPayable", "VatPayable");
            bindings.Add("ItemVatRate", "ItemVatRate");
            bindings.Add("JobReference", "JobReference");
            bindings.Add("AirportOfLoadingCode", "AirportOfLoadingCode");
            bindings.Add("Mode", "Mode");
            bindings.Add("NetMass", "NetMass");
            bindings.Add("OriginCountryCode", "OriginCountryCode");
            bindings.Add("JobOriginAirPort", "JobOriginAirPort");
            bindings.Add("JobOriginPort", "JobOriginPort");
            bindings.Add("OtherChargesDeductionsCurrency", "OtherChargesDeductionsCurrency");
            bindings.Add("OtherChargesDeductionsAmount", "OtherChargesDeductionsAmount");
            bindings.Add("OtherChargesExchangeRate", "OtherChargesExchangeRate");
            bindings.Add("Packages", "Packages");
            bindings.Add("PreferenceCode", "PreferenceCode");
            bindings.Add("QuotaOrderNumber", "QuotaOrderNumber");
            bindings.Add("RevenuePayable", "RevenuePayable");
            bindings.Add("EntryRoute", "EntryRoute");
            bindings.Add("Shipper", "Shipper");
            bindings.Add("StatisticalValue", "StatisticalValue");
            bindings.Add("ThirdQuantity", "ThirdQuantity");
            bindings.Add("TotalCustomsValue", "TotalCustomsValue");
            // Both sides of this binding use the one-r spelling, the same as the property's lookup
            // string.
            bindings.Add("TotalDeferedRevenue", "TotalDeferedRevenue");
            bindings.Add("TotalDuty", "TotalDuty");
            bindings.Add("TotalImmediateRevenue", "TotalImmediateRevenue");
            bindings.Add("TotalVat", "TotalVat");
            bindings.Add("TotalVatValue", "TotalVatValue");
            bindings.Add("DutyPaid", "DutyPaid");
            bindings.Add("VatPaid", "VatPaid");
            bindings.Add("OtherRevenuePaid", "OtherRevenuePaid");
            bindings.Add("RevenuePaid", "RevenuePaid");
            bindings.Add("TraderReference", "TraderReference");
            bindings.Add("TransportMode", "TransportMode");
            bindings.Add("Type", "Type");
            bindings.Add("VatValueAdjustmentAmount", "VatValueAdjustmentAmount");
            bindings.Add("VatValueAdjustmentCurrency", "VatValueAdjustmentCurrency");
            bindings.Add("VatAdjustmentExchangeRate", "VatAdjustmentExchangeRate");
            // Like every other binding, this one passes the column name unchanged on both sides.
            bindings.Add("UnDangerousGoods", "UnDangerousGoods");
            bindings.Add("AdditionalCode", "AdditionalCode");
            bindings.Add("InvoiceExchangeRate", "InvoiceExchangeRate");
            bindings.Add("Description", "Description");
            bindings.Add("MasterUcr", "MasterUcr");
            bindings.Add("UserName", "UserName");
            bindings.Add("WarehouseId", "WarehouseId");
            bindings.Add("ModifiedOn", "ModifiedOn");
            bindings.Add("ModifiedBy", "ModifiedBy");
            bindings.Add("ItemDispatchCountryCode", "ItemDispatchCountryCode");
            bindings.Add("ItemDestinationCountryCode", "ItemDestinationCountryCode");
            bindings.Add("ItemOriginCountryCode", "ItemOriginCountryCode");
            // CreatedOn is the last of the 102 bindings, matching the last property and the last
            // caption.
            bindings.Add("CreatedOn", "CreatedOn");
            // Nothing in this class keeps a reference to the returned info. The caller owns it
            // from here.
            return info;
        }

        #region Database mapping update and column initialization

        /// <summary>
        /// Adds no steps of its own. The base implementation runs unchanged.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }




        /// <summary>
        /// Sets a caption on each of the 102 columns after the base setup has run. Each line reads
        /// a column property, so the method also fills every cache field. If any lookup returns
        /// null, the Caption assignment on that column throws NullReferenceException and the
        /// captions after it are not set.
        /// </summary>
        public override void InitColumnProperties()
        {
            // The base call comes first, so any caption it assigns is overwritten by the
            // assignments below, which run later.
            base.InitColumnProperties();
           
            // DataColumn.Caption falls back to ColumnName when no caption is set. Assigning it
            // explicitly fixes the text: after this line ItemIDColumn.Caption reads "ItemID", and
            // it would still read "ItemID" if ColumnName were later changed.
            ItemIDColumn.Caption = "ItemID";
           
            DeclarationIdColumn.Caption = "DeclarationId";
           
            FirstDefermentNumberColumn.Caption = "FirstDefermentNumber";
           
            SecondDefermentNumberColumn.Caption = "SecondDefermentNumber";
           
            AcceptanceTimeColumn.Caption = "AcceptanceTime";
           
            SupplementaryUnitsColumn.Caption = "SupplementaryUnits";
           
            AirTransportCostsColumn.Caption = "AirTransportCosts";
           
            TaricCommodityCodeColumn.Caption = "TaricCommodityCode";
           
            ConsigneeColumn.Caption = "Consignee";
           
            ConsigneeEoriColumn.Caption = "ConsigneeEori";
           
            ConsigneeNameColumn.Caption = "ConsigneeName";
           
            ConsignorEoriColumn.Caption = "ConsignorEori";
           
            ConsignorNameColumn.Caption = "ConsignorName";
           
            DeclarantEoriColumn.Caption = "DeclarantEori";
           
            DeclarantNameColumn.Caption = "DeclarantName";
           
            CustomsProcedureCodeColumn.Caption = "CustomsProcedureCode";
           
            DeclarationCreatedOnColumn.Caption = "DeclarationCreatedOn";
           
            DeclarationTypeColumn.Caption = "DeclarationType";
           
            DeclarationRepresentationColumn.Caption = "DeclarationRepresentation";
           
            // The caption keeps the capital P in AirPort, matching the lookup string and the
            // binding.
            JobDestinationAirPortColumn.Caption = "JobDestinationAirPort";
           
            JobDestinationPortColumn.Caption = "JobDestinationPort";
           
            DestinationCountryCodeColumn.Caption = "DestinationCountryCode";
           
            DiscountAmountColumn.Caption = "DiscountAmount";
           
            DiscountCurrencyColumn.Caption = "DiscountCurrency";
           
            DiscountExchangeRateColumn.Caption = "DiscountExchangeRate";
           
            DiscountPercentColumn.Caption = "DiscountPercent";
           
            DispatchCountryCodeColumn.Caption = "DispatchCountryCode";
           
            DeclarationUcrColumn.Caption = "DeclarationUcr";
           
            DeclarationUcrPartNumberColumn.Caption = "DeclarationUcrPartNumber";
           
            EntryEpuNumberColumn.Caption = "EntryEpuNumber";
           
            EntryNumberColumn.Caption = "EntryNumber";
           
            EntryTimeColumn.Caption = "EntryTime";
           
            EntryTypeColumn.Caption = "EntryType";
           
            ExitOfficeCodeColumn.Caption = "ExitOfficeCode";
           
            FreightApportionmentCodeColumn.Caption = "FreightApportionmentCode";
           
            FreightChargeAmountColumn.Caption = "FreightChargeAmount";
           
            FreightChargeCurrencyColumn.Caption = "FreightChargeCurrency";
           
            FreightChargeExchangeRateColumn.Caption = "FreightChargeExchangeRate";
           
            GrossWeightColumn.Caption = "GrossWeight";
           
            InlandTransportModeColumn.Caption = "InlandTransportMode";
           
            InsuranceAmountColumn.Caption = "InsuranceAmount";
           
            InsuranceCurrencyColumn.Caption = "InsuranceCurrency";
           
            InsuranceExchangeRateColumn.Caption = "InsuranceExchangeRate";
           
            // Captions follow the property order, so the invoice currency caption comes before the
            // invoice amount caption here too.
            InvoiceAmountCurrencyColumn.Caption = "InvoiceAmountCurrency";
           
            InvoiceAmountColumn.Caption = "InvoiceAmount";
           
            ItemCustomsValueColumn.Caption = "ItemCustomsValue";
           
            ItemCustomsDutyColumn.Caption = "ItemCustomsDuty";
           
            ItemCustomsDutyRateColumn.Caption = "ItemCustomsDutyRate";
           
            ItemNumberColumn.Caption = "ItemNumber";
           
            ItemLicenseValueColumn.Caption = "ItemLicenseValue";
           
            ItemOtherRevenueColumn.Caption = "ItemOtherRevenue";
           
            ItemPriceColumn.Caption = "ItemPrice";
           
            ItemVatColumn.Caption = "ItemVat";
           
            VatPayableColumn.Caption = "VatPayable";
           
            ItemVatRateColumn.Caption = "ItemVatRate";
           
            JobReferenceColumn.Caption = "JobReference";
           
            AirportOfLoadingCodeColumn.Caption = "AirportOfLoadingCode";
           
            // Mode receives its own one-word caption, distinct from the TransportMode and
            // InlandTransportMode captions.
            ModeColumn.Caption = "Mode";
           
            NetMassColumn.Caption = "NetMass";
           
            OriginCountryCodeColumn.Caption = "OriginCountryCode";
           
            JobOriginAirPortColumn.Caption = "JobOriginAirPort";
           
            JobOriginPortColumn.Caption = "JobOriginPort";
           
            OtherChargesDeductionsCurrencyColumn.Caption = "OtherChargesDeductionsCurrency";
           
            OtherChargesDeductionsAmountColumn.Caption = "OtherChargesDeductionsAmount";
           
            OtherChargesExchangeRateColumn.Caption = "OtherChargesExchangeRate";
           
            PackagesColumn.Caption = "Packages";
           
            PreferenceCodeColumn.Caption = "PreferenceCode";
           
            QuotaOrderNumberColumn.Caption = "QuotaOrderNumber";
           
            RevenuePayableColumn.Caption = "RevenuePayable";
           
            EntryRouteColumn.Caption = "EntryRoute";
           
            ShipperColumn.Caption = "Shipper";
           
            StatisticalValueColumn.Caption = "StatisticalValue";
           
            ThirdQuantityColumn.Caption = "ThirdQuantity";
           
            TotalCustomsValueColumn.Caption = "TotalCustomsValue";
           
            // The caption repeats the one-r spelling used everywhere else for this column.
            TotalDeferedRevenueColumn.Caption = "TotalDeferedRevenue";
           
            TotalDutyColumn.Caption = "TotalDuty";
           
            TotalImmediateRevenueColumn.Caption = "TotalImmediateRevenue";
           
            TotalVatColumn.Caption = "TotalVat";
           
            TotalVatValueColumn.Caption = "TotalVatValue";
           
            DutyPaidColumn.Caption = "DutyPaid";
           
            VatPaidColumn.Caption = "VatPaid";
           
            OtherRevenuePaidColumn.Caption = "OtherRevenuePaid";
           
            RevenuePaidColumn.Caption = "RevenuePaid";
           
            TraderReferenceColumn.Caption = "TraderReference";
           
            TransportModeColumn.Caption = "TransportMode";
           
            // Type gets a plain caption. DeclarationType and EntryType carry their own captions
            // above, so three captions contain the word Type.
            TypeColumn.Caption = "Type";
           
            VatValueAdjustmentAmountColumn.Caption = "VatValueAdjustmentAmount";
           
            VatValueAdjustmentCurrencyColumn.Caption = "VatValueAdjustmentCurrency";
           
            VatAdjustmentExchangeRateColumn.Caption = "VatAdjustmentExchangeRate";
           
            UnDangerousGoodsColumn.Caption = "UnDangerousGoods";
           
            AdditionalCodeColumn.Caption = "AdditionalCode";
           
            InvoiceExchangeRateColumn.Caption = "InvoiceExchangeRate";
           
            DescriptionColumn.Caption = "Description";
           
            MasterUcrColumn.Caption = "MasterUcr";
           
            UserNameColumn.Caption = "UserName";
           
            WarehouseIdColumn.Caption = "WarehouseId";
           
            // ModifiedOn and ModifiedBy receive captions like every other column. Their values are
            // left untouched.
            ModifiedOnColumn.Caption = "ModifiedOn";
           
            ModifiedByColumn.Caption = "ModifiedBy";
           
            ItemDispatchCountryCodeColumn.Caption = "ItemDispatchCountryCode";
           
            ItemDestinationCountryCodeColumn.Caption = "ItemDestinationCountryCode";
           
            ItemOriginCountryCodeColumn.Caption = "ItemOriginCountryCode";
           
            // This is the final caption. When the method gets here without an exception, all 102
            // cache fields hold the columns returned by their lookups.
            CreatedOnColumn.Caption = "CreatedOn";
           
        }
        #endregion
    }
}
