using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// DataTable class for the "JobReference" table, which contains a typed column collection 
  /// and provides relation and constraint metadata as well as the ability to track a collection
  /// of EntityList to which it has been added. You will never need to create or reference an
  /// instance of this class. It is created by the PersistenceManager.
  /// </summary>
  [Serializable]
  [FensaFen.Util.BindingBrowsable(false)]
  public class JobReferenceDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
  {
    /// <summary>
    /// Initializes a new JobReferenceDataTable instance.
    /// </summary>
    public JobReferenceDataTable() {}
    protected JobReferenceDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Creates a new JobReference instance.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new JobReference(pRowBuilder);
    }

    /// <summary>
    /// Returns the type of a JobReference.
    /// </summary>
    protected override Type GetRowType()
    {
      return typeof(JobReference);
    }

    /// <summary>
    /// Returns the name of the data source in which this table resides.
    /// </summary>
    public override string DataSourceKeyName
    {
      get { return "default"; }
    }

    //=================================================================
    //  JobReference DataTable Column Properties
    //=================================================================

    private DataColumn mJobReferenceIDColumn;
    private DataColumn mJobReferenceTypeIDColumn;
    private DataColumn mJobHeaderIDColumn;
    private DataColumn mReferenceNumberColumn;
    private DataColumn mCodeColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Gets the JobReferenceID column.
    /// </summary>
    public DataColumn JobReferenceIDColumn
    {
      get
      {
        if (mJobReferenceIDColumn == null)
          mJobReferenceIDColumn = base.GetColumn("JobReferenceID", true);
        return mJobReferenceIDColumn;
      }
    }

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
    /// Gets the JobHeaderID column.
    /// </summary>
    public DataColumn JobHeaderIDColumn
    {
      get
      {
        if (mJobHeaderIDColumn == null)
          mJobHeaderIDColumn = base.GetColumn("JobHeaderID", true);
        return mJobHeaderIDColumn;
      }
    }

    /// <summary>
    /// Gets the ReferenceNumber column.
    /// </summary>
    public DataColumn ReferenceNumberColumn
    {
      get
      {
        if (mReferenceNumberColumn == null)
          mReferenceNumberColumn = base.GetColumn("ReferenceNumber", true);
        return mReferenceNumberColumn;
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
    //  JobReference DataTable Mapping and Column Init
    //=================================================================

    protected override TableMappingInfo CreateTableMappingInfo()
    {
      var mappingInfo = new RdbTableMappingInfo(this) 
                            { 
                                SourceOwnerName = "Job", 
                                SourceTableName = "JobReferenceView" 
                            };
      mappingInfo.ConcurrencyColumnName = @"RowVersion";
      mappingInfo.SourceColumnNames = @"*";

      // add column mappings

      var columnMappings = mappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("JobReferenceID", "JobReferenceID");
      columnMappings.Add("JobReferenceTypeID", "JobReferenceTypeID");
      columnMappings.Add("JobHeaderID", "JobHeaderID");
      columnMappings.Add("ReferenceNumber", "ReferenceNumber");
      columnMappings.Add("Code", "Code");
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

      JobReferenceIDColumn.Caption = "JobReferenceID";
      JobReferenceTypeIDColumn.Caption = "JobReferenceTypeID";
      JobHeaderIDColumn.Caption = "JobHeaderID";
      ReferenceNumberColumn.Caption = "ReferenceNumber";
      CodeColumn.Caption = "Code";
      RowVersionColumn.Caption = "RowVersion";
    }
  }
  /// <summary>
  /// DataRow class for the "JobReference" table. Each instance of this
  /// class contains one row from the underlying table.
  /// </summary>
  [Serializable]
  public abstract class JobReferenceDataRow : CYRETIXBusinessObject, IRdbEntity
  {
    /// <summary>
    /// Initializes a new JobReferenceDataRow instance.
    /// </summary>
    protected JobReferenceDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    //=================================================================
    //  basic metadata
    //=================================================================

    /// <summary>
    /// Gets the typed DataTable associated with this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public new JobReferenceDataTable TypedTable
    {
      get { return ((JobReferenceDataTable) base.Table); }
    }

    /// <summary>
    /// Returns the type of the typed DataTable for this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
      return typeof(JobReferenceDataTable);
    }

    /// <summary>
    /// Gets the string containing an SQL WHERE clause to filter the
    /// results when retrieving rows. 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual string SqlWhereClause
    {
      get { return ""; }
    }

    /// <summary>
    /// Gets a boolean to indicate whether distinct rows are 
    /// to be read from the database.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct
    {
      get { return false; }
    }

    //=================================================================
    //  JobHeader (1:1)
    //=================================================================

    /// <summary>
    /// Gets or sets the JobHeader instance referenced by this JobReference.
    /// </summary>
    [RelationProperty("JobHeader_JobReference", QueryDirection.ParentQuery)]
    public virtual JobHeader JobHeader
    {
      get
      {
        JobHeader value;
        if (GetInterceptor<JobHeader>("JobHeader", JobHeaderImpl, out value))
          return value;
        else
          return JobHeaderImpl();
      }
      set
      {
        if (!SetInterceptor<JobHeader>("JobHeader", value, JobHeaderImpl))
          JobHeaderImpl(value);
      }
    }

    private JobHeader JobHeaderImpl()
    {
      return GetParent<JobHeader>(EntityRelations.JobHeader_JobReference, base.PersistenceManager.DefaultQueryStrategy);
    }

    private void JobHeaderImpl(JobHeader value)
    {
      // test for null "set"
      if (value == null)
        SetNull(JobHeaderIDColumn);
      else
        SetColumnValue(JobHeaderIDColumn, value, value.JobHeaderIDColumn);

      OnPropertyChanged(new PropertyChangedEventArgs("JobHeader"));
    }

    //=================================================================
    //  JobReferenceType (1:1)
    //=================================================================

    /// <summary>
    /// Gets or sets the JobReferenceType instance referenced by this JobReference.
    /// </summary>
    [RelationProperty("JobReference_JobReferenceType", QueryDirection.ChildQuery)]
    public virtual JobReferenceType JobReferenceType
    {
      get
      {
        JobReferenceType value;
        if (GetInterceptor<JobReferenceType>("JobReferenceType", JobReferenceTypeImpl, out value))
          return value;
        else
          return JobReferenceTypeImpl();
      }
      set
      {
        if (!SetInterceptor<JobReferenceType>("JobReferenceType", value, JobReferenceTypeImpl))
          JobReferenceTypeImpl(value);
      }
    }

    private JobReferenceType JobReferenceTypeImpl()
    {
      return GetChild<JobReferenceType>(EntityRelations.JobReference_JobReferenceType, base.PersistenceManager.DefaultQueryStrategy);
    }

    private void JobReferenceTypeImpl(JobReferenceType value)
    {
      // test for null "set"
      if (value == null)
        SetNull(JobReferenceTypeIDColumn);
      else
        SetColumnValue(JobReferenceTypeIDColumn, value, value.JobReferenceTypeIDColumn);

      OnPropertyChanged(new PropertyChangedEventArgs("JobReferenceType"));
    }

    //=================================================================
    //  JobReferenceID Column (PK, NOT NULL) 
    //=================================================================

    /// <summary>
    /// Gets the DataColumn object for the JobReferenceID column.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn JobReferenceIDColumn
    {
      get { return TypedTable.JobReferenceIDColumn; }
    }

    /// <summary>
    /// Gets or sets the JobReferenceID value for this row.
    /// </summary>
    [FensaFen.Util.DBDataType(typeof(Guid))]
    public virtual Guid JobReferenceID
    {
      get
      {
        Guid value;
        if (GetInterceptor<Guid>("JobReferenceID", JobReferenceIDImpl, out value))
          return value;
        else
          return JobReferenceIDImpl();
      }
      set
      {
        if (!SetInterceptor<Guid>("JobReferenceID", value, JobReferenceIDImpl))
          JobReferenceIDImpl(value);
      }
    }

    private Guid JobReferenceIDImpl()
    {
      return (Guid)GetColumnValue(JobReferenceIDColumn, typeof(Guid), false);
    }

    private void JobReferenceIDImpl(Guid value)
    {
      SetColumnValue(JobReferenceIDColumn, value);
    }

    //=================================================================
    //  JobReferenceTypeID Column (NOT NULL) 
    //=================================================================

    /// <summary>
    /// Gets the DataColumn object for the JobReferenceTypeID column.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn JobReferenceTypeIDColumn
    {
      get { return TypedTable.JobReferenceTypeIDColumn; }
    }

    /// <summary>
    /// Gets or sets the JobReferenceTypeID value for this row.
    /// </summary>
    [FensaFen.Util.DBDataType(typeof(Guid))]
    public virtual Guid JobReferenceTypeID
    {
      get
      {
        Guid value;
        if (GetInterceptor<Guid>("JobReferenceTypeID", JobReferenceTypeIDImpl, out value))
          return value;
        else
          return JobReferenceTypeIDImpl();
      }
      set
      {
        if (!SetInterceptor<Guid>("JobReferenceTypeID", value, JobReferenceTypeIDImpl))
          JobReferenceTypeIDImpl(value);
      }
    }

    private Guid JobReferenceTypeIDImpl()
    {
      return (Guid)GetColumnValue(JobReferenceTypeIDColumn, typeof(Guid), false);
    }

    private void JobReferenceTypeIDImpl(Guid value)
    {
      SetColumnValue(JobReferenceTypeIDColumn, value);
    }

    //=================================================================
    //  JobHeaderID Column (NOT NULL) 
    //=================================================================

    /// <summary>
    /// Gets the DataColumn object for the JobHeaderID column.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn JobHeaderIDColumn
    {
      get { return TypedTable.JobHeaderIDColumn; }
    }

    /// <summary>
    /// Gets or sets the JobHeaderID value for this row.
    /// </summary>
    [FensaFen.Util.DBDataType(typeof(Guid))]
    public virtual Guid JobHeaderID
    {
      get
      {
        Guid value;
        if (GetInterceptor<Guid>("JobHeaderID", JobHeaderIDImpl, out value))
          return value;
        else
          return JobHeaderIDImpl();
      }
      set
      {
        if (!SetInterceptor<Guid>("JobHeaderID", value, JobHeaderIDImpl))
          JobHeaderIDImpl(value);
      }
    }

    private Guid JobHeaderIDImpl()
    {
      return (Guid)GetColumnValue(JobHeaderIDColumn, typeof(Guid), false);
    }

    private void JobHeaderIDImpl(Guid value)
    {
      SetColumnValue(JobHeaderIDColumn, value);
    }

    //=================================================================
    //  ReferenceNumber Column 
    //=================================================================

    /// <summary>
    /// Gets the DataColumn object for the ReferenceNumber column.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn ReferenceNumberColumn
    {
      get { return TypedTable.ReferenceNumberColumn; }
    }

    /// <summary>
    /// Gets or sets the ReferenceNumber value for this row.
    /// </summary>
    [FensaFen.Util.MaxTextLength(35)]
    [FensaFen.Util.DBDataType(typeof(String))]
    public virtual String ReferenceNumber
    {
      get
      {
        String value;
        if (GetInterceptor<String>("ReferenceNumber", ReferenceNumberImpl, out value))
          return value;
        else
          return ReferenceNumberImpl();
      }
      set
      {
        if (!SetInterceptor<String>("ReferenceNumber", value, ReferenceNumberImpl))
          ReferenceNumberImpl(value);
      }
    }

    private String ReferenceNumberImpl()
    {
      return (String)GetColumnValue(ReferenceNumberColumn, typeof(String), false);
    }

    private void ReferenceNumberImpl(String value)
    {
      SetColumnValue(ReferenceNumberColumn, value);
    }

    //=================================================================
    //  Code Column 
    //=================================================================

    /// <summary>
    /// Gets the DataColumn object for the Code column.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn CodeColumn
    {
      get { return TypedTable.CodeColumn; }
    }

    /// <summary>
    /// Gets or sets the Code value for this row.
    /// </summary>
    [FensaFen.Util.MaxTextLength(5)]
    [FensaFen.Util.DBDataType(typeof(String))]
    public virtual String Code
    {
      get
      {
        String value;
        if (GetInterceptor<String>("Code", CodeImpl, out value))
          return value;
        else
          return CodeImpl();
      }
      set
      {
        if (!SetInterceptor<String>("Code", value, CodeImpl))
          CodeImpl(value);
      }
    }

    private String CodeImpl()
    {
      return (String)GetColumnValue(CodeColumn, typeof(String), false);
    }

    private void CodeImpl(String value)
    {
      SetColumnValue(CodeColumn, value);
    }

    //=================================================================
    //  RowVersion Column 
    //=================================================================

    /// <summary>
    /// Gets the DataColumn object for the RowVersion column.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn
    {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Gets or sets the RowVersion value for this row.
    /// </summary>
    [FensaFen.Util.DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion
    {
      get
      {
        Int32 value;
        if (GetInterceptor<Int32>("RowVersion", RowVersionImpl, out value))
          return value;
        else
          return RowVersionImpl();
      }
      set
      {
        if (!SetInterceptor<Int32>("RowVersion", value, RowVersionImpl))
          RowVersionImpl(value);
      }
    }

    private Int32 RowVersionImpl()
    {
      return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
    }

    private void RowVersionImpl(Int32 value)
    {
      SetColumnValue(RowVersionColumn, value);
    }
    //=================================================================
    //  EntityColumn Static Properties
    //=================================================================

    /// <summary>
    /// Provides a type-safe reference to the JobReferenceID column.
    /// </summary>
    public static readonly EntityColumn JobReferenceIDEntityColumn = new EntityColumn(typeof(JobReference), "JobReferenceID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a type-safe reference to the JobReferenceTypeID column.
    /// </summary>
    public static readonly EntityColumn JobReferenceTypeIDEntityColumn = new EntityColumn(typeof(JobReference), "JobReferenceTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a type-safe reference to the JobHeaderID column.
    /// </summary>
    public static readonly EntityColumn JobHeaderIDEntityColumn = new EntityColumn(typeof(JobReference), "JobHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a type-safe reference to the ReferenceNumber column.
    /// </summary>
    public static readonly EntityColumn ReferenceNumberEntityColumn = new EntityColumn(typeof(JobReference), "ReferenceNumber", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a type-safe reference to the Code column.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(JobReference), "Code", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a type-safe reference to the RowVersion column.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(JobReference), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
  /// <summary>
  /// Entity class representing underlying table "JobReference". This class supports the basic architecture of the 
  /// FensaFen Entity Model and provides abstract methods to support metadata associated with one row in the
  /// underlying table.
  /// </summary>
  [Serializable]
  public sealed class JobReference : JobReferenceDataRow
  {
    // Disallow direct creation
    private JobReference() : this(null) { }
    // Constructor needed for entity creation
    public JobReference(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    internal static JobReference Create(JobHeader header)
    {
      var jobRef = CYRETIXBusinessObject.Create<JobReference>(header.PersistenceManager);
      jobRef.JobHeader = header;
      return jobRef;
    }
  }
}
