/*
 * Typed table behind AccountNoteAlertLevel rows, mapped to the Crm.AccountNoteAlertLevel source
 * with a one-to-one column mapping. New rows come from NewRowFromBuilder. Each column is looked up
 * by name on first use and then cached in a field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  [BindingBrowsable(false)]
  public class AccountNoteAlertLevelDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    public AccountNoteAlertLevelDataTable() {}

    /// <summary>
    /// Serialization constructor; it only forwards to the base.
    /// </summary>
    protected AccountNoteAlertLevelDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Builds the concrete type that GetRowType reports; AccountNoteAlertLevelDataRow.TypedTable
      // relies on such rows belonging to this table.
      return new AccountNoteAlertLevel(pRowBuilder);
    }

    protected override Type GetRowType() { return typeof(AccountNoteAlertLevel); }

      public override string DataSourceKeyName { get { return "default"; } }

    private DataColumn mAccountNoteAlertLevelIDColumn;
    public DataColumn AccountNoteAlertLevelIDColumn {
      get {
        // Lazy cache: the first access looks the column up by name and stores it; a null result is
        // not stored, so the lookup runs again next time.
        if (mAccountNoteAlertLevelIDColumn != null) return mAccountNoteAlertLevelIDColumn;
        mAccountNoteAlertLevelIDColumn = GetColumn("AccountNoteAlertLevelID", true);
        return mAccountNoteAlertLevelIDColumn;
      }
    }

    private DataColumn mDescriptionColumn;
    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }

    private DataColumn mDisplayOrderColumn;
    public DataColumn DisplayOrderColumn {
      get {
        if (mDisplayOrderColumn != null) return mDisplayOrderColumn;
        mDisplayOrderColumn = GetColumn("DisplayOrder", true);
        return mDisplayOrderColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
    var mappingInfo = new RdbTableMappingInfo(this);

    mappingInfo.SourceOwnerName = "Crm"; 
    mappingInfo.SourceTableName = "AccountNoteAlertLevel"; 
      // No concurrency column is named for this table.
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      

      var columnMappings = mappingInfo.TableMapping.ColumnMappings;
      // Cleared first, so the three same-name pairs below are the whole mapping.
      columnMappings.Clear();
      columnMappings.Add("AccountNoteAlertLevelID", "AccountNoteAlertLevelID");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("DisplayOrder", "DisplayOrder");
      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      // Adds nothing to the base behaviour.
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // Base setup runs first, then each caption is set to the column's own name; reading the
      // accessors here also fills the cached column fields.
      base.InitColumnProperties();
      AccountNoteAlertLevelIDColumn.Caption = "AccountNoteAlertLevelID";
      DescriptionColumn.Caption = "Description";
      DisplayOrderColumn.Caption = "DisplayOrder";
    }
  }
}
