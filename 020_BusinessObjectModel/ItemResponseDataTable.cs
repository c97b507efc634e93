/*
 * This is a typed ADO.NET table for item responses. It creates ItemResponse rows through
 * NewRowFromBuilder and looks up its twelve DataColumns by name on first access, caching them in
 * internal fields. It maps each column to a same-named column of Declaration.ItemResponse.
 * InitColumnProperties runs the base initialisation, then reads every accessor, which fills the
 * caches, and captions each column with its name.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Security.Principal;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  ///  Represents the strongly named DataTable class.
  /// </summary>
  [Serializable()]
  [BindingBrowsableAttribute(false)]
  public class ItemResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    // Columns
    internal DataColumn mItemResponseIDColumn;
    /// <summary>
    /// These caches stay null until their accessor first looks the column up. Any non-null value,
    /// including one assigned from elsewhere in the assembly, is returned without a new lookup.
    /// </summary>
    internal DataColumn mSadAcceptanceResponseIDColumn;
    internal DataColumn mItemNumberColumn;
    internal DataColumn mLicenseValueColumn;
    internal DataColumn mCustomsValueColumn;
    internal DataColumn mCustomsDutyColumn;
    internal DataColumn mValueForVatColumn;
    internal DataColumn mVatPayableColumn;
    internal DataColumn mItemPriceColumn;
    internal DataColumn mTaxRevenueColumn;
    internal DataColumn mAmendmentResponseIDColumn;
    internal DataColumn mStatisticalValueColumn;
    /// <summary>
    /// Constructs an <see cref="ItemResponseDataTable"/>.
    /// </summary>
    public ItemResponseDataTable() {
    }

    /// <summary>
    /// ADO.NET rebuilds the serializable table through this signature when deserializing.
    /// </summary>
    protected ItemResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <summary>
    /// Because DataTable.NewRow routes through here, every row of this table is an ItemResponse,
    /// which matches GetRowType.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ItemResponse(pRowBuilder);
    }

    protected override Type GetRowType() {
      // This must name the same type that NewRowFromBuilder constructs.
      return typeof(ItemResponse);
    }

    public override string DataSourceKeyName {
      get {
        // The key is fixed for every instance and matches the one returned by
        // ItemResponseAmendmentResponseDataTable.
        return "default";
      }
    }

    public DataColumn ItemResponseIDColumn {
      get {
        // The first read calls GetColumn with the column name and stores the result, and later
        // reads reuse it. A null result means the lookup runs again next time.
        if (mItemResponseIDColumn != null) return mItemResponseIDColumn;
        mItemResponseIDColumn = GetColumn("ItemResponseID", true);
        return mItemResponseIDColumn;
      }
    }

    public DataColumn SadAcceptanceResponseIDColumn {
      get {
        if (mSadAcceptanceResponseIDColumn != null) return mSadAcceptanceResponseIDColumn;
        mSadAcceptanceResponseIDColumn = GetColumn("SadAcceptanceResponseID", true);
        return mSadAcceptanceResponseIDColumn;
      }
    }

    public DataColumn ItemNumberColumn {
      get {
        if (mItemNumberColumn != null) return mItemNumberColumn;
        mItemNumberColumn = GetColumn("ItemNumber", true);
        return mItemNumberColumn;
      }
    }

    public DataColumn LicenseValueColumn {
      get {
        if (mLicenseValueColumn != null) return mLicenseValueColumn;
        mLicenseValueColumn = GetColumn("LicenseValue", true);
        return mLicenseValueColumn;
      }
    }

    public DataColumn CustomsValueColumn {
      get {
        if (mCustomsValueColumn != null) return mCustomsValueColumn;
        mCustomsValueColumn = GetColumn("CustomsValue", true);
        return mCustomsValueColumn;
      }
    }

    public DataColumn CustomsDutyColumn {
      get {
        if (mCustomsDutyColumn != null) return mCustomsDutyColumn;
        mCustomsDutyColumn = GetColumn("CustomsDuty", true);
        return mCustomsDutyColumn;
      }
    }

    public DataColumn ValueForVatColumn {
      get {
        if (mValueForVatColumn != null) return mValueForVatColumn;
        mValueForVatColumn = GetColumn("ValueForVat", true);
        return mValueForVatColumn;
      }
    }

    public DataColumn VatPayableColumn {
      get {
        if (mVatPayableColumn != null) return mVatPayableColumn;
        mVatPayableColumn = GetColumn("VatPayable", true);
        return mVatPayableColumn;
      }
    }

    public DataColumn ItemPriceColumn {
      get {
        if (mItemPriceColumn != null) return mItemPriceColumn;
        mItemPriceColumn = GetColumn("ItemPrice", true);
        return mItemPriceColumn;
      }
    }

    public DataColumn TaxRevenueColumn {
      get {
        if (mTaxRevenueColumn != null) return mTaxRevenueColumn;
        mTaxRevenueColumn = GetColumn("TaxRevenue", true);
        return mTaxRevenueColumn;
      }
    }

    /// <summary>
    /// The name AmendmentResponseID is also a column of ItemResponseAmendmentResponse, but this
    /// class declares no relation between the two tables.
    /// </summary>
    public DataColumn AmendmentResponseIDColumn {
      get {
        if (mAmendmentResponseIDColumn != null) return mAmendmentResponseIDColumn;
        mAmendmentResponseIDColumn = GetColumn("AmendmentResponseID", true);
        return mAmendmentResponseIDColumn;
      }
    }

    public DataColumn StatisticalValueColumn {
      get {
        if (mStatisticalValueColumn != null) return mStatisticalValueColumn;
        mStatisticalValueColumn = GetColumn("StatisticalValue", true);
        return mStatisticalValueColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      // The owner is Declaration and the source table is ItemResponse, bound to this table
      // instance.
      RdbTableMappingInfo tableMapInfo = new RdbTableMappingInfo(this);
      tableMapInfo.SourceOwnerName = "Declaration";
      tableMapInfo.SourceTableName = "ItemResponse";
      tableMapInfo.ConcurrencyColumnName = "";
      tableMapInfo.SourceColumnNames = "*";
      var mappings = tableMapInfo.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the twelve pairs below, whatever the constructor preloaded.
      // Each pair uses identical source and dataset names, so renaming a DataColumn means editing
      // its pair too.
      mappings.Clear();

      mappings.Add("ItemResponseID", "ItemResponseID");
      mappings.Add("SadAcceptanceResponseID", "SadAcceptanceResponseID");
      mappings.Add("ItemNumber", "ItemNumber");
      mappings.Add("LicenseValue", "LicenseValue");
      mappings.Add("CustomsValue", "CustomsValue");
      mappings.Add("CustomsDuty", "CustomsDuty");
      mappings.Add("ValueForVat", "ValueForVat");
      mappings.Add("VatPayable", "VatPayable");
      mappings.Add("ItemPrice", "ItemPrice");
      mappings.Add("TaxRevenue", "TaxRevenue");
      mappings.Add("AmendmentResponseID", "AmendmentResponseID");
      mappings.Add("StatisticalValue", "StatisticalValue");
      return tableMapInfo;
    }

    protected override void UpdateTableMappingInfo() {
      // This contributes nothing beyond the base update.
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // The base runs before the captions are set. Reading each accessor here also performs and
      // caches its column lookup, so all twelve caches are filled once this returns.
      base.InitColumnProperties();
      ItemResponseIDColumn.Caption = "ItemResponseID";
      SadAcceptanceResponseIDColumn.Caption = "SadAcceptanceResponseID";
      ItemNumberColumn.Caption = "ItemNumber";
      LicenseValueColumn.Caption = "LicenseValue";
      CustomsValueColumn.Caption = "CustomsValue";
      CustomsDutyColumn.Caption = "CustomsDuty";
      ValueForVatColumn.Caption = "ValueForVat";
      VatPayableColumn.Caption = "VatPayable";
      ItemPriceColumn.Caption = "ItemPrice";
      TaxRevenueColumn.Caption = "TaxRevenue";
      AmendmentResponseIDColumn.Caption = "AmendmentResponseID";
      StatisticalValueColumn.Caption = "StatisticalValue";
    }
  }
}
