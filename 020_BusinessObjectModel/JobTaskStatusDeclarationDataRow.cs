///<summary>
///The JobTaskStatusDeclarationDataRow class.
///</summary>


namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.ComponentModel;
  using System.Data;


  /// <summary>
  /// Typed base for link rows between a Declaration and a JobTaskStatus; each value and relation
  /// property reads or writes a column of the owning JobTaskStatusDeclarationDataTable, asking the
  /// base class's interceptor hooks first.
  /// </summary>
  [Serializable()]
  public abstract class JobTaskStatusDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity {

    protected JobTaskStatusDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    [
    BindingBrowsableAttribute(false),
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public JobTaskStatusDeclarationDataTable TypedTable
    {
      // The explicit cast throws InvalidCastException if this row belongs to a table of another
      // type, so every column property below relies on the row living in a
      // JobTaskStatusDeclarationDataTable.
      get { return (JobTaskStatusDeclarationDataTable)Table; }
    }
    [
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public static new System.Type GetTableType() {
      return typeof(JobTaskStatusDeclarationDataTable);
    }

    [
    BindingBrowsableAttribute(false),
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public virtual string SqlWhereClause
    {
      get {
        return "";
      }
    }

    [
    BindingBrowsableAttribute(false),
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public virtual bool ForceSqlDistinct
    {
      get {
        return false;
      }
    }

    [RelationProperty("Declaration_JobTaskStatusDeclaration", QueryDirection.ParentQuery)]
    public virtual Declaration Declaration
    {
      get {
        Declaration zeroOrOneItem;
        // GetInterceptor is called first, with a delegate that does the same parent lookup; when
        // it returns true its out value is the result, otherwise the parent is fetched directly
        // through the Declaration_JobTaskStatusDeclaration relation with the manager's default
        // query strategy.
        if(GetInterceptor<Declaration>("Declaration", delegate {
            return this.GetParent<Declaration>(EntityRelations.Declaration_JobTaskStatusDeclaration, this.PersistenceManager.DefaultQueryStrategy);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        return this.GetParent<Declaration>(EntityRelations.Declaration_JobTaskStatusDeclaration, this.PersistenceManager.DefaultQueryStrategy);
      }
      set {
        // SetInterceptor is handed the whole write as a delegate; only when it returns false are
        // the key write and the PropertyChanged event done inline below.
        if(!SetInterceptor<Declaration>("Declaration", value, delegate(Declaration t) {
              if(t == null) {
                SetNull(this.DeclarationIDColumn);
              }
              else {
                SetColumnValue(this.DeclarationIDColumn, t, t.DeclarationIDColumn);
              }
          OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));})) {
          // A null Declaration sets DeclarationID to null; otherwise SetColumnValue gets the
          // Declaration and its DeclarationIDColumn as the source of the key value.
          if(value == null)
          {
            SetNull(this.DeclarationIDColumn);
          }
          else
          {
            SetColumnValue(this.DeclarationIDColumn, value, value.DeclarationIDColumn);
          }
          // The event names the relation property, not DeclarationID, even though the column
          // passed to the write was DeclarationIDColumn.
          OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));}
      }
    }

    [RelationProperty("JobTaskStatus_JobTaskStatusDeclaration", QueryDirection.ParentQuery)]
    public virtual JobTaskStatus JobTaskStatus
    {
      // Same interceptor-first lookup as Declaration, through the
      // JobTaskStatus_JobTaskStatusDeclaration relation; the setter below mirrors Declaration's
      // and writes JobTaskStatusIDColumn.
      get {
        JobTaskStatus zeroOrOneItem;
        if(GetInterceptor<JobTaskStatus>("JobTaskStatus", delegate {
            return this.GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusDeclaration, this.PersistenceManager.DefaultQueryStrategy);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        return this.GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusDeclaration, this.PersistenceManager.DefaultQueryStrategy);
      }
      set {
        if(!SetInterceptor<JobTaskStatus>("JobTaskStatus", value, delegate(JobTaskStatus t) {
              if(t == null) {
                SetNull(this.JobTaskStatusIDColumn);
              }
              else {
                SetColumnValue(this.JobTaskStatusIDColumn, t, t.JobTaskStatusIDColumn);
              }
          OnPropertyChanged(new PropertyChangedEventArgs("JobTaskStatus"));})) {
          if(value == null)
          {
            SetNull(this.JobTaskStatusIDColumn);
          }
          else
          {
            SetColumnValue(this.JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
          }
          OnPropertyChanged(new PropertyChangedEventArgs("JobTaskStatus"));}
      }
    }

    [
    BindingBrowsableAttribute(false),
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public virtual DataColumn JobTaskStatusDeclarationIDColumn
    {
      get {
        return TypedTable.JobTaskStatusDeclarationIDColumn;
      }
    }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid JobTaskStatusDeclarationID
    {
      get {
        System.Guid zeroOrOneItem;
        if(GetInterceptor<System.Guid>("JobTaskStatusDeclarationID", delegate {
            return (System.Guid)GetColumnValue(JobTaskStatusDeclarationIDColumn, typeof(System.Guid),false);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        // The unboxing cast throws if GetColumnValue returns null or anything other than a boxed
        // Guid.
        return (System.Guid)GetColumnValue(JobTaskStatusDeclarationIDColumn, typeof(System.Guid),false);
      }
    }

    [
    BindingBrowsableAttribute(false),
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public virtual DataColumn JobTaskStatusIDColumn
    {
      get {
        return TypedTable.JobTaskStatusIDColumn;
      }
    }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid JobTaskStatusID
    {
      get {
        System.Guid zeroOrOneItem;
        if(GetInterceptor<System.Guid>("JobTaskStatusID", delegate {
            return (System.Guid)GetColumnValue(JobTaskStatusIDColumn, typeof(System.Guid),false);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        return (System.Guid)GetColumnValue(JobTaskStatusIDColumn, typeof(System.Guid),false);
      }
      // Writing the raw key goes around the JobTaskStatus relation setter, so this setter raises
      // no PropertyChanged event itself; the same holds for DeclarationID and IsDeleted.
      set {if(!SetInterceptor<System.Guid>("JobTaskStatusID", value, delegate(System.Guid t) {SetColumnValue(this.JobTaskStatusIDColumn, t);})) {SetColumnValue(this.JobTaskStatusIDColumn, value);
      }}
    }

    [
    BindingBrowsableAttribute(false),
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public virtual DataColumn DeclarationIDColumn
    {
      get {
        return TypedTable.DeclarationIDColumn;
      }
    }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DeclarationID
    {
      get {
        System.Guid zeroOrOneItem;
        if(GetInterceptor<System.Guid>("DeclarationID", delegate {
            return (System.Guid)GetColumnValue(DeclarationIDColumn, typeof(System.Guid),false);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        return (System.Guid)GetColumnValue(DeclarationIDColumn, typeof(System.Guid),false);
      }
      set {if(!SetInterceptor<System.Guid>("DeclarationID", value, delegate(System.Guid t) {SetColumnValue(this.DeclarationIDColumn, t);})) {SetColumnValue(this.DeclarationIDColumn, value);
      }}
    }

    [
    BindingBrowsableAttribute(false),
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public virtual DataColumn IsDeletedColumn
    {
      get {
        return TypedTable.IsDeletedColumn;
      }
    }
    [DBDataType(typeof(System.Boolean))]
    public virtual bool IsDeleted
    {
      get {
        System.Boolean zeroOrOneItem;
        // IsDeleted is the flag JobTaskStatusDeclaration.Delete sets instead of removing the row;
        // the getter follows the same interceptor-first pattern.
        if(GetInterceptor<System.Boolean>("IsDeleted", delegate {
            return (System.Boolean)GetColumnValue(IsDeletedColumn, typeof(System.Boolean),false);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        return (System.Boolean)GetColumnValue(IsDeletedColumn, typeof(System.Boolean),false);
      }
      set {if(!SetInterceptor<System.Boolean>("IsDeleted", value, delegate(System.Boolean t) {SetColumnValue(this.IsDeletedColumn, t);})) {SetColumnValue(this.IsDeletedColumn, value);
      }}
    }

    /// <summary>
    /// Static column descriptors for the four columns, each naming JobTaskStatusDeclaration as
    /// entity type; they differ only in name, CLR type and the fifth argument, which is true for
    /// the ID column alone.
    /// </summary>
    public static readonly
    EntityColumn JobTaskStatusDeclarationIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDeclaration), "JobTaskStatusDeclarationID", typeof(System.Guid), false, true, false);
    
    public static readonly
    EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDeclaration), "JobTaskStatusID", typeof(System.Guid), false, false, false);
    
    public static readonly
    EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDeclaration), "DeclarationID", typeof(System.Guid), false, false, false);
    
    public static readonly
    EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(JobTaskStatusDeclaration), "IsDeleted", typeof(System.Boolean), false, false, false);
    
  }
}
