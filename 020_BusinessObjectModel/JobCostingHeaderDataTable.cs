namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;

  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents the DataTable that holds all the data for CYRETIX.Sequoia.BusinessObjectModel.<see cref="JobCostingHeader"/> instances.
  /// A JobCostingHeaderDataTable holds all CYRETIX.Sequoia.BusinessObjectModel.JobCostingHeaders currently loaded within a
  /// specific   PersistenceManager.
  /// </summary>
  [Serializable()]
  [BindingBrowsableAttribute(false)]
	public class JobCostingHeaderDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Constructor
    /// </summary>
    public JobCostingHeaderDataTable() { }

    /// <summary>
    /// Constructor used during Serialization
    /// </summary>
	  protected JobCostingHeaderDataTable(
      System.Runtime.Serialization.SerializationInfo pInfo, 
      System.Runtime.Serialization.StreamingContext pContext)
		  : base(pInfo, pContext) { }

    ///<summary>
    /// Create a new CYRETIX.Sequoia.BusinessObjectModel.<see cref="JobCostingHeader"/> instance from a DataRowBuilder
    ///</summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobCostingHeader(pRowBuilder);
    }

    /// <summary>
    ///	Get the Type of the CYRETIX.Sequoia.BusinessObjectModel.JobCostingHeader class
    /// </summary>
    protected override Type GetRowType() {
	    return typeof(JobCostingHeader);
    }

    /// <summary>
    /// The name of the DataSource, a .NET connection string or a key in the app.config or web.config, where 
    /// this table resides.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

	  // Column property accessors
	    #region JobCostingHeaderIDColumn

    private DataColumn mJobCostingHeaderIDColumn;

    /// <summary>
    /// Gets the Column for the database table's JobCostingHeaderID column.
    /// </summary>
    public DataColumn JobCostingHeaderIDColumn {
      get {
        if (mJobCostingHeaderIDColumn != null) return mJobCostingHeaderIDColumn;
        mJobCostingHeaderIDColumn = GetColumn("JobCostingHeaderID", true);
        return mJobCostingHeaderIDColumn;
      }
    }

    #endregion //JobCostingHeaderIDColumn

    #region TableMappingInfo
		/// <summary>
    /// Constructs the runtime information needed to interact with the database.
    /// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {

      RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
        SourceOwnerName = "JobCosting",
        SourceTableName = "JobCostingHeader",    
      };
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("JobCostingHeaderID", "JobCostingHeaderID");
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

      JobCostingHeaderIDColumn.Caption = "JobCostingHeaderID";

    }
  }
}
