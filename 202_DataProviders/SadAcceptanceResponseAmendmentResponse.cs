// Written for 202: the generated pieces of the SadAcceptanceResponseAmendmentResponse entity that the first commit lacks (SadAcceptanceResponseAmendmentResponse, SadAcceptanceResponseAmendmentResponseDataTable, SadAcceptanceResponseAmendmentResponseDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's SadAcceptanceResponseAmendmentResponseDataRow that this part uses; relation properties: those the callers use (AmendmentResponse).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The SadAcceptanceResponseAmendmentResponse entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class SadAcceptanceResponseAmendmentResponse : SadAcceptanceResponseAmendmentResponseDataRow {
    /// <summary>
    /// The private parameterless constructor chains to the builder constructor with null, so a row
    /// made this way has no DataRowBuilder; only code inside this class can call it.
    /// </summary>
    private SadAcceptanceResponseAmendmentResponse() : this(null) { }

    /// <summary>
    /// The table's NewRowFromBuilder calls this constructor, and it passes the builder unchanged to
    /// the generated DataRow base.
    /// </summary>
    public SadAcceptanceResponseAmendmentResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="SadAcceptanceResponseAmendmentResponse"/> entities (Declaration.SadAcceptanceResponseAmendmentResponse).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class SadAcceptanceResponseAmendmentResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public SadAcceptanceResponseAmendmentResponseDataTable() { }

    /// <summary>
    /// Serialization constructor: the SerializationInfo and StreamingContext go straight to the
    /// base table, which rebuilds the table from them.
    /// </summary>
    protected SadAcceptanceResponseAmendmentResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates is the sealed SadAcceptanceResponseAmendmentResponse type,
    /// which keeps the TypedTable cast in the row class consistent.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new SadAcceptanceResponseAmendmentResponse(pRowBuilder); }

    /// <summary>
    /// Must name the same class that NewRowFromBuilder instantiates, or the row type reported by
    /// the table would not match the rows it holds.
    /// </summary>
    protected override Type GetRowType() { return typeof(SadAcceptanceResponseAmendmentResponse); }

    /// <summary>
    /// Each column is looked up by name on every access, so these strings must match the names
    /// given to the EntityColumn fields of the row class.
    /// </summary>
    public DataColumn SadAcceptanceResponseAmendmentResponseIDColumn { get { return GetColumn("SadAcceptanceResponseAmendmentResponseID"); } }

    public DataColumn SadAcceptanceResponseIDColumn { get { return GetColumn("SadAcceptanceResponseID"); } }

    public DataColumn AmendmentResponseIDColumn { get { return GetColumn("AmendmentResponseID"); } }

    /// <summary>
    /// Maps this table to the SadAcceptanceResponseAmendmentResponse table under the Declaration
    /// owner in the relational source.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "SadAcceptanceResponseAmendmentResponse";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="SadAcceptanceResponseAmendmentResponse"/> entity.</summary>
  [Serializable]
  public abstract class SadAcceptanceResponseAmendmentResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected SadAcceptanceResponseAmendmentResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable and casts Table to this entity's table type; a row held by any
    /// other table type makes the cast throw InvalidCastException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadAcceptanceResponseAmendmentResponseDataTable TypedTable { get { return (SadAcceptanceResponseAmendmentResponseDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SadAcceptanceResponseAmendmentResponseDataTable); }

    /// <summary>
    /// The key column: unlike the two foreign-key columns below, its first two flags are false and
    /// true, and its getter reads the value as non-nullable.
    /// </summary>
    public static readonly EntityColumn SadAcceptanceResponseAmendmentResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponseAmendmentResponse), "SadAcceptanceResponseAmendmentResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadAcceptanceResponseAmendmentResponseIDColumn { get { return TypedTable.SadAcceptanceResponseAmendmentResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadAcceptanceResponseAmendmentResponseID {
      // There is no setter, so callers cannot change the key through this property; the false
      // argument matches the non-nullable Guid cast.
      get { return (Guid)GetColumnValue(SadAcceptanceResponseAmendmentResponseIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn SadAcceptanceResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponseAmendmentResponse), "SadAcceptanceResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadAcceptanceResponseIDColumn { get { return TypedTable.SadAcceptanceResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? SadAcceptanceResponseID {
      // Reads with nullability allowed and returns Guid?, so a row with no linked acceptance
      // response yields null rather than throwing on the cast.
      get { return (Guid?)GetColumnValue(SadAcceptanceResponseIDColumn, typeof(Guid), true); }
      set { SetColumnValue(SadAcceptanceResponseIDColumn, value); }
    }

    public static readonly EntityColumn AmendmentResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponseAmendmentResponse), "AmendmentResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AmendmentResponseIDColumn { get { return TypedTable.AmendmentResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? AmendmentResponseID {
      get { return (Guid?)GetColumnValue(AmendmentResponseIDColumn, typeof(Guid), true); }
      set { SetColumnValue(AmendmentResponseIDColumn, value); }
    }

    [RelationProperty("AmendmentResponse_SadAcceptanceResponseAmendmentResponse", QueryDirection.ParentQuery)]
    public virtual AmendmentResponse AmendmentResponse {
      // Finds the parent AmendmentResponse through the named relation, using the persistence
      // manager's default query strategy.
      get { return GetParent<AmendmentResponse>(EntityRelations.AmendmentResponse_SadAcceptanceResponseAmendmentResponse, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null parent clears the foreign key with SetNull; otherwise the parent's
        // AmendmentResponseID value is copied into this row's AmendmentResponseID column.
        // PropertyChanged for AmendmentResponse is raised in both cases, whereas the plain
        // AmendmentResponseID setter raises nothing itself.
        if (value == null) { SetNull(AmendmentResponseIDColumn); } else { SetColumnValue(AmendmentResponseIDColumn, value, value.AmendmentResponseIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("AmendmentResponse"));
      }
    }
  }
}
