namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;

  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents the DataTable that holds all the data for CYRETIX.Sequoia.BusinessObjectModel.<see cref="JobCostingRoleSetting"/> instances.
  /// A JobCostingRoleSettingDataTable holds all CYRETIX.Sequoia.BusinessObjectModel.JobCostingRoleSettings currently loaded within a
  /// specific   PersistenceManager.
  /// </summary>
  [Serializable()]
  [BindingBrowsableAttribute(false)]
	public class JobCostingRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Constructor
    /// </summary>
    public JobCostingRoleSettingDataTable() { }

    /// <summary>
    /// Constructor used during Serialization
    /// </summary>
	  protected JobCostingRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext)
		  : base(pInfo, pContext) { }

    ///<summary>
    /// Create a new CYRETIX.Sequoia.BusinessObjectModel.<see cref="JobCostingRoleSetting"/> instance from a DataRowBuilder
    ///</summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobCostingRoleSetting(pRowBuilder);
    }

    /// <summary>
    ///	Get the Type of the CYRETIX.Sequoia.BusinessObjectModel.JobCostingRoleSetting class
    /// </summary>
    protected override Type GetRowType() {
	    return typeof(JobCostingRoleSetting);
    }

    /// <summary>
    /// The name of the DataSource, a .NET connection string or a key in the app.config or web.config, where 
    /// this table resides.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

	  // Column property accessors
    #region JobCostingRoleIDColumn

    private DataColumn mJobCostingRoleIDColumn;

    /// <summary>
    /// Gets the Column for the database table's JobCostingRoleID column.
    /// </summary>
    public DataColumn JobCostingRoleIDColumn {
      get {
        if (mJobCostingRoleIDColumn != null) return mJobCostingRoleIDColumn;
        mJobCostingRoleIDColumn = GetColumn("JobCostingRoleID", true);
        return mJobCostingRoleIDColumn;
      }
    }

    #endregion //JobCostingRoleIDColumn

    #region RoleIDColumn

    private DataColumn mRoleIDColumn;

    /// <summary>
    /// Gets the Column for the database table's RoleID column.
    /// </summary>
    public DataColumn RoleIDColumn {
      get {
        if (mRoleIDColumn != null) return mRoleIDColumn;
        mRoleIDColumn = GetColumn("RoleID", true);
        return mRoleIDColumn;
      }
    }

    #endregion //RoleIDColumn

    #region RowVersionColumn

    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Gets the Column for the database table's RowVersion column.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    #endregion //RowVersionColumn

    #region TableMappingInfo
		/// <summary>
    /// Constructs the runtime information needed to interact with the database.
    /// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {

      RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
        SourceOwnerName = "System",
        SourceTableName = "JobCostingRoleSetting",    
      };
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("JobCostingRoleID", "JobCostingRoleID");
      columnMappings.Add("RoleID", "RoleID");
      columnMappings.Add("RowVersion", "RowVersion");
      return info;
		}

    /// <summary>
    /// Update the information needed to interact with the database. Only useful after the DataTable has been constructed.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion TableMappingInfo

    /// <summary>
    /// This method initializes custom column properties, such as captions. This only affects a local client's
    /// schema. It does not affect any databases.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();

      JobCostingRoleIDColumn.Caption = "JobCostingRoleID";
      RoleIDColumn.Caption = "RoleID";
      RowVersionColumn.Caption = "RowVersion";

    }
  }
}
