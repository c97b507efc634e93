/*
 * Typed table for the Crm.AccountNoteAlertsView source, mapping eight source columns onto table
 * columns of the same names. Each column accessor looks its column up by name on first use and
 * keeps it in its own field. NewRowFromBuilder returns every new row as an AccountNoteAlertsView.
 * CreateTableMappingInfo rebuilds the mapping list from empty each time it runs.
 * InitColumnProperties then sets each caption to the column name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  [BindingBrowsable(false)]
  public class AccountNoteAlertsViewDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    public AccountNoteAlertsViewDataTable() {}

    /// <summary>
    /// Serialization constructor; it only forwards to the base.
    /// </summary>
    protected AccountNoteAlertsViewDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Builds the concrete row type that GetRowType reports, so rows in this table are always
      // AccountNoteAlertsView instances.
      return new AccountNoteAlertsView(pRowBuilder);
    }

    protected override Type GetRowType() { return typeof(AccountNoteAlertsView); }

      public override string DataSourceKeyName { get { return "default"; } }

    private DataColumn mClientNoteIDColumn;
    public DataColumn ClientNoteIDColumn {
      get {
        // GetColumn runs only while the field is still null; after a successful lookup, the cached
        // column is returned without searching again.
        if (mClientNoteIDColumn != null) return mClientNoteIDColumn;
        mClientNoteIDColumn = GetColumn("ClientNoteID", true);
        return mClientNoteIDColumn;
      }
    }

    private DataColumn mNameColumn;
    public DataColumn NameColumn {
      get {
        if (mNameColumn != null) return mNameColumn;
        mNameColumn = GetColumn("Name", true);
        return mNameColumn;
      }
    }

    private DataColumn mClientNoteColumn;
    public DataColumn ClientNoteColumn {
      get {
        if (mClientNoteColumn != null) return mClientNoteColumn;
        mClientNoteColumn = GetColumn("ClientNote", true);
        return mClientNoteColumn;
      }
    }

    private DataColumn mAlertTypeColumn;
    public DataColumn AlertTypeColumn {
      get {
        if (mAlertTypeColumn != null) return mAlertTypeColumn;
        mAlertTypeColumn = GetColumn("AlertType", true);
        return mAlertTypeColumn;
      }
    }

    private DataColumn mInternalKeyColumn;
    public DataColumn InternalKeyColumn {
      get {
        if (mInternalKeyColumn != null) return mInternalKeyColumn;
        mInternalKeyColumn = GetColumn("InternalKey", true);
        return mInternalKeyColumn;
      }
    }

    private DataColumn mAccountIDColumn;
    public DataColumn AccountIDColumn {
      get {
        if (mAccountIDColumn != null) return mAccountIDColumn;
        mAccountIDColumn = GetColumn("AccountID", true);
        return mAccountIDColumn;
      }
    }

    private DataColumn mParentInternalKeyColumn;
    public DataColumn ParentInternalKeyColumn {
      get {
        if (mParentInternalKeyColumn != null) return mParentInternalKeyColumn;
        mParentInternalKeyColumn = GetColumn("ParentInternalKey", true);
        return mParentInternalKeyColumn;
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
    mappingInfo.SourceTableName = "AccountNoteAlertsView"; 
      // As with AccountNoteAlertLevel, no concurrency column is named.
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      

      var columnMappings = mappingInfo.TableMapping.ColumnMappings;
      // Cleared first, so the eight same-name pairs below make up the whole mapping, in the order
      // they are added.
      columnMappings.Clear();
      columnMappings.Add("ClientNoteID", "ClientNoteID");
      columnMappings.Add("Name", "Name");
      columnMappings.Add("ClientNote", "ClientNote");
      columnMappings.Add("AlertType", "AlertType");
      columnMappings.Add("InternalKey", "InternalKey");
      columnMappings.Add("AccountID", "AccountID");
      columnMappings.Add("ParentInternalKey", "ParentInternalKey");
      columnMappings.Add("DisplayOrder", "DisplayOrder");
      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      // Adds nothing to the base behaviour.
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // Base setup runs first; each caption then equals the column name, and each accessor call
      // also fills its cached field.
      base.InitColumnProperties();
      ClientNoteIDColumn.Caption = "ClientNoteID";
      NameColumn.Caption = "Name";
      ClientNoteColumn.Caption = "ClientNote";
      AlertTypeColumn.Caption = "AlertType";
      InternalKeyColumn.Caption = "InternalKey";
      AccountIDColumn.Caption = "AccountID";
      ParentInternalKeyColumn.Caption = "ParentInternalKey";
      DisplayOrderColumn.Caption = "DisplayOrder";
    }
  }
}
