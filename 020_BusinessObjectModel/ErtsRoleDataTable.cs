namespace CYRETIX.Sequoia.BusinessObjectModel {

  #region ErtsRoleDataTable

  /// <summary>
  /// A typed DataTable representing the data table '<see cref="ErtsRole"/>' queried from the data source '<c>default</c>'. 
  /// </summary>
  /// <remarks>
  /// <para>
  /// This class is generated from the '<c>default</c>' data source schema.
  /// </para>
  /// </remarks>
  [System.Serializable]
  [FensaFen.Util.BindingBrowsableAttribute(false)]
  public class ErtsRoleDataTable : CYRETIX.Sequoia.BusinessObjectModel.RoleBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable {

    #region Constructors

    /// <summary>
    /// Creates a new instance of the '<see cref="ErtsRoleDataTable"/>' class.
    /// </summary>
    public ErtsRoleDataTable() : base() {
      
    }

    #endregion

    #region Constructor Helpers

    /// <summary>
    /// Creates a new instance of the '<see cref="ErtsRoleDataTable"/>' class using the provided <see cref="System.Runtime.Serialization.SerializationInfo"/> and <see cref="System.Runtime.Serialization.StreamingContext"/>.
    /// </summary>
    protected ErtsRoleDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
        base(pInfo, pContext) {
    }
   
    
    /// <summary>
    /// Creates a new <see cref="ErtsRole"/> using the specified <see cref="System.Data.DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new ErtsRole(pRowBuilder);
    }

    /// <summary>
    /// Returns the <see cref="ErtsRole"/> base type.
    /// </summary>
    protected override System.Type GetRowType() {
      return typeof(ErtsRole);
    }

    #endregion

    /// <summary>
    /// The name of the data source from which this table was queried.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="ErtsRoleID"/>.
    /// </summary>
    public System.Data.DataColumn ErtsRoleIDColumn {
      get {
        if (this.mErtsRoleIDColumn != null) {
          return this.mErtsRoleIDColumn;
        }
        this.mErtsRoleIDColumn = this.GetColumn("ErtsRoleID", true);
        return this.mErtsRoleIDColumn;
      }
    }
    private System.Data.DataColumn mErtsRoleIDColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="RoleTypeID"/>.
    /// </summary>
    public System.Data.DataColumn RoleTypeIDColumn {
      get {
        if (this.mRoleTypeIDColumn != null) {
          return this.mRoleTypeIDColumn;
        }
        this.mRoleTypeIDColumn = this.GetColumn("RoleTypeID", true);
        return this.mRoleTypeIDColumn;
      }
    }
    private System.Data.DataColumn mRoleTypeIDColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="RoleName"/>.
    /// </summary>
    public System.Data.DataColumn RoleNameColumn {
      get {
        if (this.mRoleNameColumn != null) {
          return this.mRoleNameColumn;
        }
        this.mRoleNameColumn = this.GetColumn("RoleName", true);
        return this.mRoleNameColumn;
      }
    }
    private System.Data.DataColumn mRoleNameColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="OrganisationID"/>.
    /// </summary>
    public System.Data.DataColumn OrganisationIDColumn {
      get {
        if (this.mOrganisationIDColumn != null) {
          return this.mOrganisationIDColumn;
        }
        this.mOrganisationIDColumn = this.GetColumn("OrganisationID", true);
        return this.mOrganisationIDColumn;
      }
    }
    private System.Data.DataColumn mOrganisationIDColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="PrintClientName"/>.
    /// </summary>
    public System.Data.DataColumn PrintClientNameColumn {
      get {
        if (this.mPrintClientNameColumn != null) {
          return this.mPrintClientNameColumn;
        }
        this.mPrintClientNameColumn = this.GetColumn("PrintClientName", true);
        return this.mPrintClientNameColumn;
      }
    }
    private System.Data.DataColumn mPrintClientNameColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="Description"/>.
    /// </summary>
    public System.Data.DataColumn DescriptionColumn {
      get {
        if (this.mDescriptionColumn != null) {
          return this.mDescriptionColumn;
        }
        this.mDescriptionColumn = this.GetColumn("Description", true);
        return this.mDescriptionColumn;
      }
    }
    private System.Data.DataColumn mDescriptionColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="RoleSettings"/>.
    /// </summary>
    public System.Data.DataColumn RoleSettingsColumn {
      get {
        if (this.mRoleSettingsColumn != null) {
          return this.mRoleSettingsColumn;
        }
        this.mRoleSettingsColumn = this.GetColumn("RoleSettings", true);
        return this.mRoleSettingsColumn;
      }
    }
    private System.Data.DataColumn mRoleSettingsColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="CreatedOn"/>.
    /// </summary>
    public System.Data.DataColumn CreatedOnColumn {
      get {
        if (this.mCreatedOnColumn != null) {
          return this.mCreatedOnColumn;
        }
        this.mCreatedOnColumn = this.GetColumn("CreatedOn", true);
        return this.mCreatedOnColumn;
      }
    }
    private System.Data.DataColumn mCreatedOnColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="CreatedBy"/>.
    /// </summary>
    public System.Data.DataColumn CreatedByColumn {
      get {
        if (this.mCreatedByColumn != null) {
          return this.mCreatedByColumn;
        }
        this.mCreatedByColumn = this.GetColumn("CreatedBy", true);
        return this.mCreatedByColumn;
      }
    }
    private System.Data.DataColumn mCreatedByColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="ModifiedOn"/>.
    /// </summary>
    public System.Data.DataColumn ModifiedOnColumn {
      get {
        if (this.mModifiedOnColumn != null) {
          return this.mModifiedOnColumn;
        }
        this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
        return this.mModifiedOnColumn;
      }
    }
    private System.Data.DataColumn mModifiedOnColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="ModifiedBy"/>.
    /// </summary>
    public System.Data.DataColumn ModifiedByColumn {
      get {
        if (this.mModifiedByColumn != null) {
          return this.mModifiedByColumn;
        }
        this.mModifiedByColumn = this.GetColumn("ModifiedBy", true);
        return this.mModifiedByColumn;
      }
    }
    private System.Data.DataColumn mModifiedByColumn;

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="RowVersion"/>.
    /// </summary>
    public System.Data.DataColumn RowVersionColumn {
      get {
        if (this.mRowVersionColumn != null) {
          return this.mRowVersionColumn;
        }
        this.mRowVersionColumn = this.GetColumn("RowVersion", true);
        return this.mRowVersionColumn;
      }
    }
    private System.Data.DataColumn mRowVersionColumn;

    #region Table Mapping

    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      FensaFen.Persistence.Rdb.RdbTableMappingInfo info = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);    
      // Sets the source owner and source table names
      info.SourceOwnerName = "System";
      info.SourceTableName = "Role";
      // Sets the concurrency property
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";
      
      // Create the mapping between DataTable and the DataSource's Table and sets it on the TableMapping property.
      System.Data.Common.DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("RoleID", "ErtsRoleID");
      columnMappings.Add("RoleTypeID", "RoleTypeID");
      columnMappings.Add("RoleName", "RoleName");
      columnMappings.Add("OrganisationID", "OrganisationID");
      columnMappings.Add("PrintClientName", "PrintClientName");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("RoleSettings", "RoleSettings");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("CreatedBy", "CreatedBy");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("RowVersion", "RowVersion");
      return info;
    }
    
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    
    #endregion
    
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.ErtsRoleIDColumn.Caption = "RoleID";
      this.RoleTypeIDColumn.Caption = "RoleTypeID";
      this.RoleNameColumn.Caption = "RoleName";
      this.OrganisationIDColumn.Caption = "OrganisationID";
      this.PrintClientNameColumn.Caption = "PrintClientName";
      this.DescriptionColumn.Caption = "Description";
      this.RoleSettingsColumn.Caption = "RoleSettings";
      this.CreatedOnColumn.Caption = "CreatedOn";
      this.CreatedByColumn.Caption = "CreatedBy";
      this.ModifiedOnColumn.Caption = "ModifiedOn";
      this.ModifiedByColumn.Caption = "ModifiedBy";
      this.RowVersionColumn.Caption = "RowVersion";
    }
  }
  #endregion
}
