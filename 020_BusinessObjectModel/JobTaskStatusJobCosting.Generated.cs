/*
 * Typed table for JobTaskStatusJobCosting rows, holding their own Guid key, a JobTaskStatusID and
 * a JobCostingHeaderID. Column properties look up each DataColumn once and cache it.
 * CreateTableMappingInfo maps the three columns one-to-one onto Job.JobTaskStatusJobCosting.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel  {
  #region JobTaskStatusJobCostingDataTable

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class JobTaskStatusJobCostingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Constructors, Init

    public JobTaskStatusJobCostingDataTable()
      : base() {
      // no code needed
    }

    protected JobTaskStatusJobCostingDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
      // no code needed
    }

    /// <summary>
    /// Every row built by this table is a JobTaskStatusJobCosting, the same type GetRowType
    /// reports.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobTaskStatusJobCosting(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(JobTaskStatusJobCosting);
    }

    #endregion

    #region DataSource Config

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    #endregion

    #region Columns

    /// <summary>
    /// Gets the JobTaskStatusJobCostingID column.
    /// </summary>
    public DataColumn JobTaskStatusJobCostingIDColumn {
      // Caches the column after the first non-null lookup; until a lookup succeeds, each call
      // searches again.
      get {
        if (mJobTaskStatusJobCostingIDColumn!=null)
          return mJobTaskStatusJobCostingIDColumn;

        mJobTaskStatusJobCostingIDColumn 
          = GetColumn("JobTaskStatusJobCostingID", true);

        return mJobTaskStatusJobCostingIDColumn;
      }
    }
    private DataColumn mJobTaskStatusJobCostingIDColumn;

    /// <summary>
    /// Gets the JobTaskStatusID column.
    /// </summary>
    public DataColumn JobTaskStatusIDColumn {
      get {
        if (mJobTaskStatusIDColumn!=null)
          return mJobTaskStatusIDColumn;

        mJobTaskStatusIDColumn 
          = GetColumn("JobTaskStatusID", true);

        return mJobTaskStatusIDColumn;
      }
    }
    private DataColumn mJobTaskStatusIDColumn;

    /// <summary>
    /// Gets the JobCostingHeaderID column.
    /// </summary>
    public DataColumn JobCostingHeaderIDColumn {
      get {
        if (mJobCostingHeaderIDColumn!=null)
          return mJobCostingHeaderIDColumn;

        mJobCostingHeaderIDColumn 
          = GetColumn("JobCostingHeaderID", true);

        return mJobCostingHeaderIDColumn;
      }
    }
    private DataColumn mJobCostingHeaderIDColumn;

    #endregion

    #region Persistence Properties

    /// <summary>
    /// Maps to the source table Job.JobTaskStatusJobCosting, with all source columns selected by
    /// "*".
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var result = new RdbTableMappingInfo(this);
      
      result.SourceOwnerName = @"Job";
      result.SourceTableName = @"JobTaskStatusJobCosting";
      result.ConcurrencyColumnName = @"";
      result.SourceColumnNames = "*";

      var columnMappings = result.TableMapping.ColumnMappings;
      // Cleared so that only the three same-name pairs below remain in the mapping.
      columnMappings.Clear();

      columnMappings.Add("JobTaskStatusJobCostingID", "JobTaskStatusJobCostingID");
      columnMappings.Add("JobTaskStatusID", "JobTaskStatusID");
      columnMappings.Add("JobCostingHeaderID", "JobCostingHeaderID");
      
      return result;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    #endregion

    #region Misc Methods

    /// <summary>
    /// Initialize base column properties
    /// </summary>
    public override void InitColumnProperties() {
      // Runs the base first. Reading the three column properties also fills their caches.
      base.InitColumnProperties();
      JobTaskStatusJobCostingIDColumn.Caption = "JobTaskStatusJobCostingID";
      JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
      JobCostingHeaderIDColumn.Caption = "JobCostingHeaderID";
    }
    #endregion
  }
  #endregion
}
