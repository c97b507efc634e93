namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.Common;
  using System.Linq;
  
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents an <see cref="EntityTable" /> for the objects of type <see cref="CfspControlRole" />.
  /// <para>
  /// Do not create instance of this class explicitly, use the methods exposed by the 
  /// <see cref="PersistenceManager" /> class instead.
  /// </para>
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class CfspControlRoleDataTable : RoleBaseDataTable, IRdbTable {

    private DataColumn mRoleIDColumn;
    private DataColumn mRoleTypeIDColumn;
    private DataColumn mOrganisationIDColumn;
    private DataColumn mPrintClientNameColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mRoleSettingsColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mRowVersionColumn;

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CfspControlRoleDataTable" /> class.
    /// </summary>
    public CfspControlRoleDataTable() : base() {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CfspControlRoleDataTable" /> class.
    /// </summary>
    /// <param name="pInfo">The <see cref="SerializationInfo" /> from which to instantiate this object.</param>
    /// <param name="pContext">The <see cref="StreamingContext" /> from which to instantiate this object.</param>
    protected CfspControlRoleDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) {
    }
    #endregion

    #region Private methods

    /// <summary>
    /// Creates a new row using the specified <see cref="DataRowBuilder" />
    /// </summary>
    /// <param name="pRowBuilder">Row builder.</param>
    /// <returns>A new entity object.</returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new CfspControlRole(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(CfspControlRole);
    }
    #endregion

    /// <summary>
    /// The default <see cref="IRdbDataSource" />.
    /// </summary>
    public override String DataSourceKeyName {
      get {
        return "default";
      }
    }
    /// <summary>
    /// The <see cref="DataColumn" /> for RoleID.
    /// </summary>
        public DataColumn RoleIDColumn {
      get {
        if ((this.mRoleIDColumn != null)) {
          return this.mRoleIDColumn;
        }
        this.mRoleIDColumn = base.GetColumn("RoleID", true);
        return this.mRoleIDColumn;
      }
    }

    /// <summary>
    /// The <see cref="DataColumn" /> for RoleTypeID.
    /// </summary>
        public DataColumn RoleTypeIDColumn {
      get {
        if ((this.mRoleTypeIDColumn != null)) {
          return this.mRoleTypeIDColumn;
        }
        this.mRoleTypeIDColumn = base.GetColumn("RoleTypeID", true);
        return this.mRoleTypeIDColumn;
      }
    }

    /// <summary>
    /// The <see cref="DataColumn" /> for OrganisationID.
    /// </summary>
        public DataColumn OrganisationIDColumn {
      get {
        if ((this.mOrganisationIDColumn != null)) {
          return this.mOrganisationIDColumn;
        }
        this.mOrganisationIDColumn = base.GetColumn("OrganisationID", true);
        return this.mOrganisationIDColumn;
      }
    }

    /// <summary>
    /// The <see cref="DataColumn" /> for PrintClientName.
    /// </summary>
        public DataColumn PrintClientNameColumn {
      get {
        if ((this.mPrintClientNameColumn != null)) {
          return this.mPrintClientNameColumn;
        }
        this.mPrintClientNameColumn = base.GetColumn("PrintClientName", true);
        return this.mPrintClientNameColumn;
      }
    }

    /// <summary>
    /// The <see cref="DataColumn" /> for Description.
    /// </summary>
        public DataColumn DescriptionColumn {
      get {
        if ((this.mDescriptionColumn != null)) {
          return this.mDescriptionColumn;
        }
        this.mDescriptionColumn = base.GetColumn("Description", true);
        return this.mDescriptionColumn;
      }
    }

    /// <summary>
    /// The <see cref="DataColumn" /> for RoleSettings.
    /// </summary>
        public DataColumn RoleSettingsColumn {
      get {
        if ((this.mRoleSettingsColumn != null)) {
          return this.mRoleSettingsColumn;
        }
        this.mRoleSettingsColumn = base.GetColumn("RoleSettings", true);
        return this.mRoleSettingsColumn;
      }
    }

    /// <summary>
    /// The <see cref="DataColumn" /> for CreatedOn.
    /// </summary>
        public DataColumn CreatedOnColumn {
      get {
        if ((this.mCreatedOnColumn != null)) {
          return this.mCreatedOnColumn;
        }
        this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
        return this.mCreatedOnColumn;
      }
    }

    /// <summary>
    /// The <see cref="DataColumn" /> for CreatedBy.
    /// </summary>
        public DataColumn CreatedByColumn {
      get {
        if ((this.mCreatedByColumn != null)) {
          return this.mCreatedByColumn;
        }
        this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
        return this.mCreatedByColumn;
      }
    }

    /// <summary>
    /// The <see cref="DataColumn" /> for ModifiedOn.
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
    /// The <see cref="DataColumn" /> for ModifiedBy.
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
    /// The <see cref="DataColumn" /> for RowVersion.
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

    /// <summary>
    /// This method is overrideable and needs to be implemented in all subclasses
    /// </summary>
    /// <returns>TableMappingInfo</returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "System";
      mappingInfo.SourceTableName = "Role";
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      // Add the base ColumnMappings
      DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("RoleID", "RoleID");
      mappings.Add("RoleTypeID", "RoleTypeID");
      mappings.Add("OrganisationID", "OrganisationID");
      mappings.Add("RoleName", "RoleName");
      mappings.Add("PrintClientName", "PrintClientName");
      mappings.Add("Description", "Description");
      mappings.Add("RoleSettings", "RoleSettings");
      mappings.Add("CreatedOn", "CreatedOn");
      mappings.Add("CreatedBy", "CreatedBy");
      mappings.Add("ModifiedOn", "ModifiedOn");
      mappings.Add("ModifiedBy", "ModifiedBy");
      mappings.Add("RowVersion", "RowVersion");
      return mappingInfo;
    }

    /// <summary>
    /// This method is overrideable and needs to be implemented in all subclasses
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// This method is overrideable and needs to be implemented in all subclasses
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.RoleIDColumn.Caption = "RoleID";
      this.RoleTypeIDColumn.Caption = "RoleTypeID";
      this.OrganisationIDColumn.Caption = "OrganisationID";
      this.RoleNameColumn.Caption = "RoleName";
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
}
