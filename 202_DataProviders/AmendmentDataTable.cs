// Written for 202: the generated pieces of the Amendment entity that the first commit lacks (AmendmentDataTable, AmendmentDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's AmendmentDataRow that this part uses; relation properties: those the callers use (SadHeader).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="Amendment"/> entities (Declaration.Amendment).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class AmendmentDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public AmendmentDataTable() { }

    /// <summary>
    /// Serialization constructor. The table is [Serializable] and derives from a DataTable type, so
    /// deserialization calls this protected overload, which hands the stored state straight to the
    /// base table.
    /// </summary>
    protected AmendmentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// System.Data calls NewRowFromBuilder each time the table makes a row, so every row of this
    /// table is an Amendment. The TypedTable cast in AmendmentDataRow depends on rows and table
    /// being paired this way.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Amendment(pRowBuilder); }

    /// <summary>
    /// Must name the same type that NewRowFromBuilder builds, because DataTable reports it as the
    /// type of this table's rows.
    /// </summary>
    protected override Type GetRowType() { return typeof(Amendment); }

    /// <summary>
    /// The string must match the column name in the table's schema and the name passed to
    /// AmendmentIDEntityColumn. Renaming one of them without the others breaks the lookup.
    /// </summary>
    public DataColumn AmendmentIDColumn { get { return GetColumn("AmendmentID"); } }

    /// <summary>
    /// Holds the key of the owning SadHeader. The SadHeader relation property on the row reads and
    /// writes the relation through this column.
    /// </summary>
    public DataColumn SadHeaderIDColumn { get { return GetColumn("SadHeaderID"); } }

    public DataColumn ReasonColumn { get { return GetColumn("Reason"); } }

    public DataColumn TimeColumn { get { return GetColumn("Time"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Points the table at its source: the owner Declaration and the table Amendment. Both are set
    /// on the info before it is returned to the base class.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "Amendment";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="Amendment"/> entity.</summary>
  [Serializable]
  public abstract class AmendmentDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Protected, so rows are created only through a concrete subclass such as Amendment, built by
    /// AmendmentDataTable.NewRowFromBuilder.
    /// </summary>
    protected AmendmentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with a typed view of DataRow.Table. The cast throws
    /// InvalidCastException if this row belongs to a table that is not an AmendmentDataTable. Every
    /// per-row column property below goes through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AmendmentDataTable TypedTable { get { return (AmendmentDataTable)Table; } }

    /// <summary>
    /// Static and marked new, so it hides the base method rather than overriding it. A call made
    /// through the base type still returns the base answer.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AmendmentDataTable); }

    /// <summary>
    /// The fourth argument, false, matches the non-nullable Guid property. The fifth, true, is set
    /// only on each entity's ID column in these files.
    /// </summary>
    public static readonly EntityColumn AmendmentIDEntityColumn = new EntityColumn(typeof(Amendment), "AmendmentID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AmendmentIDColumn { get { return TypedTable.AmendmentIDColumn; } }

    /// <summary>
    /// There is no setter, so the ID cannot be assigned through this property. Unboxing to Guid
    /// throws if GetColumnValue returns null.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid AmendmentID {
      get { return (Guid)GetColumnValue(AmendmentIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(Amendment), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderID {
      get { return (Guid)GetColumnValue(SadHeaderIDColumn, typeof(Guid), false); }
      set { SetColumnValue(SadHeaderIDColumn, value); }
    }

    public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(Amendment), "Reason", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReasonColumn { get { return TypedTable.ReasonColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Reason {
      get { return (string)GetColumnValue(ReasonColumn, typeof(string), false); }
      set { SetColumnValue(ReasonColumn, value); }
    }

    public static readonly EntityColumn TimeEntityColumn = new EntityColumn(typeof(Amendment), "Time", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TimeColumn { get { return TypedTable.TimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime Time {
      get { return (DateTime)GetColumnValue(TimeColumn, typeof(DateTime), false); }
      set { SetColumnValue(TimeColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Amendment), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The attribute and the getter's EntityRelations.SadHeader_Amendment must name the same
    /// relation. ParentQuery matches the getter, which fetches the one parent header for this child
    /// row.
    /// </summary>
    [RelationProperty("SadHeader_Amendment", QueryDirection.ParentQuery)]
    public virtual SadHeader SadHeader {
      // Resolves the parent through the relation, using the persistence manager's default query
      // strategy rather than a strategy chosen per call.
      get { return GetParent<SadHeader>(EntityRelations.SadHeader_Amendment, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null clears the key column. Otherwise the header is passed together with its own
        // SadHeaderIDColumn, so the key written here comes from the header rather than from a Guid
        // the caller supplies.
        if (value == null) { SetNull(SadHeaderIDColumn); } else { SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn); }
        // Raised after either branch, under the relation's name "SadHeader".
        OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
      }
    }
  }
}
