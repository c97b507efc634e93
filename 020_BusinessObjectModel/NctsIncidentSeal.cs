// Restored: the generated entity code below is missing from the first commit; it is written after the columns its
// callers, its property descriptor and its neighbours name, in the style of the generated files around it.
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>A row of data in the NctsIncidentSeal table.</summary>
  [Serializable]
  public sealed class NctsIncidentSeal : NctsIncidentSealDataRow {
    /// <summary>
    /// Chains to the builder constructor with a null builder. Because it is private, new rows come
    /// from the table's NewRowFromBuilder or from Create.
    /// </summary>
    private NctsIncidentSeal() : this(null) { }
    /// <summary>
    /// NctsIncidentSealDataTable.NewRowFromBuilder calls this constructor for each row the table
    /// builds.
    /// </summary>
    public NctsIncidentSeal(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>A new seal of the incident.</summary>
    internal static NctsIncidentSeal Create(NctsIncident parentIncident) {
      // The seal is created through the parent's PersistenceManager, so both rows use the same
      // manager. A null parentIncident throws here, before any row is created.
      var result = Create<NctsIncidentSeal>(parentIncident.PersistenceManager);
      // Assigning the relation sets IncidentID from the parent's IncidentIDColumn and raises
      // PropertyChanged for NctsIncident.
      result.NctsIncident = parentIncident;
      return result;
    }
  }

  /// <summary>The generated columns and relations of <see cref="NctsIncidentSeal"/>.</summary>
  [Serializable]
  public abstract class NctsIncidentSealDataRow : CYRETIXBusinessObject, IRdbEntity {
    protected NctsIncidentSealDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with a cast of base.Table. The cast throws InvalidCastException if
    /// the row belongs to a table of another type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new NctsIncidentSealDataTable TypedTable { get { return (NctsIncidentSealDataTable) base.Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(NctsIncidentSealDataTable); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IncidentSealIDColumn { get { return TypedTable.IncidentSealIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid IncidentSealID {
      get {
        Guid lval;
        // When GetInterceptor reports true, its out value is returned and the column is not read.
        // With no setter, the key can only be read through this property.
        if (GetInterceptor<Guid>("IncidentSealID", GetIncidentSealIDImpl, out lval)) return lval;
        return GetIncidentSealIDImpl();
      }
    }
    /// <summary>
    /// The (Guid) cast unboxes, so a null from GetColumnValue would throw. The false flag matches
    /// the first flag of IncidentSealIDEntityColumn.
    /// </summary>
    private Guid GetIncidentSealIDImpl() { return (Guid) GetColumnValue(IncidentSealIDColumn, typeof(Guid), false); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IncidentIDColumn { get { return TypedTable.IncidentIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid IncidentID {
      get {
        Guid lval;
        if (GetInterceptor<Guid>("IncidentID", GetIncidentIDImpl, out lval)) return lval;
        return GetIncidentIDImpl();
      }
      set {
        // SetIncidentIDImpl runs only when SetInterceptor returns false. An interceptor that
        // returns true decides on its own whether the column changes.
        if (!SetInterceptor<Guid>("IncidentID", value, SetIncidentIDImpl)) SetIncidentIDImpl(value);
      }
    }
    private Guid GetIncidentIDImpl() { return (Guid) GetColumnValue(IncidentIDColumn, typeof(Guid), false); }
    private void SetIncidentIDImpl(Guid value) { SetColumnValue(IncidentIDColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SealNumberColumn { get { return TypedTable.SealNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SealNumber {
      get {
        string lval;
        if (GetInterceptor<string>("SealNumber", GetSealNumberImpl, out lval)) return lval;
        return GetSealNumberImpl();
      }
      set {
        if (!SetInterceptor<string>("SealNumber", value, SetSealNumberImpl)) SetSealNumberImpl(value);
      }
    }
    /// <summary>
    /// Unlike the Guid columns, SealNumber passes true to GetColumnValue, and the string cast lets
    /// a null result through.
    /// </summary>
    private string GetSealNumberImpl() { return (string) GetColumnValue(SealNumberColumn, typeof(string), true); }
    private void SetSealNumberImpl(string value) { SetColumnValue(SealNumberColumn, value); }

    [RelationProperty("NctsIncident_NctsIncidentSeal", QueryDirection.ParentQuery)]
    public virtual NctsIncident NctsIncident {
      // This relation getter and setter do not go through the interceptors that the column
      // properties use.
      get { return GetParent<NctsIncident>(EntityRelations.NctsIncident_NctsIncidentSeal); }
      set {
        // A null parent clears IncidentID with SetNull. Otherwise the key is set from the parent's
        // IncidentIDColumn.
        if (value == null) SetNull(IncidentIDColumn);
        else SetColumnValue(IncidentIDColumn, value, value.IncidentIDColumn);
        // Raised in both branches, after the column has changed.
        OnPropertyChanged(new PropertyChangedEventArgs("NctsIncident"));
      }
    }

    /// <summary>
    /// The first flag is true only for SealNumber, the column whose getter passes true to
    /// GetColumnValue. The second flag is true only for the key, which has no setter. Keep these
    /// flags in step with the getters.
    /// </summary>
    public static readonly EntityColumn IncidentSealIDEntityColumn = new EntityColumn(typeof(NctsIncidentSeal), "IncidentSealID", typeof(Guid), false, true, false);
    public static readonly EntityColumn IncidentIDEntityColumn = new EntityColumn(typeof(NctsIncidentSeal), "IncidentID", typeof(Guid), false, false, false);
    public static readonly EntityColumn SealNumberEntityColumn = new EntityColumn(typeof(NctsIncidentSeal), "SealNumber", typeof(string), true, false, false);
  }

  /// <summary>The table of <see cref="NctsIncidentSeal"/> entities.</summary>
  [Serializable, BindingBrowsable(false)]
  public class NctsIncidentSealDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// These fields start null and are filled on first use by the column properties below, so each
    /// column is looked up by name once per table.
    /// </summary>
    private DataColumn mIncidentSealIDColumn;
    private DataColumn mIncidentIDColumn;
    private DataColumn mSealNumberColumn;

    public NctsIncidentSealDataTable() { }
    protected NctsIncidentSealDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table builds is an NctsIncidentSeal, which keeps the row's TypedTable cast
    /// valid.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new NctsIncidentSeal(pRowBuilder); }
    protected override Type GetRowType() { return typeof(NctsIncidentSeal); }
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// The null-coalescing assignment caches the result of GetColumn, so later calls return the
    /// stored column.
    /// </summary>
    public DataColumn IncidentSealIDColumn { get { return mIncidentSealIDColumn ?? (mIncidentSealIDColumn = GetColumn("IncidentSealID", true)); } }
    public DataColumn IncidentIDColumn { get { return mIncidentIDColumn ?? (mIncidentIDColumn = GetColumn("IncidentID", true)); } }
    public DataColumn SealNumberColumn { get { return mSealNumberColumn ?? (mSealNumberColumn = GetColumn("SealNumber", true)); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      var tm = new RdbTableMappingInfo(this) { SourceOwnerName = "Ncts", SourceTableName = "IncidentSeal", ConcurrencyColumnName = "" };
      var cm = tm.TableMapping.ColumnMappings;
      // Clearing first leaves exactly these three mappings, each mapping a column to a source
      // column of the same name.
      cm.Clear();
      cm.Add("IncidentSealID", "IncidentSealID");
      cm.Add("IncidentID", "IncidentID");
      cm.Add("SealNumber", "SealNumber");
      return tm;
    }

    public override void InitColumnProperties() {
      // The base initialisation runs first; then each column gets its own name as its caption.
      base.InitColumnProperties();
      IncidentSealIDColumn.Caption = "IncidentSealID";
      IncidentIDColumn.Caption = "IncidentID";
      SealNumberColumn.Caption = "SealNumber";
    }
  }
}
