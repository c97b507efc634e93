/*
 * Defines the typed table and the abstract typed row for JobTaskStatusDepHeader, a row holding its
 * own Guid key plus two Guid foreign keys, JobTaskStatusID and DepHeaderID. The table creates
 * JobTaskStatusDepHeader rows, looks up and caches its three DataColumns, and maps them one-to-one
 * onto the Job.JobTaskStatusDepHeader source table. The row reaches those columns through
 * TypedTable, so it must belong to a JobTaskStatusDepHeaderDataTable. Every property accessor
 * first offers the call to the base class's interceptor and runs its private Impl method only when
 * the interceptor returns false. The two relation properties read parents through EntityRelations
 * and write them through the matching foreign-key column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel  {
  #region JobTaskStatusDepHeaderDataTable

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class JobTaskStatusDepHeaderDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Constructors, Init

    public JobTaskStatusDepHeaderDataTable()
      : base() {
      // no code needed
    }

    protected JobTaskStatusDepHeaderDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
      // no code needed
    }

    /// <summary>
    /// Called whenever the table builds a row, so rows of this table are the sealed
    /// JobTaskStatusDepHeader type; GetRowType below must name the same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobTaskStatusDepHeader(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(JobTaskStatusDepHeader);
    }

    #endregion

    #region DataSource Config

    /// <summary>
    /// Key of the data source this table is read from and written to.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    #endregion

    #region Columns

    /// <summary>
    /// Gets the JobTaskStatusDepHeaderID column.
    /// </summary>
    public DataColumn JobTaskStatusDepHeaderIDColumn {
      // Looks the column up by name on first use and caches it in the field below. If the lookup
      // returns null, the field stays null and the lookup runs again on the next call. The row's
      // JobTaskStatusDepHeaderIDColumn and InitColumnProperties both read through here.
      get {
        if (mJobTaskStatusDepHeaderIDColumn!=null)
          return mJobTaskStatusDepHeaderIDColumn;

        mJobTaskStatusDepHeaderIDColumn 
          = GetColumn("JobTaskStatusDepHeaderID", true);

        return mJobTaskStatusDepHeaderIDColumn;
      }
    }
    private DataColumn mJobTaskStatusDepHeaderIDColumn;

    /// <summary>
    /// Gets the JobTaskStatusID column.
    /// </summary>
    public DataColumn JobTaskStatusIDColumn {
      // Same lazy lookup and cache as the key column, for the foreign key that the row's
      // JobTaskStatus relation writes and clears.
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
    /// Gets the DepHeaderID column.
    /// </summary>
    public DataColumn DepHeaderIDColumn {
      // Same lazy lookup, for the foreign key that the row's DepHeader relation writes and clears.
      get {
        if (mDepHeaderIDColumn!=null)
          return mDepHeaderIDColumn;

        mDepHeaderIDColumn 
          = GetColumn("DepHeaderID", true);

        return mDepHeaderIDColumn;
      }
    }
    private DataColumn mDepHeaderIDColumn;

    #endregion

    #region Persistence Properties

    /// <summary>
    /// Builds the mapping to the source table: owner Job, table JobTaskStatusDepHeader, with all
    /// source columns selected by "*".
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var result = new RdbTableMappingInfo(this);
      
      result.SourceOwnerName = @"Job";
      result.SourceTableName = @"JobTaskStatusDepHeader";
      result.ConcurrencyColumnName = @"";
      result.SourceColumnNames = "*";

      var columnMappings = result.TableMapping.ColumnMappings;
      // Cleared first so that the mapping holds exactly the three pairs added below, each mapping
      // a table column to the source column of the same name.
      columnMappings.Clear();

      columnMappings.Add("JobTaskStatusDepHeaderID", "JobTaskStatusDepHeaderID");
      columnMappings.Add("JobTaskStatusID", "JobTaskStatusID");
      columnMappings.Add("DepHeaderID", "DepHeaderID");
      
      return result;
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    #endregion

    #region Misc Methods

    /// <summary>
    /// Initialize base column properties
    /// </summary>
    public override void InitColumnProperties() {
      // The base properties are set first. Reading each column property here also runs its lazy
      // lookup, so all three columns are cached afterwards.
      base.InitColumnProperties();
      JobTaskStatusDepHeaderIDColumn.Caption = "JobTaskStatusDepHeaderID";
      JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
      DepHeaderIDColumn.Caption = "DepHeaderID";
    }
    #endregion
  }
  #endregion

  #region JobTaskStatusDepHeaderDataRow

  /// <summary>
  /// Represents strongly named DataRow class.
  /// </summary>
  [Serializable()]
  public abstract class JobTaskStatusDepHeaderDataRow : CYRETIXBusinessObject, IRdbEntity {

    protected JobTaskStatusDepHeaderDataRow(DataRowBuilder pRowBuilder)
        : base(pRowBuilder) {
      // no code needed
    }

    /// <summary>
    /// Gets a value indicating the typed table this row belongs to
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public JobTaskStatusDepHeaderDataTable TypedTable { get {
      // Plain cast of the owning table: a row in a table of another type throws
      // InvalidCastException here, and every column property on the row goes through this cast.
      return (JobTaskStatusDepHeaderDataTable)this.Table;
    } }

    /// <summary>
    /// Gets the type of the table this typed DataRow belongs to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      // Declared with new, so it hides the base static method and names this table type for this
      // row type.
      return typeof(JobTaskStatusDepHeaderDataTable);
    }



    // - BusinessObject SqlWhereClause ------------------

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; } }

    /// <summary>
    /// Like SqlWhereClause above, this is a virtual constant default, and the sealed
    /// JobTaskStatusDepHeader subclass does not override either of them.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }

    #region Relations

    /// <summary>
    /// Gets and sets the DepHeader.
    /// </summary>
    [RelationProperty(@"DepHeader_JobTaskStatusDepHeader", QueryDirection.ParentQuery)]
    public virtual DepHeader DepHeader { 
      // The interceptor gets the property name and a delegate to the Impl method. When it returns
      // true, its out value is returned; otherwise GetDepHeaderImpl is called directly.
      get {
        DepHeader result;
        if (GetInterceptor<DepHeader>("DepHeader", () => GetDepHeaderImpl(), out result))
          return result;
        return GetDepHeaderImpl();
      }
      set {
        // A true return means the interceptor took the assignment, and SetDepHeaderImpl is not
        // called here; false falls through to it.
        if (SetInterceptor<DepHeader>("DepHeader", value, (val) => SetDepHeaderImpl(val))) {
          return ;
        }
        SetDepHeaderImpl(value);
      }
    }
    private DepHeader GetDepHeaderImpl() {
      // Resolves the parent through the DepHeader_JobTaskStatusDepHeader relation with the
      // persistence manager's default query strategy, so the row needs a PersistenceManager at
      // this point.
      return GetParent<DepHeader> (EntityRelations.DepHeader_JobTaskStatusDepHeader, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetDepHeaderImpl(DepHeader value) {
      // Null clears the foreign key instead of dereferencing value. Otherwise the parent and its
      // DepHeaderIDColumn are passed to SetColumnValue to fill DepHeaderID. The change event is
      // raised in both cases, after the column write.
      if (value == null) {
        SetNull(DepHeaderIDColumn);
      } else {
        SetColumnValue(DepHeaderIDColumn, value, value.DepHeaderIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DepHeader"));
    }
    /// <summary>
    /// Gets and sets the JobTaskStatus.
    /// </summary>
    [RelationProperty(@"JobTaskStatus_JobTaskStatusDepHeader", QueryDirection.ParentQuery)]
    public virtual JobTaskStatus JobTaskStatus { 
      get {
        JobTaskStatus result;
        // Same interceptor pattern as DepHeader, for the JobTaskStatus parent.
        if (GetInterceptor<JobTaskStatus>("JobTaskStatus", () => GetJobTaskStatusImpl(), out result))
          return result;
        return GetJobTaskStatusImpl();
      }
      set {
        if (SetInterceptor<JobTaskStatus>("JobTaskStatus", value, (val) => SetJobTaskStatusImpl(val))) {
          return ;
        }
        SetJobTaskStatusImpl(value);
      }
    }
    private JobTaskStatus GetJobTaskStatusImpl() {
      // Resolves the parent through the JobTaskStatus_JobTaskStatusDepHeader relation with the
      // default query strategy.
      return GetParent<JobTaskStatus> (EntityRelations.JobTaskStatus_JobTaskStatusDepHeader, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetJobTaskStatusImpl(JobTaskStatus value) {
      // Same null handling as SetDepHeaderImpl: null clears JobTaskStatusID, and a parent fills it
      // from its JobTaskStatusIDColumn.
      if (value == null) {
        SetNull(JobTaskStatusIDColumn);
      } else {
        SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("JobTaskStatus"));
    }
    #endregion

    #region JobTaskStatusDepHeaderID

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn JobTaskStatusDepHeaderIDColumn { get {
      return TypedTable.JobTaskStatusDepHeaderIDColumn;
    }}

    /// <summary>
    /// Gets JobTaskStatusDepHeaderID
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid JobTaskStatusDepHeaderID { 
      // Getter only: the row's own key cannot be assigned through this property, unlike the two
      // foreign-key IDs below.
      get {
        Guid result;
        if (GetInterceptor<Guid>("JobTaskStatusDepHeaderID", () => GetJobTaskStatusDepHeaderIDImpl(), out result))
          return result;
        return GetJobTaskStatusDepHeaderIDImpl();
      }
    }
    private Guid GetJobTaskStatusDepHeaderIDImpl() {
      // The value is unboxed straight to Guid, so the column must hold a Guid for this cast to
      // succeed.
      return (Guid)GetColumnValue(JobTaskStatusDepHeaderIDColumn, typeof(Guid), false);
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
    /// Writes the raw key and does not itself raise the JobTaskStatus PropertyChanged event that
    /// SetJobTaskStatusImpl raises.
    /// </summary>
    private void SetJobTaskStatusIDImpl(Guid value) {
      SetColumnValue(JobTaskStatusIDColumn, value);
    }
    #endregion

    #region DepHeaderID

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DepHeaderIDColumn { get {
      return TypedTable.DepHeaderIDColumn;
    }}

    /// <summary>
    /// Gets or sets DepHeaderID
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid DepHeaderID { 
      get {
        Guid result;
        if (GetInterceptor<Guid>("DepHeaderID", () => GetDepHeaderIDImpl(), out result))
          return result;
        return GetDepHeaderIDImpl();
      }
      set {
        if (SetInterceptor<Guid>("DepHeaderID", value, (val) => SetDepHeaderIDImpl(val))) {
          return ;
        }
        SetDepHeaderIDImpl(value);
      }
    }
    private Guid GetDepHeaderIDImpl() {
      return (Guid)GetColumnValue(DepHeaderIDColumn, typeof(Guid), false);

    }

    /// <summary>
    /// Writes DepHeaderID directly, with no DepHeader PropertyChanged event raised here, unlike
    /// SetDepHeaderImpl.
    /// </summary>
    private void SetDepHeaderIDImpl(Guid value) {
      SetColumnValue(DepHeaderIDColumn, value);
    }
    #endregion

    #region EntityColumns

    /// <summary>
    /// Static descriptors for the three columns, each naming this entity type, the column name and
    /// Guid. The key descriptor differs from the two foreign-key descriptors only in its fifth
    /// argument.
    /// </summary>
    public static readonly EntityColumn JobTaskStatusDepHeaderIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDepHeader), "JobTaskStatusDepHeaderID", typeof (Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDepHeader), "JobTaskStatusID", typeof (Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DepHeaderIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDepHeader), "DepHeaderID", typeof (Guid), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
  #endregion
}
