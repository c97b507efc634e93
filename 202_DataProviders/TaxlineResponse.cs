// Written for 202: the generated pieces of the TaxlineResponse entity that the first commit lacks (TaxlineResponse, TaxlineResponseDataTable, TaxlineResponseDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's TaxlineResponseDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The TaxlineResponse entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class TaxlineResponse : TaxlineResponseDataRow {
    /// <summary>
    /// This private constructor gives the sealed type a parameterless constructor that other types
    /// cannot call directly. It forwards a null builder to the public constructor.
    /// </summary>
    private TaxlineResponse() : this(null) { }

    /// <summary>
    /// This is the constructor TaxlineResponseDataTable.NewRowFromBuilder calls for each new row.
    /// </summary>
    public TaxlineResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="TaxlineResponse"/> entities (Declaration.TaxlineResponse).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class TaxlineResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// This builds an empty table. Its columns are looked up by name later through GetColumn.
    /// </summary>
    public TaxlineResponseDataTable() { }

    /// <summary>
    /// This is called when a serialized table is restored. The class declares no fields of its own,
    /// so the base restores everything that comes back.
    /// </summary>
    protected TaxlineResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates is a TaxlineResponse. This must stay consistent with
    /// GetRowType, which reports the same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new TaxlineResponse(pRowBuilder); }

    protected override Type GetRowType() { return typeof(TaxlineResponse); }

    /// <summary>
    /// GetColumn looks the column up by name on every call, so the string must match the table's
    /// column exactly. Note the capital L in TaxLineResponseID, which differs from the class name.
    /// </summary>
    public DataColumn TaxLineResponseIDColumn { get { return GetColumn("TaxLineResponseID"); } }

    /// <summary>
    /// These foreign keys are named TaxTypeID, TaxPaymentMethodID, TaxRateID and TaxOverrideID.
    /// Taxline's are TypeID, PaymentMethodID, RateID and OverrideCodeID, so code that copies values
    /// between the two entities has to map each column by name.
    /// </summary>
    public DataColumn TaxTypeIDColumn { get { return GetColumn("TaxTypeID"); } }

    public DataColumn TaxPaymentMethodIDColumn { get { return GetColumn("TaxPaymentMethodID"); } }

    public DataColumn TaxRateIDColumn { get { return GetColumn("TaxRateID"); } }

    public DataColumn TaxOverrideIDColumn { get { return GetColumn("TaxOverrideID"); } }

    /// <summary>
    /// TaxRevenue and PreviousTaxRevenue are separate columns. Nothing in this table relates one to
    /// the other.
    /// </summary>
    public DataColumn TaxRevenueColumn { get { return GetColumn("TaxRevenue"); } }

    public DataColumn PreviousTaxRevenueColumn { get { return GetColumn("PreviousTaxRevenue"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// The mapping ties this table to owner Declaration and source table TaxlineResponse. Changing
    /// either string points the entity at a different source table.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "TaxlineResponse";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="TaxlineResponse"/> entity.</summary>
  [Serializable]
  public abstract class TaxlineResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Only the sealed TaxlineResponse derives from this row type in this code, through the builder
    /// constructor.
    /// </summary>
    protected TaxlineResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// This casts Table to TaxlineResponseDataTable. Every column accessor below goes through it,
    /// so a row in another table type fails on first access.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new TaxlineResponseDataTable TypedTable { get { return (TaxlineResponseDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(TaxlineResponseDataTable); }

    /// <summary>
    /// The key's EntityColumn spells the column TaxLineResponseID, matching the table accessor's
    /// string. The property has no setter.
    /// </summary>
    public static readonly EntityColumn TaxLineResponseIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxLineResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxLineResponseIDColumn { get { return TypedTable.TaxLineResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid TaxLineResponseID {
      get { return (Guid)GetColumnValue(TaxLineResponseIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Unlike Taxline, every link column here is nullable and there is no relation property. These
    /// Guids are read and written as plain values with no parent lookup.
    /// </summary>
    public static readonly EntityColumn TaxTypeIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxTypeIDColumn { get { return TypedTable.TaxTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? TaxTypeID {
      get { return (Guid?)GetColumnValue(TaxTypeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(TaxTypeIDColumn, value); }
    }

    public static readonly EntityColumn TaxPaymentMethodIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxPaymentMethodID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxPaymentMethodIDColumn { get { return TypedTable.TaxPaymentMethodIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? TaxPaymentMethodID {
      get { return (Guid?)GetColumnValue(TaxPaymentMethodIDColumn, typeof(Guid), true); }
      set { SetColumnValue(TaxPaymentMethodIDColumn, value); }
    }

    /// <summary>
    /// TaxRateID follows the same pattern. The nullable flag in the EntityColumn, the true flag
    /// passed to GetColumnValue and the Guid? type all agree.
    /// </summary>
    public static readonly EntityColumn TaxRateIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxRateID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxRateIDColumn { get { return TypedTable.TaxRateIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? TaxRateID {
      get { return (Guid?)GetColumnValue(TaxRateIDColumn, typeof(Guid), true); }
      set { SetColumnValue(TaxRateIDColumn, value); }
    }

    public static readonly EntityColumn TaxOverrideIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxOverrideID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxOverrideIDColumn { get { return TypedTable.TaxOverrideIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? TaxOverrideID {
      get { return (Guid?)GetColumnValue(TaxOverrideIDColumn, typeof(Guid), true); }
      set { SetColumnValue(TaxOverrideIDColumn, value); }
    }

    public static readonly EntityColumn TaxRevenueEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxRevenue", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxRevenueColumn { get { return TypedTable.TaxRevenueColumn; } }

    /// <summary>
    /// The cast to decimal? turns a null return into null, so a missing revenue is not read as
    /// zero.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual decimal? TaxRevenue {
      get { return (decimal?)GetColumnValue(TaxRevenueColumn, typeof(decimal), true); }
      set { SetColumnValue(TaxRevenueColumn, value); }
    }

    public static readonly EntityColumn PreviousTaxRevenueEntityColumn = new EntityColumn(typeof(TaxlineResponse), "PreviousTaxRevenue", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousTaxRevenueColumn { get { return TypedTable.PreviousTaxRevenueColumn; } }

    /// <summary>
    /// PreviousTaxRevenue uses the same decimal type as TaxRevenue, so the two can be compared or
    /// subtracted without conversion.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual decimal? PreviousTaxRevenue {
      get { return (decimal?)GetColumnValue(PreviousTaxRevenueColumn, typeof(decimal), true); }
      set { SetColumnValue(PreviousTaxRevenueColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(TaxlineResponse), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    /// <summary>
    /// RowVersion is a required int with a public setter. The direct unboxing cast means a null
    /// from GetColumnValue would throw.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }
  }
}
