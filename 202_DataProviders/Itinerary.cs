// Written for 202: the generated pieces of the Itinerary entity that the first commit lacks (Itinerary, ItineraryDataTable, ItineraryDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's ItineraryDataRow that this part uses; relation properties: those the callers use (SadHeader).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The Itinerary entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class Itinerary : ItineraryDataRow {
    /// <summary>
    /// Private, so outside code gets rows only through the public builder constructor or the Create
    /// factory.
    /// </summary>
    private Itinerary() : this(null) { }

    public Itinerary(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>A new routing country of a SAD header.</summary>
    internal static Itinerary Create(SadHeader sadHeader) {
      // Creates the row in the header's persistence manager, so the itinerary and its header share
      // one manager. Only the header's key is copied; CountryID and ItineraryNumber are not set
      // here.
      var itinerary = Create<Itinerary>(sadHeader.PersistenceManager);
      itinerary.SadHeaderID = sadHeader.SadHeaderID;
      return itinerary;
    }
  }

  /// <summary>The table of the <see cref="Itinerary"/> entities (Declaration.Itinerary).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ItineraryDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public ItineraryDataTable() { }

    protected ItineraryDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Rows built by this table are always Itinerary instances, which matches GetRowType below; the
    /// public builder constructor exists for this call.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Itinerary(pRowBuilder); }

    protected override Type GetRowType() { return typeof(Itinerary); }

    /// <summary>
    /// Each column getter looks the column up by name on every call, with no cached field, so the
    /// names must match the table's columns exactly.
    /// </summary>
    public DataColumn ItineraryIDColumn { get { return GetColumn("ItineraryID"); } }

    public DataColumn SadHeaderIDColumn { get { return GetColumn("SadHeaderID"); } }

    public DataColumn CountryIDColumn { get { return GetColumn("CountryID"); } }

    public DataColumn ItineraryNumberColumn { get { return GetColumn("ItineraryNumber"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// The mapping names only the schema owner and the table. Unlike the PremisesParty table, it
    /// sets no concurrency column and no explicit column mappings, even though a RowVersion column
    /// exists.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "Itinerary";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="Itinerary"/> entity.</summary>
  [Serializable]
  public abstract class ItineraryDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected ItineraryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the row's Table, so the row must belong to an ItineraryDataTable; any other table type
    /// makes the cast throw InvalidCastException. Every column property below reads through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ItineraryDataTable TypedTable { get { return (ItineraryDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(ItineraryDataTable); }

    /// <summary>
    /// The fourth flag is false, matching the non-nullable Guid property. The fifth flag is true on
    /// this column only, of the five, and ItineraryID is also the only property here without a
    /// setter.
    /// </summary>
    public static readonly EntityColumn ItineraryIDEntityColumn = new EntityColumn(typeof(Itinerary), "ItineraryID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItineraryIDColumn { get { return TypedTable.ItineraryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ItineraryID {
      // Passing false asks for a non-nullable value, which agrees with the unboxing cast to Guid.
      get { return (Guid)GetColumnValue(ItineraryIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(Itinerary), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderID {
      // Create sets this from the header's key, and the SadHeader relation setter below writes the
      // same column.
      get { return (Guid)GetColumnValue(SadHeaderIDColumn, typeof(Guid), false); }
      set { SetColumnValue(SadHeaderIDColumn, value); }
    }

    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(Itinerary), "CountryID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.CountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid CountryID {
      get { return (Guid)GetColumnValue(CountryIDColumn, typeof(Guid), false); }
      set { SetColumnValue(CountryIDColumn, value); }
    }

    public static readonly EntityColumn ItineraryNumberEntityColumn = new EntityColumn(typeof(Itinerary), "ItineraryNumber", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItineraryNumberColumn { get { return TypedTable.ItineraryNumberColumn; } }

    [DBDataType(typeof(int))]
    public virtual int ItineraryNumber {
      // Nothing in this class assigns ItineraryNumber, so callers must set it.
      get { return (int)GetColumnValue(ItineraryNumberColumn, typeof(int), false); }
      set { SetColumnValue(ItineraryNumberColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Itinerary), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      // RowVersion is a plain settable int here; this file attaches no update expression or
      // concurrency rule to it.
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [RelationProperty("SadHeader_Itinerary", QueryDirection.ParentQuery)]
    public virtual SadHeader SadHeader {
      // Finds the parent header through the SadHeader_Itinerary relation, using the manager's
      // default query strategy.
      get { return GetParent<SadHeader>(EntityRelations.SadHeader_Itinerary, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null value clears the foreign key. Otherwise the header's SadHeaderID column value is
        // copied into this row's SadHeaderID, so assigning a header and setting SadHeaderID reach
        // the same column.
        if (value == null) { SetNull(SadHeaderIDColumn); } else { SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn); }
        // Raised after either branch, once the key is already written.
        OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
      }
    }
  }
}
