/*
 * Abstract typed row for the link table that joins a job task status to an offline CDS export
 * declaration, with a read-only Guid key and two settable Guid foreign keys. Reads go first to
 * GetInterceptor and writes to SetInterceptor; the private ...Impl methods do the work only when
 * the interceptor reports that it did not. Column access passes through TypedTable, which casts
 * the row's table to JobTaskStatusCdsOfflineExportDataTable. Relation properties look up parent
 * entities through EntityRelations with the PersistenceManager's default query strategy, and
 * setting one copies the parent's key into this row's foreign-key column.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  [System.Serializable]
  abstract public class JobTaskStatusCdsOfflineExportDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {

    protected JobTaskStatusCdsOfflineExportDataRow(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }


    /// <summary>
    /// Throws InvalidCastException if the row sits in any other table type; all DataColumn
    /// properties below go through this cast.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public JobTaskStatusCdsOfflineExportDataTable TypedTable {
      get {
        return (JobTaskStatusCdsOfflineExportDataTable)this.Table;
      }
    }

    /// <summary>
    /// Returns the table type statically, so no row instance is needed.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof(JobTaskStatusCdsOfflineExportDataTable);
    }

    /// <summary>
    /// Defaults: no extra where clause and no forced DISTINCT; both properties are virtual so
    /// subclasses can override them.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    /// <summary>
    /// The parent is not held in a field; each read that the interceptor does not answer asks
    /// GetParent through the named relation.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("JobTaskStatus_JobTaskStatusCdsOfflineExport", FensaFen.Persistence.QueryDirection.ParentQuery)]
    virtual public JobTaskStatus JobTaskStatus {
      get {
        JobTaskStatus aValue;

        // If GetInterceptor returns true, its out value is the result; otherwise aValue is ignored
        // and the parent is read through GetJobTaskStatusImpl.
        if (this.GetInterceptor<JobTaskStatus>("JobTaskStatus", GetJobTaskStatusImpl, out aValue)) {
          return aValue;
        } else {
          return GetJobTaskStatusImpl();
        }
      }

      set {
        // SetInterceptor returning true means it handled the write; only on false does this setter
        // call SetJobTaskStatusImpl.
        if (!this.SetInterceptor<JobTaskStatus>("JobTaskStatus", value, SetJobTaskStatusImpl)) {
          SetJobTaskStatusImpl(value);
        }
      }
    }

    JobTaskStatus GetJobTaskStatusImpl() {
      JobTaskStatus result = this.GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusCdsOfflineExport, PersistenceManager.DefaultQueryStrategy);
      return result;
    }

    /// <summary>
    /// A null parent sets JobTaskStatusID to null, and a non-null one has its JobTaskStatusID
    /// column value copied into this row. Either way PropertyChanged is raised with the relation
    /// name "JobTaskStatus".
    /// </summary>
    void SetJobTaskStatusImpl(JobTaskStatus value) {
      if (value == null) {
        SetNull(JobTaskStatusIDColumn);
      } else {
        SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
      }

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobTaskStatus"));
    }

    [FensaFen.Persistence.RelationProperty("CdsOfflineExportDeclaration_JobTaskStatusCdsOfflineExport", FensaFen.Persistence.QueryDirection.ParentQuery)]
    virtual public CdsOfflineExportDeclaration CdsOfflineExportDeclaration {
      get {
        CdsOfflineExportDeclaration aValue;

        if (this.GetInterceptor<CdsOfflineExportDeclaration>("CdsOfflineExportDeclaration", GetCdsOfflineExportDeclarationImpl, out aValue)) {
          return aValue;
        } else {
          return GetCdsOfflineExportDeclarationImpl();
        }
      }

      set {
        if (!this.SetInterceptor<CdsOfflineExportDeclaration>("CdsOfflineExportDeclaration", value, SetCdsOfflineExportDeclarationImpl)) {
          SetCdsOfflineExportDeclarationImpl(value);
        }
      }
    }

    /// <summary>
    /// Resolved through the CdsOfflineExportDeclaration relation with the default query strategy.
    /// </summary>
    CdsOfflineExportDeclaration GetCdsOfflineExportDeclarationImpl() {
      CdsOfflineExportDeclaration result = this.GetParent<CdsOfflineExportDeclaration>(EntityRelations.CdsOfflineExportDeclaration_JobTaskStatusCdsOfflineExport, PersistenceManager.DefaultQueryStrategy);
      return result;
    }

    /// <summary>
    /// Mirrors SetJobTaskStatusImpl for CdsOfflineExportDeclarationID, raising PropertyChanged for
    /// "CdsOfflineExportDeclaration".
    /// </summary>
    void SetCdsOfflineExportDeclarationImpl(CdsOfflineExportDeclaration value) {
      if (value == null) {
        SetNull(CdsOfflineExportDeclarationIDColumn);
      } else {
        SetColumnValue(CdsOfflineExportDeclarationIDColumn, value, value.CdsOfflineExportDeclarationIDColumn);
      }

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CdsOfflineExportDeclaration"));
    }


    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    virtual public System.Data.DataColumn JobTaskStatusCdsOfflineExportIDColumn {
      get {
        return TypedTable.JobTaskStatusCdsOfflineExportIDColumn;
      }
    }

    // Column properties
    [FensaFen.Util.DBDataType(typeof(System.Guid))]
    virtual public System.Guid JobTaskStatusCdsOfflineExportID {
      // Read-only: no setter is declared for the primary key.
      get {
        System.Guid aValue;

        if (this.GetInterceptor<System.Guid>("JobTaskStatusCdsOfflineExportID", GetJobTaskStatusCdsOfflineExportIDImpl, out aValue)) {
          return aValue;
        } else {
          return GetJobTaskStatusCdsOfflineExportIDImpl();
        }
      }
    }

    System.Guid GetJobTaskStatusCdsOfflineExportIDImpl() {
      // Requests the value as a Guid and unboxes it, so any value that is not a boxed Guid makes
      // the cast throw.
      System.Guid result = (System.Guid)GetColumnValue(JobTaskStatusCdsOfflineExportIDColumn, typeof(System.Guid), false);
      return result;
    }


    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    virtual public System.Data.DataColumn JobTaskStatusIDColumn {
      get {
        return TypedTable.JobTaskStatusIDColumn;
      }
    }

    // Column properties
    [FensaFen.Util.DBDataType(typeof(System.Guid))]
    virtual public System.Guid JobTaskStatusID {
      get {
        System.Guid aValue;

        if (this.GetInterceptor<System.Guid>("JobTaskStatusID", GetJobTaskStatusIDImpl, out aValue)) {
          return aValue;
        } else {
          return GetJobTaskStatusIDImpl();
        }
      }

      set {
        if (!this.SetInterceptor<System.Guid>("JobTaskStatusID", value, SetJobTaskStatusIDImpl)) {
          SetJobTaskStatusIDImpl(value);
        }
      }
    }

    System.Guid GetJobTaskStatusIDImpl() {
      System.Guid result = (System.Guid)GetColumnValue(JobTaskStatusIDColumn, typeof(System.Guid), false);
      return result;
    }

    /// <summary>
    /// Writes the key column only; no PropertyChanged is raised in this method, whereas the
    /// relation setter raises one.
    /// </summary>
    void SetJobTaskStatusIDImpl(System.Guid value) {
      SetColumnValue(JobTaskStatusIDColumn, value);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    virtual public System.Data.DataColumn CdsOfflineExportDeclarationIDColumn {
      get {
        return TypedTable.CdsOfflineExportDeclarationIDColumn;
      }
    }

    // Column properties
    [FensaFen.Util.DBDataType(typeof(System.Guid))]
    virtual public System.Guid CdsOfflineExportDeclarationID {
      get {
        System.Guid aValue;

        if (this.GetInterceptor<System.Guid>("CdsOfflineExportDeclarationID", GetCdsOfflineExportDeclarationIDImpl, out aValue)) {
          return aValue;
        } else {
          return GetCdsOfflineExportDeclarationIDImpl();
        }
      }

      set {
        if (!this.SetInterceptor<System.Guid>("CdsOfflineExportDeclarationID", value, SetCdsOfflineExportDeclarationIDImpl)) {
          SetCdsOfflineExportDeclarationIDImpl(value);
        }
      }
    }

    System.Guid GetCdsOfflineExportDeclarationIDImpl() {
      System.Guid result = (System.Guid)GetColumnValue(CdsOfflineExportDeclarationIDColumn, typeof(System.Guid), false);
      return result;
    }

    /// <summary>
    /// Same as SetJobTaskStatusIDImpl, for the export declaration key.
    /// </summary>
    void SetCdsOfflineExportDeclarationIDImpl(System.Guid value) {
      SetColumnValue(CdsOfflineExportDeclarationIDColumn, value);
    }


    /// <summary>
    /// Descriptors are bound to the concrete JobTaskStatusCdsOfflineExport type; the key descriptor
    /// differs from the other two only in its last argument being true.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn JobTaskStatusCdsOfflineExportIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusCdsOfflineExport), "JobTaskStatusCdsOfflineExportID", typeof(System.Guid), false, true);
    public static readonly FensaFen.Persistence.EntityColumn JobTaskStatusIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusCdsOfflineExport), "JobTaskStatusID", typeof(System.Guid), false, false);
    public static readonly FensaFen.Persistence.EntityColumn CdsOfflineExportDeclarationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusCdsOfflineExport), "CdsOfflineExportDeclarationID", typeof(System.Guid), false, false);

  }
}
