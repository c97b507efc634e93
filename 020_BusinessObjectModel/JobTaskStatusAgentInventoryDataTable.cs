/*
 * Data table holding JobTaskStatusAgentInventory link rows: it builds rows of that type from a
 * DataRowBuilder, maps them to the Job.JobTaskStatusAgentInventory source table and exposes its
 * three ID columns. Column objects are looked up by name on first access and cached in private
 * fields. InitColumnProperties touches all three accessors, which fills those caches.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>Represents the generated base for JobTaskStatusAgentInventoryDataTable.</summary>
  [Serializable]  
  [FensaFen.Util.BindingBrowsable(false)]
  public class JobTaskStatusAgentInventoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
  {
    #region Private Fields
    /// <summary>
    /// Column caches, null until the matching accessor first calls GetColumn.
    /// </summary>
    private System.Data.DataColumn mJobTaskStatusAgentInventoryIDColumn;
    private System.Data.DataColumn mJobTaskStatusIDColumn;
    private System.Data.DataColumn mAgentInventoryIDColumn;  
    #endregion
    #region Constructors

    /// <summary>Default constructor.</summary>
    public JobTaskStatusAgentInventoryDataTable()
    {
    }

    /// <summary>Deserialization constructor.</summary>
    /// <remarks>Required to fully support Windows Forms visual inheritance.</remarks>
    protected JobTaskStatusAgentInventoryDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext)
    {
    }   
    #endregion

    #region Overrides

    /// <summary>Creates a row of type <see cref="JobTaskStatusAgentInventory"/> using the provided builder.</summary>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder)
    {
      // The public builder constructor of JobTaskStatusAgentInventory is called here, so each row
      // the table builds is of that type.
      return new JobTaskStatusAgentInventory(pRowBuilder);
    }

    /// <summary>Obtains a <see cref="Type" /> representing the <see cref="JobTaskStatusAgentInventory"/>.</summary>
    protected override System.Type GetRowType()
    {
      return typeof(JobTaskStatusAgentInventory);
    }

    public override string DataSourceKeyName { get { return "default"; } }    
    #endregion

    #region Column accessors

    /// <summary><see cref="System.Data.DataColumn"/> for JobTaskStatusAgentInventoryID.</summary>
    public System.Data.DataColumn JobTaskStatusAgentInventoryIDColumn
    {
      get
      {
        // A null field means the column is not yet resolved; once set it is returned without
        // another lookup, so the column is looked up once per table instance unless GetColumn
        // returns null.
        if (mJobTaskStatusAgentInventoryIDColumn != null)
          return mJobTaskStatusAgentInventoryIDColumn;
        mJobTaskStatusAgentInventoryIDColumn = base.GetColumn("JobTaskStatusAgentInventoryID", true);
        return mJobTaskStatusAgentInventoryIDColumn;
      }
    }
  
    /// <summary><see cref="System.Data.DataColumn"/> for JobTaskStatusID.</summary>
    public System.Data.DataColumn JobTaskStatusIDColumn
    {
      get
      {
        if (mJobTaskStatusIDColumn != null)
          return mJobTaskStatusIDColumn;
        mJobTaskStatusIDColumn = base.GetColumn("JobTaskStatusID", true);
        return mJobTaskStatusIDColumn;
      }
    }
  
    /// <summary><see cref="System.Data.DataColumn"/> for AgentInventoryID.</summary>
    public System.Data.DataColumn AgentInventoryIDColumn
    {
      get
      {
        if (mAgentInventoryIDColumn != null)
          return mAgentInventoryIDColumn;
        mAgentInventoryIDColumn = base.GetColumn("AgentInventoryID", true);
        return mAgentInventoryIDColumn;
      }
    }
    #endregion

    #region Table mapping

    protected override TableMappingInfo CreateTableMappingInfo()
    {
      // Builds the mapping fresh on each call: owner Job, table JobTaskStatusAgentInventory, no
      // concurrency column (empty name) and all source columns selected through "*".
      var info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Job";
      info.SourceTableName = "JobTaskStatusAgentInventory";
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      var mapping = info.TableMapping.ColumnMappings;
      // Existing column mappings are cleared first, so only the three mappings below remain, each
      // linking a table column to the source column of the same name.
      mapping.Clear();
      mapping.Add("JobTaskStatusAgentInventoryID", "JobTaskStatusAgentInventoryID");
      mapping.Add("JobTaskStatusID", "JobTaskStatusID");
      mapping.Add("AgentInventoryID", "AgentInventoryID");  
      return info;
     }

    /// <summary>
    /// Updates RDB specific table mapping information, if any, for the RdbTableMappingInfo built for this table.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      // Adds nothing of its own; the base implementation does all the work.
      base.UpdateTableMappingInfo();
    }
    #endregion

    #region Column properties

    public override void InitColumnProperties()
    {
      // Base initialisation runs first; the three accessor calls then fill the cached column
      // fields, and each caption is set to its column name.
      base.InitColumnProperties();
      this.JobTaskStatusAgentInventoryIDColumn.Caption = "JobTaskStatusAgentInventoryID";
      this.JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
      this.AgentInventoryIDColumn.Caption = "AgentInventoryID";
    }
    #endregion

  }
}
