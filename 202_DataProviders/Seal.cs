// Written for 202: the generated pieces of the Seal entity that the first commit lacks (Seal, SealDataTable, SealDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's SealDataRow that this part uses; relation properties: those the callers use (SadHeader).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The Seal entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class Seal : SealDataRow {
    /// <summary>
    /// Private, so only Seal's own code or reflection can call it; it chains to the builder
    /// constructor with a null builder.
    /// </summary>
    private Seal() : this(null) { }

    /// <summary>
    /// SealDataTable.NewRowFromBuilder calls this constructor for every row it builds.
    /// </summary>
    public Seal(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>A new seal of a SAD header.</summary>
    internal static Seal Create(SadHeader sadHeader) {
      // The seal is created through the header's PersistenceManager, so it lives in the same
      // manager as its header. A null sadHeader throws NullReferenceException here, before any
      // seal is made.
      var seal = Create<Seal>(sadHeader.PersistenceManager);
      // The link is made by copying the header key into the SadHeaderID column, not through the
      // SadHeader property. That property's explicit PropertyChanged("SadHeader") is therefore not
      // raised here. For example, a header whose SadHeaderID is G gives a seal whose SadHeaderID
      // is G.
      seal.SadHeaderID = sadHeader.SadHeaderID;
      return seal;
    }
  }

  /// <summary>The table of the <see cref="Seal"/> entities (Declaration.Seal).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class SealDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Columns are not declared here; each Column property below looks its column up by name
    /// through GetColumn.
    /// </summary>
    public SealDataTable() { }

    /// <summary>
    /// Deserialization constructor that passes the stored state to the base table.
    /// </summary>
    protected SealDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table builds is a Seal, so rows made here sit in a SealDataTable, which is
    /// the type SealDataRow.TypedTable casts to.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Seal(pRowBuilder); }

    /// <summary>
    /// Names the same row type as NewRowFromBuilder.
    /// </summary>
    protected override Type GetRowType() { return typeof(Seal); }

    /// <summary>
    /// Each name string matches the one in the corresponding SealDataRow EntityColumn field, for
    /// example "SealNumber" in SealNumberEntityColumn.
    /// </summary>
    public DataColumn SealIDColumn { get { return GetColumn("SealID"); } }

    public DataColumn SadHeaderIDColumn { get { return GetColumn("SadHeaderID"); } }

    public DataColumn SealNumberColumn { get { return GetColumn("SealNumber"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Maps the table to owner "Declaration" and table "Seal" in the relational source.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "Seal";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="Seal"/> entity.</summary>
  [Serializable]
  public abstract class SealDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Abstract, with Seal as its derived type; the builder goes straight to the base.
    /// </summary>
    protected SealDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable and casts Table to SealDataTable; a row held by a table of any
    /// other type makes the cast throw InvalidCastException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SealDataTable TypedTable { get { return (SealDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SealDataTable); }

    /// <summary>
    /// Key column: the fifth argument is true only here among Seal's columns.
    /// </summary>
    public static readonly EntityColumn SealIDEntityColumn = new EntityColumn(typeof(Seal), "SealID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SealIDColumn { get { return TypedTable.SealIDColumn; } }

    /// <summary>
    /// There is no setter, so SealID can't be changed through the entity. A null from
    /// GetColumnValue would make the (Guid) unboxing cast throw.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SealID {
      get { return (Guid)GetColumnValue(SealIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(Seal), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }

    /// <summary>
    /// Create fills this same column and the SadHeader setter writes it, so the raw key and the
    /// relation property stay on one column.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderID {
      get { return (Guid)GetColumnValue(SadHeaderIDColumn, typeof(Guid), false); }
      set { SetColumnValue(SadHeaderIDColumn, value); }
    }

    public static readonly EntityColumn SealNumberEntityColumn = new EntityColumn(typeof(Seal), "SealNumber", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SealNumberColumn { get { return TypedTable.SealNumberColumn; } }

    /// <summary>
    /// SealNumber is declared non-nullable, with false in both the EntityColumn and GetColumnValue.
    /// Because string is a reference type, the cast itself still passes a null through without
    /// throwing.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string SealNumber {
      get { return (string)GetColumnValue(SealNumberColumn, typeof(string), false); }
      set { SetColumnValue(SealNumberColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Seal), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The getter resolves the header through SadHeader_Seal with the default query strategy. The
    /// setter clears SadHeaderID when given null and otherwise copies the header's
    /// SadHeaderIDColumn value; in both cases it then raises PropertyChanged for "SadHeader".
    /// </summary>
    [RelationProperty("SadHeader_Seal", QueryDirection.ParentQuery)]
    public virtual SadHeader SadHeader {
      get { return GetParent<SadHeader>(EntityRelations.SadHeader_Seal, PersistenceManager.DefaultQueryStrategy); }
      set {
        if (value == null) { SetNull(SadHeaderIDColumn); } else { SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
      }
    }
  }
}
