// Written for 202: the generated pieces of the ItemResponse entity that the first commit lacks (ItemResponseDataTable, ItemResponseDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's ItemResponseDataRow that this part uses; relation properties: those the callers use (ItemAmendmentTaxlineResponses, AmendmentResponses, TaxlineResponses).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="ItemResponse"/> entities (Declaration.ItemResponse).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ItemResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Creates an empty table; NewRowFromBuilder below makes every row in it an ItemResponse, which
    /// is what the row class's TypedTable cast relies on.
    /// </summary>
    public ItemResponseDataTable() { }

    /// <summary>
    /// Deserialization constructor in the standard ISerializable pattern; the stored state goes
    /// straight to the base table.
    /// </summary>
    protected ItemResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Row factory for new rows; GetRowType must keep naming the same class, ItemResponse, as this
    /// method creates.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ItemResponse(pRowBuilder); }

    protected override Type GetRowType() { return typeof(ItemResponse); }

    /// <summary>
    /// Each column is found by its string name on every read, so these strings must match the
    /// source column names exactly, and the row class's column properties below reach them only
    /// through these getters.
    /// </summary>
    public DataColumn ItemResponseIDColumn { get { return GetColumn("ItemResponseID"); } }

    public DataColumn SadAcceptanceResponseIDColumn { get { return GetColumn("SadAcceptanceResponseID"); } }

    public DataColumn ItemNumberColumn { get { return GetColumn("ItemNumber"); } }

    public DataColumn LicenseValueColumn { get { return GetColumn("LicenseValue"); } }

    public DataColumn CustomsValueColumn { get { return GetColumn("CustomsValue"); } }

    public DataColumn CustomsDutyColumn { get { return GetColumn("CustomsDuty"); } }

    public DataColumn ValueForVatColumn { get { return GetColumn("ValueForVat"); } }

    public DataColumn VatPayableColumn { get { return GetColumn("VatPayable"); } }

    public DataColumn ItemPriceColumn { get { return GetColumn("ItemPrice"); } }

    public DataColumn TaxRevenueColumn { get { return GetColumn("TaxRevenue"); } }

    public DataColumn AmendmentResponseIDColumn { get { return GetColumn("AmendmentResponseID"); } }

    public DataColumn StatisticalValueColumn { get { return GetColumn("StatisticalValue"); } }

    /// <summary>
    /// Maps the table to Declaration.ItemResponse in the relational source; a fresh info object is
    /// built on each call.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "ItemResponse";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="ItemResponse"/> entity.</summary>
  [Serializable]
  public abstract class ItemResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Protected, so rows are made through the sealed ItemResponse entity that the table's
    /// NewRowFromBuilder creates.
    /// </summary>
    protected ItemResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with a typed one; the cast throws InvalidCastException if the row
    /// sits in a table of another type, and every column property below goes through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ItemResponseDataTable TypedTable { get { return (ItemResponseDataTable)Table; } }

    /// <summary>
    /// Static and declared new, so which table type is returned depends on the static type named in
    /// the call, not on the runtime row.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(ItemResponseDataTable); }

    /// <summary>
    /// Static descriptor of the key column; across this class the first flag is true exactly where
    /// the property is nullable, and the second flag is true only here, on the one column whose
    /// property has no setter.
    /// </summary>
    public static readonly EntityColumn ItemResponseIDEntityColumn = new EntityColumn(typeof(ItemResponse), "ItemResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemResponseIDColumn { get { return TypedTable.ItemResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ItemResponseID {
      // Read-only: there is no setter, so the key can't be assigned through this property. The
      // getter unboxes to Guid, so a null column value would throw here.
      get { return (Guid)GetColumnValue(ItemResponseIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn SadAcceptanceResponseIDEntityColumn = new EntityColumn(typeof(ItemResponse), "SadAcceptanceResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadAcceptanceResponseIDColumn { get { return TypedTable.SadAcceptanceResponseIDColumn; } }

    /// <summary>
    /// Not nullable, unlike AmendmentResponseID below, so this row must hold a Guid here, while
    /// AmendmentResponseID may hold none.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadAcceptanceResponseID {
      get { return (Guid)GetColumnValue(SadAcceptanceResponseIDColumn, typeof(Guid), false); }
      set { SetColumnValue(SadAcceptanceResponseIDColumn, value); }
    }

    public static readonly EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(ItemResponse), "ItemNumber", typeof(Byte), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemNumberColumn { get { return TypedTable.ItemNumberColumn; } }

    /// <summary>
    /// ItemNumber is a Byte, so it holds 0 to 255; an int such as 300 needs an explicit cast, and
    /// in an unchecked context that cast wraps it to 44 rather than failing.
    /// </summary>
    [DBDataType(typeof(Byte))]
    public virtual Byte ItemNumber {
      get { return (Byte)GetColumnValue(ItemNumberColumn, typeof(Byte), false); }
      set { SetColumnValue(ItemNumberColumn, value); }
    }

    public static readonly EntityColumn LicenseValueEntityColumn = new EntityColumn(typeof(ItemResponse), "LicenseValue", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn LicenseValueColumn { get { return TypedTable.LicenseValueColumn; } }

    /// <summary>
    /// The getter passes true for nullable and casts to Decimal?, so a null column value comes back
    /// as null; the Guid and Byte getters above pass false and would throw on unboxing a null.
    /// </summary>
    [DBDataType(typeof(Decimal))]
    public virtual Decimal? LicenseValue {
      get { return (Decimal?)GetColumnValue(LicenseValueColumn, typeof(Decimal), true); }
      // Assigning null passes a null Decimal? to SetColumnValue, and the other Decimal? and Guid?
      // setters in this class behave the same way.
      set { SetColumnValue(LicenseValueColumn, value); }
    }

    public static readonly EntityColumn CustomsValueEntityColumn = new EntityColumn(typeof(ItemResponse), "CustomsValue", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsValueColumn { get { return TypedTable.CustomsValueColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? CustomsValue {
      get { return (Decimal?)GetColumnValue(CustomsValueColumn, typeof(Decimal), true); }
      set { SetColumnValue(CustomsValueColumn, value); }
    }

    public static readonly EntityColumn CustomsDutyEntityColumn = new EntityColumn(typeof(ItemResponse), "CustomsDuty", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsDutyColumn { get { return TypedTable.CustomsDutyColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? CustomsDuty {
      get { return (Decimal?)GetColumnValue(CustomsDutyColumn, typeof(Decimal), true); }
      set { SetColumnValue(CustomsDutyColumn, value); }
    }

    public static readonly EntityColumn ValueForVatEntityColumn = new EntityColumn(typeof(ItemResponse), "ValueForVat", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ValueForVatColumn { get { return TypedTable.ValueForVatColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? ValueForVat {
      get { return (Decimal?)GetColumnValue(ValueForVatColumn, typeof(Decimal), true); }
      set { SetColumnValue(ValueForVatColumn, value); }
    }

    public static readonly EntityColumn VatPayableEntityColumn = new EntityColumn(typeof(ItemResponse), "VatPayable", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatPayableColumn { get { return TypedTable.VatPayableColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? VatPayable {
      get { return (Decimal?)GetColumnValue(VatPayableColumn, typeof(Decimal), true); }
      set { SetColumnValue(VatPayableColumn, value); }
    }

    public static readonly EntityColumn ItemPriceEntityColumn = new EntityColumn(typeof(ItemResponse), "ItemPrice", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemPriceColumn { get { return TypedTable.ItemPriceColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? ItemPrice {
      get { return (Decimal?)GetColumnValue(ItemPriceColumn, typeof(Decimal), true); }
      set { SetColumnValue(ItemPriceColumn, value); }
    }

    public static readonly EntityColumn TaxRevenueEntityColumn = new EntityColumn(typeof(ItemResponse), "TaxRevenue", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxRevenueColumn { get { return TypedTable.TaxRevenueColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? TaxRevenue {
      get { return (Decimal?)GetColumnValue(TaxRevenueColumn, typeof(Decimal), true); }
      set { SetColumnValue(TaxRevenueColumn, value); }
    }

    public static readonly EntityColumn AmendmentResponseIDEntityColumn = new EntityColumn(typeof(ItemResponse), "AmendmentResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AmendmentResponseIDColumn { get { return TypedTable.AmendmentResponseIDColumn; } }

    /// <summary>
    /// Nullable Guid, so this row may carry no link in this column; it is distinct from the
    /// AmendmentResponses child list further down.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? AmendmentResponseID {
      get { return (Guid?)GetColumnValue(AmendmentResponseIDColumn, typeof(Guid), true); }
      set { SetColumnValue(AmendmentResponseIDColumn, value); }
    }

    public static readonly EntityColumn StatisticalValueEntityColumn = new EntityColumn(typeof(ItemResponse), "StatisticalValue", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatisticalValueColumn { get { return TypedTable.StatisticalValueColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? StatisticalValue {
      get { return (Decimal?)GetColumnValue(StatisticalValueColumn, typeof(Decimal), true); }
      set { SetColumnValue(StatisticalValueColumn, value); }
    }

    /// <summary>
    /// Child list read through the named relation, with ChildQuery marking this side as the parent;
    /// the property has no setter and returns a ReadOnlyEntityList, so callers read the children
    /// here but can't add to it.
    /// </summary>
    [RelationProperty("ItemResponse_ItemAmendmentTaxlineResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses {
      get { return GetManagedChildren<ItemAmendmentTaxlineResponse>(EntityRelations.ItemResponse_ItemAmendmentTaxlineResponse); }
    }

    /// <summary>
    /// The property name differs from the child type it returns; the relation string in the
    /// attribute and the EntityRelations member must name the same relation for the attribute and
    /// the getter to agree.
    /// </summary>
    [RelationProperty("ItemResponse_ItemResponseAmendmentResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ItemResponseAmendmentResponse> AmendmentResponses {
      get { return GetManagedChildren<ItemResponseAmendmentResponse>(EntityRelations.ItemResponse_ItemResponseAmendmentResponse); }
    }

    /// <summary>
    /// Returns ItemResponseTaxlineResponse link rows, not tax line responses; each link reaches its
    /// TaxlineResponse through its own parent property.
    /// </summary>
    [RelationProperty("ItemResponse_ItemResponseTaxlineResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ItemResponseTaxlineResponse> TaxlineResponses {
      get { return GetManagedChildren<ItemResponseTaxlineResponse>(EntityRelations.ItemResponse_ItemResponseTaxlineResponse); }
    }
  }
}
