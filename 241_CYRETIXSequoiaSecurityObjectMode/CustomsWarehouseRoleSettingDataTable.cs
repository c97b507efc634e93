namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Runtime.Serialization;
  using System.Security.Permissions;

  using System.Data;
  using System.Data.SqlTypes;
  using System.Data.Common;


  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  
  /// <summary>
  /// The infrastructure DataTable used to store CustomsWarehouseRoleSetting instances.
  /// </summary>
  [Serializable()]
  [FensaFen.Util.BindingBrowsableAttribute(false)]
  public class CustomsWarehouseRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    
    /// <summary>
    /// Initializes a new instance of the CustomsWarehouseRoleSettingDataTable.
    /// </summary>
    public CustomsWarehouseRoleSettingDataTable() {
    }
    
    /// <summary>
    /// Initializes a new instance of the CustomsWarehouseRoleSettingDataTable from serialized data.
    /// </summary>
    protected CustomsWarehouseRoleSettingDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
            base(pInfo, pContext) {
    }
    
    /// <summary>
    /// Creates a new Entity of this Type.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new CustomsWarehouseRoleSetting(pRowBuilder);
    }
    
    /// <summary>
    /// Returns the type of Entity this table contains.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(CustomsWarehouseRoleSetting);
    }
    
    /// <summary>
    /// Returns the name of the <see cref="FensaFen.Persistence.DataSource" /> to which this Entity Type belongs.  
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    
    #region "Column Accessors"
    
    /// <summary>
    /// Gets the DataColumn which contains the Entities' CustomsWarehouseRoleID property value.
    /// </summary>
    public DataColumn CustomsWarehouseRoleIDColumn {
      get {
        if ((this.mCustomsWarehouseRoleIDColumn != null)) {
          return this.mCustomsWarehouseRoleIDColumn;
        }
        this.mCustomsWarehouseRoleIDColumn = this.GetColumn("CustomsWarehouseRoleID", true);
        return this.mCustomsWarehouseRoleIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the DataColumn which contains the Entities' RoleID property value.
    /// </summary>
    public DataColumn RoleIDColumn {
      get {
        if ((this.mRoleIDColumn != null)) {
          return this.mRoleIDColumn;
        }
        this.mRoleIDColumn = this.GetColumn("RoleID", true);
        return this.mRoleIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the DataColumn which contains the Entities' BadgeID property value.
    /// </summary>
    public DataColumn BadgeIDColumn {
      get {
        if ((this.mBadgeIDColumn != null)) {
          return this.mBadgeIDColumn;
        }
        this.mBadgeIDColumn = this.GetColumn("BadgeID", true);
        return this.mBadgeIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the DataColumn which contains the Entities' RowVersion property value.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if ((this.mRowVersionColumn != null)) {
          return this.mRowVersionColumn;
        }
        this.mRowVersionColumn = this.GetColumn("RowVersion", true);
        return this.mRowVersionColumn;
      }
    }
    #endregion
    
    #region "Table Mapping Info"
    
    /// <summary>
    /// The CreateTableMappingInfo method constructs the default table mapping information for this Entity.
    /// </summary>
    /// <returns>
    /// The constructed ITableMappingInfo
    /// </returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo m = new RdbTableMappingInfo(this);
      
      m.SourceOwnerName = "System";
      m.SourceTableName = "CustomsWarehouseRoleSetting";
      m.ConcurrencyColumnName = "RowVersion";
      m.SourceColumnNames = "*";
      
      DataColumnMappingCollection columnMappings = m.TableMapping.ColumnMappings;
      
      columnMappings.Clear();
      
      columnMappings.Add("CustomsWarehouseRoleID", "CustomsWarehouseRoleID");
      columnMappings.Add("RoleID", "RoleID");
      columnMappings.Add("BadgeID", "BadgeID");
      columnMappings.Add("RowVersion", "RowVersion");
      
      return m;
    }
    
    /// <summary>
    /// Used internally
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    #endregion
    
    #region "Column Property Initializer"
    
    /// <summary>
    /// Initializes the captions of the columns.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      
      this.CustomsWarehouseRoleIDColumn.Caption = "CustomsWarehouseRoleID";
      this.RoleIDColumn.Caption = "RoleID";
      this.BadgeIDColumn.Caption = "BadgeID";
      this.RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
    
    #region "Private and protected members"
    private DataColumn mCustomsWarehouseRoleIDColumn;
    
    private DataColumn mRoleIDColumn;
    
    private DataColumn mBadgeIDColumn;
    
    private DataColumn mRowVersionColumn;
    #endregion
  }
}
