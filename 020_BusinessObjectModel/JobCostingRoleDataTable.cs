namespace CYRETIX.Sequoia.BusinessObjectModel
{
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class JobCostingRoleDataTable : RoleBaseDataTable, IRdbTable
  {
    private DataColumn mJobCostingRoleIDColumn;
    private DataColumn mRoleTypeIDColumn;
    private DataColumn mRoleNameColumn;
    private DataColumn mOrganisationIDColumn;
    private DataColumn mPrintClientNameColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mRoleSettingsColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Default Constructor
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public JobCostingRoleDataTable()
    {
    }

    /// <summary>
    /// Serialization Constructor
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    protected JobCostingRoleDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext)
    {
    }

    /// <summary>
    /// This method initializes a new entity.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new JobCostingRole(pRowBuilder);
    }

    /// <summary>
    /// This method returns the type of the row.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    protected override Type GetRowType()
    {
      return typeof(JobCostingRole);
    }

    #region IRdbTable Members
    /// <summary>
    /// This property returns the key assigned to the datasource named "default" in the PersistenceFactory.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public override string DataSourceKeyName {
      get { return @"default"; }
    }

    #endregion

    #region Sql DataColumns

    /// <summary>
    /// Represents the TypedTable's DataColumn for JobCostingRoleID.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn JobCostingRoleIDColumn
    {
      get
      {
        if (this.mJobCostingRoleIDColumn != null)
        {
          return this.mJobCostingRoleIDColumn;
        }

        this.mJobCostingRoleIDColumn = GetColumn("JobCostingRoleID", true);
        return this.mJobCostingRoleIDColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for RoleTypeID.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn RoleTypeIDColumn
    {
      get
      {
        if (this.mRoleTypeIDColumn != null)
        {
          return this.mRoleTypeIDColumn;
        }

        this.mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
        return this.mRoleTypeIDColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for RoleName.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn RoleNameColumn
    {
      get
      {
        if (this.mRoleNameColumn != null)
        {
          return this.mRoleNameColumn;
        }

        this.mRoleNameColumn = GetColumn("RoleName", true);
        return this.mRoleNameColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for OrganisationID.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn OrganisationIDColumn
    {
      get
      {
        if (this.mOrganisationIDColumn != null)
        {
          return this.mOrganisationIDColumn;
        }

        this.mOrganisationIDColumn = GetColumn("OrganisationID", true);
        return this.mOrganisationIDColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for PrintClientName.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn PrintClientNameColumn
    {
      get
      {
        if (this.mPrintClientNameColumn != null)
        {
          return this.mPrintClientNameColumn;
        }

        this.mPrintClientNameColumn = GetColumn("PrintClientName", true);
        return this.mPrintClientNameColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for Description.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn DescriptionColumn
    {
      get
      {
        if (this.mDescriptionColumn != null)
        {
          return this.mDescriptionColumn;
        }

        this.mDescriptionColumn = GetColumn("Description", true);
        return this.mDescriptionColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for RoleSettings.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn RoleSettingsColumn
    {
      get
      {
        if (this.mRoleSettingsColumn != null)
        {
          return this.mRoleSettingsColumn;
        }

        this.mRoleSettingsColumn = GetColumn("RoleSettings", true);
        return this.mRoleSettingsColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for CreatedOn.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn CreatedOnColumn
    {
      get
      {
        if (this.mCreatedOnColumn != null)
        {
          return this.mCreatedOnColumn;
        }

        this.mCreatedOnColumn = GetColumn("CreatedOn", true);
        return this.mCreatedOnColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for CreatedBy.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn CreatedByColumn
    {
      get
      {
        if (this.mCreatedByColumn != null)
        {
          return this.mCreatedByColumn;
        }

        this.mCreatedByColumn = GetColumn("CreatedBy", true);
        return this.mCreatedByColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for ModifiedOn.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn ModifiedOnColumn
    {
      get
      {
        if (this.mModifiedOnColumn != null)
        {
          return this.mModifiedOnColumn;
        }

        this.mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return this.mModifiedOnColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for ModifiedBy.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn ModifiedByColumn
    {
      get
      {
        if (this.mModifiedByColumn != null)
        {
          return this.mModifiedByColumn;
        }

        this.mModifiedByColumn = GetColumn("ModifiedBy", true);
        return this.mModifiedByColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for RowVersion.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn RowVersionColumn
    {
      get
      {
        if (this.mRowVersionColumn != null)
        {
          return this.mRowVersionColumn;
        }

        this.mRowVersionColumn = GetColumn("RowVersion", true);
        return this.mRowVersionColumn;
      }
    }

    #endregion

    /// <summary>
    /// This method is used to create the table mapping info.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()
    {
      string concurrencyColumnName = @"RowVersion";
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "System" , SourceTableName = "Role" };
      mappingInfo.ConcurrencyColumnName = concurrencyColumnName;

      mappingInfo.SourceColumnNames = "*";

      DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add(@"RoleID", @"JobCostingRoleID");
      columnMappings.Add(@"RoleTypeID", @"RoleTypeID");
      columnMappings.Add(@"RoleName", @"RoleName");
      columnMappings.Add(@"OrganisationID", @"OrganisationID");
      columnMappings.Add(@"PrintClientName", @"PrintClientName");
      columnMappings.Add(@"Description", @"Description");
      columnMappings.Add(@"RoleSettings", @"RoleSettings");
      columnMappings.Add(@"CreatedOn", @"CreatedOn");
      columnMappings.Add(@"CreatedBy", @"CreatedBy");
      columnMappings.Add(@"ModifiedOn", @"ModifiedOn");
      columnMappings.Add(@"ModifiedBy", @"ModifiedBy");
      columnMappings.Add(@"RowVersion", @"RowVersion");

      return mappingInfo;
    }

    /// <summary>
    /// This method is used to update table mapping info.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
    }
    #region Column Captions

    /// <summary>
    /// This method is used once after table initialization to set column captions.
    /// </summary>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();
      this.JobCostingRoleIDColumn.Caption = "RoleID";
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
    #endregion
  }
}
