namespace CYRETIX.Sequoia.SecurityObjectModel
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    

    #region ExportOceanRoleDataTable

    /// <summary/> 
  [Serializable()]
  [BindingBrowsable(false)]
  public class ExportOceanRoleDataTable : RoleBaseDataTable, IRdbTable
  {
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
    ///  Constructor.  Called by <see cref="DataSet.Tables" />when reading the schema, 
    ///  typically from <see cref="DataSet.ReadXml" />.
    ///  You should never need to invoke this constructor explicitly.
    /// </summary>
    public ExportOceanRoleDataTable() : base()
    {
    }

/// <summary>
/// Constructor used by deserialization.  All FensaFen entity classes must
/// provide a constructor with this signature, though it will always be unused when
/// using Remoting over TCP.
/// </summary>
    protected ExportOceanRoleDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
    {
    }
    #endregion

    /// <exclude/>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new ExportOceanRole(pRowBuilder); 
    }

    /// <exclude/>
    protected override Type GetRowType() 
    {
      return typeof(ExportOceanRole); 
    }

    #region DataSourceKeyName
    /// <summary>
    /// This is the EntityManager key name for the DataSource associated with this table.
    /// </summary>
    public override string DataSourceKeyName 
    { 
      get 
      {
        return "default";
      }
    } 
    #endregion

    #region Columns

    #region RoleIDColumn
    /// <summary>
    /// Column definition for property RoleID.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.RoleID" />.
    /// </summary>
    public DataColumn RoleIDColumn
    {
      get
      {
        if (this.mRoleIDColumn != null)
          return this.mRoleIDColumn;
        this.mRoleIDColumn = this.GetColumn("RoleID",
          true);
        return this.mRoleIDColumn;
      }
    }
    #endregion

    #region RoleTypeIDColumn
    /// <summary>
    /// Column definition for property RoleTypeID.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.RoleTypeID" />.
    /// </summary>
    public DataColumn RoleTypeIDColumn
    {
      get
      {
        if (this.mRoleTypeIDColumn != null)
          return this.mRoleTypeIDColumn;
        this.mRoleTypeIDColumn = this.GetColumn("RoleTypeID",
          true);
        return this.mRoleTypeIDColumn;
      }
    }
    #endregion

    #region OrganisationIDColumn
    /// <summary>
    /// Column definition for property OrganisationID.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.OrganisationID" />.
    /// </summary>
    public DataColumn OrganisationIDColumn
    {
      get
      {
        if (this.mOrganisationIDColumn != null)
          return this.mOrganisationIDColumn;
        this.mOrganisationIDColumn = this.GetColumn("OrganisationID",
          true);
        return this.mOrganisationIDColumn;
      }
    }
    #endregion

    #region PrintClientNameColumn
    /// <summary>
    /// Column definition for property PrintClientName.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.PrintClientName" />.
    /// </summary>
    public DataColumn PrintClientNameColumn
    {
      get
      {
        if (this.mPrintClientNameColumn != null)
          return this.mPrintClientNameColumn;
        this.mPrintClientNameColumn = this.GetColumn("PrintClientName",
          true);
        return this.mPrintClientNameColumn;
      }
    }
    #endregion

    #region DescriptionColumn
    /// <summary>
    /// Column definition for property Description.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.Description" />.
    /// </summary>
    public DataColumn DescriptionColumn
    {
      get
      {
        if (this.mDescriptionColumn != null)
          return this.mDescriptionColumn;
        this.mDescriptionColumn = this.GetColumn("Description",
          true);
        return this.mDescriptionColumn;
      }
    }
    #endregion

    #region RoleSettingsColumn
    /// <summary>
    /// Column definition for property RoleSettings.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.RoleSettings" />.
    /// </summary>
    public DataColumn RoleSettingsColumn
    {
      get
      {
        if (this.mRoleSettingsColumn != null)
          return this.mRoleSettingsColumn;
        this.mRoleSettingsColumn = this.GetColumn("RoleSettings",
          true);
        return this.mRoleSettingsColumn;
      }
    }
    #endregion

    #region CreatedOnColumn
    /// <summary>
    /// Column definition for property CreatedOn.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.CreatedOn" />.
    /// </summary>
    public DataColumn CreatedOnColumn
    {
      get
      {
        if (this.mCreatedOnColumn != null)
          return this.mCreatedOnColumn;
        this.mCreatedOnColumn = this.GetColumn("CreatedOn",
          true);
        return this.mCreatedOnColumn;
      }
    }
    #endregion

    #region CreatedByColumn
    /// <summary>
    /// Column definition for property CreatedBy.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.CreatedBy" />.
    /// </summary>
    public DataColumn CreatedByColumn
    {
      get
      {
        if (this.mCreatedByColumn != null)
          return this.mCreatedByColumn;
        this.mCreatedByColumn = this.GetColumn("CreatedBy",
          true);
        return this.mCreatedByColumn;
      }
    }
    #endregion

    #region ModifiedOnColumn
    /// <summary>
    /// Column definition for property ModifiedOn.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.ModifiedOn" />.
    /// </summary>
    public DataColumn ModifiedOnColumn
    {
      get
      {
        if (this.mModifiedOnColumn != null)
          return this.mModifiedOnColumn;
        this.mModifiedOnColumn = this.GetColumn("ModifiedOn",
          true);
        return this.mModifiedOnColumn;
      }
    }
    #endregion

    #region ModifiedByColumn
    /// <summary>
    /// Column definition for property ModifiedBy.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.ModifiedBy" />.
    /// </summary>
    public DataColumn ModifiedByColumn
    {
      get
      {
        if (this.mModifiedByColumn != null)
          return this.mModifiedByColumn;
        this.mModifiedByColumn = this.GetColumn("ModifiedBy",
          true);
        return this.mModifiedByColumn;
      }
    }
    #endregion

    #region RowVersionColumn
    /// <summary>
    /// Column definition for property RowVersion.
    /// This is the underlying DataColumn for
    /// <see cref="ExportOceanRole.RowVersion" />.
    /// </summary>
    public DataColumn RowVersionColumn
    {
      get
      {
        if (this.mRowVersionColumn != null)
          return this.mRowVersionColumn;
        this.mRowVersionColumn = this.GetColumn("RowVersion",
          true);
        return this.mRowVersionColumn;
      }
    }
    #endregion

    #endregion Columns

    #region TableMappingInfo
    /// <exclude/>
    protected override TableMappingInfo CreateTableMappingInfo() 
    {
      RdbTableMappingInfo mapping;

      // create the IDbTableMapping
      mapping = new RdbTableMappingInfo(this);
      mapping.SourceOwnerName = "System";
      mapping.SourceTableName = "Role";
      mapping.ConcurrencyColumnName = "";
      mapping.SourceColumnNames = "*";

      System.Data.Common.DataColumnMappingCollection c = mapping.TableMapping.ColumnMappings;
      c.Clear();
      c.Add("RoleID", "RoleID");
      c.Add("RoleTypeID", "RoleTypeID");
      c.Add("OrganisationID", "OrganisationID");
      c.Add("RoleName", "RoleName");
      c.Add("PrintClientName", "PrintClientName");
      c.Add("Description", "Description");
      c.Add("RoleSettings", "RoleSettings");
      c.Add("CreatedOn", "CreatedOn");
      c.Add("CreatedBy", "CreatedBy");
      c.Add("ModifiedOn", "ModifiedOn");
      c.Add("ModifiedBy", "ModifiedBy");
      c.Add("RowVersion", "RowVersion");

      return mapping;
    }

    /// <exclude/>
    protected override void UpdateTableMappingInfo() 
    {
      base.UpdateTableMappingInfo();
    }
    #endregion

    /// <exclude/>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();
      this.RoleIDColumn.Caption="RoleID";
      this.RoleTypeIDColumn.Caption="RoleTypeID";
      this.OrganisationIDColumn.Caption="OrganisationID";
      this.RoleNameColumn.Caption="RoleName";
      this.PrintClientNameColumn.Caption="PrintClientName";
      this.DescriptionColumn.Caption="Description";
      this.RoleSettingsColumn.Caption="RoleSettings";
      this.CreatedOnColumn.Caption="CreatedOn";
      this.CreatedByColumn.Caption="CreatedBy";
      this.ModifiedOnColumn.Caption="ModifiedOn";
      this.ModifiedByColumn.Caption="ModifiedBy";
      this.RowVersionColumn.Caption="RowVersion";
    }
  }
  #endregion
}
