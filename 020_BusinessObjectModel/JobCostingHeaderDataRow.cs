namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents the type-specific implementation of one row (<see cref="CYRETIXBusinessObject"/>instance) in the data structure, the <see cref="JobCostingHeaderDataTable"/>, which represents a database table.
  /// <para>
  /// A <see cref="JobCostingHeaderDataRow"/> represents an instance (i.e. row) of and is provided type-specific access to the data. It also provides business logic for manipulating (e.g. validating) the data in an instance of the <see cref="JobCostingHeaderDataTable"/>. This behavior is inherited from CYRETIXBusinessObject.
  /// </para>
  /// <para>
  /// Each <see cref="JobCostingHeaderDataRow"/> contains an FensaFen.Persistence.Rdb.IRdbEntity, which provides most of the implementation. An IRdbEntity contains a strongly-typed <b>MappingInfo</b> property (e.g. JobCostingHeader.JobCostingHeaderMappingInfo) which provides type-safe access to all the <see cref="IRdbMappingInfo"/> objects related to this type of data row.
  /// </para>
  /// <para>
  /// Most developers should not use this class or its related <see cref="JobCostingHeaderDataTable"/> directly, choosing instead to work with the subclass <see cref="JobCostingHeader"/>. 
  /// </para>
  /// </summary>	
  [Serializable()]
  abstract public class JobCostingHeaderDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pRowBuilder">builder object for creating new instance of JobCostingHeaderDataRow</param>
    protected JobCostingHeaderDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary>
    /// Provides strongly-typed access to one row (CYRETIXBusinessObject instance) in the data structure which represents a database table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public JobCostingHeaderDataTable TypedTable {
      get {
        return (JobCostingHeaderDataTable)this.Table;
      }
    }

    /// <summary>
    /// Provides the type of the strongly-typed table represented by this rows, FensaFen.Persistence.Rdb.IRdbTable, which is the runtime implementation of the data structure.
    /// </summary>
    /// <remarks>
    /// This value is used to ensure queries construct the appropriate JobCostingHeaderDataTable subclass. This property is IDE-visible but otherwise should not be used directly.
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(JobCostingHeaderDataTable); 
    }

    #region Where clause

    /// <summary>
    /// Provides the SQL Where Clause associated with this data row. 
    /// </summary>
    /// <remarks>
    /// This property provides the SQL fragment specified, if applicable, in the associated server-side
    /// FensaFen.Persistence.Rdb.RdbTableMappingInfo configuration. The fragment is injected into all queries
    /// of the related table, i.e. any entity query of any FensaFen.Persistence.Rdb.IRdbEntity of type JobCostingHeader (or preferably, the type's subclass), the JobCostingHeaderDataRow (i.e. the row's table). 
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get { return "";}
    }

    /// <summary>
    /// Indicates whether to force the SQL query of this business type to be SELECT DISTINCT.
    /// </summary>
    /// <remarks>
    /// By default a query ensures all rows matching the criteria are fully populated. Select DISTINCT rows are therefore rarely used. This
    /// property ensures that when queries of this type are executed, they always include DISTINCT in the query. This property is not supported
    /// for FensaFen.Persistence.Rdb.IRdbTableMappingInfo instances involved in FensaFen.Persistence.Rdb.KeyGenQuerys (i.e. ID
    /// retrieval) or FensaFen.Persistence.Rdb.NonQuerys (e.g. DML operations).
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion //Where clause

    #region Relationships
    #region JobTaskStatusJobCosting

    /// <summary>
    /// Returns the child <see cref="JobTaskStatusJobCosting"/> instance or <c>null</c> if not found.
    /// </summary>
    [RelationProperty("JobCostingHeader_JobTaskStatusJobCosting", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusJobCosting JobTaskStatusJobCosting {
      get {
        global::CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusJobCosting returnValue;
        if (GetInterceptor("JobTaskStatusJobCosting", this.GetJobTaskStatusJobCostingImpl, out returnValue)) return returnValue;
          else return GetJobTaskStatusJobCostingImpl();
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusJobCosting GetJobTaskStatusJobCostingImpl() {
      return this.GetChild<global::CYRETIX.Sequoia.BusinessObjectModel.JobTaskStatusJobCosting>(EntityRelations.JobCostingHeader_JobTaskStatusJobCosting,
        PersistenceManager.DefaultQueryStrategy);
    }

    #endregion // JobTaskStatusJobCosting
    #endregion // Relationships

	#region JobCostingHeaderID

	/// <summary>
	/// Provides access to the FensaFen.Persistence.EntityColumn for this data table's "JobCostingHeaderID" column.
	/// </summary>
	public static readonly EntityColumn JobCostingHeaderIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.JobCostingHeader), "JobCostingHeaderID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Provides access to the DataColumn for this data table's "JobCostingHeaderID" column.
    /// </summary>
    /// <remarks>
    /// The returned column belongs to the contained FensaFen.Persistence.Rdb.RdbTableMappingInfo's <see cref="RdbTableMappingInfo.ValueMemberTable"/>, not the current RdbTable. The only exception to this rule is for RdbTableMappings where the current row is the <see cref="RdbTableMappingInfo.ValueMemberTable"/> and thus the "live" source of entity column data.
    /// </remarks>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn JobCostingHeaderIDColumn {
	  get {return TypedTable.JobCostingHeaderIDColumn;}
	}

    /// <summary>
    /// /// Not documented.
    /// </summary>
	[DBDataType(typeof(System.Guid))]
	public virtual System.Guid JobCostingHeaderID {
	  get {
	    System.Guid returnValue;
        if (GetInterceptor("JobCostingHeaderID", this.GetJobCostingHeaderIDImpl, out returnValue)) return returnValue;
          else return GetJobCostingHeaderIDImpl();
	  }
	}

    private System.Guid GetJobCostingHeaderIDImpl() {
	    return (System.Guid) GetColumnValue(JobCostingHeaderIDColumn, typeof(System.Guid), false);
      }

    #endregion // JobCostingHeaderID
  }
}
