/*
 * Defines the concrete row class for the Crm.AccountNoteAlertType source table and the typed
 * DataTable that creates and maps those rows. NewRowFromBuilder makes each new DataRow an
 * AccountNoteAlertType. The column properties look up DataColumn objects by name on first use and
 * cache them. CreateTableMappingInfo binds the table to owner Crm and table AccountNoteAlertType
 * with five identically named column mappings, and InitColumnProperties sets each column's caption
 * to its name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Sealed and adds nothing to AccountNoteAlertTypeDataRow; the private parameterless constructor
  /// passes a null builder to the public one.
  /// </summary>
  [System.Serializable]
  public sealed class AccountNoteAlertType: AccountNoteAlertTypeDataRow {
  
    /// <exclude />
    private AccountNoteAlertType(): this(null) {}

    /// <exclude />
    public AccountNoteAlertType(DataRowBuilder pRowBuilder): base(pRowBuilder) {}
  
  }
}
namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <exclude/>
  [FensaFen.Util.BindingBrowsable(false)]
  [System.Serializable]
  public class AccountNoteAlertTypeDataTable : 
    CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
    
    /// <summary>
    /// Cache fields filled by the matching column properties on first access; null means the column
    /// has not been looked up yet.
    /// </summary>
    private DataColumn mAccountNoteAlertTypeIDColumn;
    private DataColumn mAlertTypeColumn;
    private DataColumn mInternalKeyColumn;
    private DataColumn mParentInternalKeyColumn;
    private DataColumn mDisplayOrderColumn;
    
    /// <exclude/>
    public AccountNoteAlertTypeDataTable() { 
    }
  
    /// <summary>
    /// Only Remoting needs this constructor; otherwise it should never be called
    /// </summary>
    /// <exclude/>
    protected AccountNoteAlertTypeDataTable
      (SerializationInfo pInfo, StreamingContext pContext) : 
      base(pInfo, pContext) {}
    
    /// <exclude/>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // DataTable calls this for every new row, so this table's rows are always
      // AccountNoteAlertType instances; GetRowType must name the same type.
      return new AccountNoteAlertType(pRowBuilder);
    }
    
    /// <exclude/>
    protected override System.Type GetRowType() {
      return typeof(AccountNoteAlertType);
    }
  
    /// <exclude/>
    public override string DataSourceKeyName {
      // Every instance of this table reports the data source key "default".
      get { return "default"; }
    }  
  
    #region Property AccountNoteAlertTypeIDColumn
  
    /// <exclude/>
    public DataColumn AccountNoteAlertTypeIDColumn {
      // Looks the column up by name once and reuses the stored object afterwards; the lookup
      // repeats only while the field is still null.
      get {
        if (mAccountNoteAlertTypeIDColumn == null) 
          mAccountNoteAlertTypeIDColumn = GetColumn("AccountNoteAlertTypeID", true);
        return mAccountNoteAlertTypeIDColumn;
      }
    }
  
    #endregion
  
    #region Property AlertTypeColumn
  
    /// <exclude/>
    public DataColumn AlertTypeColumn {
      get {
        if (mAlertTypeColumn == null) 
          mAlertTypeColumn = GetColumn("AlertType", true);
        return mAlertTypeColumn;
      }
    }
  
    #endregion
  
    #region Property InternalKeyColumn
  
    /// <exclude/>
    public DataColumn InternalKeyColumn {
      get {
        if (mInternalKeyColumn == null) 
          mInternalKeyColumn = GetColumn("InternalKey", true);
        return mInternalKeyColumn;
      }
    }
  
    #endregion
  
    #region Property ParentInternalKeyColumn
  
    /// <exclude/>
    public DataColumn ParentInternalKeyColumn {
      get {
        if (mParentInternalKeyColumn == null) 
          mParentInternalKeyColumn = GetColumn("ParentInternalKey", true);
        return mParentInternalKeyColumn;
      }
    }
  
    #endregion
  
    #region Property DisplayOrderColumn
  
    /// <exclude/>
    public DataColumn DisplayOrderColumn {
      get {
        if (mDisplayOrderColumn == null) 
          mDisplayOrderColumn = GetColumn("DisplayOrder", true);
        return mDisplayOrderColumn;
      }
    }
  
    #endregion
  
  
    /// <exclude/>
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Owner and table names identify the source to read, and the column names mapped below must
      // exist in that source.
      var tableMappingInfo = 
        new RdbTableMappingInfo(this) { 
          SourceOwnerName = "Crm",
          SourceTableName = "AccountNoteAlertType"
        };
      tableMappingInfo.ConcurrencyColumnName = "";
      tableMappingInfo.SourceColumnNames = "*";
      
      var mappings = tableMappingInfo.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the five mappings below, whatever the collection held
      // before; each source column maps to a data column of the same name.
      mappings.Clear();
      mappings.Add("AccountNoteAlertTypeID", "AccountNoteAlertTypeID");
      mappings.Add("AlertType", "AlertType");
      mappings.Add("InternalKey", "InternalKey");
      mappings.Add("ParentInternalKey", "ParentInternalKey");
      mappings.Add("DisplayOrder", "DisplayOrder");
      return tableMappingInfo;
    }
  
    /// <exclude/>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    
    /// <exclude/>
    public override void InitColumnProperties() {
      // The base call runs before the captions are set, so these captions replace any it assigned.
      base.InitColumnProperties();
      
      AccountNoteAlertTypeIDColumn.Caption = "AccountNoteAlertTypeID";
      AlertTypeColumn.Caption = "AlertType";
      InternalKeyColumn.Caption = "InternalKey";
      ParentInternalKeyColumn.Caption = "ParentInternalKey";
      DisplayOrderColumn.Caption = "DisplayOrder";
    }
  }
}
