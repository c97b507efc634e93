namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  
  /// <summary>
  /// Represents a strongly-typed in-memory cache of data related to <see cref="ErtsInventoryReleaseDataRow"/>. 
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class ErtsInventoryReleaseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    private DataColumn mErtsInventoryReleaseIDColumn;
    private DataColumn mErtsReleaseNoteIDColumn;
    private DataColumn mErtsInventoryReceiptIDColumn;
    private DataColumn mPiecesDeliveredColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mRowVersionColumn;
    
    /// <summary>
    /// Initializes an instance of the <see cref="ErtsInventoryReleaseDataTable"/> 
    /// </summary>
    public ErtsInventoryReleaseDataTable() {
    }
    
    /// <summary>
    /// Initializes an instance of the <see cref="ErtsInventoryReleaseDataTable"/> 
    /// during deserialization.
    /// </summary>
    protected ErtsInventoryReleaseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
            base(pInfo, pContext) {
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ErtsInventoryRelease(pRowBuilder);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected override Type GetRowType() {
      return typeof(ErtsInventoryRelease);
    }
    
    /// <summary>
    /// Gets the value of the EntityDatasourceAttribute assigned to the Entity and Table types.
    /// </summary>
    /// <value>The key name.</value>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    
    /// <summary>
    /// Gets column that maps to the ErtsInventoryReleaseID database column.
    /// </summary>
    public DataColumn ErtsInventoryReleaseIDColumn {
      get {
        if ((this.mErtsInventoryReleaseIDColumn != null)) {
          return this.mErtsInventoryReleaseIDColumn;
        }
        this.mErtsInventoryReleaseIDColumn = base.GetColumn("ErtsInventoryReleaseID", true);
        return this.mErtsInventoryReleaseIDColumn;
      }
    }
    
    /// <summary>
    /// Gets column that maps to the ErtsReleaseNoteID database column.
    /// </summary>
    public DataColumn ErtsReleaseNoteIDColumn {
      get {
        if ((this.mErtsReleaseNoteIDColumn != null)) {
          return this.mErtsReleaseNoteIDColumn;
        }
        this.mErtsReleaseNoteIDColumn = base.GetColumn("ErtsReleaseNoteID", true);
        return this.mErtsReleaseNoteIDColumn;
      }
    }
    
    /// <summary>
    /// Gets column that maps to the ErtsInventoryReceiptID database column.
    /// </summary>
    public DataColumn ErtsInventoryReceiptIDColumn {
      get {
        if ((this.mErtsInventoryReceiptIDColumn != null)) {
          return this.mErtsInventoryReceiptIDColumn;
        }
        this.mErtsInventoryReceiptIDColumn = base.GetColumn("ErtsInventoryReceiptID", true);
        return this.mErtsInventoryReceiptIDColumn;
      }
    }
    
    /// <summary>
    /// Gets column that maps to the PiecesDelivered database column.
    /// </summary>
    public DataColumn PiecesDeliveredColumn {
      get {
        if ((this.mPiecesDeliveredColumn != null)) {
          return this.mPiecesDeliveredColumn;
        }
        this.mPiecesDeliveredColumn = base.GetColumn("PiecesDelivered", true);
        return this.mPiecesDeliveredColumn;
      }
    }
    
    /// <summary>
    /// Gets column that maps to the ModifiedOn database column.
    /// </summary>
    public DataColumn ModifiedOnColumn {
      get {
        if ((this.mModifiedOnColumn != null)) {
          return this.mModifiedOnColumn;
        }
        this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
        return this.mModifiedOnColumn;
      }
    }
    
    /// <summary>
    /// Gets column that maps to the ModifiedBy database column.
    /// </summary>
    public DataColumn ModifiedByColumn {
      get {
        if ((this.mModifiedByColumn != null)) {
          return this.mModifiedByColumn;
        }
        this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
        return this.mModifiedByColumn;
      }
    }
    
    /// <summary>
    /// Gets column that maps to the RowVersion database column.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if ((this.mRowVersionColumn != null)) {
          return this.mRowVersionColumn;
        }
        this.mRowVersionColumn = base.GetColumn("RowVersion", true);
        return this.mRowVersionColumn;
      }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Dormelio";
      info.SourceTableName = "ErtsInventoryRelease";
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("ErtsInventoryReleaseID", "ErtsInventoryReleaseID");
      mappings.Add("ErtsReleaseNoteID", "ErtsReleaseNoteID");
      mappings.Add("ErtsInventoryReceiptID", "ErtsInventoryReceiptID");
      mappings.Add("PiecesDelivered", "PiecesDelivered");
      mappings.Add("ModifiedOn", "ModifiedOn");
      mappings.Add("ModifiedBy", "ModifiedBy");
      mappings.Add("RowVersion", "RowVersion");
      return info;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.ErtsInventoryReleaseIDColumn.Caption = "ErtsInventoryReleaseID";
      this.ErtsReleaseNoteIDColumn.Caption = "ErtsReleaseNoteID";
      this.ErtsInventoryReceiptIDColumn.Caption = "ErtsInventoryReceiptID";
      this.PiecesDeliveredColumn.Caption = "PiecesDelivered";
      this.ModifiedOnColumn.Caption = "ModifiedOn";
      this.ModifiedByColumn.Caption = "ModifiedBy";
      this.RowVersionColumn.Caption = "RowVersion";
    }
  }
}
