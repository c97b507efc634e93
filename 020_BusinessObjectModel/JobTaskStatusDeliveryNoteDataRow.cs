///<summary>
///The JobTaskStatusDeliveryNoteDataRow class.
///</summary>


namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.ComponentModel;
  using System.Data;


  /// <summary>
  /// Typed base for link rows between a DeliveryNote and a JobTaskStatus; each value and relation
  /// property reads or writes a column of the owning JobTaskStatusDeliveryNoteDataTable, asking the
  /// base class's interceptor hooks first.
  /// </summary>
  [Serializable()]
  public abstract class JobTaskStatusDeliveryNoteDataRow : CYRETIXBusinessObject, IRdbEntity {

    protected JobTaskStatusDeliveryNoteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    [
    BindingBrowsableAttribute(false),
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public JobTaskStatusDeliveryNoteDataTable TypedTable
    {
      // Casting Table throws InvalidCastException when the row sits in a table of another type;
      // all the column properties below go through it.
      get { return (JobTaskStatusDeliveryNoteDataTable)Table; }
    }
    [
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public static new System.Type GetTableType() {
      return typeof(JobTaskStatusDeliveryNoteDataTable);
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

    [RelationProperty("DeliveryNote_JobTaskStatusDeliveryNote", QueryDirection.ParentQuery)]
    public virtual DeliveryNote DeliveryNote
    {
      get {
        DeliveryNote zeroOrOneItem;
        // The interceptor is asked first, with a delegate doing the same lookup; when it returns
        // true its out value is used, otherwise the parent DeliveryNote is fetched through
        // DeliveryNote_JobTaskStatusDeliveryNote with the manager's default query strategy.
        if(GetInterceptor<DeliveryNote>("DeliveryNote", delegate {
            return this.GetParent<DeliveryNote>(EntityRelations.DeliveryNote_JobTaskStatusDeliveryNote, this.PersistenceManager.DefaultQueryStrategy);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        return this.GetParent<DeliveryNote>(EntityRelations.DeliveryNote_JobTaskStatusDeliveryNote, this.PersistenceManager.DefaultQueryStrategy);
      }
      set {
        // The write is offered to SetInterceptor as a delegate; when it returns false the same
        // write runs inline, clearing DeliveryNoteID for a null note or passing the note and its
        // DeliveryNoteIDColumn to SetColumnValue, then raising PropertyChanged for DeliveryNote.
        if(!SetInterceptor<DeliveryNote>("DeliveryNote", value, delegate(DeliveryNote t) {
              if(t == null) {
                SetNull(this.DeliveryNoteIDColumn);
              }
              else {
                SetColumnValue(this.DeliveryNoteIDColumn, t, t.DeliveryNoteIDColumn);
              }
          OnPropertyChanged(new PropertyChangedEventArgs("DeliveryNote"));})) {
          if(value == null)
          {
            SetNull(this.DeliveryNoteIDColumn);
          }
          else
          {
            SetColumnValue(this.DeliveryNoteIDColumn, value, value.DeliveryNoteIDColumn);
          }
          OnPropertyChanged(new PropertyChangedEventArgs("DeliveryNote"));}
      }
    }

    [RelationProperty("JobTaskStatus_JobTaskStatusDeliveryNote", QueryDirection.ParentQuery)]
    public virtual JobTaskStatus JobTaskStatus
    {
      // Same interceptor-first lookup, through JobTaskStatus_JobTaskStatusDeliveryNote; the setter
      // below mirrors DeliveryNote's and writes JobTaskStatusIDColumn.
      get {
        JobTaskStatus zeroOrOneItem;
        if(GetInterceptor<JobTaskStatus>("JobTaskStatus", delegate {
            return this.GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusDeliveryNote, this.PersistenceManager.DefaultQueryStrategy);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        return this.GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusDeliveryNote, this.PersistenceManager.DefaultQueryStrategy);
      }
      set {
        if(!SetInterceptor<JobTaskStatus>("JobTaskStatus", value, delegate(JobTaskStatus t) {
              if(t == null) {
                SetNull(this.JobTaskStatusIDColumn);
              }
              else {
                SetColumnValue(this.JobTaskStatusIDColumn, t, t.JobTaskStatusIDColumn);
              }
          // PropertyChanged names the JobTaskStatus relation, not the JobTaskStatusID key that was
          // written.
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
    public virtual DataColumn JobTaskStatusDeliveryNoteIDColumn
    {
      get {
        return TypedTable.JobTaskStatusDeliveryNoteIDColumn;
      }
    }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid JobTaskStatusDeliveryNoteID
    {
      get {
        System.Guid zeroOrOneItem;
        if(GetInterceptor<System.Guid>("JobTaskStatusDeliveryNoteID", delegate {
            return (System.Guid)GetColumnValue(JobTaskStatusDeliveryNoteIDColumn, typeof(System.Guid),false);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        // The unboxing cast throws if GetColumnValue returns null or anything but a boxed Guid;
        // the other two ID getters cast the same way.
        return (System.Guid)GetColumnValue(JobTaskStatusDeliveryNoteIDColumn, typeof(System.Guid),false);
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
      // Setting the raw key goes around the JobTaskStatus relation setter, so this setter raises
      // no PropertyChanged itself; DeliveryNoteID below behaves the same.
      set {if(!SetInterceptor<System.Guid>("JobTaskStatusID", value, delegate(System.Guid t) {SetColumnValue(this.JobTaskStatusIDColumn, t);})) {SetColumnValue(this.JobTaskStatusIDColumn, value);
      }}
    }

    [
    BindingBrowsableAttribute(false),
    EditorBrowsable(EditorBrowsableState.Advanced)
    ]
    public virtual DataColumn DeliveryNoteIDColumn
    {
      get {
        return TypedTable.DeliveryNoteIDColumn;
      }
    }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DeliveryNoteID
    {
      get {
        System.Guid zeroOrOneItem;
        if(GetInterceptor<System.Guid>("DeliveryNoteID", delegate {
            return (System.Guid)GetColumnValue(DeliveryNoteIDColumn, typeof(System.Guid),false);
        }, out zeroOrOneItem)) {
          return zeroOrOneItem;
        }
        return (System.Guid)GetColumnValue(DeliveryNoteIDColumn, typeof(System.Guid),false);
      }
      set {if(!SetInterceptor<System.Guid>("DeliveryNoteID", value, delegate(System.Guid t) {SetColumnValue(this.DeliveryNoteIDColumn, t);})) {SetColumnValue(this.DeliveryNoteIDColumn, value);
      }}
    }

    /// <summary>
    /// Static descriptors for the three columns, all naming JobTaskStatusDeliveryNote as entity
    /// type and differing only in name and the fifth argument; unlike the declaration link there is
    /// no IsDeleted column.
    /// </summary>
    public static readonly
    EntityColumn JobTaskStatusDeliveryNoteIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDeliveryNote), "JobTaskStatusDeliveryNoteID", typeof(System.Guid), false, true, false);
    
    public static readonly
    EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDeliveryNote), "JobTaskStatusID", typeof(System.Guid), false, false, false);
    
    public static readonly
    EntityColumn DeliveryNoteIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDeliveryNote), "DeliveryNoteID", typeof(System.Guid), false, false, false);
    
  }
}
