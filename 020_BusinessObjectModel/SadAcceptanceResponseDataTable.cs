/*
 * Describes the SadAcceptanceResponse table to the persistence layer. It is a typed DataTable
 * whose rows are built as SadAcceptanceResponse objects, with one cached DataColumn accessor for
 * each of its 68 columns. Each accessor fills its private field by name the first time it is read
 * and returns that field afterwards. CreateTableMappingInfo binds the table to the
 * SadAcceptanceResponse source under the Declaration owner, maps every column one to one by name
 * and names RowVersion as the concurrency column. UpdateTableMappingInfo then gives RowVersion an
 * incrementing update expression. InitColumnProperties reads every accessor, so calling it fills
 * all the cached fields and sets each caption.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
  [Serializable]
    [BindingBrowsable(false)]
	public class SadAcceptanceResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		#region Column Accessors
    /// <summary>
    /// Backing fields for the column properties below, one per column and in the same order as the
    /// mapping and caption lists. Each is null after either constructor, including the
    /// serialization one, and is set only by its own property on first read. Code in this class
    /// reads the fields only through those properties, so an unset field is never handed out unless
    /// the lookup itself returned null.
    /// </summary>
    private DataColumn mSadAcceptanceResponseIDColumn;
    private DataColumn mSadResponseIDColumn;
    private DataColumn mReportTypeIDColumn;
    private DataColumn mIcsCodeIDColumn;
    private DataColumn mEntryRouteIDColumn;
    private DataColumn mPreviousEntryRouteIDColumn;
    private DataColumn mStatusOfExportEntryIDColumn;
    private DataColumn mVatAdjustmentCurrencyIDColumn;
    private DataColumn mOtherChargesCurrencyIDColumn;
    private DataColumn mResponseCurrencyIDColumn;
    private DataColumn mInvoiceCurrencyIDColumn;
    private DataColumn mInvoiceDiscountCurrencyIDColumn;
    private DataColumn mFreightChargeCurrencyIDColumn;
    private DataColumn mInsuranceCurrencyIDColumn;
    private DataColumn mDeclarationCurrencyIDColumn;
    private DataColumn mWarehousingResponseIDColumn;
    private DataColumn mInventoryReturnCodeIDColumn;
    private DataColumn mGoodsLocationIDColumn;
    private DataColumn mEntryTimeColumn;
    private DataColumn mLatestPresentationTimeColumn;
    private DataColumn mAcceptanceTimeColumn;
    private DataColumn mGoodsLocationCodeColumn;
    private DataColumn mAcceptanceEpuNumberColumn;
    private DataColumn mEntryEpuNumberColumn;
    private DataColumn mEntryNumberColumn;
    private DataColumn mEntryVersionNumberColumn;
    private DataColumn mMrnColumn;
    private DataColumn mCustomsValueForDutyColumn;
    private DataColumn mCustomsDutyPayableColumn;
    private DataColumn mVatValueForDutyColumn;
    private DataColumn mVatPayableColumn;
    private DataColumn mDeferedRevenueColumn;
    private DataColumn mImmediateRevenueColumn;
    private DataColumn mRevenuePayableColumn;
    private DataColumn mDutyPaidColumn;
    private DataColumn mVatPaidColumn;
    private DataColumn mOtherRevenuePaidColumn;
    private DataColumn mTotalRevenuePaidColumn;
    private DataColumn mInvoiceTotalColumn;
    private DataColumn mInvoiceExchangeRateColumn;
    private DataColumn mDeclarationExchangeRateColumn;
    private DataColumn mAirTransportCostColumn;
    private DataColumn mFreightChargeColumn;
    private DataColumn mFreightChargeExchangeRateColumn;
    private DataColumn mInvoiceDiscountColumn;
    private DataColumn mInvoiceDiscountExchangeRateColumn;
    private DataColumn mInsuranceColumn;
    private DataColumn mInsuranceExchangeRateColumn;
    private DataColumn mOtherChargesColumn;
    private DataColumn mOtherChargesExchangeRateColumn;
    private DataColumn mVatAdjustmentColumn;
    private DataColumn mVatAdjustmentExchangeRateColumn;
    private DataColumn mInventorySystemIdentityColumn;
    private DataColumn mSubmittingTurnColumn;
    private DataColumn mDeclarantTradersIndentityColumn;
    private DataColumn mProgressPermissionTimeColumn;
    private DataColumn mReasonColumn;
    private DataColumn mGoodsLocationEpuNumberColumn;
    private DataColumn mEntryTypeColumn;
    private DataColumn mEntryIdentifierColumn;
    private DataColumn mMovementReferenceColumn;
    private DataColumn mErrorMessageColumn;
    private DataColumn mUserReferenceColumn;
    private DataColumn mInventoryConsignmentRefColumn;
    private DataColumn mArrivalTimeColumn;
    private DataColumn mDepartureTimeColumn;
    private DataColumn mAmendmentResponseIDColumn;
    /// <summary>
    /// Holds the column that CreateTableMappingInfo names as the concurrency column and that
    /// UpdateTableMappingInfo gives an incrementing update expression.
    /// </summary>
    private DataColumn mRowVersionColumn;
		#endregion
		#region Construction
	  /// <summary>
	  /// Initializes a new instance of the SadAcceptanceResponseDataTable class.
	  /// </summary>
	  public SadAcceptanceResponseDataTable() {}

		/// <summary>
		/// Initializes a new instance of the SadAcceptanceResponseDataTable class.
		/// </summary>
    protected SadAcceptanceResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
		#endregion
		#region Overrides
		/// <summary>
		/// Creates a new row from a row builder.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Override of DataTable.NewRowFromBuilder: rows the table creates through NewRow and its
      // other row-creating paths are built here, so they can be cast to SadAcceptanceResponse. The
      // builder goes straight to the row's constructor, which ties the row to this table.
      return new SadAcceptanceResponse(pRowBuilder);
    }
    
		/// <summary>
		/// Gets the Type of the DataRow.
		/// </summary>
    protected override Type GetRowType() {
      // Must report the same class that NewRowFromBuilder creates. Keep the two overrides in step
      // when the row class changes, because DataTable asks for this type when it needs the row
      // type without building a row.
      return typeof(SadAcceptanceResponse);
    }
    #endregion 
    #region DataSourceKeyName
    /// <summary>
    /// Gets the connection key name for this EntityTable.
    /// </summary>
    public override string DataSourceKeyName {
      // A fixed literal that is the same for every instance and is not read from configuration
      // here. The table is tied to whatever source the persistence layer has registered under that
      // key.
      get { return @"default"; }
    }

    #endregion
    #region Column Properties

    /// <summary>
    /// Gets the SadAcceptanceResponseID column.
    /// </summary>
    public DataColumn SadAcceptanceResponseIDColumn {
      // Every column property in this region follows the same lazy pattern: return the cached
      // column when it is set, otherwise look it up once by name, cache it and return it.
      get { 
			// A non-null field means an earlier call already found the column, so later reads cost
			// one null check and no lookup.
			if (mSadAcceptanceResponseIDColumn != null) return mSadAcceptanceResponseIDColumn;
			// The literal here, the mapping entry in CreateTableMappingInfo and the caption in
			// InitColumnProperties each spell the column name separately. Renaming a column means
			// changing all three together, plus this field and this property. The second argument
			// to GetColumn is true in every property.
			mSadAcceptanceResponseIDColumn = GetColumn("SadAcceptanceResponseID", true);
			// If GetColumn gave null, the field stays null and the next read repeats the lookup
			// rather than caching the miss.
			return mSadAcceptanceResponseIDColumn;
			}
    }

    /// <summary>
    /// Gets the SadResponseID column.
    /// </summary>
    public DataColumn SadResponseIDColumn {
      // Example trace: the first read finds mSadResponseIDColumn null, calls GetColumn with
      // SadResponseID, stores the result and returns it. A second read returns the stored column
      // at once.
      get { 
			if (mSadResponseIDColumn != null) return mSadResponseIDColumn;
			mSadResponseIDColumn = GetColumn("SadResponseID", true);
			return mSadResponseIDColumn;
			}
    }

    /// <summary>
    /// Gets the ReportTypeID column.
    /// </summary>
    public DataColumn ReportTypeIDColumn {
      // InitColumnProperties touches this first if it runs before any other caller. Either way,
      // the column is looked up only once per table instance.
      get { 
			if (mReportTypeIDColumn != null) return mReportTypeIDColumn;
			mReportTypeIDColumn = GetColumn("ReportTypeID", true);
			return mReportTypeIDColumn;
			}
    }

    /// <summary>
    /// Gets the IcsCodeID column.
    /// </summary>
    public DataColumn IcsCodeIDColumn {
      // Keep the literal IcsCodeID spelled exactly as in the mapping list, because the mapping
      // pairs source and table columns by this same text.
      get { 
			if (mIcsCodeIDColumn != null) return mIcsCodeIDColumn;
			mIcsCodeIDColumn = GetColumn("IcsCodeID", true);
			return mIcsCodeIDColumn;
			}
    }

    /// <summary>
    /// Gets the EntryRouteID column.
    /// </summary>
    public DataColumn EntryRouteIDColumn {
      // EntryRouteID and PreviousEntryRouteID are separate columns with separate cached fields.
      // Reading one never fills or changes the other's field.
      get { 
			if (mEntryRouteIDColumn != null) return mEntryRouteIDColumn;
			mEntryRouteIDColumn = GetColumn("EntryRouteID", true);
			return mEntryRouteIDColumn;
			}
    }

    /// <summary>
    /// Gets the PreviousEntryRouteID column.
    /// </summary>
    public DataColumn PreviousEntryRouteIDColumn {
      get { 
			if (mPreviousEntryRouteIDColumn != null) return mPreviousEntryRouteIDColumn;
			mPreviousEntryRouteIDColumn = GetColumn("PreviousEntryRouteID", true);
			return mPreviousEntryRouteIDColumn;
			}
    }

    /// <summary>
    /// Gets the StatusOfExportEntryID column.
    /// </summary>
    public DataColumn StatusOfExportEntryIDColumn {
      get { 
			if (mStatusOfExportEntryIDColumn != null) return mStatusOfExportEntryIDColumn;
			mStatusOfExportEntryIDColumn = GetColumn("StatusOfExportEntryID", true);
			return mStatusOfExportEntryIDColumn;
			}
    }

    /// <summary>
    /// Gets the VatAdjustmentCurrencyID column.
    /// </summary>
    public DataColumn VatAdjustmentCurrencyIDColumn {
      // The currency-ID columns from here through DeclarationCurrencyID follow the same pattern.
      // Each accessor holds only the column object, never a row value.
      get { 
			if (mVatAdjustmentCurrencyIDColumn != null) return mVatAdjustmentCurrencyIDColumn;
			mVatAdjustmentCurrencyIDColumn = GetColumn("VatAdjustmentCurrencyID", true);
			return mVatAdjustmentCurrencyIDColumn;
			}
    }

    /// <summary>
    /// Gets the OtherChargesCurrencyID column.
    /// </summary>
    public DataColumn OtherChargesCurrencyIDColumn {
      get { 
			if (mOtherChargesCurrencyIDColumn != null) return mOtherChargesCurrencyIDColumn;
			mOtherChargesCurrencyIDColumn = GetColumn("OtherChargesCurrencyID", true);
			return mOtherChargesCurrencyIDColumn;
			}
    }

    /// <summary>
    /// Gets the ResponseCurrencyID column.
    /// </summary>
    public DataColumn ResponseCurrencyIDColumn {
      // None of the accessors checks a column's data type. The type comes from the DataColumn
      // itself, so a change of type shows only on the column, not here.
      get { 
			if (mResponseCurrencyIDColumn != null) return mResponseCurrencyIDColumn;
			mResponseCurrencyIDColumn = GetColumn("ResponseCurrencyID", true);
			return mResponseCurrencyIDColumn;
			}
    }

    /// <summary>
    /// Gets the InvoiceCurrencyID column.
    /// </summary>
    public DataColumn InvoiceCurrencyIDColumn {
      get { 
			if (mInvoiceCurrencyIDColumn != null) return mInvoiceCurrencyIDColumn;
			mInvoiceCurrencyIDColumn = GetColumn("InvoiceCurrencyID", true);
			return mInvoiceCurrencyIDColumn;
			}
    }

    /// <summary>
    /// Gets the InvoiceDiscountCurrencyID column.
    /// </summary>
    public DataColumn InvoiceDiscountCurrencyIDColumn {
      get { 
			if (mInvoiceDiscountCurrencyIDColumn != null) return mInvoiceDiscountCurrencyIDColumn;
			mInvoiceDiscountCurrencyIDColumn = GetColumn("InvoiceDiscountCurrencyID", true);
			return mInvoiceDiscountCurrencyIDColumn;
			}
    }

    /// <summary>
    /// Gets the FreightChargeCurrencyID column.
    /// </summary>
    public DataColumn FreightChargeCurrencyIDColumn {
      get { 
			if (mFreightChargeCurrencyIDColumn != null) return mFreightChargeCurrencyIDColumn;
			mFreightChargeCurrencyIDColumn = GetColumn("FreightChargeCurrencyID", true);
			return mFreightChargeCurrencyIDColumn;
			}
    }

    /// <summary>
    /// Gets the InsuranceCurrencyID column.
    /// </summary>
    public DataColumn InsuranceCurrencyIDColumn {
      get { 
			if (mInsuranceCurrencyIDColumn != null) return mInsuranceCurrencyIDColumn;
			mInsuranceCurrencyIDColumn = GetColumn("InsuranceCurrencyID", true);
			return mInsuranceCurrencyIDColumn;
			}
    }

    /// <summary>
    /// Gets the DeclarationCurrencyID column.
    /// </summary>
    public DataColumn DeclarationCurrencyIDColumn {
      get { 
			if (mDeclarationCurrencyIDColumn != null) return mDeclarationCurrencyIDColumn;
			mDeclarationCurrencyIDColumn = GetColumn("DeclarationCurrencyID", true);
			return mDeclarationCurrencyIDColumn;
			}
    }

    /// <summary>
    /// Gets the WarehousingResponseID column.
    /// </summary>
    public DataColumn WarehousingResponseIDColumn {
      get { 
			if (mWarehousingResponseIDColumn != null) return mWarehousingResponseIDColumn;
			mWarehousingResponseIDColumn = GetColumn("WarehousingResponseID", true);
			return mWarehousingResponseIDColumn;
			}
    }

    /// <summary>
    /// Gets the InventoryReturnCodeID column.
    /// </summary>
    public DataColumn InventoryReturnCodeIDColumn {
      // InventoryReturnCodeID, like the other ID-named columns, is found purely by name. The
      // accessor sets up no relation to any other table.
      get { 
			if (mInventoryReturnCodeIDColumn != null) return mInventoryReturnCodeIDColumn;
			mInventoryReturnCodeIDColumn = GetColumn("InventoryReturnCodeID", true);
			return mInventoryReturnCodeIDColumn;
			}
    }

    /// <summary>
    /// Gets the GoodsLocationID column.
    /// </summary>
    public DataColumn GoodsLocationIDColumn {
      // GoodsLocationID, GoodsLocationCode and GoodsLocationEpuNumber are three separate columns,
      // each with its own field and its own lookup.
      get { 
			if (mGoodsLocationIDColumn != null) return mGoodsLocationIDColumn;
			mGoodsLocationIDColumn = GetColumn("GoodsLocationID", true);
			return mGoodsLocationIDColumn;
			}
    }

    /// <summary>
    /// Gets the EntryTime column.
    /// </summary>
    public DataColumn EntryTimeColumn {
      // EntryTime is the first of the time-named columns. Its getter treats it exactly like the ID
      // columns, since type and nullability belong to the column, not to this accessor.
      get { 
			if (mEntryTimeColumn != null) return mEntryTimeColumn;
			mEntryTimeColumn = GetColumn("EntryTime", true);
			return mEntryTimeColumn;
			}
    }

    /// <summary>
    /// Gets the LatestPresentationTime column.
    /// </summary>
    public DataColumn LatestPresentationTimeColumn {
      get { 
			if (mLatestPresentationTimeColumn != null) return mLatestPresentationTimeColumn;
			mLatestPresentationTimeColumn = GetColumn("LatestPresentationTime", true);
			return mLatestPresentationTimeColumn;
			}
    }

    /// <summary>
    /// Gets the AcceptanceTime column.
    /// </summary>
    public DataColumn AcceptanceTimeColumn {
      get { 
			if (mAcceptanceTimeColumn != null) return mAcceptanceTimeColumn;
			mAcceptanceTimeColumn = GetColumn("AcceptanceTime", true);
			return mAcceptanceTimeColumn;
			}
    }

    /// <summary>
    /// Gets the GoodsLocationCode column.
    /// </summary>
    public DataColumn GoodsLocationCodeColumn {
      get { 
			if (mGoodsLocationCodeColumn != null) return mGoodsLocationCodeColumn;
			mGoodsLocationCodeColumn = GetColumn("GoodsLocationCode", true);
			return mGoodsLocationCodeColumn;
			}
    }

    /// <summary>
    /// Gets the AcceptanceEpuNumber column.
    /// </summary>
    public DataColumn AcceptanceEpuNumberColumn {
      // AcceptanceEpuNumber and EntryEpuNumber are separate lookups. Each literal must match its
      // mapping entry character for character, or the lookup and the mapping would refer to
      // different names.
      get { 
			if (mAcceptanceEpuNumberColumn != null) return mAcceptanceEpuNumberColumn;
			mAcceptanceEpuNumberColumn = GetColumn("AcceptanceEpuNumber", true);
			return mAcceptanceEpuNumberColumn;
			}
    }

    /// <summary>
    /// Gets the EntryEpuNumber column.
    /// </summary>
    public DataColumn EntryEpuNumberColumn {
      get { 
			if (mEntryEpuNumberColumn != null) return mEntryEpuNumberColumn;
			mEntryEpuNumberColumn = GetColumn("EntryEpuNumber", true);
			return mEntryEpuNumberColumn;
			}
    }

    /// <summary>
    /// Gets the EntryNumber column.
    /// </summary>
    public DataColumn EntryNumberColumn {
      // EntryNumber and EntryVersionNumber are distinct columns. This class sets no relation or
      // constraint between their values.
      get { 
			if (mEntryNumberColumn != null) return mEntryNumberColumn;
			mEntryNumberColumn = GetColumn("EntryNumber", true);
			return mEntryNumberColumn;
			}
    }

    /// <summary>
    /// Gets the EntryVersionNumber column.
    /// </summary>
    public DataColumn EntryVersionNumberColumn {
      get { 
			if (mEntryVersionNumberColumn != null) return mEntryVersionNumberColumn;
			mEntryVersionNumberColumn = GetColumn("EntryVersionNumber", true);
			return mEntryVersionNumberColumn;
			}
    }

    /// <summary>
    /// Gets the Mrn column.
    /// </summary>
    public DataColumn MrnColumn {
      get { 
			if (mMrnColumn != null) return mMrnColumn;
			mMrnColumn = GetColumn("Mrn", true);
			return mMrnColumn;
			}
    }

    /// <summary>
    /// Gets the CustomsValueForDuty column.
    /// </summary>
    public DataColumn CustomsValueForDutyColumn {
      // The amount-named columns from here on are independent DataColumns. Nothing in this class
      // computes one from another; each accessor only finds its own column by name.
      get { 
			if (mCustomsValueForDutyColumn != null) return mCustomsValueForDutyColumn;
			mCustomsValueForDutyColumn = GetColumn("CustomsValueForDuty", true);
			return mCustomsValueForDutyColumn;
			}
    }

    /// <summary>
    /// Gets the CustomsDutyPayable column.
    /// </summary>
    public DataColumn CustomsDutyPayableColumn {
      get { 
			if (mCustomsDutyPayableColumn != null) return mCustomsDutyPayableColumn;
			mCustomsDutyPayableColumn = GetColumn("CustomsDutyPayable", true);
			return mCustomsDutyPayableColumn;
			}
    }

    /// <summary>
    /// Gets the VatValueForDuty column.
    /// </summary>
    public DataColumn VatValueForDutyColumn {
      get { 
			if (mVatValueForDutyColumn != null) return mVatValueForDutyColumn;
			mVatValueForDutyColumn = GetColumn("VatValueForDuty", true);
			return mVatValueForDutyColumn;
			}
    }

    /// <summary>
    /// Gets the VatPayable column.
    /// </summary>
    public DataColumn VatPayableColumn {
      get { 
			if (mVatPayableColumn != null) return mVatPayableColumn;
			mVatPayableColumn = GetColumn("VatPayable", true);
			return mVatPayableColumn;
			}
    }

    /// <summary>
    /// Gets the DeferedRevenue column.
    /// </summary>
    public DataColumn DeferedRevenueColumn {
      // The literal must match the mapping entry and the caption character for character. A
      // mismatch in any one of them would send the lookup or the mapping to a different name.
      get { 
			if (mDeferedRevenueColumn != null) return mDeferedRevenueColumn;
			mDeferedRevenueColumn = GetColumn("DeferedRevenue", true);
			return mDeferedRevenueColumn;
			}
    }

    /// <summary>
    /// Gets the ImmediateRevenue column.
    /// </summary>
    public DataColumn ImmediateRevenueColumn {
      get { 
			if (mImmediateRevenueColumn != null) return mImmediateRevenueColumn;
			mImmediateRevenueColumn = GetColumn("ImmediateRevenue", true);
			return mImmediateRevenueColumn;
			}
    }

    /// <summary>
    /// Gets the RevenuePayable column.
    /// </summary>
    public DataColumn RevenuePayableColumn {
      get { 
			if (mRevenuePayableColumn != null) return mRevenuePayableColumn;
			mRevenuePayableColumn = GetColumn("RevenuePayable", true);
			return mRevenuePayableColumn;
			}
    }

    /// <summary>
    /// Gets the DutyPaid column.
    /// </summary>
    public DataColumn DutyPaidColumn {
      get { 
			if (mDutyPaidColumn != null) return mDutyPaidColumn;
			mDutyPaidColumn = GetColumn("DutyPaid", true);
			return mDutyPaidColumn;
			}
    }

    /// <summary>
    /// Gets the VatPaid column.
    /// </summary>
    public DataColumn VatPaidColumn {
      get { 
			if (mVatPaidColumn != null) return mVatPaidColumn;
			mVatPaidColumn = GetColumn("VatPaid", true);
			return mVatPaidColumn;
			}
    }

    /// <summary>
    /// Gets the OtherRevenuePaid column.
    /// </summary>
    public DataColumn OtherRevenuePaidColumn {
      get { 
			if (mOtherRevenuePaidColumn != null) return mOtherRevenuePaidColumn;
			mOtherRevenuePaidColumn = GetColumn("OtherRevenuePaid", true);
			return mOtherRevenuePaidColumn;
			}
    }

    /// <summary>
    /// Gets the TotalRevenuePaid column.
    /// </summary>
    public DataColumn TotalRevenuePaidColumn {
      // TotalRevenuePaid is stored as its own column. This class keeps no rule tying it to
      // DutyPaid, VatPaid or OtherRevenuePaid.
      get { 
			if (mTotalRevenuePaidColumn != null) return mTotalRevenuePaidColumn;
			mTotalRevenuePaidColumn = GetColumn("TotalRevenuePaid", true);
			return mTotalRevenuePaidColumn;
			}
    }

    /// <summary>
    /// Gets the InvoiceTotal column.
    /// </summary>
    public DataColumn InvoiceTotalColumn {
      // Example: reading InvoiceTotalColumn twice runs GetColumn once. The second read returns the
      // same DataColumn object, so reference comparisons between the two results hold.
      get { 
			if (mInvoiceTotalColumn != null) return mInvoiceTotalColumn;
			mInvoiceTotalColumn = GetColumn("InvoiceTotal", true);
			return mInvoiceTotalColumn;
			}
    }

    /// <summary>
    /// Gets the InvoiceExchangeRate column.
    /// </summary>
    public DataColumn InvoiceExchangeRateColumn {
      // Most amount columns have a matching exchange-rate column with its own accessor. The
      // accessors do not pair them, so any pairing is left to the caller, who reads both.
      get { 
			if (mInvoiceExchangeRateColumn != null) return mInvoiceExchangeRateColumn;
			mInvoiceExchangeRateColumn = GetColumn("InvoiceExchangeRate", true);
			return mInvoiceExchangeRateColumn;
			}
    }

    /// <summary>
    /// Gets the DeclarationExchangeRate column.
    /// </summary>
    public DataColumn DeclarationExchangeRateColumn {
      get { 
			if (mDeclarationExchangeRateColumn != null) return mDeclarationExchangeRateColumn;
			mDeclarationExchangeRateColumn = GetColumn("DeclarationExchangeRate", true);
			return mDeclarationExchangeRateColumn;
			}
    }

    /// <summary>
    /// Gets the AirTransportCost column.
    /// </summary>
    public DataColumn AirTransportCostColumn {
      get { 
			if (mAirTransportCostColumn != null) return mAirTransportCostColumn;
			mAirTransportCostColumn = GetColumn("AirTransportCost", true);
			return mAirTransportCostColumn;
			}
    }

    /// <summary>
    /// Gets the FreightCharge column.
    /// </summary>
    public DataColumn FreightChargeColumn {
      // FreightCharge and FreightChargeExchangeRate are separate accessors, and neither getter
      // reads the other.
      get { 
			if (mFreightChargeColumn != null) return mFreightChargeColumn;
			mFreightChargeColumn = GetColumn("FreightCharge", true);
			return mFreightChargeColumn;
			}
    }

    /// <summary>
    /// Gets the FreightChargeExchangeRate column.
    /// </summary>
    public DataColumn FreightChargeExchangeRateColumn {
      get { 
			if (mFreightChargeExchangeRateColumn != null) return mFreightChargeExchangeRateColumn;
			mFreightChargeExchangeRateColumn = GetColumn("FreightChargeExchangeRate", true);
			return mFreightChargeExchangeRateColumn;
			}
    }

    /// <summary>
    /// Gets the InvoiceDiscount column.
    /// </summary>
    public DataColumn InvoiceDiscountColumn {
      get { 
			if (mInvoiceDiscountColumn != null) return mInvoiceDiscountColumn;
			mInvoiceDiscountColumn = GetColumn("InvoiceDiscount", true);
			return mInvoiceDiscountColumn;
			}
    }

    /// <summary>
    /// Gets the InvoiceDiscountExchangeRate column.
    /// </summary>
    public DataColumn InvoiceDiscountExchangeRateColumn {
      get { 
			if (mInvoiceDiscountExchangeRateColumn != null) return mInvoiceDiscountExchangeRateColumn;
			mInvoiceDiscountExchangeRateColumn = GetColumn("InvoiceDiscountExchangeRate", true);
			return mInvoiceDiscountExchangeRateColumn;
			}
    }

    /// <summary>
    /// Gets the Insurance column.
    /// </summary>
    public DataColumn InsuranceColumn {
      // Insurance has its own currency-ID column and its own exchange-rate column. Each of the
      // three is reached through its own accessor.
      get { 
			if (mInsuranceColumn != null) return mInsuranceColumn;
			mInsuranceColumn = GetColumn("Insurance", true);
			return mInsuranceColumn;
			}
    }

    /// <summary>
    /// Gets the InsuranceExchangeRate column.
    /// </summary>
    public DataColumn InsuranceExchangeRateColumn {
      get { 
			if (mInsuranceExchangeRateColumn != null) return mInsuranceExchangeRateColumn;
			mInsuranceExchangeRateColumn = GetColumn("InsuranceExchangeRate", true);
			return mInsuranceExchangeRateColumn;
			}
    }

    /// <summary>
    /// Gets the OtherCharges column.
    /// </summary>
    public DataColumn OtherChargesColumn {
      get { 
			if (mOtherChargesColumn != null) return mOtherChargesColumn;
			mOtherChargesColumn = GetColumn("OtherCharges", true);
			return mOtherChargesColumn;
			}
    }

    /// <summary>
    /// Gets the OtherChargesExchangeRate column.
    /// </summary>
    public DataColumn OtherChargesExchangeRateColumn {
      get { 
			if (mOtherChargesExchangeRateColumn != null) return mOtherChargesExchangeRateColumn;
			mOtherChargesExchangeRateColumn = GetColumn("OtherChargesExchangeRate", true);
			return mOtherChargesExchangeRateColumn;
			}
    }

    /// <summary>
    /// Gets the VatAdjustment column.
    /// </summary>
    public DataColumn VatAdjustmentColumn {
      // VatAdjustment, its exchange rate and its currency ID follow the same three-column pattern
      // as the other charges.
      get { 
			if (mVatAdjustmentColumn != null) return mVatAdjustmentColumn;
			mVatAdjustmentColumn = GetColumn("VatAdjustment", true);
			return mVatAdjustmentColumn;
			}
    }

    /// <summary>
    /// Gets the VatAdjustmentExchangeRate column.
    /// </summary>
    public DataColumn VatAdjustmentExchangeRateColumn {
      get { 
			if (mVatAdjustmentExchangeRateColumn != null) return mVatAdjustmentExchangeRateColumn;
			mVatAdjustmentExchangeRateColumn = GetColumn("VatAdjustmentExchangeRate", true);
			return mVatAdjustmentExchangeRateColumn;
			}
    }

    /// <summary>
    /// Gets the InventorySystemIdentity column.
    /// </summary>
    public DataColumn InventorySystemIdentityColumn {
      // Like every accessor, this returns the DataColumn object, not a value. Values are read from
      // the SadAcceptanceResponse rows through that column.
      get { 
			if (mInventorySystemIdentityColumn != null) return mInventorySystemIdentityColumn;
			mInventorySystemIdentityColumn = GetColumn("InventorySystemIdentity", true);
			return mInventorySystemIdentityColumn;
			}
    }

    /// <summary>
    /// Gets the SubmittingTurn column.
    /// </summary>
    public DataColumn SubmittingTurnColumn {
      get { 
			if (mSubmittingTurnColumn != null) return mSubmittingTurnColumn;
			mSubmittingTurnColumn = GetColumn("SubmittingTurn", true);
			return mSubmittingTurnColumn;
			}
    }

    /// <summary>
    /// Gets the DeclarantTradersIndentity column.
    /// </summary>
    public DataColumn DeclarantTradersIndentityColumn {
      // DeclarantTradersIndentity is used exactly as written here, in the mapping and in the
      // caption.
      get { 
			if (mDeclarantTradersIndentityColumn != null) return mDeclarantTradersIndentityColumn;
			mDeclarantTradersIndentityColumn = GetColumn("DeclarantTradersIndentity", true);
			return mDeclarantTradersIndentityColumn;
			}
    }

    /// <summary>
    /// Gets the ProgressPermissionTime column.
    /// </summary>
    public DataColumn ProgressPermissionTimeColumn {
      get { 
			if (mProgressPermissionTimeColumn != null) return mProgressPermissionTimeColumn;
			mProgressPermissionTimeColumn = GetColumn("ProgressPermissionTime", true);
			return mProgressPermissionTimeColumn;
			}
    }

    /// <summary>
    /// Gets the Reason column.
    /// </summary>
    public DataColumn ReasonColumn {
      // Reason is a plain mapped column, fetched by name with no check on its content.
      get { 
			if (mReasonColumn != null) return mReasonColumn;
			mReasonColumn = GetColumn("Reason", true);
			return mReasonColumn;
			}
    }

    /// <summary>
    /// Gets the GoodsLocationEpuNumber column.
    /// </summary>
    public DataColumn GoodsLocationEpuNumberColumn {
      get { 
			if (mGoodsLocationEpuNumberColumn != null) return mGoodsLocationEpuNumberColumn;
			mGoodsLocationEpuNumberColumn = GetColumn("GoodsLocationEpuNumber", true);
			return mGoodsLocationEpuNumberColumn;
			}
    }

    /// <summary>
    /// Gets the EntryType column.
    /// </summary>
    public DataColumn EntryTypeColumn {
      // EntryType, EntryIdentifier and EntryNumber are three distinct columns, each looked up
      // independently.
      get { 
			if (mEntryTypeColumn != null) return mEntryTypeColumn;
			mEntryTypeColumn = GetColumn("EntryType", true);
			return mEntryTypeColumn;
			}
    }

    /// <summary>
    /// Gets the EntryIdentifier column.
    /// </summary>
    public DataColumn EntryIdentifierColumn {
      get { 
			if (mEntryIdentifierColumn != null) return mEntryIdentifierColumn;
			mEntryIdentifierColumn = GetColumn("EntryIdentifier", true);
			return mEntryIdentifierColumn;
			}
    }

    /// <summary>
    /// Gets the MovementReference column.
    /// </summary>
    public DataColumn MovementReferenceColumn {
      get { 
			if (mMovementReferenceColumn != null) return mMovementReferenceColumn;
			mMovementReferenceColumn = GetColumn("MovementReference", true);
			return mMovementReferenceColumn;
			}
    }

    /// <summary>
    /// Gets the ErrorMessage column.
    /// </summary>
    public DataColumn ErrorMessageColumn {
      // ErrorMessage is an ordinary mapped column. Nothing in this class fills it or checks it.
      get { 
			if (mErrorMessageColumn != null) return mErrorMessageColumn;
			mErrorMessageColumn = GetColumn("ErrorMessage", true);
			return mErrorMessageColumn;
			}
    }

    /// <summary>
    /// Gets the UserReference column.
    /// </summary>
    public DataColumn UserReferenceColumn {
      // The lookup depends only on the column being present in the table, not on any row existing.
      get { 
			if (mUserReferenceColumn != null) return mUserReferenceColumn;
			mUserReferenceColumn = GetColumn("UserReference", true);
			return mUserReferenceColumn;
			}
    }

    /// <summary>
    /// Gets the InventoryConsignmentRef column.
    /// </summary>
    public DataColumn InventoryConsignmentRefColumn {
      get { 
			if (mInventoryConsignmentRefColumn != null) return mInventoryConsignmentRefColumn;
			mInventoryConsignmentRefColumn = GetColumn("InventoryConsignmentRef", true);
			return mInventoryConsignmentRefColumn;
			}
    }

    /// <summary>
    /// Gets the ArrivalTime column.
    /// </summary>
    public DataColumn ArrivalTimeColumn {
      get { 
			if (mArrivalTimeColumn != null) return mArrivalTimeColumn;
			mArrivalTimeColumn = GetColumn("ArrivalTime", true);
			return mArrivalTimeColumn;
			}
    }

    /// <summary>
    /// Gets the DepartureTime column.
    /// </summary>
    public DataColumn DepartureTimeColumn {
      // ArrivalTime and DepartureTime are looked up separately, and this class imposes no order
      // between their values.
      get { 
			if (mDepartureTimeColumn != null) return mDepartureTimeColumn;
			mDepartureTimeColumn = GetColumn("DepartureTime", true);
			return mDepartureTimeColumn;
			}
    }

    /// <summary>
    /// Gets the AmendmentResponseID column.
    /// </summary>
    public DataColumn AmendmentResponseIDColumn {
      // AmendmentResponseID comes just before RowVersion in every list in this class. Keeping the
      // order alike across fields, accessors, mapping and captions makes a column missing from one
      // list easy to spot.
      get { 
			if (mAmendmentResponseIDColumn != null) return mAmendmentResponseIDColumn;
			mAmendmentResponseIDColumn = GetColumn("AmendmentResponseID", true);
			return mAmendmentResponseIDColumn;
			}
    }

    /// <summary>
    /// Gets the RowVersion column.
    /// </summary>
    public DataColumn RowVersionColumn {
      // RowVersion is read like any other column. The difference is in the mapping: it is the
      // concurrency column, and its update entry is an expression rather than a plain column name.
      get { 
			if (mRowVersionColumn != null) return mRowVersionColumn;
			mRowVersionColumn = GetColumn("RowVersion", true);
			return mRowVersionColumn;
			}
    }

		#endregion
		#region TableMappingInfo
		/// <summary>
		/// Creates the TableMappingInfo for this table.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			// The info object is built over this table and pointed at the source table
			// SadAcceptanceResponse owned by Declaration. The object initializer sets both names
			// before the properties below are assigned.
			var info = new RdbTableMappingInfo(this) {SourceOwnerName = "Declaration", SourceTableName = "SadAcceptanceResponse"};
			// Names the column used for concurrency checks. That column must also appear in the
			// mapping list below, where it is the last entry.
			info.ConcurrencyColumnName = "RowVersion";
			// Selects every source column by wildcard. The explicit mapping that follows decides
			// how those source columns line up with the table's columns.
			info.SourceColumnNames = "*";
			//update the table mapping in case some columns don't match
			var mapping = info.TableMapping.ColumnMappings; 
			// Drops whatever mappings the info object already held. After this method the
			// collection holds exactly the 68 pairs added below and nothing else.
			mapping.Clear();
			// Every pair uses the same name on both sides, so source and table columns match one
			// to one. A column whose source name differs would need its pair changed here, which
			// the comment above allows for.
			mapping.Add("SadAcceptanceResponseID", "SadAcceptanceResponseID");
      mapping.Add("SadResponseID", "SadResponseID");
      mapping.Add("ReportTypeID", "ReportTypeID");
      mapping.Add("IcsCodeID", "IcsCodeID");
      mapping.Add("EntryRouteID", "EntryRouteID");
      mapping.Add("PreviousEntryRouteID", "PreviousEntryRouteID");
      mapping.Add("StatusOfExportEntryID", "StatusOfExportEntryID");
      mapping.Add("VatAdjustmentCurrencyID", "VatAdjustmentCurrencyID");
      mapping.Add("OtherChargesCurrencyID", "OtherChargesCurrencyID");
      mapping.Add("ResponseCurrencyID", "ResponseCurrencyID");
      mapping.Add("InvoiceCurrencyID", "InvoiceCurrencyID");
      mapping.Add("InvoiceDiscountCurrencyID", "InvoiceDiscountCurrencyID");
      mapping.Add("FreightChargeCurrencyID", "FreightChargeCurrencyID");
      mapping.Add("InsuranceCurrencyID", "InsuranceCurrencyID");
      mapping.Add("DeclarationCurrencyID", "DeclarationCurrencyID");
      mapping.Add("WarehousingResponseID", "WarehousingResponseID");
      mapping.Add("InventoryReturnCodeID", "InventoryReturnCodeID");
      mapping.Add("GoodsLocationID", "GoodsLocationID");
      mapping.Add("EntryTime", "EntryTime");
      mapping.Add("LatestPresentationTime", "LatestPresentationTime");
      mapping.Add("AcceptanceTime", "AcceptanceTime");
      mapping.Add("GoodsLocationCode", "GoodsLocationCode");
      mapping.Add("AcceptanceEpuNumber", "AcceptanceEpuNumber");
      mapping.Add("EntryEpuNumber", "EntryEpuNumber");
      mapping.Add("EntryNumber", "EntryNumber");
      mapping.Add("EntryVersionNumber", "EntryVersionNumber");
      mapping.Add("Mrn", "Mrn");
      mapping.Add("CustomsValueForDuty", "CustomsValueForDuty");
      mapping.Add("CustomsDutyPayable", "CustomsDutyPayable");
      mapping.Add("VatValueForDuty", "VatValueForDuty");
      mapping.Add("VatPayable", "VatPayable");
      mapping.Add("DeferedRevenue", "DeferedRevenue");
      mapping.Add("ImmediateRevenue", "ImmediateRevenue");
      mapping.Add("RevenuePayable", "RevenuePayable");
      mapping.Add("DutyPaid", "DutyPaid");
      mapping.Add("VatPaid", "VatPaid");
      mapping.Add("OtherRevenuePaid", "OtherRevenuePaid");
      mapping.Add("TotalRevenuePaid", "TotalRevenuePaid");
      mapping.Add("InvoiceTotal", "InvoiceTotal");
      mapping.Add("InvoiceExchangeRate", "InvoiceExchangeRate");
      mapping.Add("DeclarationExchangeRate", "DeclarationExchangeRate");
      mapping.Add("AirTransportCost", "AirTransportCost");
      mapping.Add("FreightCharge", "FreightCharge");
      mapping.Add("FreightChargeExchangeRate", "FreightChargeExchangeRate");
      mapping.Add("InvoiceDiscount", "InvoiceDiscount");
      mapping.Add("InvoiceDiscountExchangeRate", "InvoiceDiscountExchangeRate");
      mapping.Add("Insurance", "Insurance");
      mapping.Add("InsuranceExchangeRate", "InsuranceExchangeRate");
      mapping.Add("OtherCharges", "OtherCharges");
      mapping.Add("OtherChargesExchangeRate", "OtherChargesExchangeRate");
      mapping.Add("VatAdjustment", "VatAdjustment");
      mapping.Add("VatAdjustmentExchangeRate", "VatAdjustmentExchangeRate");
      mapping.Add("InventorySystemIdentity", "InventorySystemIdentity");
      mapping.Add("SubmittingTurn", "SubmittingTurn");
      mapping.Add("DeclarantTradersIndentity", "DeclarantTradersIndentity");
      mapping.Add("ProgressPermissionTime", "ProgressPermissionTime");
      mapping.Add("Reason", "Reason");
      mapping.Add("GoodsLocationEpuNumber", "GoodsLocationEpuNumber");
      mapping.Add("EntryType", "EntryType");
      mapping.Add("EntryIdentifier", "EntryIdentifier");
      mapping.Add("MovementReference", "MovementReference");
      mapping.Add("ErrorMessage", "ErrorMessage");
      mapping.Add("UserReference", "UserReference");
      mapping.Add("InventoryConsignmentRef", "InventoryConsignmentRef");
      mapping.Add("ArrivalTime", "ArrivalTime");
      mapping.Add("DepartureTime", "DepartureTime");
      mapping.Add("AmendmentResponseID", "AmendmentResponseID");
      // This is the last mapping. A column added to the table also needs an entry in this list,
      // because the Clear call above leaves only what this method adds.
      mapping.Add("RowVersion", "RowVersion");

			// The mappings are complete at this point. UpdateTableMappingInfo later adjusts the
			// update map through the TableMappingInfo property.
			return info;
		}
		/// <summary>
		///  Called after the TableMappingInfo has been initialized.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			// The base adjustments run first, so the RowVersion entry below is applied on top of
			// whatever the base placed in the update map.
			base.UpdateTableMappingInfo();
			// Gives RowVersion the update text RowVersion+1 in place of a plain column reference.
			// The stored version is therefore raised from its current value on each update: a row
			// saved while the source holds 4 ends with 5.
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}

		#endregion

    #region InitColumnProperties
    /// <summary>
    /// Initializes column properties.
    /// </summary>
    public override void InitColumnProperties() {
      // The base properties are set before the captions. Every line after it reads a column
      // property, so this method also fills all 68 cached column fields.
      base.InitColumnProperties();
    // Each caption is set to the column's own name. Each property read here looks up its column on
    // first use, so every named column must be present when this runs; if a lookup came back null,
    // the Caption assignment would throw NullReferenceException.
    SadAcceptanceResponseIDColumn.Caption = "SadAcceptanceResponseID";
    SadResponseIDColumn.Caption = "SadResponseID";
    ReportTypeIDColumn.Caption = "ReportTypeID";
    IcsCodeIDColumn.Caption = "IcsCodeID";
    EntryRouteIDColumn.Caption = "EntryRouteID";
    PreviousEntryRouteIDColumn.Caption = "PreviousEntryRouteID";
    StatusOfExportEntryIDColumn.Caption = "StatusOfExportEntryID";
    VatAdjustmentCurrencyIDColumn.Caption = "VatAdjustmentCurrencyID";
    OtherChargesCurrencyIDColumn.Caption = "OtherChargesCurrencyID";
    ResponseCurrencyIDColumn.Caption = "ResponseCurrencyID";
    InvoiceCurrencyIDColumn.Caption = "InvoiceCurrencyID";
    InvoiceDiscountCurrencyIDColumn.Caption = "InvoiceDiscountCurrencyID";
    FreightChargeCurrencyIDColumn.Caption = "FreightChargeCurrencyID";
    InsuranceCurrencyIDColumn.Caption = "InsuranceCurrencyID";
    DeclarationCurrencyIDColumn.Caption = "DeclarationCurrencyID";
    WarehousingResponseIDColumn.Caption = "WarehousingResponseID";
    InventoryReturnCodeIDColumn.Caption = "InventoryReturnCodeID";
    GoodsLocationIDColumn.Caption = "GoodsLocationID";
    EntryTimeColumn.Caption = "EntryTime";
    LatestPresentationTimeColumn.Caption = "LatestPresentationTime";
    AcceptanceTimeColumn.Caption = "AcceptanceTime";
    GoodsLocationCodeColumn.Caption = "GoodsLocationCode";
    AcceptanceEpuNumberColumn.Caption = "AcceptanceEpuNumber";
    EntryEpuNumberColumn.Caption = "EntryEpuNumber";
    EntryNumberColumn.Caption = "EntryNumber";
    EntryVersionNumberColumn.Caption = "EntryVersionNumber";
    // Mrn is captioned with its name exactly as written. No caption here is reworded into a
    // display form.
    MrnColumn.Caption = "Mrn";
    CustomsValueForDutyColumn.Caption = "CustomsValueForDuty";
    CustomsDutyPayableColumn.Caption = "CustomsDutyPayable";
    VatValueForDutyColumn.Caption = "VatValueForDuty";
    VatPayableColumn.Caption = "VatPayable";
    DeferedRevenueColumn.Caption = "DeferedRevenue";
    ImmediateRevenueColumn.Caption = "ImmediateRevenue";
    RevenuePayableColumn.Caption = "RevenuePayable";
    DutyPaidColumn.Caption = "DutyPaid";
    VatPaidColumn.Caption = "VatPaid";
    OtherRevenuePaidColumn.Caption = "OtherRevenuePaid";
    TotalRevenuePaidColumn.Caption = "TotalRevenuePaid";
    InvoiceTotalColumn.Caption = "InvoiceTotal";
    InvoiceExchangeRateColumn.Caption = "InvoiceExchangeRate";
    DeclarationExchangeRateColumn.Caption = "DeclarationExchangeRate";
    AirTransportCostColumn.Caption = "AirTransportCost";
    FreightChargeColumn.Caption = "FreightCharge";
    FreightChargeExchangeRateColumn.Caption = "FreightChargeExchangeRate";
    InvoiceDiscountColumn.Caption = "InvoiceDiscount";
    InvoiceDiscountExchangeRateColumn.Caption = "InvoiceDiscountExchangeRate";
    InsuranceColumn.Caption = "Insurance";
    InsuranceExchangeRateColumn.Caption = "InsuranceExchangeRate";
    OtherChargesColumn.Caption = "OtherCharges";
    OtherChargesExchangeRateColumn.Caption = "OtherChargesExchangeRate";
    VatAdjustmentColumn.Caption = "VatAdjustment";
    VatAdjustmentExchangeRateColumn.Caption = "VatAdjustmentExchangeRate";
    InventorySystemIdentityColumn.Caption = "InventorySystemIdentity";
    SubmittingTurnColumn.Caption = "SubmittingTurn";
    DeclarantTradersIndentityColumn.Caption = "DeclarantTradersIndentity";
    ProgressPermissionTimeColumn.Caption = "ProgressPermissionTime";
    ReasonColumn.Caption = "Reason";
    GoodsLocationEpuNumberColumn.Caption = "GoodsLocationEpuNumber";
    EntryTypeColumn.Caption = "EntryType";
    EntryIdentifierColumn.Caption = "EntryIdentifier";
    MovementReferenceColumn.Caption = "MovementReference";
    ErrorMessageColumn.Caption = "ErrorMessage";
    UserReferenceColumn.Caption = "UserReference";
    InventoryConsignmentRefColumn.Caption = "InventoryConsignmentRef";
    ArrivalTimeColumn.Caption = "ArrivalTime";
    DepartureTimeColumn.Caption = "DepartureTime";
    AmendmentResponseIDColumn.Caption = "AmendmentResponseID";
    // This is the last caption. A column added to the table needs a field, a property, a mapping
    // entry and a caption line here to be handled like the others.
    RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
	}	
}
