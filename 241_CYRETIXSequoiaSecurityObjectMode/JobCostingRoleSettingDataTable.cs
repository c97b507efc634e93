namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Xml.XPath;

  /// <summary>
  /// A typed <see cref="DataTable"/> used to hold entities of
  /// type <see cref="JobCostingRoleSetting"/>.  
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class JobCostingRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    #region Instance constructors
    /// <summary>
    /// Use this constructor to create a new JobCostingRoleSettingDataTable instance.
    /// </summary>
    public JobCostingRoleSettingDataTable() : base() {
    }

    /// <summary>
    /// Serialization constructor that is used during remoting.
    /// </summary>
    protected JobCostingRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }
    #endregion

    #region CreateNewRow
    /// <summary>
    /// Instantiates and returns a <see cref="JobCostingRoleSetting"/> row.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    /// <returns></returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobCostingRoleSetting(pRowBuilder);
    }

    /// <summary>
    /// Gets the row type associated with this table.
    /// </summary>
    /// <returns>Returns the table row type, which is typically JobCostingRoleSetting.</returns>
    protected override Type GetRowType() {
      return typeof(JobCostingRoleSetting);
    }
    #endregion

    #region DataSourceKeyName
    /// <summary>
    /// Gets the name of the default DataSourceInfo to use for all queries and updates against 
    /// this table unless otherwise specified.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    #endregion

    #region Column Accessors
    #region JobCostingRoleIDColumn
    private DataColumn mJobCostingRoleIDColumn;

    /// <summary>
    /// Gets the DataColumn for JobCostingRoleSetting.JobCostingRoleID.
    /// </summary>
    public DataColumn JobCostingRoleIDColumn {
      get {
        if (this.mJobCostingRoleIDColumn != null) {
          return this.mJobCostingRoleIDColumn;
        }
        this.mJobCostingRoleIDColumn = base.GetColumn("JobCostingRoleID", true);
        return this.mJobCostingRoleIDColumn;
      }
    }
    #endregion

    #region RoleIDColumn
    private DataColumn mRoleIDColumn;

    /// <summary>
    /// Gets the DataColumn for JobCostingRoleSetting.RoleID.
    /// </summary>
    public DataColumn RoleIDColumn {
      get {
        if (this.mRoleIDColumn != null) {
          return this.mRoleIDColumn;
        }
        this.mRoleIDColumn = base.GetColumn("RoleID", true);
        return this.mRoleIDColumn;
      }
    }
    #endregion

    #region CreditNoteLimitAmountColumn
    private DataColumn mCreditNoteLimitAmountColumn;

    /// <summary>
    /// Gets the DataColumn for JobCostingRoleSetting.CreditNoteLimitAmount.
    /// </summary>
    public DataColumn CreditNoteLimitAmountColumn {
      get {
        if (this.mCreditNoteLimitAmountColumn != null) {
          return this.mCreditNoteLimitAmountColumn;
        }
        this.mCreditNoteLimitAmountColumn = base.GetColumn("CreditNoteLimitAmount", true);
        return this.mCreditNoteLimitAmountColumn;
      }
    }
    #endregion

    #region MaximumVarianceAllowedPercentageColumn
    private DataColumn mMaximumVarianceAllowedPercentageColumn;

    /// <summary>
    /// Gets the DataColumn for JobCostingRoleSetting.MaximumVarianceAllowedPercentage.
    /// </summary>
    public DataColumn MaximumVarianceAllowedPercentageColumn {
      get {
        if (this.mMaximumVarianceAllowedPercentageColumn != null) {
          return this.mMaximumVarianceAllowedPercentageColumn;
        }
        this.mMaximumVarianceAllowedPercentageColumn = base.GetColumn("MaximumVarianceAllowedPercentage", true);
        return this.mMaximumVarianceAllowedPercentageColumn;
      }
    }
    #endregion

    #region MaximumVarianceAllowedColumn
    private DataColumn mMaximumVarianceAllowedColumn;

    /// <summary>
    /// Gets the DataColumn for JobCostingRoleSetting.MaximumVarianceAllowed.
    /// </summary>
    public DataColumn MaximumVarianceAllowedColumn {
      get {
        if (this.mMaximumVarianceAllowedColumn != null) {
          return this.mMaximumVarianceAllowedColumn;
        }
        this.mMaximumVarianceAllowedColumn = base.GetColumn("MaximumVarianceAllowed", true);
        return this.mMaximumVarianceAllowedColumn;
      }
    }
    #endregion

    #region RowVersionColumn
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Gets the DataColumn for JobCostingRoleSetting.RowVersion.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (this.mRowVersionColumn != null) {
          return this.mRowVersionColumn;
        }
        this.mRowVersionColumn = base.GetColumn("RowVersion", true);
        return this.mRowVersionColumn;
      }
    }
    #endregion
    #endregion

    #region Relational Methods
    /// <summary>
    /// Creates the <see cref="TableMappingInfo "/> that is used during update processing, such as Commits 
    /// and BeginEdits.  
    /// </summary>
    /// <remarks>
    /// This method provides a default implementation that relies upon conventions to create the 
    /// required <see cref="Rdb.RdbTableMappingInfo"/>; however it may be overridden to provide a completely 
    /// different <see cref="DataTableMapping" />.  See <see cref="TableMappingInfo.TableMapping"/>.
    ///<seealso cref="TableMappingInfo"/>
    ///</remarks>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var result = new RdbTableMappingInfo(this);
      result.SourceOwnerName = "System";
      result.SourceTableName = "JobCostingRoleSetting";
      result.ConcurrencyColumnName = "RowVersion";
      result.SourceColumnNames = "*";
      var mappings = result.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("JobCostingRoleID", "JobCostingRoleID");
      mappings.Add("RoleID", "RoleID");
      mappings.Add("CreditNoteLimitAmount", "CreditNoteLimitAmount");
      mappings.Add("MaximumVarianceAllowedPercentage", "MaximumVarianceAllowedPercentage");
      mappings.Add("MaximumVarianceAllowed", "MaximumVarianceAllowed");
      mappings.Add("RowVersion", "RowVersion");
      return result;
    }

    /// <summary>
    /// Allows custom setup of the created <see cref="TableMappingInfo "/> object.  
    /// </summary>
    /// <remarks>
    /// This virtual method is called after the <see cref="CreateTableMappingInfo"/> method so that 
    /// appropriate customization of the created <see cref="TableMappingInfo"/> can be performed.
    ///</remarks>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    } 
    #endregion

    #region InitColumnProperties
    /// <summary>
    /// Initializes the <see cref="DataColumn"/> objects in this table.  
    /// </summary>
    /// <remarks>
    /// This method provides a default implementation that relies upon conventions to initialize
    /// the <see cref="DataColumn"/> captions.  
    /// It may be overridden to 
    /// provide customized <see cref="DataColumn"/> settings.
    /// </remarks>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.JobCostingRoleIDColumn.Caption = "JobCostingRoleID";
      this.RoleIDColumn.Caption = "RoleID";
      this.CreditNoteLimitAmountColumn.Caption = "CreditNoteLimitAmount";
      this.MaximumVarianceAllowedPercentageColumn.Caption = "MaximumVarianceAllowedPercentage";
      this.MaximumVarianceAllowedColumn.Caption = "MaximumVarianceAllowed";
      this.RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
}
