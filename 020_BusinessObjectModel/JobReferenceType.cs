using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// DataTable class for the "JobReferenceType" table, which contains a typed column collection 
  /// and provides relation and constraint metadata as well as the ability to track a collection
  /// of EntityList to which it has been added. You will never need to create or reference an
  /// instance of this class. It is created by the PersistenceManager.
  /// </summary>
  [Serializable]
  [FensaFen.Util.BindingBrowsable(false)]
  public class JobReferenceTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
  {
    /// <summary>
    /// Initializes a new JobReferenceTypeDataTable instance.
    /// </summary>
    public JobReferenceTypeDataTable() {}
    protected JobReferenceTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Creates a new JobReferenceType instance.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new JobReferenceType(pRowBuilder);
    }

    /// <summary>
    /// Returns the type of a JobReferenceType.
    /// </summary>
    protected override Type GetRowType()
    {
      return typeof(JobReferenceType);
    }

    /// <summary>
    /// Returns the name of the data source in which this table resides.
    /// </summary>
    public override string DataSourceKeyName
    {
      get { return "default"; }
    }

    //=================================================================
    //  JobReferenceType DataTable Column Properties
    //=================================================================

    private DataColumn mJobReferenceTypeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mIsUserDefinedColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Gets the JobReferenceTypeID column.
    /// </summary>
    public DataColumn JobReferenceTypeIDColumn
    {
      get
      {
        if (mJobReferenceTypeIDColumn == null)
          mJobReferenceTypeIDColumn = base.GetColumn("JobReferenceTypeID", true);
        return mJobReferenceTypeIDColumn;
      }
    }

    /// <summary>
    /// Gets the Code column.
    /// </summary>
    public DataColumn CodeColumn
    {
      get
      {
        if (mCodeColumn == null)
          mCodeColumn = base.GetColumn("Code", true);
        return mCodeColumn;
      }
    }

    /// <summary>
    /// Gets the Description column.
    /// </summary>
    public DataColumn DescriptionColumn
    {
      get
      {
        if (mDescriptionColumn == null)
          mDescriptionColumn = base.GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }

    /// <summary>
    /// Gets the IsUserDefined column.
    /// </summary>
    public DataColumn IsUserDefinedColumn
    {
      get
      {
        if (mIsUserDefinedColumn == null)
          mIsUserDefinedColumn = base.GetColumn("IsUserDefined", true);
        return mIsUserDefinedColumn;
      }
    }

    /// <summary>
    /// Gets the RowVersion column.
    /// </summary>
    public DataColumn RowVersionColumn
    {
      get
      {
        if (mRowVersionColumn == null)
          mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    //=================================================================
    //  JobReferenceType DataTable Mapping and Column Init
    //=================================================================

    protected override TableMappingInfo CreateTableMappingInfo()
    {
      var mappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Job", SourceTableName = "JobReferenceTypeView" };
      mappingInfo.ConcurrencyColumnName = @"RowVersion";
      mappingInfo.SourceColumnNames = @"*";

      // add column mappings

      var columnMappings = mappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("JobReferenceTypeID", "JobReferenceTypeID");
      columnMappings.Add("Code", "Code");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("IsUserDefined", "IsUserDefined");
      columnMappings.Add("RowVersion", "RowVersion");

      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();

      // Set dbms specific rules

      base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }

    public override void InitColumnProperties()
    {
      base.InitColumnProperties();

      JobReferenceTypeIDColumn.Caption = "JobReferenceTypeID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
      IsUserDefinedColumn.Caption = "IsUserDefined";
      RowVersionColumn.Caption = "RowVersion";
    }
  }
  /// <summary>
  /// Entity class representing underlying table "JobReferenceType". This class supports the basic architecture of the 
  /// FensaFen Entity Model and provides abstract methods to support metadata associated with one row in the
  /// underlying table.
  /// </summary>
  [Serializable]
  public sealed class JobReferenceType : JobReferenceTypeDataRow
  {
    // Disallow direct creation
    private JobReferenceType() : this(null) { }
    // Constructor needed for entity creation
    public JobReferenceType(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    public static JobReferenceType Create(PersistenceManager manager)
    {
      return CYRETIXBusinessObject.Create<JobReferenceType>(manager);
    }
  }
}
