/*
 * Typed DataTable for export-air role badge rows. It makes every new row an ExportAirRoleBadge,
 * names the data source key, and caches each DataColumn on first access. It also maps the six
 * columns one-to-one onto the ExportAirRoleBadge source table and sets each column's caption to
 * its own name.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb; 

namespace CYRETIX.Sequoia.SecurityObjectModel {
  #region ExportAirRoleBadgeDataTable
   
  [BindingBrowsableAttribute(false), Serializable()]
  public class ExportAirRoleBadgeDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    #region Constructors

    public ExportAirRoleBadgeDataTable() {     
    }
    
    /// <summary>
    /// Serialization constructor; it only passes the stream data to the base table.
    /// </summary>
    protected ExportAirRoleBadgeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {     
    }
    #endregion
    #region NewRowFromBuilder, GetRowType

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Rows built by this table are ExportAirRoleBadge instances, which is what the row's
      // TypedTable and the descriptors expect.
      return new ExportAirRoleBadge(pRowBuilder);
    } 

    protected override Type GetRowType() {
      // Must name the same type NewRowFromBuilder creates.
      return typeof(ExportAirRoleBadge);
    } 
    #endregion
    #region DataSourceKeyName

    public override string DataSourceKeyName {
      get {        
        // Both tables here return the key "default".
        return "default";
      }      
    } 
    #endregion
    #region Table specific properties
  
    #region ExportAirRoleBadgeIDColumn
    private DataColumn mExportAirRoleBadgeIDColumn;
    public DataColumn ExportAirRoleBadgeIDColumn {
      get {      
        // Lazy cache: the first call looks the column up by name and stores it, and later calls
        // return the stored column. If the lookup returns null, nothing is cached and each call
        // repeats it; every other column accessor works the same way.
        if (mExportAirRoleBadgeIDColumn != null)
          return mExportAirRoleBadgeIDColumn;
        
        mExportAirRoleBadgeIDColumn = base.GetColumn("ExportAirRoleBadgeID", true);        
        return mExportAirRoleBadgeIDColumn;
      }
    }
    #endregion    
    #region ExportAirRoleIDColumn
    private DataColumn mExportAirRoleIDColumn;
    public DataColumn ExportAirRoleIDColumn {
      get {      
        if (mExportAirRoleIDColumn != null)
          return mExportAirRoleIDColumn;
        
        mExportAirRoleIDColumn = base.GetColumn("ExportAirRoleID", true);        
        return mExportAirRoleIDColumn;
      }
    }
    #endregion    
    #region BadgeIDColumn
    private DataColumn mBadgeIDColumn;
    public DataColumn BadgeIDColumn {
      get {      
        if (mBadgeIDColumn != null)
          return mBadgeIDColumn;
        
        mBadgeIDColumn = base.GetColumn("BadgeID", true);        
        return mBadgeIDColumn;
      }
    }
    #endregion    
    #region CreatedOnColumn
    private DataColumn mCreatedOnColumn;
    public DataColumn CreatedOnColumn {
      get {      
        if (mCreatedOnColumn != null)
          return mCreatedOnColumn;
        
        mCreatedOnColumn = base.GetColumn("CreatedOn", true);        
        return mCreatedOnColumn;
      }
    }
    #endregion    
    #region CreatedByColumn
    private DataColumn mCreatedByColumn;
    public DataColumn CreatedByColumn {
      get {      
        if (mCreatedByColumn != null)
          return mCreatedByColumn;
        
        mCreatedByColumn = base.GetColumn("CreatedBy", true);        
        return mCreatedByColumn;
      }
    }
    #endregion    
    #region RowVersionColumn
    private DataColumn mRowVersionColumn;
    public DataColumn RowVersionColumn {
      get {      
        if (mRowVersionColumn != null)
          return mRowVersionColumn;
        
        mRowVersionColumn = base.GetColumn("RowVersion", true);        
        return mRowVersionColumn;
      }
    }
    #endregion
    #endregion
    #region CreateTableMappingInfo

    /// <summary>
    /// Creates the table mapping for this table.
    /// </summary>
    override protected TableMappingInfo CreateTableMappingInfo() {
      // Initialize the RdbTableMappingInfo
      var mappingInfo = new RdbTableMappingInfo(this) {
        SourceOwnerName = "System",
        SourceTableName = "ExportAirRoleBadge",
        ConcurrencyColumnName = "",
        SourceColumnNames = "*"
      };

      // Initialize Column mappings.
      var columnMapping = mappingInfo.TableMapping.ColumnMappings;
      // Cleared first so the mapping holds exactly the six pairs below.
      columnMapping.Clear();

      // Each pair maps a table column to a source column of the same name.
      columnMapping.Add("ExportAirRoleBadgeID", "ExportAirRoleBadgeID");
      columnMapping.Add("ExportAirRoleID", "ExportAirRoleID");
      columnMapping.Add("BadgeID", "BadgeID");
      columnMapping.Add("CreatedOn", "CreatedOn");
      columnMapping.Add("CreatedBy", "CreatedBy");
      columnMapping.Add("RowVersion", "RowVersion");

      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion

    #region InitColumnProperties

    public override void InitColumnProperties() {
      // The base runs first, then each caption is set to the column's name; each accessor call
      // also fills its cache.
      base.InitColumnProperties();
      ExportAirRoleBadgeIDColumn.Caption = "ExportAirRoleBadgeID";
      ExportAirRoleIDColumn.Caption = "ExportAirRoleID";
      BadgeIDColumn.Caption = "BadgeID";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
  #endregion
}
