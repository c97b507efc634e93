/*
 * Defines the typed table for customs warehouse authorisation rows. It creates
 * CustomsWarehouseAuthorisation rows, caches its seven columns on first access, and maps them to
 * the Authorisation table owned by CustomsWarehouse. It has the same shape as the currency table
 * with one difference that matters when editing. The key column is CustomsWarehouseAuthorisationID
 * in the table but AuthorisationID in the source, so the mapping and the caption use the source
 * name. RowVersion again serves as the concurrency column.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable, FensaFen.Util.BindingBrowsable(false)] public class CustomsWarehouseAuthorisationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Cache fields, null until the matching column property first resolves its column.
    /// </summary>
    private DataColumn mCustomsWarehouseAuthorisationIDColumn;
    private DataColumn mWarehouseAuthorisationColumn;
    private DataColumn mWarehouseNameColumn;
    private DataColumn mAllowCommonStorageColumn;
    private DataColumn mActiveFromDateColumn;
    private DataColumn mActiveToDateColumn;
    private DataColumn mRowVersionColumn;

    public CustomsWarehouseAuthorisationDataTable()
      : base() {
    }

    /// <summary>
    /// Serialization constructor that hands the stored state to the base.
    /// </summary>
    protected CustomsWarehouseAuthorisationDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Every row this table creates is a CustomsWarehouseAuthorisation, the type GetRowType also
      // reports.
      return new CustomsWarehouseAuthorisation(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(CustomsWarehouseAuthorisation);
    }

    /// <summary>
    /// Uses the same "default" key as the currency table.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    public DataColumn CustomsWarehouseAuthorisationIDColumn {
      get {
        if (mCustomsWarehouseAuthorisationIDColumn != null) {
          return mCustomsWarehouseAuthorisationIDColumn;
        }
        // The lookup uses the table-side name, not the source name AuthorisationID that the
        // mapping pairs with it.
        mCustomsWarehouseAuthorisationIDColumn = GetColumn("CustomsWarehouseAuthorisationID", true);
        return mCustomsWarehouseAuthorisationIDColumn;
      }
    }

    public DataColumn WarehouseAuthorisationColumn {
      get {
        if (mWarehouseAuthorisationColumn != null) {
          return mWarehouseAuthorisationColumn;
        }
        mWarehouseAuthorisationColumn = GetColumn("WarehouseAuthorisation", true);
        return mWarehouseAuthorisationColumn;
      }
    }

    public DataColumn WarehouseNameColumn {
      get {
        if (mWarehouseNameColumn != null) {
          return mWarehouseNameColumn;
        }
        mWarehouseNameColumn = GetColumn("WarehouseName", true);
        return mWarehouseNameColumn;
      }
    }

    public DataColumn AllowCommonStorageColumn {
      get {
        if (mAllowCommonStorageColumn != null) {
          return mAllowCommonStorageColumn;
        }
        mAllowCommonStorageColumn = GetColumn("AllowCommonStorage", true);
        return mAllowCommonStorageColumn;
      }
    }

    public DataColumn ActiveFromDateColumn {
      get {
        if (mActiveFromDateColumn != null) {
          return mActiveFromDateColumn;
        }
        mActiveFromDateColumn = GetColumn("ActiveFromDate", true);
        return mActiveFromDateColumn;
      }
    }

    public DataColumn ActiveToDateColumn {
      get {
        if (mActiveToDateColumn != null) {
          return mActiveToDateColumn;
        }
        mActiveToDateColumn = GetColumn("ActiveToDate", true);
        return mActiveToDateColumn;
      }
    }

    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      // Maps the table to the source table Authorisation under the owner CustomsWarehouse.
      RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "CustomsWarehouse", SourceTableName = "Authorisation" };
      // RowVersion is the concurrency column, as in the currency table.
      tableMappingInfo.ConcurrencyColumnName = "RowVersion";
      tableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the seven pairs added below.
      columnMappings.Clear();
      // The only pair whose names differ: source column AuthorisationID feeds the table column
      // CustomsWarehouseAuthorisationID. The other six pairs use the same name on both sides.
      columnMappings.Add("AuthorisationID", "CustomsWarehouseAuthorisationID");
      columnMappings.Add("WarehouseAuthorisation", "WarehouseAuthorisation");
      columnMappings.Add("WarehouseName", "WarehouseName");
      columnMappings.Add("AllowCommonStorage", "AllowCommonStorage");
      columnMappings.Add("ActiveFromDate", "ActiveFromDate");
      columnMappings.Add("ActiveToDate", "ActiveToDate");
      columnMappings.Add("RowVersion", "RowVersion");
      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      // Adds nothing to the base behaviour.
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // Base initialisation runs first; each caption assignment also triggers the cached lookup of
      // its column.
      base.InitColumnProperties();
      // The caption shows the source-side name AuthorisationID rather than the column's own name,
      // unlike the other captions, which repeat their column names.
      CustomsWarehouseAuthorisationIDColumn.Caption = "AuthorisationID";
      WarehouseAuthorisationColumn.Caption = "WarehouseAuthorisation";
      WarehouseNameColumn.Caption = "WarehouseName";
      AllowCommonStorageColumn.Caption = "AllowCommonStorage";
      ActiveFromDateColumn.Caption = "ActiveFromDate";
      ActiveToDateColumn.Caption = "ActiveToDate";
      RowVersionColumn.Caption = "RowVersion";
    }
  }
}
