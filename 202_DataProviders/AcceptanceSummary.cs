// Written for 202: the generated pieces of the AcceptanceSummary entity that the first commit lacks (AcceptanceSummary, AcceptanceSummaryDataTable, AcceptanceSummaryDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's AcceptanceSummaryDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The AcceptanceSummary entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class AcceptanceSummary : AcceptanceSummaryDataRow {
    /// <summary>
    /// Private parameterless constructor that passes a null builder to the public one. This entity
    /// declares no factory methods, so rows come from the table's builder path.
    /// </summary>
    private AcceptanceSummary() : this(null) { }

    /// <summary>
    /// AcceptanceSummaryDataTable.NewRowFromBuilder calls this for every row it builds.
    /// </summary>
    public AcceptanceSummary(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="AcceptanceSummary"/> entities (Declaration.AcceptanceSummary).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class AcceptanceSummaryDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public AcceptanceSummaryDataTable() { }

    protected AcceptanceSummaryDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Each builder becomes an AcceptanceSummary. GetRowType reports the same type, so both
    /// overrides must change together.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new AcceptanceSummary(pRowBuilder); }

    protected override Type GetRowType() { return typeof(AcceptanceSummary); }

    /// <summary>
    /// Each accessor looks its column up by its exact name string on every call. The spellings,
    /// such as SadheaderID, must match the columns of Declaration.AcceptanceSummary as they stand.
    /// </summary>
    public DataColumn AcceptanceSummaryIDColumn { get { return GetColumn("AcceptanceSummaryID"); } }

    public DataColumn SadheaderIDColumn { get { return GetColumn("SadheaderID"); } }

    public DataColumn AcceptanceTimeColumn { get { return GetColumn("AcceptanceTime"); } }

    public DataColumn EntryEpuNumberColumn { get { return GetColumn("EntryEpuNumber"); } }

    public DataColumn EntryNumberColumn { get { return GetColumn("EntryNumber"); } }

    public DataColumn EntryRouteIDColumn { get { return GetColumn("EntryRouteID"); } }

    public DataColumn StatusOfExportEntryIDColumn { get { return GetColumn("StatusOfExportEntryID"); } }

    public DataColumn MrnColumn { get { return GetColumn("Mrn"); } }

    /// <summary>
    /// The money columns from here down to ImmediateRevenue are looked up the same way. The row
    /// class maps each of them to a nullable Decimal property.
    /// </summary>
    public DataColumn VatPayableColumn { get { return GetColumn("VatPayable"); } }

    public DataColumn VatPaidColumn { get { return GetColumn("VatPaid"); } }

    public DataColumn CustomsDutyPayableColumn { get { return GetColumn("CustomsDutyPayable"); } }

    public DataColumn DutyPaidColumn { get { return GetColumn("DutyPaid"); } }

    public DataColumn OtherRevenueColumn { get { return GetColumn("OtherRevenue"); } }

    public DataColumn OtherRevenuePaidColumn { get { return GetColumn("OtherRevenuePaid"); } }

    public DataColumn RevenuePayableColumn { get { return GetColumn("RevenuePayable"); } }

    public DataColumn RevenuePaidColumn { get { return GetColumn("RevenuePaid"); } }

    public DataColumn DeferedRevenueColumn { get { return GetColumn("DeferedRevenue"); } }

    public DataColumn ImmediateRevenueColumn { get { return GetColumn("ImmediateRevenue"); } }

    /// <summary>
    /// EntryVersionNumber is a string column, not a number, so version values are compared and
    /// stored as text.
    /// </summary>
    public DataColumn EntryVersionNumberColumn { get { return GetColumn("EntryVersionNumber"); } }

    public DataColumn IcsCodeIDColumn { get { return GetColumn("IcsCodeID"); } }

    public DataColumn EntryTimeColumn { get { return GetColumn("EntryTime"); } }

    /// <summary>
    /// Maps this table to the Declaration owner and the AcceptanceSummary source table.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "AcceptanceSummary";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="AcceptanceSummary"/> entity.</summary>
  [Serializable]
  public abstract class AcceptanceSummaryDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected AcceptanceSummaryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AcceptanceSummaryDataTable TypedTable { get { return (AcceptanceSummaryDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AcceptanceSummaryDataTable); }

    /// <summary>
    /// This is the key column. The second flag is true only here, and the property below has no
    /// setter.
    /// </summary>
    public static readonly EntityColumn AcceptanceSummaryIDEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "AcceptanceSummaryID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AcceptanceSummaryIDColumn { get { return TypedTable.AcceptanceSummaryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid AcceptanceSummaryID {
      // Read with the nullable flag off and cast straight to Guid.
      get { return (Guid)GetColumnValue(AcceptanceSummaryIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Apart from the key, this is the only column in the entity with its first flag false. Every
    /// other column here is nullable.
    /// </summary>
    public static readonly EntityColumn SadheaderIDEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "SadheaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadheaderIDColumn { get { return TypedTable.SadheaderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadheaderID {
      // The getter casts straight to Guid, so the row must hold a value. No relation property is
      // declared for it, so callers read and set the raw Guid.
      get { return (Guid)GetColumnValue(SadheaderIDColumn, typeof(Guid), false); }
      set { SetColumnValue(SadheaderIDColumn, value); }
    }

    /// <summary>
    /// AcceptanceTime and EntryTime further down are separate nullable timestamps. Nothing in this
    /// class orders one against the other.
    /// </summary>
    public static readonly EntityColumn AcceptanceTimeEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "AcceptanceTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AcceptanceTimeColumn { get { return TypedTable.AcceptanceTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? AcceptanceTime {
      // Reads with the nullable flag set, so an entry not yet accepted can read as null.
      get { return (DateTime?)GetColumnValue(AcceptanceTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(AcceptanceTimeColumn, value); }
    }

    /// <summary>
    /// EntryEpuNumber and EntryNumber are nullable strings. They are kept as text, and this class
    /// does not parse them.
    /// </summary>
    public static readonly EntityColumn EntryEpuNumberEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "EntryEpuNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryEpuNumberColumn { get { return TypedTable.EntryEpuNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EntryEpuNumber {
      get { return (string)GetColumnValue(EntryEpuNumberColumn, typeof(string), true); }
      set { SetColumnValue(EntryEpuNumberColumn, value); }
    }

    public static readonly EntityColumn EntryNumberEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "EntryNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryNumberColumn { get { return TypedTable.EntryNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EntryNumber {
      get { return (string)GetColumnValue(EntryNumberColumn, typeof(string), true); }
      set { SetColumnValue(EntryNumberColumn, value); }
    }

    /// <summary>
    /// This is a plain nullable foreign-key Guid. No relation property is declared for it here,
    /// unlike AIStatement's StatementCodeID.
    /// </summary>
    public static readonly EntityColumn EntryRouteIDEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "EntryRouteID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryRouteIDColumn { get { return TypedTable.EntryRouteIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? EntryRouteID {
      // Nullable read: a summary without a route gives null.
      get { return (Guid?)GetColumnValue(EntryRouteIDColumn, typeof(Guid), true); }
      set { SetColumnValue(EntryRouteIDColumn, value); }
    }

    /// <summary>
    /// This is also a raw nullable Guid with no relation property in this class.
    /// </summary>
    public static readonly EntityColumn StatusOfExportEntryIDEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "StatusOfExportEntryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatusOfExportEntryIDColumn { get { return TypedTable.StatusOfExportEntryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? StatusOfExportEntryID {
      get { return (Guid?)GetColumnValue(StatusOfExportEntryIDColumn, typeof(Guid), true); }
      set { SetColumnValue(StatusOfExportEntryIDColumn, value); }
    }

    /// <summary>
    /// Mrn is a nullable string with no format check in this class.
    /// </summary>
    public static readonly EntityColumn MrnEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "Mrn", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MrnColumn { get { return TypedTable.MrnColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Mrn {
      get { return (string)GetColumnValue(MrnColumn, typeof(string), true); }
      set { SetColumnValue(MrnColumn, value); }
    }

    /// <summary>
    /// Each money column pairs a nullable Decimal column definition with a Decimal? property. A
    /// null value means no figure is stored; it does not mean zero.
    /// </summary>
    public static readonly EntityColumn VatPayableEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "VatPayable", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatPayableColumn { get { return TypedTable.VatPayableColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? VatPayable {
      // Reads with typeof(Decimal) and the nullable flag set, then casts to Decimal?. Callers that
      // add amounts must handle null themselves.
      get { return (Decimal?)GetColumnValue(VatPayableColumn, typeof(Decimal), true); }
      set { SetColumnValue(VatPayableColumn, value); }
    }

    /// <summary>
    /// VatPaid is stored on its own. This class does not compare it with VatPayable or compute one
    /// from the other.
    /// </summary>
    public static readonly EntityColumn VatPaidEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "VatPaid", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatPaidColumn { get { return TypedTable.VatPaidColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? VatPaid {
      get { return (Decimal?)GetColumnValue(VatPaidColumn, typeof(Decimal), true); }
      set { SetColumnValue(VatPaidColumn, value); }
    }

    /// <summary>
    /// CustomsDutyPayable and DutyPaid form a second payable/paid pair. Neither is derived from the
    /// other here.
    /// </summary>
    public static readonly EntityColumn CustomsDutyPayableEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "CustomsDutyPayable", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsDutyPayableColumn { get { return TypedTable.CustomsDutyPayableColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? CustomsDutyPayable {
      get { return (Decimal?)GetColumnValue(CustomsDutyPayableColumn, typeof(Decimal), true); }
      set { SetColumnValue(CustomsDutyPayableColumn, value); }
    }

    /// <summary>
    /// This is a nullable Decimal like the rest, and its setter accepts null.
    /// </summary>
    public static readonly EntityColumn DutyPaidEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "DutyPaid", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DutyPaidColumn { get { return TypedTable.DutyPaidColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? DutyPaid {
      get { return (Decimal?)GetColumnValue(DutyPaidColumn, typeof(Decimal), true); }
      set { SetColumnValue(DutyPaidColumn, value); }
    }

    /// <summary>
    /// OtherRevenue and OtherRevenuePaid form a third pair, and each is stored independently.
    /// </summary>
    public static readonly EntityColumn OtherRevenueEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "OtherRevenue", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherRevenueColumn { get { return TypedTable.OtherRevenueColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? OtherRevenue {
      get { return (Decimal?)GetColumnValue(OtherRevenueColumn, typeof(Decimal), true); }
      set { SetColumnValue(OtherRevenueColumn, value); }
    }

    public static readonly EntityColumn OtherRevenuePaidEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "OtherRevenuePaid", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherRevenuePaidColumn { get { return TypedTable.OtherRevenuePaidColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? OtherRevenuePaid {
      get { return (Decimal?)GetColumnValue(OtherRevenuePaidColumn, typeof(Decimal), true); }
      set { SetColumnValue(OtherRevenuePaidColumn, value); }
    }

    /// <summary>
    /// RevenuePayable is a column of its own. This class does not compute it from the VAT, duty or
    /// other revenue columns above.
    /// </summary>
    public static readonly EntityColumn RevenuePayableEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "RevenuePayable", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RevenuePayableColumn { get { return TypedTable.RevenuePayableColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? RevenuePayable {
      get { return (Decimal?)GetColumnValue(RevenuePayableColumn, typeof(Decimal), true); }
      set { SetColumnValue(RevenuePayableColumn, value); }
    }

    /// <summary>
    /// RevenuePaid is likewise stored as given, with no link to the individual paid amounts.
    /// </summary>
    public static readonly EntityColumn RevenuePaidEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "RevenuePaid", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RevenuePaidColumn { get { return TypedTable.RevenuePaidColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? RevenuePaid {
      get { return (Decimal?)GetColumnValue(RevenuePaidColumn, typeof(Decimal), true); }
      set { SetColumnValue(RevenuePaidColumn, value); }
    }

    /// <summary>
    /// DeferedRevenue and ImmediateRevenue are separate nullable amounts. Nothing here checks that
    /// they add up to any other column.
    /// </summary>
    public static readonly EntityColumn DeferedRevenueEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "DeferedRevenue", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeferedRevenueColumn { get { return TypedTable.DeferedRevenueColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? DeferedRevenue {
      get { return (Decimal?)GetColumnValue(DeferedRevenueColumn, typeof(Decimal), true); }
      set { SetColumnValue(DeferedRevenueColumn, value); }
    }

    /// <summary>
    /// This is the last money column. It uses the same nullable read and write pattern as the
    /// others.
    /// </summary>
    public static readonly EntityColumn ImmediateRevenueEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "ImmediateRevenue", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImmediateRevenueColumn { get { return TypedTable.ImmediateRevenueColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? ImmediateRevenue {
      get { return (Decimal?)GetColumnValue(ImmediateRevenueColumn, typeof(Decimal), true); }
      set { SetColumnValue(ImmediateRevenueColumn, value); }
    }

    /// <summary>
    /// Stored as a nullable string, so version values order as text. For example, "10" sorts before
    /// "9".
    /// </summary>
    public static readonly EntityColumn EntryVersionNumberEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "EntryVersionNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryVersionNumberColumn { get { return TypedTable.EntryVersionNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EntryVersionNumber {
      get { return (string)GetColumnValue(EntryVersionNumberColumn, typeof(string), true); }
      set { SetColumnValue(EntryVersionNumberColumn, value); }
    }

    /// <summary>
    /// This is a raw nullable Guid with no relation property declared in this class.
    /// </summary>
    public static readonly EntityColumn IcsCodeIDEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "IcsCodeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IcsCodeIDColumn { get { return TypedTable.IcsCodeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? IcsCodeID {
      // Nullable read: a summary with no IcsCodeID gives null.
      get { return (Guid?)GetColumnValue(IcsCodeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(IcsCodeIDColumn, value); }
    }

    /// <summary>
    /// EntryTime is a nullable DateTime, read and written like AcceptanceTime above.
    /// </summary>
    public static readonly EntityColumn EntryTimeEntityColumn = new EntityColumn(typeof(AcceptanceSummary), "EntryTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryTimeColumn { get { return TypedTable.EntryTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? EntryTime {
      // Reads with the nullable flag set and casts to DateTime?, so a missing entry time gives
      // null.
      get { return (DateTime?)GetColumnValue(EntryTimeColumn, typeof(DateTime), true); }
      // The setter accepts null and passes it to SetColumnValue unchanged.
      set { SetColumnValue(EntryTimeColumn, value); }
    }
  }
}
