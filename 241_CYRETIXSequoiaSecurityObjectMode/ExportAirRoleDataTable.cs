/*
 * Typed DataTable for export-air roles, derived from RoleBaseDataTable and mapped to the Role
 * source table. It builds every row as an ExportAirRole and caches eleven column lookups on first
 * access. Its mapping links twelve columns, RoleName included, to source columns of the same name,
 * and InitColumnProperties captions all twelve after the base setup.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb; 

namespace CYRETIX.Sequoia.SecurityObjectModel {
  #region ExportAirRoleDataTable
   
  [BindingBrowsableAttribute(false), Serializable()]
  public class ExportAirRoleDataTable : RoleBaseDataTable, IRdbTable {
    #region Constructors

    public ExportAirRoleDataTable() {     
    }
    
    /// <summary>
    /// Serialization constructor; it hands the stream data to RoleBaseDataTable.
    /// </summary>
    protected ExportAirRoleDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {     
    }
    #endregion
    #region NewRowFromBuilder, GetRowType

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Every row created here is an ExportAirRole, so rows read through this table get that
      // type's CompareTo, Clone and save behaviour.
      return new ExportAirRole(pRowBuilder);
    } 

    protected override Type GetRowType() {
      // Kept consistent with NewRowFromBuilder.
      return typeof(ExportAirRole);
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
  
    #region RoleIDColumn
    private DataColumn mRoleIDColumn;
    public DataColumn RoleIDColumn {
      get {      
        // Cached after the first successful lookup by name; a null result is not cached and is
        // looked up again on the next call. The other column accessors in this class follow the
        // same pattern.
        if (mRoleIDColumn != null)
          return mRoleIDColumn;
        
        mRoleIDColumn = base.GetColumn("RoleID", true);        
        return mRoleIDColumn;
      }
    }
    #endregion    
    #region RoleTypeIDColumn
    private DataColumn mRoleTypeIDColumn;
    public DataColumn RoleTypeIDColumn {
      get {      
        if (mRoleTypeIDColumn != null)
          return mRoleTypeIDColumn;
        
        mRoleTypeIDColumn = base.GetColumn("RoleTypeID", true);        
        return mRoleTypeIDColumn;
      }
    }
    #endregion    
    #region OrganisationIDColumn
    private DataColumn mOrganisationIDColumn;
    public DataColumn OrganisationIDColumn {
      get {      
        if (mOrganisationIDColumn != null)
          return mOrganisationIDColumn;
        
        mOrganisationIDColumn = base.GetColumn("OrganisationID", true);        
        return mOrganisationIDColumn;
      }
    }
    #endregion    
    #region PrintClientNameColumn
    private DataColumn mPrintClientNameColumn;
    public DataColumn PrintClientNameColumn {
      get {      
        if (mPrintClientNameColumn != null)
          return mPrintClientNameColumn;
        
        mPrintClientNameColumn = base.GetColumn("PrintClientName", true);        
        return mPrintClientNameColumn;
      }
    }
    #endregion    
    #region DescriptionColumn
    private DataColumn mDescriptionColumn;
    public DataColumn DescriptionColumn {
      get {      
        if (mDescriptionColumn != null)
          return mDescriptionColumn;
        
        mDescriptionColumn = base.GetColumn("Description", true);        
        return mDescriptionColumn;
      }
    }
    #endregion    
    #region RoleSettingsColumn
    private DataColumn mRoleSettingsColumn;
    public DataColumn RoleSettingsColumn {
      get {      
        if (mRoleSettingsColumn != null)
          return mRoleSettingsColumn;
        
        // RoleSettings is one of the mapped Role columns, alongside the separate
        // ExportAirRoleSetting entity attached by ExportAirRole.
        mRoleSettingsColumn = base.GetColumn("RoleSettings", true);        
        return mRoleSettingsColumn;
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
    #region ModifiedOnColumn
    private DataColumn mModifiedOnColumn;
    public DataColumn ModifiedOnColumn {
      get {      
        if (mModifiedOnColumn != null)
          return mModifiedOnColumn;
        
        mModifiedOnColumn = base.GetColumn("ModifiedOn", true);        
        return mModifiedOnColumn;
      }
    }
    #endregion    
    #region ModifiedByColumn
    private DataColumn mModifiedByColumn;
    public DataColumn ModifiedByColumn {
      get {      
        if (mModifiedByColumn != null)
          return mModifiedByColumn;
        
        mModifiedByColumn = base.GetColumn("ModifiedBy", true);        
        return mModifiedByColumn;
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
        SourceTableName = "Role",
        ConcurrencyColumnName = "",
        SourceColumnNames = "*"
      };

      // Initialize Column mappings.
      var columnMapping = mappingInfo.TableMapping.ColumnMappings;
      // Cleared before adding so the mapping contains exactly these twelve pairs.
      columnMapping.Clear();

      columnMapping.Add("RoleID", "RoleID");
      columnMapping.Add("RoleTypeID", "RoleTypeID");
      columnMapping.Add("OrganisationID", "OrganisationID");
      // RoleName is mapped like the rest, though this class declares no cached accessor for it.
      columnMapping.Add("RoleName", "RoleName");
      columnMapping.Add("PrintClientName", "PrintClientName");
      columnMapping.Add("Description", "Description");
      columnMapping.Add("RoleSettings", "RoleSettings");
      columnMapping.Add("CreatedOn", "CreatedOn");
      columnMapping.Add("CreatedBy", "CreatedBy");
      columnMapping.Add("ModifiedOn", "ModifiedOn");
      columnMapping.Add("ModifiedBy", "ModifiedBy");
      columnMapping.Add("RowVersion", "RowVersion");

      // The source table is "Role", so export-air roles are read from and written to that table.
      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      // Adds nothing to the base behaviour.
      base.UpdateTableMappingInfo();
    }
    #endregion

    #region InitColumnProperties

    public override void InitColumnProperties() {
      // The base runs first; the captions are then set to the plain column names.
      base.InitColumnProperties();
      RoleIDColumn.Caption = "RoleID";
      RoleTypeIDColumn.Caption = "RoleTypeID";
      OrganisationIDColumn.Caption = "OrganisationID";
      // The caption for RoleName goes through RoleNameColumn, the one column accessor this class
      // does not declare.
      RoleNameColumn.Caption = "RoleName";
      PrintClientNameColumn.Caption = "PrintClientName";
      DescriptionColumn.Caption = "Description";
      RoleSettingsColumn.Caption = "RoleSettings";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
  #endregion
}
