/*
 * Typed DataTable for CRM roles that maps the Role table under owner System onto entity columns
 * and creates CrmRole rows. Each column property looks up its DataColumn by name through GetColumn
 * on first use and caches it in a private field, so later calls reuse the same object.
 * CreateTableMappingInfo names the source table, the concurrency column and twelve
 * source-to-entity column pairs, of which only RoleID is renamed, to CrmRoleID.
 * InitColumnProperties then sets each column caption to its source column name.
 */
using System; 
using System.Data; 
using System.ComponentModel; 
using FensaFen.Persistence; 
using FensaFen.Util; 
using FensaFen.Persistence.Rdb; 
using CYRETIX.Sequoia.Common; 
using System.Runtime.Serialization;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  [BindingBrowsable(false)]
  public class CrmRoleDataTable : RoleBaseDataTable, IRdbTable {
    #region Constructors
    public CrmRoleDataTable() : base() {}

    /// <summary>
    /// Deserialization constructor, required for a Serializable DataTable; it hands the stream to
    /// the base.
    /// </summary>
    protected CrmRoleDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
    #endregion

    #region Private Properties
    /// <summary>
    /// Each field stays null until its column property is first read, and then holds the looked-up
    /// DataColumn.
    /// </summary>
    private DataColumn mCrmRoleIDColumn = null;
    private DataColumn mRoleTypeIDColumn = null;
    private DataColumn mOrganisationIDColumn = null;
    private DataColumn mRoleNameColumn = null;
    private DataColumn mPrintClientNameColumn = null;
    private DataColumn mDescriptionColumn = null;
    private DataColumn mRoleSettingsColumn = null;
    private DataColumn mCreatedOnColumn = null;
    private DataColumn mCreatedByColumn = null;
    private DataColumn mModifiedOnColumn = null;
    private DataColumn mModifiedByColumn = null;
    private DataColumn mRowVersionColumn = null;
    #endregion // End of Private Properties

    #region Row Instantiation
    /// <summary>
    /// Every row created by this table is a CrmRole, the same type GetRowType reports to the base.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new CrmRole(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(CrmRole);
    }
    #endregion // End of Row Instantiation
    #region Data Source Key Name
    /// <summary>
    /// Names "default" as the data source key for this table.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    #endregion
    #region Column Properties
    public DataColumn CrmRoleIDColumn {
      get {
        if (mCrmRoleIDColumn != null)
          return mCrmRoleIDColumn;
        // GetColumn is called with true for every column here, and caching means the name lookup
        // runs once per property.
        mCrmRoleIDColumn = this.GetColumn("CrmRoleID", true);
        return mCrmRoleIDColumn;
      }
    }

    public DataColumn RoleTypeIDColumn {
      get {
        if (mRoleTypeIDColumn != null)
          return mRoleTypeIDColumn;
        mRoleTypeIDColumn = this.GetColumn("RoleTypeID", true);
        return mRoleTypeIDColumn;
      }
    }

    public DataColumn OrganisationIDColumn {
      get {
        if (mOrganisationIDColumn != null)
          return mOrganisationIDColumn;
        mOrganisationIDColumn = this.GetColumn("OrganisationID", true);
        return mOrganisationIDColumn;
      }
    }

    public DataColumn RoleNameColumn {
      get {
        if (mRoleNameColumn != null)
          return mRoleNameColumn;
        mRoleNameColumn = this.GetColumn("RoleName", true);
        return mRoleNameColumn;
      }
    }

    public DataColumn PrintClientNameColumn {
      get {
        if (mPrintClientNameColumn != null)
          return mPrintClientNameColumn;
        mPrintClientNameColumn = this.GetColumn("PrintClientName", true);
        return mPrintClientNameColumn;
      }
    }

    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null)
          return mDescriptionColumn;
        mDescriptionColumn = this.GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }

    public DataColumn RoleSettingsColumn {
      get {
        if (mRoleSettingsColumn != null)
          return mRoleSettingsColumn;
        mRoleSettingsColumn = this.GetColumn("RoleSettings", true);
        return mRoleSettingsColumn;
      }
    }

    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null)
          return mCreatedOnColumn;
        mCreatedOnColumn = this.GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null)
          return mCreatedByColumn;
        mCreatedByColumn = this.GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null)
          return mModifiedOnColumn;
        mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null)
          return mModifiedByColumn;
        mModifiedByColumn = this.GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null)
          return mRowVersionColumn;
        mRowVersionColumn = this.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion
    #region Table Mapping
    protected override TableMappingInfo CreateTableMappingInfo() {
      var tableMappingInfo = new RdbTableMappingInfo(this);
      // See FensaFen.Persistence.Rdb.RdbTableMappingInfo for more information
      tableMappingInfo.SourceOwnerName = "System";
      tableMappingInfo.SourceTableName = "Role";
  		// RowVersion is named as the concurrency column, matching the RowVersion entity column
  		// mapped below.
  		tableMappingInfo.ConcurrencyColumnName = "RowVersion";
      tableMappingInfo.SourceColumnNames = "*";

      // Column mappings
      var columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the twelve pairs added below, whatever the collection held
      // before.
      columnMappings.Clear();
      // Source RoleID becomes entity CrmRoleID to match the CrmRoleID column property; the rest
      // keep their names, e.g. source RoleName feeds RoleNameColumn.
      columnMappings.Add("RoleID", "CrmRoleID");
      columnMappings.Add("RoleTypeID", "RoleTypeID");
      columnMappings.Add("OrganisationID", "OrganisationID");
      columnMappings.Add("RoleName", "RoleName");
      columnMappings.Add("PrintClientName", "PrintClientName");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("RoleSettings", "RoleSettings");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("CreatedBy", "CreatedBy");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("RowVersion", "RowVersion");
      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      // Adds nothing to the base behaviour.
      base.UpdateTableMappingInfo();
      }
    #endregion // End of Table Mapping

    #region Init Column Properties
    public override void InitColumnProperties() {
      // Base initialisation runs first, so these captions are the ones that remain.
      base.InitColumnProperties();
      // Captions use source column names, so CrmRoleID shows as "RoleID" while every other caption
      // equals its column name.
      this.CrmRoleIDColumn.Caption = "RoleID";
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
    #endregion
}

}
