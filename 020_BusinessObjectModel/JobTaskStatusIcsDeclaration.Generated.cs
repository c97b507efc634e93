/*
 * Defines the typed table and abstract typed row for JobTaskStatusIcsDeclaration, a row holding
 * its own Guid key plus foreign keys JobTaskStatusID and IcsDeclarationID. The table builds
 * JobTaskStatusIcsDeclaration rows, caches its three DataColumns after the first lookup, and maps
 * them one-to-one onto Job.JobTaskStatusIcsDeclaration. The row reads its columns through
 * TypedTable, so it only works inside a JobTaskStatusIcsDeclarationDataTable. Each property
 * accessor lets the base interceptor handle the call first and runs the private Impl method only
 * when the interceptor returns false. Setting a relation writes or clears the matching foreign-key
 * column and then raises PropertyChanged for that relation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel  {
  #region JobTaskStatusIcsDeclarationDataTable

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class JobTaskStatusIcsDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Constructors, Init

    public JobTaskStatusIcsDeclarationDataTable()
      : base() {
      // no code needed
    }

    protected JobTaskStatusIcsDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
      // no code needed
    }

    /// <summary>
    /// Every row this table creates is the sealed JobTaskStatusIcsDeclaration type, matching
    /// GetRowType below.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobTaskStatusIcsDeclaration(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(JobTaskStatusIcsDeclaration);
    }

    #endregion

    #region DataSource Config

    /// <summary>
    /// Data source key used for this table.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    #endregion

    #region Columns

    /// <summary>
    /// Gets the JobTaskStatusIcsDeclarationID column.
    /// </summary>
    public DataColumn JobTaskStatusIcsDeclarationIDColumn {
      // Lazy lookup by column name, cached in the field below. A null result is not cached, so the
      // lookup repeats until a column is found. Both the row's column property and
      // InitColumnProperties read through this getter.
      get {
        if (mJobTaskStatusIcsDeclarationIDColumn!=null)
          return mJobTaskStatusIcsDeclarationIDColumn;

        mJobTaskStatusIcsDeclarationIDColumn 
          = GetColumn("JobTaskStatusIcsDeclarationID", true);

        return mJobTaskStatusIcsDeclarationIDColumn;
      }
    }
    private DataColumn mJobTaskStatusIcsDeclarationIDColumn;

    /// <summary>
    /// Gets the JobTaskStatusID column.
    /// </summary>
    public DataColumn JobTaskStatusIDColumn {
      // Same cached lookup, for the foreign key written and cleared by the row's JobTaskStatus
      // relation.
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
    /// Gets the IcsDeclarationID column.
    /// </summary>
    public DataColumn IcsDeclarationIDColumn {
      // Same cached lookup, for the foreign key written and cleared by the row's IcsDeclaration
      // relation.
      get {
        if (mIcsDeclarationIDColumn!=null)
          return mIcsDeclarationIDColumn;

        mIcsDeclarationIDColumn 
          = GetColumn("IcsDeclarationID", true);

        return mIcsDeclarationIDColumn;
      }
    }
    private DataColumn mIcsDeclarationIDColumn;

    #endregion

    #region Persistence Properties

    /// <summary>
    /// Mapping to the source table: owner Job, table JobTaskStatusIcsDeclaration, with all source
    /// columns selected by "*".
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var result = new RdbTableMappingInfo(this);
      
      result.SourceOwnerName = @"Job";
      result.SourceTableName = @"JobTaskStatusIcsDeclaration";
      result.ConcurrencyColumnName = @"";
      result.SourceColumnNames = "*";

      var columnMappings = result.TableMapping.ColumnMappings;
      // Clearing before adding leaves exactly the three same-name column pairs below in the
      // mapping.
      columnMappings.Clear();

      columnMappings.Add("JobTaskStatusIcsDeclarationID", "JobTaskStatusIcsDeclarationID");
      columnMappings.Add("JobTaskStatusID", "JobTaskStatusID");
      columnMappings.Add("IcsDeclarationID", "IcsDeclarationID");
      
      return result;
    }

    protected override void UpdateTableMappingInfo() {
      // Defers entirely to the base implementation.
      base.UpdateTableMappingInfo();
    }

    #endregion

    #region Misc Methods

    /// <summary>
    /// Initialize base column properties
    /// </summary>
    public override void InitColumnProperties() {
      // The base runs first. Touching each column property performs its lazy lookup, so all three
      // columns are cached once captions are set.
      base.InitColumnProperties();
      JobTaskStatusIcsDeclarationIDColumn.Caption = "JobTaskStatusIcsDeclarationID";
      JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
      IcsDeclarationIDColumn.Caption = "IcsDeclarationID";
    }
    #endregion
  }
  #endregion

  #region JobTaskStatusIcsDeclarationDataRow

  /// <summary>
  /// Represents strongly named DataRow class.
  /// </summary>
  [Serializable()]
  public abstract class JobTaskStatusIcsDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Rows are built only from a DataRowBuilder, as the table's NewRowFromBuilder does.
    /// </summary>
    protected JobTaskStatusIcsDeclarationDataRow(DataRowBuilder pRowBuilder)
        : base(pRowBuilder) {
      // no code needed
    }

    /// <summary>
    /// Gets a value indicating the typed table this row belongs to
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public JobTaskStatusIcsDeclarationDataTable TypedTable { get {
      // Direct cast of the owning table, so a row held by any other table type throws
      // InvalidCastException. Every column property on this row depends on it.
      return (JobTaskStatusIcsDeclarationDataTable)this.Table;
    } }

    /// <summary>
    /// Gets the type of the table this typed DataRow belongs to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      // Hides the base static method with new, naming the table type for this row type.
      return typeof(JobTaskStatusIcsDeclarationDataTable);
    }



    // - BusinessObject SqlWhereClause ------------------

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; } }

    /// <summary>
    /// Virtual constant default, like SqlWhereClause above; JobTaskStatusIcsDeclaration does not
    /// override either.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }

    #region Relations

    /// <summary>
    /// Gets and sets the JobTaskStatus.
    /// </summary>
    [RelationProperty(@"JobTaskStatus_JobTaskStatusIcsDeclaration", QueryDirection.ParentQuery)]
    public virtual JobTaskStatus JobTaskStatus { 
      get {
        JobTaskStatus result;
        // A true result from the interceptor supplies the value; otherwise the parent is loaded
        // through GetJobTaskStatusImpl.
        if (GetInterceptor<JobTaskStatus>("JobTaskStatus", () => GetJobTaskStatusImpl(), out result))
          return result;
        return GetJobTaskStatusImpl();
      }
      set {
        // When the interceptor handles the assignment, returns without calling
        // SetJobTaskStatusImpl.
        if (SetInterceptor<JobTaskStatus>("JobTaskStatus", value, (val) => SetJobTaskStatusImpl(val))) {
          return ;
        }
        SetJobTaskStatusImpl(value);
      }
    }
    private JobTaskStatus GetJobTaskStatusImpl() {
      // Loads the parent through the JobTaskStatus_JobTaskStatusIcsDeclaration relation with the
      // persistence manager's default query strategy.
      return GetParent<JobTaskStatus> (EntityRelations.JobTaskStatus_JobTaskStatusIcsDeclaration, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetJobTaskStatusImpl(JobTaskStatus value) {
      // A null parent clears JobTaskStatusID. A non-null parent is passed with its
      // JobTaskStatusIDColumn to SetColumnValue. PropertyChanged is raised after either branch.
      if (value == null) {
        SetNull(JobTaskStatusIDColumn);
      } else {
        SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("JobTaskStatus"));
    }
    /// <summary>
    /// Gets and sets the IcsDeclaration.
    /// </summary>
    [RelationProperty(@"IcsDeclaration_JobTaskStatusIcsDeclaration", QueryDirection.ParentQuery)]
    public virtual IcsDeclaration IcsDeclaration { 
      get {
        IcsDeclaration result;
        // Same interceptor-then-Impl order as JobTaskStatus, for the IcsDeclaration parent.
        if (GetInterceptor<IcsDeclaration>("IcsDeclaration", () => GetIcsDeclarationImpl(), out result))
          return result;
        return GetIcsDeclarationImpl();
      }
      set {
        if (SetInterceptor<IcsDeclaration>("IcsDeclaration", value, (val) => SetIcsDeclarationImpl(val))) {
          return ;
        }
        SetIcsDeclarationImpl(value);
      }
    }
    private IcsDeclaration GetIcsDeclarationImpl() {
      // Loads the parent through the IcsDeclaration_JobTaskStatusIcsDeclaration relation with the
      // default query strategy.
      return GetParent<IcsDeclaration> (EntityRelations.IcsDeclaration_JobTaskStatusIcsDeclaration, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetIcsDeclarationImpl(IcsDeclaration value) {
      // Null clears IcsDeclarationID rather than dereferencing value. Otherwise the parent's
      // IcsDeclarationIDColumn drives the write. The change event follows in both cases.
      if (value == null) {
        SetNull(IcsDeclarationIDColumn);
      } else {
        SetColumnValue(IcsDeclarationIDColumn, value, value.IcsDeclarationIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("IcsDeclaration"));
    }
    #endregion

    #region JobTaskStatusIcsDeclarationID

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn JobTaskStatusIcsDeclarationIDColumn { get {
      return TypedTable.JobTaskStatusIcsDeclarationIDColumn;
    }}

    /// <summary>
    /// Gets JobTaskStatusIcsDeclarationID
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid JobTaskStatusIcsDeclarationID { 
      // Read-only: there is no setter for the row's own key, while both foreign-key IDs below can
      // be set.
      get {
        Guid result;
        if (GetInterceptor<Guid>("JobTaskStatusIcsDeclarationID", () => GetJobTaskStatusIcsDeclarationIDImpl(), out result))
          return result;
        return GetJobTaskStatusIcsDeclarationIDImpl();
      }
    }
    private Guid GetJobTaskStatusIcsDeclarationIDImpl() {
      // Unboxed directly to Guid, so the stored value must be a Guid for the cast to succeed.
      return (Guid)GetColumnValue(JobTaskStatusIcsDeclarationIDColumn, typeof(Guid), false);
    }
    #endregion

    #region JobTaskStatusID

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn JobTaskStatusIDColumn { get {
      return TypedTable.JobTaskStatusIDColumn;
    }}

    /// <summary>
    /// Gets or sets JobTaskStatusID
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid JobTaskStatusID { 
      get {
        Guid result;
        if (GetInterceptor<Guid>("JobTaskStatusID", () => GetJobTaskStatusIDImpl(), out result))
          return result;
        return GetJobTaskStatusIDImpl();
      }
      set {
        if (SetInterceptor<Guid>("JobTaskStatusID", value, (val) => SetJobTaskStatusIDImpl(val))) {
          return ;
        }
        SetJobTaskStatusIDImpl(value);
      }
    }
    private Guid GetJobTaskStatusIDImpl() {
      return (Guid)GetColumnValue(JobTaskStatusIDColumn, typeof(Guid), false);

    }

    /// <summary>
    /// Writes the key directly and does not itself raise the JobTaskStatus PropertyChanged event
    /// that the relation setter raises.
    /// </summary>
    private void SetJobTaskStatusIDImpl(Guid value) {
      SetColumnValue(JobTaskStatusIDColumn, value);
    }
    #endregion

    #region IcsDeclarationID

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IcsDeclarationIDColumn { get {
      return TypedTable.IcsDeclarationIDColumn;
    }}

    /// <summary>
    /// Gets or sets IcsDeclarationID
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid IcsDeclarationID { 
      get {
        Guid result;
        if (GetInterceptor<Guid>("IcsDeclarationID", () => GetIcsDeclarationIDImpl(), out result))
          return result;
        return GetIcsDeclarationIDImpl();
      }
      set {
        if (SetInterceptor<Guid>("IcsDeclarationID", value, (val) => SetIcsDeclarationIDImpl(val))) {
          return ;
        }
        SetIcsDeclarationIDImpl(value);
      }
    }
    private Guid GetIcsDeclarationIDImpl() {
      return (Guid)GetColumnValue(IcsDeclarationIDColumn, typeof(Guid), false);

    }

    /// <summary>
    /// Direct write of IcsDeclarationID, with no IcsDeclaration PropertyChanged event raised here.
    /// </summary>
    private void SetIcsDeclarationIDImpl(Guid value) {
      SetColumnValue(IcsDeclarationIDColumn, value);
    }
    #endregion

    #region EntityColumns

    /// <summary>
    /// Static Guid column descriptors for this entity. The key's descriptor passes true as its
    /// fifth argument, where the two foreign keys pass false.
    /// </summary>
    public static readonly EntityColumn JobTaskStatusIcsDeclarationIDEntityColumn = new EntityColumn(typeof(JobTaskStatusIcsDeclaration), "JobTaskStatusIcsDeclarationID", typeof (Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(typeof(JobTaskStatusIcsDeclaration), "JobTaskStatusID", typeof (Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IcsDeclarationIDEntityColumn = new EntityColumn(typeof(JobTaskStatusIcsDeclaration), "IcsDeclarationID", typeof (Guid), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
  #endregion
}
