// Written for 202: the generated pieces of the ItemResponseTaxlineResponse entity that the first commit lacks (ItemResponseTaxlineResponse, ItemResponseTaxlineResponseDataTable, ItemResponseTaxlineResponseDataRow), in the form of the
// generated entities beside them; the columns are those that the relations and callers in this part name; relation properties: those the callers use (TaxlineResponse).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The ItemResponseTaxlineResponse entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class ItemResponseTaxlineResponse : ItemResponseTaxlineResponseDataRow {
    /// <summary>
    /// Private parameterless constructor that chains to the builder constructor with a null
    /// builder.
    /// </summary>
    private ItemResponseTaxlineResponse() : this(null) { }

    /// <summary>
    /// Row constructor that the table's NewRowFromBuilder calls; the class is sealed, so this is
    /// the only row type the table produces.
    /// </summary>
    public ItemResponseTaxlineResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="ItemResponseTaxlineResponse"/> entities (Declaration.ItemResponseTaxlineResponse).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ItemResponseTaxlineResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public ItemResponseTaxlineResponseDataTable() { }

    protected ItemResponseTaxlineResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ItemResponseTaxlineResponse(pRowBuilder); }

    protected override Type GetRowType() { return typeof(ItemResponseTaxlineResponse); }

    /// <summary>
    /// Three columns are looked up by string name on each read: the item response key, the tax line
    /// response key and this link's own key; the names must match the source exactly.
    /// </summary>
    public DataColumn ItemResponseIDColumn { get { return GetColumn("ItemResponseID"); } }

    public DataColumn TaxlineResponseIDColumn { get { return GetColumn("TaxlineResponseID"); } }

    public DataColumn ItemResponseTaxlineResponseIDColumn { get { return GetColumn("ItemResponseTaxlineResponseID"); } }

    /// <summary>
    /// Maps the table to Declaration.ItemResponseTaxlineResponse in the relational source, building
    /// a new info object on each call.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "ItemResponseTaxlineResponse";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="ItemResponseTaxlineResponse"/> entity.</summary>
  [Serializable]
  public abstract class ItemResponseTaxlineResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected ItemResponseTaxlineResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Typed view of Table; the cast throws InvalidCastException if the row is in another table
    /// type, and every column property below goes through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ItemResponseTaxlineResponseDataTable TypedTable { get { return (ItemResponseTaxlineResponseDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(ItemResponseTaxlineResponseDataTable); }

    /// <summary>
    /// ItemResponseID is not nullable, while TaxlineResponseID below is, so a link row must name
    /// its item response but may name no tax line response.
    /// </summary>
    public static readonly EntityColumn ItemResponseIDEntityColumn = new EntityColumn(typeof(ItemResponseTaxlineResponse), "ItemResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemResponseIDColumn { get { return TypedTable.ItemResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ItemResponseID {
      get { return (Guid)GetColumnValue(ItemResponseIDColumn, typeof(Guid), false); }
      set { SetColumnValue(ItemResponseIDColumn, value); }
    }

    public static readonly EntityColumn TaxlineResponseIDEntityColumn = new EntityColumn(typeof(ItemResponseTaxlineResponse), "TaxlineResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxlineResponseIDColumn { get { return TypedTable.TaxlineResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? TaxlineResponseID {
      get { return (Guid?)GetColumnValue(TaxlineResponseIDColumn, typeof(Guid), true); }
      set { SetColumnValue(TaxlineResponseIDColumn, value); }
    }

    /// <summary>
    /// The second flag is true only on this column, and its property has no setter, matching the
    /// key column on ItemResponseDataRow.
    /// </summary>
    public static readonly EntityColumn ItemResponseTaxlineResponseIDEntityColumn = new EntityColumn(typeof(ItemResponseTaxlineResponse), "ItemResponseTaxlineResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemResponseTaxlineResponseIDColumn { get { return TypedTable.ItemResponseTaxlineResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ItemResponseTaxlineResponseID {
      get { return (Guid)GetColumnValue(ItemResponseTaxlineResponseIDColumn, typeof(Guid), false); }
    }

    [RelationProperty("TaxlineResponse_ItemResponseTaxlineResponse", QueryDirection.ParentQuery)]
    public virtual TaxlineResponse TaxlineResponse {
      // Reads the parent through the relation with PersistenceManager's default query strategy;
      // which parent comes back depends on TaxlineResponseID, the column the setter writes.
      get { return GetParent<TaxlineResponse>(EntityRelations.TaxlineResponse_ItemResponseTaxlineResponse, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Null clears TaxlineResponseID with SetNull; otherwise SetColumnValue is given the parent
        // entity together with its TaxLineResponseIDColumn, the parent column that this row's
        // foreign key pairs with.
        if (value == null) { SetNull(TaxlineResponseIDColumn); } else { SetColumnValue(TaxlineResponseIDColumn, value, value.TaxLineResponseIDColumn); }
        // Raised after either branch, so listeners hear of the change even when the parent is
        // cleared, and it uses the relation property name rather than the column name.
        OnPropertyChanged(new PropertyChangedEventArgs("TaxlineResponse"));
      }
    }
  }
}
