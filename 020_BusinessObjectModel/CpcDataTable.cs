/*
 * Describes the rows of the Cpc table in the Declaration schema to the FensaFen persistence layer,
 * and gives typed, cached access to its 31 columns. The row factory overrides make the table
 * create Cpc row objects. CreateTableMappingInfo tells the persistence layer the source owner,
 * table name, concurrency column and a one-to-one column mapping. InitColumnProperties sets each
 * column's caption through the same cached column properties. A column added to the table needs
 * matching entries in three places: a column property, a mapping line and a caption line.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Serializable so the table can travel through .NET serialization, which is why the protected
	/// serialization constructor below exists; BindingBrowsable(false) is attached alongside it.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class CpcDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		#region Constructors
		/// <summary>
		/// Public parameterless constructor that defers all setup to the base business-object
		/// table; columns are not looked up here but on first use of each column property.
		/// </summary>
		public CpcDataTable()
			:
			base()
		{
		}

		/// <summary>
		/// Serialization constructor that hands the SerializationInfo and context straight to the
		/// base so the base restores the table's state; it must stay protected and keep this
		/// signature for deserialization to find it.
		/// </summary>
		protected CpcDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext)
		{
		}


		#endregion

		#region EntityRowFactory 
		/// <summary>
		/// Row factory hook: whenever the table builds a new row from the DataRowBuilder the
		/// framework passes in, it yields a Cpc instead of a plain DataRow, so rows read from this
		/// table can be cast to Cpc.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder)
		{
			return new Cpc(pRowBuilder);
		}

		/// <summary>
		/// Reports the row type as Cpc; it must name the same type NewRowFromBuilder creates, or
		/// code that checks the row type will disagree with the rows actually built.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(Cpc);
		}
		#endregion

		#region DataSourceKeyName
		/// <summary>
		/// This is the default key used by the PersistenceManager to determine what database
		/// the data came from.
		/// </summary>
		public override string DataSourceKeyName
		{
			// Returns the fixed key "default", so the persistence manager resolves this table's
			// data source by that key rather than by anything held in the instance.
			get
			{
				return "default";
			}
		}
		#endregion

		#region Columns and Column Caption Properties

		#region Column Definitions


		/// <summary>
		/// Cache for the CpcCodeID column; it starts null and is filled by the first read of the
		/// property below, the same pattern used by every column field that follows.
		/// </summary>
		private DataColumn mCpcCodeIDColumn = null;

		public DataColumn CpcCodeIDColumn
		{
			get
			{
				// Once a column has been found its cached reference is returned without another
				// lookup; nothing shown clears these fields, so the first column found stays in
				// use for the life of the table instance.
				if (mCpcCodeIDColumn != null) return mCpcCodeIDColumn;
				// Looks the column up by name through the base GetColumn with true as the second
				// argument; if the lookup yields null, the field stays null and the next read
				// tries again.
				mCpcCodeIDColumn = GetColumn("CpcCodeID", true);
				return mCpcCodeIDColumn;
			}
		}
		private DataColumn mImportExportIndicatorIDColumn = null;

		public DataColumn ImportExportIndicatorIDColumn
		{
			get
			{
				if (mImportExportIndicatorIDColumn != null) return mImportExportIndicatorIDColumn;
				mImportExportIndicatorIDColumn = GetColumn("ImportExportIndicatorID", true);
				return mImportExportIndicatorIDColumn;
			}
		}
		private DataColumn mItemPriceRequiredIDColumn = null;

		public DataColumn ItemPriceRequiredIDColumn
		{
			get
			{
				if (mItemPriceRequiredIDColumn != null) return mItemPriceRequiredIDColumn;
				mItemPriceRequiredIDColumn = GetColumn("ItemPriceRequiredID", true);
				return mItemPriceRequiredIDColumn;
			}
		}
		private DataColumn mStatisticalValueIndicatorIDColumn = null;

		public DataColumn StatisticalValueIndicatorIDColumn
		{
			get
			{
				if (mStatisticalValueIndicatorIDColumn != null) return mStatisticalValueIndicatorIDColumn;
				mStatisticalValueIndicatorIDColumn = GetColumn("StatisticalValueIndicatorID", true);
				return mStatisticalValueIndicatorIDColumn;
			}
		}
		private DataColumn mAllowedEntryTypeIDColumn = null;

		public DataColumn AllowedEntryTypeIDColumn
		{
			get
			{
				if (mAllowedEntryTypeIDColumn != null) return mAllowedEntryTypeIDColumn;
				mAllowedEntryTypeIDColumn = GetColumn("AllowedEntryTypeID", true);
				return mAllowedEntryTypeIDColumn;
			}
		}
		private DataColumn mCodeColumn = null;

		public DataColumn CodeColumn
		{
			get
			{
				if (mCodeColumn != null) return mCodeColumn;
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}
		private DataColumn mSeriesColumn = null;

		public DataColumn SeriesColumn
		{
			get
			{
				if (mSeriesColumn != null) return mSeriesColumn;
				mSeriesColumn = GetColumn("Series", true);
				return mSeriesColumn;
			}
		}
		private DataColumn mIsCommodityCodeOptionalColumn = null;

		public DataColumn IsCommodityCodeOptionalColumn
		{
			get
			{
				if (mIsCommodityCodeOptionalColumn != null) return mIsCommodityCodeOptionalColumn;
				mIsCommodityCodeOptionalColumn = GetColumn("IsCommodityCodeOptional", true);
				return mIsCommodityCodeOptionalColumn;
			}
		}
		private DataColumn mIsTaxCalculationOptionalColumn = null;

		public DataColumn IsTaxCalculationOptionalColumn
		{
			get
			{
				if (mIsTaxCalculationOptionalColumn != null) return mIsTaxCalculationOptionalColumn;
				mIsTaxCalculationOptionalColumn = GetColumn("IsTaxCalculationOptional", true);
				return mIsTaxCalculationOptionalColumn;
			}
		}
		private DataColumn mDotiLicenseWaiverColumn = null;

		public DataColumn DotiLicenseWaiverColumn
		{
			get
			{
				if (mDotiLicenseWaiverColumn != null) return mDotiLicenseWaiverColumn;
				mDotiLicenseWaiverColumn = GetColumn("DotiLicenseWaiver", true);
				return mDotiLicenseWaiverColumn;
			}
		}
		private DataColumn mMinimumValueColumn = null;

		public DataColumn MinimumValueColumn
		{
			get
			{
				if (mMinimumValueColumn != null) return mMinimumValueColumn;
				mMinimumValueColumn = GetColumn("MinimumValue", true);
				return mMinimumValueColumn;
			}
		}
		private DataColumn mMaximumValueColumn = null;

		public DataColumn MaximumValueColumn
		{
			get
			{
				if (mMaximumValueColumn != null) return mMaximumValueColumn;
				mMaximumValueColumn = GetColumn("MaximumValue", true);
				return mMaximumValueColumn;
			}
		}
		private DataColumn mIsWarehouseColumn = null;

		public DataColumn IsWarehouseColumn
		{
			get
			{
				if (mIsWarehouseColumn != null) return mIsWarehouseColumn;
				mIsWarehouseColumn = GetColumn("IsWarehouse", true);
				return mIsWarehouseColumn;
			}
		}
		private DataColumn mIsTransportModeOptionalColumn = null;

		public DataColumn IsTransportModeOptionalColumn
		{
			get
			{
				if (mIsTransportModeOptionalColumn != null) return mIsTransportModeOptionalColumn;
				mIsTransportModeOptionalColumn = GetColumn("IsTransportModeOptional", true);
				return mIsTransportModeOptionalColumn;
			}
		}
		private DataColumn mIsInvoiceAmountOptionalColumn = null;

		public DataColumn IsInvoiceAmountOptionalColumn
		{
			get
			{
				if (mIsInvoiceAmountOptionalColumn != null) return mIsInvoiceAmountOptionalColumn;
				mIsInvoiceAmountOptionalColumn = GetColumn("IsInvoiceAmountOptional", true);
				return mIsInvoiceAmountOptionalColumn;
			}
		}
		private DataColumn mIsAdjustmentOptionalColumn = null;

		public DataColumn IsAdjustmentOptionalColumn
		{
			get
			{
				if (mIsAdjustmentOptionalColumn != null) return mIsAdjustmentOptionalColumn;
				mIsAdjustmentOptionalColumn = GetColumn("IsAdjustmentOptional", true);
				return mIsAdjustmentOptionalColumn;
			}
		}
		private DataColumn mIsOriginCountryOptionalColumn = null;

		public DataColumn IsOriginCountryOptionalColumn
		{
			get
			{
				if (mIsOriginCountryOptionalColumn != null) return mIsOriginCountryOptionalColumn;
				mIsOriginCountryOptionalColumn = GetColumn("IsOriginCountryOptional", true);
				return mIsOriginCountryOptionalColumn;
			}
		}
		private DataColumn mIsValuationRequiredColumn = null;

		public DataColumn IsValuationRequiredColumn
		{
			get
			{
				if (mIsValuationRequiredColumn != null) return mIsValuationRequiredColumn;
				mIsValuationRequiredColumn = GetColumn("IsValuationRequired", true);
				return mIsValuationRequiredColumn;
			}
		}
		private DataColumn mIsLowDutyWaiverColumn = null;

		public DataColumn IsLowDutyWaiverColumn
		{
			get
			{
				if (mIsLowDutyWaiverColumn != null) return mIsLowDutyWaiverColumn;
				mIsLowDutyWaiverColumn = GetColumn("IsLowDutyWaiver", true);
				return mIsLowDutyWaiverColumn;
			}
		}
		/// <summary>
		/// The name string passed to GetColumn must match the mapping entry and the caption line
		/// letter for letter, including its spelling here, or the lookup and the mapping will refer
		/// to different columns.
		/// </summary>
		private DataColumn mIsPrelodgmentProhibitiedColumn = null;

		public DataColumn IsPrelodgmentProhibitiedColumn
		{
			get
			{
				if (mIsPrelodgmentProhibitiedColumn != null) return mIsPrelodgmentProhibitiedColumn;
				mIsPrelodgmentProhibitiedColumn = GetColumn("IsPrelodgmentProhibitied", true);
				return mIsPrelodgmentProhibitiedColumn;
			}
		}
		private DataColumn mIsConsigneeOptionalColumn = null;

		public DataColumn IsConsigneeOptionalColumn
		{
			get
			{
				if (mIsConsigneeOptionalColumn != null) return mIsConsigneeOptionalColumn;
				mIsConsigneeOptionalColumn = GetColumn("IsConsigneeOptional", true);
				return mIsConsigneeOptionalColumn;
			}
		}
		private DataColumn mIsItemGrossMassRequiredColumn = null;

		public DataColumn IsItemGrossMassRequiredColumn
		{
			get
			{
				if (mIsItemGrossMassRequiredColumn != null) return mIsItemGrossMassRequiredColumn;
				mIsItemGrossMassRequiredColumn = GetColumn("IsItemGrossMassRequired", true);
				return mIsItemGrossMassRequiredColumn;
			}
		}
		private DataColumn mGoodsCoveredColumn = null;

		public DataColumn GoodsCoveredColumn
		{
			get
			{
				if (mGoodsCoveredColumn != null) return mGoodsCoveredColumn;
				mGoodsCoveredColumn = GetColumn("GoodsCovered", true);
				return mGoodsCoveredColumn;
			}
		}
		private DataColumn mOtherInformationColumn = null;

		public DataColumn OtherInformationColumn
		{
			get
			{
				if (mOtherInformationColumn != null) return mOtherInformationColumn;
				mOtherInformationColumn = GetColumn("OtherInformation", true);
				return mOtherInformationColumn;
			}
		}
		private DataColumn mIsOutOfWarehouseColumn = null;

		public DataColumn IsOutOfWarehouseColumn
		{
			get
			{
				if (mIsOutOfWarehouseColumn != null) return mIsOutOfWarehouseColumn;
				mIsOutOfWarehouseColumn = GetColumn("IsOutOfWarehouse", true);
				return mIsOutOfWarehouseColumn;
			}
		}
		private DataColumn mRequiresOutOfWarehouseDeclarationColumn = null;

		public DataColumn RequiresOutOfWarehouseDeclarationColumn
		{
			get
			{
				if (mRequiresOutOfWarehouseDeclarationColumn != null) return mRequiresOutOfWarehouseDeclarationColumn;
				mRequiresOutOfWarehouseDeclarationColumn = GetColumn("RequiresOutOfWarehouseDeclaration", true);
				return mRequiresOutOfWarehouseDeclarationColumn;
			}
		}
		private DataColumn mRequiresOutOfWarehouseCountryCodeColumn = null;

		public DataColumn RequiresOutOfWarehouseCountryCodeColumn
		{
			get
			{
				if (mRequiresOutOfWarehouseCountryCodeColumn != null) return mRequiresOutOfWarehouseCountryCodeColumn;
				mRequiresOutOfWarehouseCountryCodeColumn = GetColumn("RequiresOutOfWarehouseCountryCode", true);
				return mRequiresOutOfWarehouseCountryCodeColumn;
			}
		}
		private DataColumn mIsPreferenceRequiredColumn = null;

		public DataColumn IsPreferenceRequiredColumn
		{
			get
			{
				if (mIsPreferenceRequiredColumn != null) return mIsPreferenceRequiredColumn;
				mIsPreferenceRequiredColumn = GetColumn("IsPreferenceRequired", true);
				return mIsPreferenceRequiredColumn;
			}
		}
		private DataColumn mIsSdiRequiredColumn = null;

		public DataColumn IsSdiRequiredColumn
		{
			get
			{
				if (mIsSdiRequiredColumn != null) return mIsSdiRequiredColumn;
				mIsSdiRequiredColumn = GetColumn("IsSdiRequired", true);
				return mIsSdiRequiredColumn;
			}
		}
		/// <summary>
		/// ModifiedOn is cached and mapped like the other columns; this class gives it no special
		/// handling, and any automatic stamping would have to happen elsewhere.
		/// </summary>
		private DataColumn mModifiedOnColumn = null;

		public DataColumn ModifiedOnColumn
		{
			get
			{
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		/// <summary>
		/// RowVersion is the column named as the concurrency column in CreateTableMappingInfo, so
		/// this property reaches the value the persistence layer compares on update.
		/// </summary>
		private DataColumn mRowVersionColumn = null;

		public DataColumn RowVersionColumn
		{
			get
			{
				if (mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}



		#endregion

		#region TableMappingInfo & UpdateTableMappingInfo
		/// <summary>
		/// Creates the <see cref="RdbTableMappingInfo"/> used to map this table to the data source.
		/// </summary>
		/// <returns>Returns a new instance of <see cref="RdbTableMappingInfo"/> that should be used to map this table.</returns>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			// Builds a fresh mapping description for this table each time it is called; the base
			// class decides when and how often that happens.
			RdbTableMappingInfo tableInfo = new RdbTableMappingInfo(this);

			// Owner and table name together point at Declaration.Cpc in the source database.
			tableInfo.SourceOwnerName = "Declaration";
			tableInfo.SourceTableName = "Cpc";

			// Names RowVersion as the concurrency column; renaming or dropping that column without
			// changing this string breaks the link between the mapping and the table.
			tableInfo.ConcurrencyColumnName = "RowVersion";

			// An asterisk means all source columns are selected; the mappings below still decide
			// how each source column lands in this DataTable.
			tableInfo.SourceColumnNames = "*";

			// Takes the column mapping collection from the table mapping held inside the new info
			// object, so the adds below change that info in place.
			DataColumnMappingCollection columnMappings = tableInfo.TableMapping.ColumnMappings;

			// Clearing first makes the collection hold exactly the 31 entries below and nothing
			// left over from how RdbTableMappingInfo was set up.
			columnMappings.Clear();
			// Each pair maps a source column to a DataTable column of the same name, so no
			// renaming happens between database and table; for example source column Code fills
			// the column returned by CodeColumn.
			columnMappings.Add("CpcCodeID", "CpcCodeID");
			columnMappings.Add("ImportExportIndicatorID", "ImportExportIndicatorID");
			columnMappings.Add("ItemPriceRequiredID", "ItemPriceRequiredID");
			columnMappings.Add("StatisticalValueIndicatorID", "StatisticalValueIndicatorID");
			columnMappings.Add("AllowedEntryTypeID", "AllowedEntryTypeID");
			columnMappings.Add("Code", "Code");
			columnMappings.Add("Series", "Series");
			columnMappings.Add("IsCommodityCodeOptional", "IsCommodityCodeOptional");
			columnMappings.Add("IsTaxCalculationOptional", "IsTaxCalculationOptional");
			columnMappings.Add("DotiLicenseWaiver", "DotiLicenseWaiver");
			columnMappings.Add("MinimumValue", "MinimumValue");
			columnMappings.Add("MaximumValue", "MaximumValue");
			columnMappings.Add("IsWarehouse", "IsWarehouse");
			columnMappings.Add("IsTransportModeOptional", "IsTransportModeOptional");
			columnMappings.Add("IsInvoiceAmountOptional", "IsInvoiceAmountOptional");
			columnMappings.Add("IsAdjustmentOptional", "IsAdjustmentOptional");
			columnMappings.Add("IsOriginCountryOptional", "IsOriginCountryOptional");
			columnMappings.Add("IsValuationRequired", "IsValuationRequired");
			columnMappings.Add("IsLowDutyWaiver", "IsLowDutyWaiver");
			columnMappings.Add("IsPrelodgmentProhibitied", "IsPrelodgmentProhibitied");
			columnMappings.Add("IsConsigneeOptional", "IsConsigneeOptional");
			columnMappings.Add("IsItemGrossMassRequired", "IsItemGrossMassRequired");
			columnMappings.Add("GoodsCovered", "GoodsCovered");
			columnMappings.Add("OtherInformation", "OtherInformation");
			columnMappings.Add("IsOutOfWarehouse", "IsOutOfWarehouse");
			columnMappings.Add("RequiresOutOfWarehouseDeclaration", "RequiresOutOfWarehouseDeclaration");
			columnMappings.Add("RequiresOutOfWarehouseCountryCode", "RequiresOutOfWarehouseCountryCode");
			columnMappings.Add("IsPreferenceRequired", "IsPreferenceRequired");
			columnMappings.Add("IsSdiRequired", "IsSdiRequired");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
            // The last mapping covers RowVersion, bringing the list to 31 entries, the same count
            // as the column properties and caption lines.
            columnMappings.Add("RowVersion", "RowVersion");
            // The info is returned to the base class, which stores and applies it; this method
            // does not keep a reference of its own.
            return tableInfo;
		}

		/// <summary>
		/// Updates the TableMappingInfo for this table based on current column collection.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			// Only calls the base version; the override adds no per-table behaviour, and the base
			// rebuilds the mapping from the current column collection.
			base.UpdateTableMappingInfo();
		}
		#endregion

		#region InitColumnProperties
		public override void InitColumnProperties()
		{
			// The base initialisation runs first, so any caption it sets for these columns is
			// overwritten by the assignments below.
			base.InitColumnProperties();

				// Each caption is set to the column's own name; reading each column property here
				// also fills its cached field, so after this method none of the 31 properties
				// needs another GetColumn call.
				CpcCodeIDColumn.Caption = "CpcCodeID";
				ImportExportIndicatorIDColumn.Caption = "ImportExportIndicatorID";
				ItemPriceRequiredIDColumn.Caption = "ItemPriceRequiredID";
				StatisticalValueIndicatorIDColumn.Caption = "StatisticalValueIndicatorID";
				AllowedEntryTypeIDColumn.Caption = "AllowedEntryTypeID";
				CodeColumn.Caption = "Code";
				SeriesColumn.Caption = "Series";
				IsCommodityCodeOptionalColumn.Caption = "IsCommodityCodeOptional";
				IsTaxCalculationOptionalColumn.Caption = "IsTaxCalculationOptional";
				DotiLicenseWaiverColumn.Caption = "DotiLicenseWaiver";
				MinimumValueColumn.Caption = "MinimumValue";
				MaximumValueColumn.Caption = "MaximumValue";
				IsWarehouseColumn.Caption = "IsWarehouse";
				IsTransportModeOptionalColumn.Caption = "IsTransportModeOptional";
				IsInvoiceAmountOptionalColumn.Caption = "IsInvoiceAmountOptional";
				IsAdjustmentOptionalColumn.Caption = "IsAdjustmentOptional";
				IsOriginCountryOptionalColumn.Caption = "IsOriginCountryOptional";
				IsValuationRequiredColumn.Caption = "IsValuationRequired";
				IsLowDutyWaiverColumn.Caption = "IsLowDutyWaiver";
				IsPrelodgmentProhibitiedColumn.Caption = "IsPrelodgmentProhibitied";
				IsConsigneeOptionalColumn.Caption = "IsConsigneeOptional";
				IsItemGrossMassRequiredColumn.Caption = "IsItemGrossMassRequired";
				GoodsCoveredColumn.Caption = "GoodsCovered";
				OtherInformationColumn.Caption = "OtherInformation";
				IsOutOfWarehouseColumn.Caption = "IsOutOfWarehouse";
				RequiresOutOfWarehouseDeclarationColumn.Caption = "RequiresOutOfWarehouseDeclaration";
				RequiresOutOfWarehouseCountryCodeColumn.Caption = "RequiresOutOfWarehouseCountryCode";
				IsPreferenceRequiredColumn.Caption = "IsPreferenceRequired";
				IsSdiRequiredColumn.Caption = "IsSdiRequired";
				ModifiedOnColumn.Caption = "ModifiedOn";
				// RowVersion is captioned like any other column even though it serves as the
				// concurrency column; the caption changes display text only, not how the
				// persistence layer uses the column.
				RowVersionColumn.Caption = "RowVersion";
           }
		#endregion
		#endregion
	}
}
