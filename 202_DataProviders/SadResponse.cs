// Written for 202: the generated pieces of the SadResponse entity that the first commit lacks (SadResponseDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's SadResponseDataRow types them; relation properties: those the callers use (TypeOfResponse, SadErrorResponses, SadAcceptanceResponses).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="SadResponse"/> entity.</summary>
  [Serializable]
  public abstract class SadResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// The only constructor takes a row builder and hands it to the base; the class is abstract, so
    /// rows are always instances of a derived entity type.
    /// </summary>
    protected SadResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Uses new to hide the base TypedTable and casts Table to SadResponseDataTable. The cast
    /// throws InvalidCastException if the row belongs to a table of another type, and every Column
    /// property below goes through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadResponseDataTable TypedTable { get { return (SadResponseDataTable)Table; } }

    /// <summary>
    /// Static and marked new, so it hides the base GetTableType instead of overriding it; which one
    /// runs depends on the type named in the call.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SadResponseDataTable); }

    /// <summary>
    /// The fifth argument is true only on the key columns in these files (SadResponseID, SealID,
    /// ShedID). The fourth argument is true only on columns whose property is nullable, and it is
    /// false for every column of SadResponse.
    /// </summary>
    public static readonly EntityColumn SadResponseIDEntityColumn = new EntityColumn(typeof(SadResponse), "SadResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadResponseIDColumn { get { return TypedTable.SadResponseIDColumn; } }

    /// <summary>
    /// There is no setter, so the key can't be written through this property. The (Guid) cast
    /// unboxes, so a null from GetColumnValue would throw NullReferenceException.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadResponseID {
      get { return (Guid)GetColumnValue(SadResponseIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn ResponseTypeEntityColumn = new EntityColumn(typeof(SadResponse), "ResponseType", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ResponseTypeColumn { get { return TypedTable.ResponseTypeColumn; } }

    /// <summary>
    /// Raw Guid key of the response's type. The TypeOfResponse setter writes this same column, so
    /// assigning an entity there changes this value too.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ResponseType {
      get { return (Guid)GetColumnValue(ResponseTypeColumn, typeof(Guid), false); }
      set { SetColumnValue(ResponseTypeColumn, value); }
    }

    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(SadResponse), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }

    /// <summary>
    /// Plain Guid key of the SAD header. This row declares no SadHeader relation property, so here
    /// the header is reached only through this value.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderID {
      get { return (Guid)GetColumnValue(SadHeaderIDColumn, typeof(Guid), false); }
      set { SetColumnValue(SadHeaderIDColumn, value); }
    }

    public static readonly EntityColumn ResponseTimeEntityColumn = new EntityColumn(typeof(SadResponse), "ResponseTime", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ResponseTimeColumn { get { return TypedTable.ResponseTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime ResponseTime {
      get { return (DateTime)GetColumnValue(ResponseTimeColumn, typeof(DateTime), false); }
      set { SetColumnValue(ResponseTimeColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(SadResponse), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    /// <summary>
    /// RowVersion is a non-nullable int with a public setter; nothing in this class changes it on
    /// its own.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// This is the entity form of the ResponseType column, and the Guid property ResponseType above
    /// is its raw key. The getter resolves the parent through ResponseType_SadResponse with the
    /// manager's default query strategy. The setter clears the column when given null and otherwise
    /// copies the parent's ResponseTypeIDColumn value into it; either way it then raises
    /// PropertyChanged for "TypeOfResponse".
    /// </summary>
    [RelationProperty("ResponseType_SadResponse", QueryDirection.ParentQuery)]
    public virtual ResponseType TypeOfResponse {
      get { return GetParent<ResponseType>(EntityRelations.ResponseType_SadResponse, PersistenceManager.DefaultQueryStrategy); }
      set {
        if (value == null) { SetNull(ResponseTypeColumn); } else { SetColumnValue(ResponseTypeColumn, value, value.ResponseTypeIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("TypeOfResponse"));
      }
    }

    /// <summary>
    /// Returns the children found through SadResponse_SadErrorResponse. It has no setter, so this
    /// property only reads.
    /// </summary>
    [RelationProperty("SadResponse_SadErrorResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<SadErrorResponse> SadErrorResponses {
      get { return GetManagedChildren<SadErrorResponse>(EntityRelations.SadResponse_SadErrorResponse); }
    }

    /// <summary>
    /// Follows the same pattern for acceptance responses, through
    /// SadResponse_SadAcceptanceResponse.
    /// </summary>
    [RelationProperty("SadResponse_SadAcceptanceResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses {
      get { return GetManagedChildren<SadAcceptanceResponse>(EntityRelations.SadResponse_SadAcceptanceResponse); }
    }
  }
}
