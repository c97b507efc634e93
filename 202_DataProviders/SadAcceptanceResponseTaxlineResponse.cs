// Written for 202: the generated pieces of the SadAcceptanceResponseTaxlineResponse entity that the first commit lacks (SadAcceptanceResponseTaxlineResponse, SadAcceptanceResponseTaxlineResponseDataTable, SadAcceptanceResponseTaxlineResponseDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's SadAcceptanceResponseTaxlineResponseDataRow that this part uses; relation properties: those the callers use (TaxlineResponse).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The SadAcceptanceResponseTaxlineResponse entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class SadAcceptanceResponseTaxlineResponse : SadAcceptanceResponseTaxlineResponseDataRow {
    /// <summary>
    /// The private parameterless constructor passes a null builder to the public constructor. The
    /// table never calls it; it creates rows through the builder constructor.
    /// </summary>
    private SadAcceptanceResponseTaxlineResponse() : this(null) { }

    /// <summary>
    /// SadAcceptanceResponseTaxlineResponseDataTable.NewRowFromBuilder calls this for every row it
    /// creates, and the builder goes unchanged to the DataRow base.
    /// </summary>
    public SadAcceptanceResponseTaxlineResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="SadAcceptanceResponseTaxlineResponse"/> entities (Declaration.SadAcceptanceResponseTaxlineResponse).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class SadAcceptanceResponseTaxlineResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public SadAcceptanceResponseTaxlineResponseDataTable() { }

    /// <summary>
    /// The table is marked Serializable, so it needs this constructor; it only passes the info and
    /// context to DeclarationBusinessObjectBaseDataTable.
    /// </summary>
    protected SadAcceptanceResponseTaxlineResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row the table makes is a SadAcceptanceResponseTaxlineResponse, which is what lets the
    /// TypedTable cast in the DataRow class succeed.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new SadAcceptanceResponseTaxlineResponse(pRowBuilder); }

    /// <summary>
    /// This must name the same type that NewRowFromBuilder constructs.
    /// </summary>
    protected override Type GetRowType() { return typeof(SadAcceptanceResponseTaxlineResponse); }

    /// <summary>
    /// The column is looked up by name, so the string must match the name given to the matching
    /// EntityColumn field in SadAcceptanceResponseTaxlineResponseDataRow.
    /// </summary>
    public DataColumn SadAcceptanceResponseTaxlineResponseIDColumn { get { return GetColumn("SadAcceptanceResponseTaxlineResponseID"); } }

    public DataColumn SadAcceptanceResponseIDColumn { get { return GetColumn("SadAcceptanceResponseID"); } }

    public DataColumn TaxlineResponseIDColumn { get { return GetColumn("TaxlineResponseID"); } }

    /// <summary>
    /// Owner "Declaration" and table "SadAcceptanceResponseTaxlineResponse" together name the
    /// source table Declaration.SadAcceptanceResponseTaxlineResponse.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "SadAcceptanceResponseTaxlineResponse";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="SadAcceptanceResponseTaxlineResponse"/> entity.</summary>
  [Serializable]
  public abstract class SadAcceptanceResponseTaxlineResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected SadAcceptanceResponseTaxlineResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// The base Table is cast to the typed table; a row held by any other table type throws
    /// InvalidCastException here, and every Column property below goes through this cast.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadAcceptanceResponseTaxlineResponseDataTable TypedTable { get { return (SadAcceptanceResponseTaxlineResponseDataTable)Table; } }

    /// <summary>
    /// This hides the base static and must stay in step with NewRowFromBuilder and GetRowType of
    /// the table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SadAcceptanceResponseTaxlineResponseDataTable); }

    /// <summary>
    /// Its first two flags are false and true, the reverse of the two foreign-key columns, and its
    /// property below has no setter.
    /// </summary>
    public static readonly EntityColumn SadAcceptanceResponseTaxlineResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponseTaxlineResponse), "SadAcceptanceResponseTaxlineResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadAcceptanceResponseTaxlineResponseIDColumn { get { return TypedTable.SadAcceptanceResponseTaxlineResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadAcceptanceResponseTaxlineResponseID {
      // The third argument false matches the first flag of
      // SadAcceptanceResponseTaxlineResponseIDEntityColumn, and the result is cast to a
      // non-nullable Guid.
      get { return (Guid)GetColumnValue(SadAcceptanceResponseTaxlineResponseIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn SadAcceptanceResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponseTaxlineResponse), "SadAcceptanceResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadAcceptanceResponseIDColumn { get { return TypedTable.SadAcceptanceResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? SadAcceptanceResponseID {
      // Passing true, which matches this column's EntityColumn flag, and casting to Guid? lets the
      // link to SadAcceptanceResponse be empty.
      get { return (Guid?)GetColumnValue(SadAcceptanceResponseIDColumn, typeof(Guid), true); }
      set { SetColumnValue(SadAcceptanceResponseIDColumn, value); }
    }

    public static readonly EntityColumn TaxlineResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponseTaxlineResponse), "TaxlineResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxlineResponseIDColumn { get { return TypedTable.TaxlineResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? TaxlineResponseID {
      get { return (Guid?)GetColumnValue(TaxlineResponseIDColumn, typeof(Guid), true); }
      set { SetColumnValue(TaxlineResponseIDColumn, value); }
    }

    /// <summary>
    /// The relation name in the attribute must equal
    /// EntityRelations.TaxlineResponse_SadAcceptanceResponseTaxlineResponse, which the getter uses.
    /// </summary>
    [RelationProperty("TaxlineResponse_SadAcceptanceResponseTaxlineResponse", QueryDirection.ParentQuery)]
    public virtual TaxlineResponse TaxlineResponse {
      get { return GetParent<TaxlineResponse>(EntityRelations.TaxlineResponse_SadAcceptanceResponseTaxlineResponse, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null value clears TaxlineResponseID. Otherwise the key is copied from the parent's
        // TaxLineResponseIDColumn (capital L, as the parent spells it) into this row's
        // TaxlineResponseIDColumn.
        if (value == null) { SetNull(TaxlineResponseIDColumn); } else { SetColumnValue(TaxlineResponseIDColumn, value, value.TaxLineResponseIDColumn); }
        // The change is raised in both branches under the property's exact name.
        OnPropertyChanged(new PropertyChangedEventArgs("TaxlineResponse"));
      }
    }
  }
}
