namespace CYRETIX.Sequoia.SecurityObjectModel{
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Xml.Serialization;
  using System.Xml.Schema;
  using System.Runtime.Serialization;

  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  /// <summary>
  /// Represents the strongly named DataTable class. 
  /// </summary>
  [System.SerializableAttribute()]
  [FensaFen.Util.BindingBrowsableAttribute(false)]
  public class RoleTypeDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    private DataColumn mRoleTypeIDColumn;
    private DataColumn mRoleTypeKeyColumn;
    private DataColumn mRoleTypeNameColumn;
    private DataColumn mControllerTypeColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Initializes a new instance of the <see cref="RoleTypeDataTable"/> class.
    /// </summary>
    public RoleTypeDataTable() {
    }
  
    /// <summary>
    /// Initializes a new instance of the <see cref="RoleTypeDataTable"/> class.
    /// </summary>
    protected RoleTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) {
    }
  
    /// <summary>
    /// Constructs a typed row.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    /// <returns></returns>
    /// <remarks>
    /// You cannot create an instance of a typed DataRow. 
    /// The NewXXXRow methods return a DataRow object that has been constructed using the typed row class.
    /// </remarks>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new RoleType(pRowBuilder);
    }
    /// <summary>
    /// Gets the typed <see cref="DataRow"/> class for this table. 
    /// </summary>
    protected override Type GetRowType() {
      return typeof(RoleType);
    }

    /// <summary>
    /// Gets the <see cref="IRdbDataSourceInfo.DataSourceKeyName"/> for the this DataTable instance.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default";}
    }	
	/// <summary>
    /// Gets the <see cref="DataColumn"/> object for the name identified as <c>RoleTypeID</c>.
    /// </summary>
    public DataColumn RoleTypeIDColumn {
      get {
        if ((this.mRoleTypeIDColumn != null)) {
          return this.mRoleTypeIDColumn;
        }
        this.mRoleTypeIDColumn = this.GetColumn("RoleTypeID", true);
        return this.mRoleTypeIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn"/> object for the name identified as <c>RoleTypeKey</c>.
    /// </summary>
    public DataColumn RoleTypeKeyColumn {
      get {
        if ((this.mRoleTypeKeyColumn != null)) {
          return this.mRoleTypeKeyColumn;
        }
        this.mRoleTypeKeyColumn = this.GetColumn("RoleTypeKey", true);
        return this.mRoleTypeKeyColumn;
      }
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn"/> object for the name identified as <c>RoleTypeName</c>.
    /// </summary>
    public DataColumn RoleTypeNameColumn {
      get {
        if ((this.mRoleTypeNameColumn != null)) {
          return this.mRoleTypeNameColumn;
        }
        this.mRoleTypeNameColumn = this.GetColumn("RoleTypeName", true);
        return this.mRoleTypeNameColumn;
      }
    }
    /// <summary>
    /// Gets the <see cref="DataColumn"/> object for the name identified as <c>ControllerType</c>.
    /// </summary>
    public DataColumn ControllerTypeColumn {
      get {
        if ((this.mControllerTypeColumn != null)) {
          return this.mControllerTypeColumn;
        }
        this.mControllerTypeColumn = this.GetColumn("ControllerType", true);
        return this.mControllerTypeColumn;
      }
    }
    /// <summary>
    /// Gets the <see cref="DataColumn"/> object for the name identified as <c>RowVersion</c>.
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

    protected override TableMappingInfo CreateTableMappingInfo() {
      var vTInfo = new RdbTableMappingInfo(this);
      vTInfo.SourceOwnerName = @"System";
      vTInfo.SourceTableName = @"RoleType";
	  vTInfo.ConcurrencyColumnName = @"";
      vTInfo.SourceColumnNames = "*";
      var vMaps = vTInfo.TableMapping.ColumnMappings;
      vMaps.Clear();
      vMaps.Add("RoleTypeID", "RoleTypeID");
      vMaps.Add("RoleTypeKey", "RoleTypeKey");
      vMaps.Add("RoleTypeName", "RoleTypeName");
      vMaps.Add("ControllerType", "ControllerType");
      vMaps.Add("RowVersion", "RowVersion");
      return vTInfo;
    }
    /// <summary>
    /// Give implementors an opportunity to update the TableMappingInfo for the Datatable after calling
    /// the base method. The base method validates that the info reflects the current state of the datasource
    /// and updates it if needed.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
  
    /// <summary>
    /// Stuff any default property values for the columns in this table.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
        this.RoleTypeIDColumn.Caption = "RoleTypeID";
        this.RoleTypeKeyColumn.Caption = "RoleTypeKey";
        this.RoleTypeNameColumn.Caption = "RoleTypeName";
        this.ControllerTypeColumn.Caption = "ControllerType";
        this.RowVersionColumn.Caption = "RowVersion";} // end of InitColumnProperties method
}
}
