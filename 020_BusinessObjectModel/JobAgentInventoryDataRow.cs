namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents the type-specific implementation of one row (<see cref="CYRETIXBusinessObject"/>instance) in the data structure, the <see cref="JobAgentInventoryDataTable"/>, which represents a database table.
  /// <para>
  /// A <see cref="JobAgentInventoryDataRow"/> represents an instance (i.e. row) of and is provided type-specific access to the data. It also provides business logic for manipulating (e.g. validating) the data in an instance of the <see cref="JobAgentInventoryDataTable"/>. This behavior is inherited from CYRETIXBusinessObject.
  /// </para>
  /// <para>
  /// Each <see cref="JobAgentInventoryDataRow"/> contains an FensaFen.Persistence.Rdb.IRdbEntity, which provides most of the implementation. An IRdbEntity contains a strongly-typed <b>MappingInfo</b> property (e.g. JobAgentInventory.JobAgentInventoryMappingInfo) which provides type-safe access to all the <see cref="IRdbMappingInfo"/> objects related to this type of data row.
  /// </para>
  /// <para>
  /// Most developers should not use this class or its related <see cref="JobAgentInventoryDataTable"/> directly, choosing instead to work with the subclass <see cref="JobAgentInventory"/>. 
  /// </para>
  /// </summary>	
  [Serializable()]
  abstract public class JobAgentInventoryDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pRowBuilder">builder object for creating new instance of JobAgentInventoryDataRow</param>
    protected JobAgentInventoryDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary>
    /// Provides strongly-typed access to one row (CYRETIXBusinessObject instance) in the data structure which represents a database table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public JobAgentInventoryDataTable TypedTable {
      get {
        return (JobAgentInventoryDataTable)Table;
      }
    }

    /// <summary>
    /// Provides the type of the strongly-typed table represented by this rows, FensaFen.Persistence.Rdb.IRdbTable, which is the runtime implementation of the data structure.
    /// </summary>
    /// <remarks>
    /// This value is used to ensure queries construct the appropriate JobAgentInventoryDataTable subclass. This property is IDE-visible but otherwise should not be used directly.
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(JobAgentInventoryDataTable); 
    }

    #region Where clause

    /// <summary>
    /// Provides the SQL Where Clause associated with this data row. 
    /// </summary>
    /// <remarks>
    /// This property provides the SQL fragment specified, if applicable, in the associated server-side
    /// FensaFen.Persistence.Rdb.RdbTableMappingInfo configuration. The fragment is injected into all queries
    /// of the related table, i.e. any entity query of any FensaFen.Persistence.Rdb.IRdbEntity of type JobAgentInventory (or preferably, the type's subclass), the JobAgentInventoryDataRow (i.e. the row's table). 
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
    #region AgentInventory

    /// <summary>
    /// Returns the parent <see cref="AgentInventory"/> instance or <c>null</c> if not found.
    /// </summary>
    [RelationProperty("AgentInventory_JobAgentInventory", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventory AgentInventory {
      get {
        global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventory returnValue;
        if (GetInterceptor("AgentInventory", this.GetAgentInventoryImpl, out returnValue)) return returnValue;
          else return GetAgentInventoryImpl();
      }
      set {
        if (!SetInterceptor("AgentInventory", value, this.SetAgentInventoryImpl))
          SetAgentInventoryImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventory GetAgentInventoryImpl() {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventory>(EntityRelations.AgentInventory_JobAgentInventory,
        PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAgentInventoryImpl(AgentInventory value) {
      if (value == null)
        SetNull(AgentInventoryIDColumn);
      else
        SetColumnValue(AgentInventoryIDColumn, value, value.AgentInventoryIDColumn);

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AgentInventory"));
    }

    #endregion // AgentInventory

    #region JobHeader

    /// <summary>
    /// Returns the parent <see cref="JobHeader"/> instance or <c>null</c> if not found.
    /// </summary>
    [RelationProperty("JobHeader_JobAgentInventory", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.JobHeader JobHeader {
      get {
        global::CYRETIX.Sequoia.BusinessObjectModel.JobHeader returnValue;
        if (GetInterceptor("JobHeader", this.GetJobHeaderImpl, out returnValue)) return returnValue;
          else return GetJobHeaderImpl();
      }
      set {
        if (!SetInterceptor("JobHeader", value, this.SetJobHeaderImpl))
          SetJobHeaderImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.JobHeader GetJobHeaderImpl() {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.JobHeader>(EntityRelations.JobHeader_JobAgentInventory,
        PersistenceManager.DefaultQueryStrategy);
    }

    private void SetJobHeaderImpl(JobHeader value) {
      if (value == null)
        SetNull(JobHeaderIDColumn);
      else
        SetColumnValue(JobHeaderIDColumn, value, value.JobHeaderIDColumn);

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobHeader"));
    }

    #endregion // JobHeader
    #endregion // Relationships

    #region JobAgentInventoryID

    /// <summary>
    /// Provides access to the FensaFen.Persistence.EntityColumn for this data table's "JobAgentInventoryID" column.
    /// </summary>
    public static readonly EntityColumn JobAgentInventoryIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.JobAgentInventory), "JobAgentInventoryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides access to the DataColumn for this data table's "JobAgentInventoryID" column.
    /// </summary>
    /// <remarks>
    /// The returned column belongs to the contained FensaFen.Persistence.Rdb.RdbTableMappingInfo's <see cref="RdbTableMappingInfo.ValueMemberTable"/>, not the current RdbTable. The only exception to this rule is for RdbTableMappings where the current row is the <see cref="RdbTableMappingInfo.ValueMemberTable"/> and thus the "live" source of entity column data.
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn JobAgentInventoryIDColumn {
      get {return TypedTable.JobAgentInventoryIDColumn;}
    }

    /// <summary>
    /// /// Not documented.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid JobAgentInventoryID {
      get {
        System.Guid returnValue;
        if (GetInterceptor("JobAgentInventoryID", this.GetJobAgentInventoryIDImpl, out returnValue)) return returnValue;
          else return GetJobAgentInventoryIDImpl();
      }
    }

    private System.Guid GetJobAgentInventoryIDImpl() {
        return (System.Guid) GetColumnValue(JobAgentInventoryIDColumn, typeof(System.Guid), false);
      }

    #endregion // JobAgentInventoryID

    #region JobHeaderID

    /// <summary>
    /// Provides access to the FensaFen.Persistence.EntityColumn for this data table's "JobHeaderID" column.
    /// </summary>
    public static readonly EntityColumn JobHeaderIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.JobAgentInventory), "JobHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides access to the DataColumn for this data table's "JobHeaderID" column.
    /// </summary>
    /// <remarks>
    /// The returned column belongs to the contained FensaFen.Persistence.Rdb.RdbTableMappingInfo's <see cref="RdbTableMappingInfo.ValueMemberTable"/>, not the current RdbTable. The only exception to this rule is for RdbTableMappings where the current row is the <see cref="RdbTableMappingInfo.ValueMemberTable"/> and thus the "live" source of entity column data.
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn JobHeaderIDColumn {
      get {return TypedTable.JobHeaderIDColumn;}
    }

    /// <summary>
    /// /// Not documented.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid JobHeaderID {
      get {
        System.Guid returnValue;
        if (GetInterceptor("JobHeaderID", this.GetJobHeaderIDImpl, out returnValue)) return returnValue;
          else return GetJobHeaderIDImpl();
      }
      set {
        if (!SetInterceptor("JobHeaderID", value, this.SetJobHeaderIDImpl))
          SetJobHeaderIDImpl(value);
      }
    }

    private System.Guid GetJobHeaderIDImpl() {
        return (System.Guid) GetColumnValue(JobHeaderIDColumn, typeof(System.Guid), false);
      }

    private void SetJobHeaderIDImpl(System.Guid value) {
        SetColumnValue(JobHeaderIDColumn, value);
    }

    #endregion // JobHeaderID

    #region AgentInventoryID

    /// <summary>
    /// Provides access to the FensaFen.Persistence.EntityColumn for this data table's "AgentInventoryID" column.
    /// </summary>
    public static readonly EntityColumn AgentInventoryIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.JobAgentInventory), "AgentInventoryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides access to the DataColumn for this data table's "AgentInventoryID" column.
    /// </summary>
    /// <remarks>
    /// The returned column belongs to the contained FensaFen.Persistence.Rdb.RdbTableMappingInfo's <see cref="RdbTableMappingInfo.ValueMemberTable"/>, not the current RdbTable. The only exception to this rule is for RdbTableMappings where the current row is the <see cref="RdbTableMappingInfo.ValueMemberTable"/> and thus the "live" source of entity column data.
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AgentInventoryIDColumn {
      get {return TypedTable.AgentInventoryIDColumn;}
    }

    /// <summary>
    /// /// Not documented.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AgentInventoryID {
      get {
        System.Guid returnValue;
        if (GetInterceptor("AgentInventoryID", this.GetAgentInventoryIDImpl, out returnValue)) return returnValue;
          else return GetAgentInventoryIDImpl();
      }
      set {
        if (!SetInterceptor("AgentInventoryID", value, this.SetAgentInventoryIDImpl))
          SetAgentInventoryIDImpl(value);
      }
    }

    private System.Guid GetAgentInventoryIDImpl() {
        return (System.Guid) GetColumnValue(AgentInventoryIDColumn, typeof(System.Guid), false);
      }

    private void SetAgentInventoryIDImpl(System.Guid value) {
        SetColumnValue(AgentInventoryIDColumn, value);
    }

    #endregion // AgentInventoryID
  }
}
