namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using System.Xml.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents the DataTable that holds all the data for CYRETIX.Sequoia.BusinessObjectModel.<see cref="JobAgentInventory"/> instances.
  /// A JobAgentInventoryDataTable holds all CYRETIX.Sequoia.BusinessObjectModel.JobAgentInventories currently loaded within a
  /// specific   PersistenceManager.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
	public class JobAgentInventoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Constructor
    /// </summary>
    public JobAgentInventoryDataTable() { }

    /// <summary>
    /// Constructor used during Serialization
    /// </summary>
	  protected JobAgentInventoryDataTable(SerializationInfo pInfo, StreamingContext pContext)
		  : base(pInfo, pContext) { }

    ///<summary>
    /// Create a new CYRETIX.Sequoia.BusinessObjectModel.<see cref="JobAgentInventory"/> instance from a DataRowBuilder
    ///</summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobAgentInventory(pRowBuilder);
    }

    /// <summary>
    ///	Get the Type of the CYRETIX.Sequoia.BusinessObjectModel.JobAgentInventory class
    /// </summary>
    protected override Type GetRowType() {
	    return typeof(JobAgentInventory);
    }

    /// <summary>
    /// The name of the DataSource, a .NET connection string or a key in the app.config or web.config, where 
    /// this table resides.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

	  // Column property accessors
    #region JobAgentInventoryIDColumn

    private DataColumn mJobAgentInventoryIDColumn;

    /// <summary>
    /// Gets the Column for the database table's JobAgentInventoryID column.
    /// </summary>
    public DataColumn JobAgentInventoryIDColumn {
      get {
        if (mJobAgentInventoryIDColumn != null) return mJobAgentInventoryIDColumn;
        mJobAgentInventoryIDColumn = GetColumn("JobAgentInventoryID", true);
        return mJobAgentInventoryIDColumn;
      }
    }

    #endregion //JobAgentInventoryIDColumn

    #region JobHeaderIDColumn

    private DataColumn mJobHeaderIDColumn;

    /// <summary>
    /// Gets the Column for the database table's JobHeaderID column.
    /// </summary>
    public DataColumn JobHeaderIDColumn {
      get {
        if (mJobHeaderIDColumn != null) return mJobHeaderIDColumn;
        mJobHeaderIDColumn = GetColumn("JobHeaderID", true);
        return mJobHeaderIDColumn;
      }
    }

    #endregion //JobHeaderIDColumn

    #region AgentInventoryIDColumn

    private DataColumn mAgentInventoryIDColumn;

    /// <summary>
    /// Gets the Column for the database table's AgentInventoryID column.
    /// </summary>
    public DataColumn AgentInventoryIDColumn {
      get {
        if (mAgentInventoryIDColumn != null) return mAgentInventoryIDColumn;
        mAgentInventoryIDColumn = GetColumn("AgentInventoryID", true);
        return mAgentInventoryIDColumn;
      }
    }

    #endregion //AgentInventoryIDColumn

    #region TableMappingInfo
		/// <summary>
    /// Constructs the runtime information needed to interact with the database.
    /// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {

      RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
        SourceOwnerName = "System",
        SourceTableName = "JobAgentInventory",    
      };
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("JobAgentInventoryID", "JobAgentInventoryID");
      columnMappings.Add("JobHeaderID", "JobHeaderID");
      columnMappings.Add("AgentInventoryID", "AgentInventoryID");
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

      JobAgentInventoryIDColumn.Caption = "JobAgentInventoryID";
      JobHeaderIDColumn.Caption = "JobHeaderID";
      AgentInventoryIDColumn.Caption = "AgentInventoryID";
    }
  }
}
