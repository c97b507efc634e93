// Written for 202: the generated pieces of the SadAcceptanceResponse entity that the first commit lacks (SadAcceptanceResponse, SadAcceptanceResponseDataTable, SadAcceptanceResponseDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's SadAcceptanceResponseDataRow that this part uses; relation properties: those the callers use (AccountingRejections, ReportType, ItemResponses, IcsCode, WarehousingResponse, AmendmentResponses, TaxlineResponses).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The SadAcceptanceResponse entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class SadAcceptanceResponse : SadAcceptanceResponseDataRow {
    /// <summary>
    /// Chains to the public constructor with a null builder, so any DataRowBuilder handling stays
    /// in the base classes.
    /// </summary>
    private SadAcceptanceResponse() : this(null) { }

    /// <summary>
    /// This is the constructor that SadAcceptanceResponseDataTable.NewRowFromBuilder calls for
    /// every row it creates.
    /// </summary>
    public SadAcceptanceResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="SadAcceptanceResponse"/> entities (Declaration.SadAcceptanceResponse).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class SadAcceptanceResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Parameterless constructor: the table gets its columns and its mapping from the base classes
    /// and from CreateTableMappingInfo, not from anything set here.
    /// </summary>
    public SadAcceptanceResponseDataTable() { }

    /// <summary>
    /// The serialization constructor that the [Serializable] table needs. It passes the
    /// SerializationInfo and StreamingContext to the base so a serialized table can be rebuilt.
    /// </summary>
    protected SadAcceptanceResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table builds is the sealed SadAcceptanceResponse. That is what lets the cast
    /// in SadAcceptanceResponseDataRow.TypedTable succeed for its rows.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new SadAcceptanceResponse(pRowBuilder); }

    /// <summary>
    /// Must name the same type that NewRowFromBuilder creates; if the two disagree, the table's
    /// declared row type no longer matches its rows.
    /// </summary>
    protected override Type GetRowType() { return typeof(SadAcceptanceResponse); }

    /// <summary>
    /// Each column property looks its column up by name through GetColumn on every access. The
    /// string must match the name given to the matching EntityColumn in the row class, for example
    /// "SadAcceptanceResponseID" here and in SadAcceptanceResponseIDEntityColumn, so a rename has
    /// to change both places.
    /// </summary>
    public DataColumn SadAcceptanceResponseIDColumn { get { return GetColumn("SadAcceptanceResponseID"); } }

    /// <summary>
    /// The only Guid column apart from the key whose EntityColumn is marked non-nullable, and the
    /// row's SadResponseID property is a plain Guid to match.
    /// </summary>
    public DataColumn SadResponseIDColumn { get { return GetColumn("SadResponseID"); } }

    /// <summary>
    /// ReportTypeID, IcsCodeID and WarehousingResponseID are the foreign keys behind the row's
    /// ReportType, IcsCode and WarehousingResponse relation properties.
    /// </summary>
    public DataColumn ReportTypeIDColumn { get { return GetColumn("ReportTypeID"); } }

    public DataColumn IcsCodeIDColumn { get { return GetColumn("IcsCodeID"); } }

    /// <summary>
    /// EntryRouteID and PreviousEntryRouteID are two separate nullable Guid columns. The row class
    /// gives them no relation property, so callers work with the raw IDs.
    /// </summary>
    public DataColumn EntryRouteIDColumn { get { return GetColumn("EntryRouteID"); } }

    public DataColumn PreviousEntryRouteIDColumn { get { return GetColumn("PreviousEntryRouteID"); } }

    public DataColumn StatusOfExportEntryIDColumn { get { return GetColumn("StatusOfExportEntryID"); } }

    /// <summary>
    /// This and the next seven properties expose eight currency ID columns in all. None has a
    /// relation property in the row class, so each is read and written only as a Guid?.
    /// </summary>
    public DataColumn VatAdjustmentCurrencyIDColumn { get { return GetColumn("VatAdjustmentCurrencyID"); } }

    public DataColumn OtherChargesCurrencyIDColumn { get { return GetColumn("OtherChargesCurrencyID"); } }

    public DataColumn ResponseCurrencyIDColumn { get { return GetColumn("ResponseCurrencyID"); } }

    public DataColumn InvoiceCurrencyIDColumn { get { return GetColumn("InvoiceCurrencyID"); } }

    public DataColumn InvoiceDiscountCurrencyIDColumn { get { return GetColumn("InvoiceDiscountCurrencyID"); } }

    public DataColumn FreightChargeCurrencyIDColumn { get { return GetColumn("FreightChargeCurrencyID"); } }

    public DataColumn InsuranceCurrencyIDColumn { get { return GetColumn("InsuranceCurrencyID"); } }

    public DataColumn DeclarationCurrencyIDColumn { get { return GetColumn("DeclarationCurrencyID"); } }

    /// <summary>
    /// Also reached through the WarehousingResponse relation property, whose setter writes this
    /// same column.
    /// </summary>
    public DataColumn WarehousingResponseIDColumn { get { return GetColumn("WarehousingResponseID"); } }

    public DataColumn GoodsLocationIDColumn { get { return GetColumn("GoodsLocationID"); } }

    /// <summary>
    /// EntryTime, LatestPresentationTime and AcceptanceTime are typed DateTime? in the row class,
    /// so each can be empty.
    /// </summary>
    public DataColumn EntryTimeColumn { get { return GetColumn("EntryTime"); } }

    public DataColumn LatestPresentationTimeColumn { get { return GetColumn("LatestPresentationTime"); } }

    public DataColumn AcceptanceTimeColumn { get { return GetColumn("AcceptanceTime"); } }

    /// <summary>
    /// Like the other text columns here, these EPU and entry number columns are strings in the row
    /// class, even where the name suggests a number.
    /// </summary>
    public DataColumn AcceptanceEpuNumberColumn { get { return GetColumn("AcceptanceEpuNumber"); } }

    public DataColumn EntryEpuNumberColumn { get { return GetColumn("EntryEpuNumber"); } }

    public DataColumn EntryNumberColumn { get { return GetColumn("EntryNumber"); } }

    public DataColumn EntryVersionNumberColumn { get { return GetColumn("EntryVersionNumber"); } }

    public DataColumn MrnColumn { get { return GetColumn("Mrn"); } }

    /// <summary>
    /// The money columns from here to TotalRevenuePaid are Decimal? in the row class. The exchange
    /// rate columns that follow are Double?.
    /// </summary>
    public DataColumn CustomsValueForDutyColumn { get { return GetColumn("CustomsValueForDuty"); } }

    public DataColumn CustomsDutyPayableColumn { get { return GetColumn("CustomsDutyPayable"); } }

    public DataColumn VatValueForDutyColumn { get { return GetColumn("VatValueForDuty"); } }

    public DataColumn VatPayableColumn { get { return GetColumn("VatPayable"); } }

    public DataColumn DeferedRevenueColumn { get { return GetColumn("DeferedRevenue"); } }

    public DataColumn ImmediateRevenueColumn { get { return GetColumn("ImmediateRevenue"); } }

    public DataColumn RevenuePayableColumn { get { return GetColumn("RevenuePayable"); } }

    public DataColumn DutyPaidColumn { get { return GetColumn("DutyPaid"); } }

    public DataColumn VatPaidColumn { get { return GetColumn("VatPaid"); } }

    public DataColumn OtherRevenuePaidColumn { get { return GetColumn("OtherRevenuePaid"); } }

    public DataColumn TotalRevenuePaidColumn { get { return GetColumn("TotalRevenuePaid"); } }

    public DataColumn InvoiceTotalColumn { get { return GetColumn("InvoiceTotal"); } }

    /// <summary>
    /// Exchange rates are Double? while the amounts they apply to are Decimal?, so combining them
    /// needs an explicit conversion in C#.
    /// </summary>
    public DataColumn InvoiceExchangeRateColumn { get { return GetColumn("InvoiceExchangeRate"); } }

    public DataColumn DeclarationExchangeRateColumn { get { return GetColumn("DeclarationExchangeRate"); } }

    public DataColumn AirTransportCostColumn { get { return GetColumn("AirTransportCost"); } }

    public DataColumn FreightChargeColumn { get { return GetColumn("FreightCharge"); } }

    public DataColumn FreightChargeExchangeRateColumn { get { return GetColumn("FreightChargeExchangeRate"); } }

    public DataColumn InvoiceDiscountColumn { get { return GetColumn("InvoiceDiscount"); } }

    public DataColumn InvoiceDiscountExchangeRateColumn { get { return GetColumn("InvoiceDiscountExchangeRate"); } }

    public DataColumn InsuranceColumn { get { return GetColumn("Insurance"); } }

    public DataColumn InsuranceExchangeRateColumn { get { return GetColumn("InsuranceExchangeRate"); } }

    public DataColumn OtherChargesColumn { get { return GetColumn("OtherCharges"); } }

    public DataColumn OtherChargesExchangeRateColumn { get { return GetColumn("OtherChargesExchangeRate"); } }

    public DataColumn VatAdjustmentColumn { get { return GetColumn("VatAdjustment"); } }

    public DataColumn VatAdjustmentExchangeRateColumn { get { return GetColumn("VatAdjustmentExchangeRate"); } }

    /// <summary>
    /// SubmittingTurn, DeclarantTradersIndentity, Reason and the reference columns below are
    /// nullable strings in the row class.
    /// </summary>
    public DataColumn SubmittingTurnColumn { get { return GetColumn("SubmittingTurn"); } }

    public DataColumn DeclarantTradersIndentityColumn { get { return GetColumn("DeclarantTradersIndentity"); } }

    public DataColumn ProgressPermissionTimeColumn { get { return GetColumn("ProgressPermissionTime"); } }

    public DataColumn ReasonColumn { get { return GetColumn("Reason"); } }

    public DataColumn GoodsLocationEpuNumberColumn { get { return GetColumn("GoodsLocationEpuNumber"); } }

    public DataColumn EntryTypeColumn { get { return GetColumn("EntryType"); } }

    public DataColumn EntryIdentifierColumn { get { return GetColumn("EntryIdentifier"); } }

    public DataColumn MovementReferenceColumn { get { return GetColumn("MovementReference"); } }

    public DataColumn UserReferenceColumn { get { return GetColumn("UserReference"); } }

    public DataColumn InventoryConsignmentRefColumn { get { return GetColumn("InventoryConsignmentRef"); } }

    public DataColumn ArrivalTimeColumn { get { return GetColumn("ArrivalTime"); } }

    public DataColumn DepartureTimeColumn { get { return GetColumn("DepartureTime"); } }

    /// <summary>
    /// A single nullable foreign key column. The row's AmendmentResponses list is a separate
    /// relation through a different child entity and does not read this column.
    /// </summary>
    public DataColumn AmendmentResponseIDColumn { get { return GetColumn("AmendmentResponseID"); } }

    /// <summary>
    /// RowVersion is the one non-key column besides SadResponseID that the row class treats as
    /// non-nullable.
    /// </summary>
    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Names the source table by owner and table name. Both strings have to match the database
    /// schema for this table's entities.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "SadAcceptanceResponse";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="SadAcceptanceResponse"/> entity.</summary>
  [Serializable]
  public abstract class SadAcceptanceResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// The class is abstract with a protected constructor, so only the sealed SadAcceptanceResponse
    /// can be created, and it is what the table hands out.
    /// </summary>
    protected SadAcceptanceResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts Table to SadAcceptanceResponseDataTable. If the row belongs to another table type this
    /// throws InvalidCastException, and every column accessor and column property in this class
    /// then fails with it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadAcceptanceResponseDataTable TypedTable { get { return (SadAcceptanceResponseDataTable)Table; } }

    /// <summary>
    /// A static method hidden with new, so the type returned depends on the class named at the call
    /// site, not on the runtime type of any row.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SadAcceptanceResponseDataTable); }

    /// <summary>
    /// Across this class the fourth EntityColumn argument follows the property's nullability. For
    /// example, ReportTypeIDEntityColumn passes true for a Guid? property, while
    /// SadResponseIDEntityColumn passes false for a Guid. The fifth argument is true only for this
    /// key column.
    /// </summary>
    public static readonly EntityColumn SadAcceptanceResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "SadAcceptanceResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The column accessors are virtual and simply forward to the table's lookup by name, so a
    /// derived entity could resolve a different column.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadAcceptanceResponseIDColumn { get { return TypedTable.SadAcceptanceResponseIDColumn; } }

    /// <summary>
    /// Only a getter: the key is readable but cannot be set through this class.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadAcceptanceResponseID {
      // The false argument pairs with the non-nullable flag on the EntityColumn. The value is
      // unboxed to Guid, so a null here would throw NullReferenceException.
      get { return (Guid)GetColumnValue(SadAcceptanceResponseIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Marked non-nullable, unlike the other foreign-key style Guid columns in this class, which
    /// all pass true.
    /// </summary>
    public static readonly EntityColumn SadResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "SadResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadResponseIDColumn { get { return TypedTable.SadResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadResponseID {
      // Unboxes directly to Guid, so the column is expected to hold a value whenever this getter
      // runs.
      get { return (Guid)GetColumnValue(SadResponseIDColumn, typeof(Guid), false); }
      // A raw ID write. No relation property in this class wraps this column.
      set { SetColumnValue(SadResponseIDColumn, value); }
    }

    /// <summary>
    /// The raw column behind the ReportType relation property. Both write the same ReportTypeID
    /// value.
    /// </summary>
    public static readonly EntityColumn ReportTypeIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ReportTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReportTypeIDColumn { get { return TypedTable.ReportTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? ReportTypeID {
      // Passing true with a Guid? cast lets an empty foreign key come back as null instead of
      // failing to unbox.
      get { return (Guid?)GetColumnValue(ReportTypeIDColumn, typeof(Guid), true); }
      // Setting the ID directly skips the OnPropertyChanged("ReportType") call that the ReportType
      // relation setter makes after writing this same column.
      set { SetColumnValue(ReportTypeIDColumn, value); }
    }

    /// <summary>
    /// The raw column behind the IcsCode relation property.
    /// </summary>
    public static readonly EntityColumn IcsCodeIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "IcsCodeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IcsCodeIDColumn { get { return TypedTable.IcsCodeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? IcsCodeID {
      // Nullable read: a response with no IcsCode returns null here, and the IcsCode getter
      // resolves its parent from this column.
      get { return (Guid?)GetColumnValue(IcsCodeIDColumn, typeof(Guid), true); }
      // Writing here skips the IcsCode setter's OnPropertyChanged("IcsCode") notification.
      set { SetColumnValue(IcsCodeIDColumn, value); }
    }

    /// <summary>
    /// No relation property wraps this column, so nothing in this class resolves the route entity
    /// from the ID.
    /// </summary>
    public static readonly EntityColumn EntryRouteIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryRouteID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryRouteIDColumn { get { return TypedTable.EntryRouteIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? EntryRouteID {
      get { return (Guid?)GetColumnValue(EntryRouteIDColumn, typeof(Guid), true); }
      set { SetColumnValue(EntryRouteIDColumn, value); }
    }

    /// <summary>
    /// An independent nullable Guid. Nothing here links it to EntryRouteID, so either one can be
    /// set or cleared alone.
    /// </summary>
    public static readonly EntityColumn PreviousEntryRouteIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "PreviousEntryRouteID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousEntryRouteIDColumn { get { return TypedTable.PreviousEntryRouteIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? PreviousEntryRouteID {
      // Same nullable pattern: true as the nullability argument and a Guid? cast.
      get { return (Guid?)GetColumnValue(PreviousEntryRouteIDColumn, typeof(Guid), true); }
      set { SetColumnValue(PreviousEntryRouteIDColumn, value); }
    }

    /// <summary>
    /// Another nullable Guid with no relation property in this class.
    /// </summary>
    public static readonly EntityColumn StatusOfExportEntryIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "StatusOfExportEntryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatusOfExportEntryIDColumn { get { return TypedTable.StatusOfExportEntryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? StatusOfExportEntryID {
      get { return (Guid?)GetColumnValue(StatusOfExportEntryIDColumn, typeof(Guid), true); }
      set { SetColumnValue(StatusOfExportEntryIDColumn, value); }
    }

    /// <summary>
    /// The eight currency ID columns from here to DeclarationCurrencyID all share one pattern:
    /// nullable flag true, a Guid? property, and a plain SetColumnValue setter.
    /// </summary>
    public static readonly EntityColumn VatAdjustmentCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatAdjustmentCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatAdjustmentCurrencyIDColumn { get { return TypedTable.VatAdjustmentCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? VatAdjustmentCurrencyID {
      // Returns null when no currency is recorded for the VAT adjustment amount.
      get { return (Guid?)GetColumnValue(VatAdjustmentCurrencyIDColumn, typeof(Guid), true); }
      set { SetColumnValue(VatAdjustmentCurrencyIDColumn, value); }
    }

    public static readonly EntityColumn OtherChargesCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "OtherChargesCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherChargesCurrencyIDColumn { get { return TypedTable.OtherChargesCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? OtherChargesCurrencyID {
      get { return (Guid?)GetColumnValue(OtherChargesCurrencyIDColumn, typeof(Guid), true); }
      set { SetColumnValue(OtherChargesCurrencyIDColumn, value); }
    }

    /// <summary>
    /// ResponseCurrencyID has no amount column of its own among this class's properties, unlike the
    /// other currency IDs, which sit beside a matching amount.
    /// </summary>
    public static readonly EntityColumn ResponseCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ResponseCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ResponseCurrencyIDColumn { get { return TypedTable.ResponseCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? ResponseCurrencyID {
      get { return (Guid?)GetColumnValue(ResponseCurrencyIDColumn, typeof(Guid), true); }
      set { SetColumnValue(ResponseCurrencyIDColumn, value); }
    }

    /// <summary>
    /// InvoiceCurrencyID sits beside InvoiceTotal and InvoiceExchangeRate. The three are stored
    /// independently, and this class does no conversion between them.
    /// </summary>
    public static readonly EntityColumn InvoiceCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InvoiceCurrencyIDColumn { get { return TypedTable.InvoiceCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? InvoiceCurrencyID {
      get { return (Guid?)GetColumnValue(InvoiceCurrencyIDColumn, typeof(Guid), true); }
      set { SetColumnValue(InvoiceCurrencyIDColumn, value); }
    }

    public static readonly EntityColumn InvoiceDiscountCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceDiscountCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InvoiceDiscountCurrencyIDColumn { get { return TypedTable.InvoiceDiscountCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? InvoiceDiscountCurrencyID {
      get { return (Guid?)GetColumnValue(InvoiceDiscountCurrencyIDColumn, typeof(Guid), true); }
      set { SetColumnValue(InvoiceDiscountCurrencyIDColumn, value); }
    }

    /// <summary>
    /// Pairs by name with FreightCharge and FreightChargeExchangeRate further down. Each of the
    /// three can be null on its own.
    /// </summary>
    public static readonly EntityColumn FreightChargeCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "FreightChargeCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FreightChargeCurrencyIDColumn { get { return TypedTable.FreightChargeCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? FreightChargeCurrencyID {
      get { return (Guid?)GetColumnValue(FreightChargeCurrencyIDColumn, typeof(Guid), true); }
      set { SetColumnValue(FreightChargeCurrencyIDColumn, value); }
    }

    public static readonly EntityColumn InsuranceCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InsuranceCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InsuranceCurrencyIDColumn { get { return TypedTable.InsuranceCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? InsuranceCurrencyID {
      get { return (Guid?)GetColumnValue(InsuranceCurrencyIDColumn, typeof(Guid), true); }
      set { SetColumnValue(InsuranceCurrencyIDColumn, value); }
    }

    /// <summary>
    /// The declaration currency pairs by name with DeclarationExchangeRate; no amount column in
    /// this class uses the declaration prefix.
    /// </summary>
    public static readonly EntityColumn DeclarationCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DeclarationCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationCurrencyIDColumn { get { return TypedTable.DeclarationCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DeclarationCurrencyID {
      get { return (Guid?)GetColumnValue(DeclarationCurrencyIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DeclarationCurrencyIDColumn, value); }
    }

    /// <summary>
    /// The raw column behind the WarehousingResponse relation property, which writes the same
    /// column through its setter.
    /// </summary>
    public static readonly EntityColumn WarehousingResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "WarehousingResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn WarehousingResponseIDColumn { get { return TypedTable.WarehousingResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? WarehousingResponseID {
      // A null result means no WarehousingResponse is linked, and the relation getter resolves its
      // parent from this column.
      get { return (Guid?)GetColumnValue(WarehousingResponseIDColumn, typeof(Guid), true); }
      set { SetColumnValue(WarehousingResponseIDColumn, value); }
    }

    /// <summary>
    /// A nullable Guid with no relation property here, alongside the separate string column
    /// GoodsLocationEpuNumber.
    /// </summary>
    public static readonly EntityColumn GoodsLocationIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "GoodsLocationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsLocationIDColumn { get { return TypedTable.GoodsLocationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? GoodsLocationID {
      get { return (Guid?)GetColumnValue(GoodsLocationIDColumn, typeof(Guid), true); }
      set { SetColumnValue(GoodsLocationIDColumn, value); }
    }

    /// <summary>
    /// The date-time columns in this class are all DateTime? and pass true, so any of them can be
    /// unset independently.
    /// </summary>
    public static readonly EntityColumn EntryTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryTimeColumn { get { return TypedTable.EntryTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? EntryTime {
      // No ordering between EntryTime, AcceptanceTime and the other times is checked here; each
      // setter writes its column without looking at the others.
      get { return (DateTime?)GetColumnValue(EntryTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(EntryTimeColumn, value); }
    }

    public static readonly EntityColumn LatestPresentationTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "LatestPresentationTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn LatestPresentationTimeColumn { get { return TypedTable.LatestPresentationTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? LatestPresentationTime {
      get { return (DateTime?)GetColumnValue(LatestPresentationTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(LatestPresentationTimeColumn, value); }
    }

    public static readonly EntityColumn AcceptanceTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "AcceptanceTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AcceptanceTimeColumn { get { return TypedTable.AcceptanceTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? AcceptanceTime {
      get { return (DateTime?)GetColumnValue(AcceptanceTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(AcceptanceTimeColumn, value); }
    }

    /// <summary>
    /// String columns pass true for nullability, which matches the fact that a string property can
    /// hold null anyway.
    /// </summary>
    public static readonly EntityColumn AcceptanceEpuNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "AcceptanceEpuNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AcceptanceEpuNumberColumn { get { return TypedTable.AcceptanceEpuNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string AcceptanceEpuNumber {
      get { return (string)GetColumnValue(AcceptanceEpuNumberColumn, typeof(string), true); }
      set { SetColumnValue(AcceptanceEpuNumberColumn, value); }
    }

    public static readonly EntityColumn EntryEpuNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryEpuNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryEpuNumberColumn { get { return TypedTable.EntryEpuNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EntryEpuNumber {
      get { return (string)GetColumnValue(EntryEpuNumberColumn, typeof(string), true); }
      set { SetColumnValue(EntryEpuNumberColumn, value); }
    }

    /// <summary>
    /// EntryNumber is a string, so values are compared and stored as text; "0012" and "12" stay
    /// distinct.
    /// </summary>
    public static readonly EntityColumn EntryNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryNumberColumn { get { return TypedTable.EntryNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EntryNumber {
      get { return (string)GetColumnValue(EntryNumberColumn, typeof(string), true); }
      set { SetColumnValue(EntryNumberColumn, value); }
    }

    /// <summary>
    /// EntryVersionNumber is also a string, so ordering by it is textual: "10" sorts before "9".
    /// </summary>
    public static readonly EntityColumn EntryVersionNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryVersionNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryVersionNumberColumn { get { return TypedTable.EntryVersionNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EntryVersionNumber {
      get { return (string)GetColumnValue(EntryVersionNumberColumn, typeof(string), true); }
      set { SetColumnValue(EntryVersionNumberColumn, value); }
    }

    /// <summary>
    /// Mrn is a nullable string column with no format check in this class.
    /// </summary>
    public static readonly EntityColumn MrnEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "Mrn", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MrnColumn { get { return TypedTable.MrnColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Mrn {
      get { return (string)GetColumnValue(MrnColumn, typeof(string), true); }
      set { SetColumnValue(MrnColumn, value); }
    }

    /// <summary>
    /// The amounts use Decimal, which keeps base-10 values such as 0.10 exact, unlike the Double
    /// exchange rates.
    /// </summary>
    public static readonly EntityColumn CustomsValueForDutyEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "CustomsValueForDuty", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsValueForDutyColumn { get { return TypedTable.CustomsValueForDutyColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? CustomsValueForDuty {
      // Passing true with a Decimal? cast returns null for an empty amount, which is distinct from
      // a recorded amount of 0.
      get { return (Decimal?)GetColumnValue(CustomsValueForDutyColumn, typeof(Decimal), true); }
      set { SetColumnValue(CustomsValueForDutyColumn, value); }
    }

    public static readonly EntityColumn CustomsDutyPayableEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "CustomsDutyPayable", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsDutyPayableColumn { get { return TypedTable.CustomsDutyPayableColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? CustomsDutyPayable {
      get { return (Decimal?)GetColumnValue(CustomsDutyPayableColumn, typeof(Decimal), true); }
      set { SetColumnValue(CustomsDutyPayableColumn, value); }
    }

    public static readonly EntityColumn VatValueForDutyEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatValueForDuty", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatValueForDutyColumn { get { return TypedTable.VatValueForDutyColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? VatValueForDuty {
      get { return (Decimal?)GetColumnValue(VatValueForDutyColumn, typeof(Decimal), true); }
      set { SetColumnValue(VatValueForDutyColumn, value); }
    }

    public static readonly EntityColumn VatPayableEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatPayable", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatPayableColumn { get { return TypedTable.VatPayableColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? VatPayable {
      get { return (Decimal?)GetColumnValue(VatPayableColumn, typeof(Decimal), true); }
      set { SetColumnValue(VatPayableColumn, value); }
    }

    /// <summary>
    /// The column name is spelled DeferedRevenue, and the EntityColumn, the table's GetColumn
    /// string and the property all use that spelling, so they agree.
    /// </summary>
    public static readonly EntityColumn DeferedRevenueEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DeferedRevenue", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeferedRevenueColumn { get { return TypedTable.DeferedRevenueColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? DeferedRevenue {
      get { return (Decimal?)GetColumnValue(DeferedRevenueColumn, typeof(Decimal), true); }
      set { SetColumnValue(DeferedRevenueColumn, value); }
    }

    public static readonly EntityColumn ImmediateRevenueEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ImmediateRevenue", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImmediateRevenueColumn { get { return TypedTable.ImmediateRevenueColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? ImmediateRevenue {
      get { return (Decimal?)GetColumnValue(ImmediateRevenueColumn, typeof(Decimal), true); }
      set { SetColumnValue(ImmediateRevenueColumn, value); }
    }

    /// <summary>
    /// RevenuePayable and the paid totals below are stored as given. This class computes none of
    /// them from the duty and VAT columns.
    /// </summary>
    public static readonly EntityColumn RevenuePayableEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "RevenuePayable", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RevenuePayableColumn { get { return TypedTable.RevenuePayableColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? RevenuePayable {
      get { return (Decimal?)GetColumnValue(RevenuePayableColumn, typeof(Decimal), true); }
      set { SetColumnValue(RevenuePayableColumn, value); }
    }

    public static readonly EntityColumn DutyPaidEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DutyPaid", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DutyPaidColumn { get { return TypedTable.DutyPaidColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? DutyPaid {
      get { return (Decimal?)GetColumnValue(DutyPaidColumn, typeof(Decimal), true); }
      set { SetColumnValue(DutyPaidColumn, value); }
    }

    public static readonly EntityColumn VatPaidEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatPaid", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatPaidColumn { get { return TypedTable.VatPaidColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? VatPaid {
      get { return (Decimal?)GetColumnValue(VatPaidColumn, typeof(Decimal), true); }
      set { SetColumnValue(VatPaidColumn, value); }
    }

    public static readonly EntityColumn OtherRevenuePaidEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "OtherRevenuePaid", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherRevenuePaidColumn { get { return TypedTable.OtherRevenuePaidColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? OtherRevenuePaid {
      get { return (Decimal?)GetColumnValue(OtherRevenuePaidColumn, typeof(Decimal), true); }
      set { SetColumnValue(OtherRevenuePaidColumn, value); }
    }

    /// <summary>
    /// TotalRevenuePaid is a plain stored value. It is not checked against DutyPaid + VatPaid +
    /// OtherRevenuePaid; for example 10 + 5 + 2 could sit beside a stored total of 20.
    /// </summary>
    public static readonly EntityColumn TotalRevenuePaidEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "TotalRevenuePaid", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TotalRevenuePaidColumn { get { return TypedTable.TotalRevenuePaidColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? TotalRevenuePaid {
      get { return (Decimal?)GetColumnValue(TotalRevenuePaidColumn, typeof(Decimal), true); }
      set { SetColumnValue(TotalRevenuePaidColumn, value); }
    }

    /// <summary>
    /// InvoiceTotal, like every amount here, is a Decimal? whose setter passes the value straight
    /// to SetColumnValue.
    /// </summary>
    public static readonly EntityColumn InvoiceTotalEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceTotal", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InvoiceTotalColumn { get { return TypedTable.InvoiceTotalColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? InvoiceTotal {
      get { return (Decimal?)GetColumnValue(InvoiceTotalColumn, typeof(Decimal), true); }
      set { SetColumnValue(InvoiceTotalColumn, value); }
    }

    /// <summary>
    /// A Double? rate. Converting it for use with a Decimal? amount needs an explicit cast:
    /// InvoiceTotal 250.00m with a rate of 1.2 gives 250.00m * (decimal?)1.2 = 300.000m. If either
    /// value is null, the lifted product is null.
    /// </summary>
    public static readonly EntityColumn InvoiceExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceExchangeRate", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InvoiceExchangeRateColumn { get { return TypedTable.InvoiceExchangeRateColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? InvoiceExchangeRate {
      // Any cast of this value to decimal throws OverflowException when the double is beyond
      // decimal's range, for example double.MaxValue.
      get { return (Double?)GetColumnValue(InvoiceExchangeRateColumn, typeof(Double), true); }
      set { SetColumnValue(InvoiceExchangeRateColumn, value); }
    }

    /// <summary>
    /// DeclarationExchangeRate follows the same Double? pattern as the other rates.
    /// </summary>
    public static readonly EntityColumn DeclarationExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DeclarationExchangeRate", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationExchangeRateColumn { get { return TypedTable.DeclarationExchangeRateColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? DeclarationExchangeRate {
      get { return (Double?)GetColumnValue(DeclarationExchangeRateColumn, typeof(Double), true); }
      set { SetColumnValue(DeclarationExchangeRateColumn, value); }
    }

    /// <summary>
    /// AirTransportCost has no matching currency or rate column among this class's properties,
    /// unlike FreightCharge, InvoiceDiscount, Insurance, OtherCharges and VatAdjustment.
    /// </summary>
    public static readonly EntityColumn AirTransportCostEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "AirTransportCost", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirTransportCostColumn { get { return TypedTable.AirTransportCostColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? AirTransportCost {
      get { return (Decimal?)GetColumnValue(AirTransportCostColumn, typeof(Decimal), true); }
      set { SetColumnValue(AirTransportCostColumn, value); }
    }

    /// <summary>
    /// FreightCharge pairs by name with FreightChargeCurrencyID and FreightChargeExchangeRate.
    /// </summary>
    public static readonly EntityColumn FreightChargeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "FreightCharge", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FreightChargeColumn { get { return TypedTable.FreightChargeColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? FreightCharge {
      get { return (Decimal?)GetColumnValue(FreightChargeColumn, typeof(Decimal), true); }
      set { SetColumnValue(FreightChargeColumn, value); }
    }

    /// <summary>
    /// The rate is stored independently of FreightCharge, so one can be set while the other stays
    /// null.
    /// </summary>
    public static readonly EntityColumn FreightChargeExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "FreightChargeExchangeRate", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FreightChargeExchangeRateColumn { get { return TypedTable.FreightChargeExchangeRateColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? FreightChargeExchangeRate {
      get { return (Double?)GetColumnValue(FreightChargeExchangeRateColumn, typeof(Double), true); }
      set { SetColumnValue(FreightChargeExchangeRateColumn, value); }
    }

    /// <summary>
    /// InvoiceDiscount is a Decimal? column that this class never subtracts from InvoiceTotal.
    /// </summary>
    public static readonly EntityColumn InvoiceDiscountEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceDiscount", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InvoiceDiscountColumn { get { return TypedTable.InvoiceDiscountColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? InvoiceDiscount {
      get { return (Decimal?)GetColumnValue(InvoiceDiscountColumn, typeof(Decimal), true); }
      set { SetColumnValue(InvoiceDiscountColumn, value); }
    }

    public static readonly EntityColumn InvoiceDiscountExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceDiscountExchangeRate", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InvoiceDiscountExchangeRateColumn { get { return TypedTable.InvoiceDiscountExchangeRateColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? InvoiceDiscountExchangeRate {
      get { return (Double?)GetColumnValue(InvoiceDiscountExchangeRateColumn, typeof(Double), true); }
      set { SetColumnValue(InvoiceDiscountExchangeRateColumn, value); }
    }

    /// <summary>
    /// Insurance pairs by name with InsuranceCurrencyID and InsuranceExchangeRate.
    /// </summary>
    public static readonly EntityColumn InsuranceEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "Insurance", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InsuranceColumn { get { return TypedTable.InsuranceColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? Insurance {
      get { return (Decimal?)GetColumnValue(InsuranceColumn, typeof(Decimal), true); }
      set { SetColumnValue(InsuranceColumn, value); }
    }

    public static readonly EntityColumn InsuranceExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InsuranceExchangeRate", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InsuranceExchangeRateColumn { get { return TypedTable.InsuranceExchangeRateColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? InsuranceExchangeRate {
      get { return (Double?)GetColumnValue(InsuranceExchangeRateColumn, typeof(Double), true); }
      set { SetColumnValue(InsuranceExchangeRateColumn, value); }
    }

    /// <summary>
    /// OtherCharges pairs by name with OtherChargesCurrencyID and OtherChargesExchangeRate.
    /// </summary>
    public static readonly EntityColumn OtherChargesEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "OtherCharges", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherChargesColumn { get { return TypedTable.OtherChargesColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? OtherCharges {
      get { return (Decimal?)GetColumnValue(OtherChargesColumn, typeof(Decimal), true); }
      set { SetColumnValue(OtherChargesColumn, value); }
    }

    public static readonly EntityColumn OtherChargesExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "OtherChargesExchangeRate", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherChargesExchangeRateColumn { get { return TypedTable.OtherChargesExchangeRateColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? OtherChargesExchangeRate {
      get { return (Double?)GetColumnValue(OtherChargesExchangeRateColumn, typeof(Double), true); }
      set { SetColumnValue(OtherChargesExchangeRateColumn, value); }
    }

    /// <summary>
    /// VatAdjustment pairs by name with VatAdjustmentCurrencyID and VatAdjustmentExchangeRate. Its
    /// sign is not restricted here.
    /// </summary>
    public static readonly EntityColumn VatAdjustmentEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatAdjustment", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatAdjustmentColumn { get { return TypedTable.VatAdjustmentColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? VatAdjustment {
      get { return (Decimal?)GetColumnValue(VatAdjustmentColumn, typeof(Decimal), true); }
      set { SetColumnValue(VatAdjustmentColumn, value); }
    }

    public static readonly EntityColumn VatAdjustmentExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatAdjustmentExchangeRate", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatAdjustmentExchangeRateColumn { get { return TypedTable.VatAdjustmentExchangeRateColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? VatAdjustmentExchangeRate {
      get { return (Double?)GetColumnValue(VatAdjustmentExchangeRateColumn, typeof(Double), true); }
      set { SetColumnValue(VatAdjustmentExchangeRateColumn, value); }
    }

    /// <summary>
    /// SubmittingTurn is a nullable string with no value check in this class.
    /// </summary>
    public static readonly EntityColumn SubmittingTurnEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "SubmittingTurn", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SubmittingTurnColumn { get { return TypedTable.SubmittingTurnColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SubmittingTurn {
      get { return (string)GetColumnValue(SubmittingTurnColumn, typeof(string), true); }
      set { SetColumnValue(SubmittingTurnColumn, value); }
    }

    /// <summary>
    /// The name is spelled DeclarantTradersIndentity in the EntityColumn, the table lookup and the
    /// property alike; a rename must change all three together.
    /// </summary>
    public static readonly EntityColumn DeclarantTradersIndentityEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DeclarantTradersIndentity", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarantTradersIndentityColumn { get { return TypedTable.DeclarantTradersIndentityColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DeclarantTradersIndentity {
      get { return (string)GetColumnValue(DeclarantTradersIndentityColumn, typeof(string), true); }
      set { SetColumnValue(DeclarantTradersIndentityColumn, value); }
    }

    /// <summary>
    /// A DateTime? like the other time columns, so it can stay unset.
    /// </summary>
    public static readonly EntityColumn ProgressPermissionTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ProgressPermissionTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ProgressPermissionTimeColumn { get { return TypedTable.ProgressPermissionTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ProgressPermissionTime {
      get { return (DateTime?)GetColumnValue(ProgressPermissionTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(ProgressPermissionTimeColumn, value); }
    }

    /// <summary>
    /// Reason is free text held as a nullable string.
    /// </summary>
    public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "Reason", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReasonColumn { get { return TypedTable.ReasonColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Reason {
      get { return (string)GetColumnValue(ReasonColumn, typeof(string), true); }
      set { SetColumnValue(ReasonColumn, value); }
    }

    /// <summary>
    /// A string column kept apart from the Guid column GoodsLocationID. The two are set
    /// independently.
    /// </summary>
    public static readonly EntityColumn GoodsLocationEpuNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "GoodsLocationEpuNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsLocationEpuNumberColumn { get { return TypedTable.GoodsLocationEpuNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string GoodsLocationEpuNumber {
      get { return (string)GetColumnValue(GoodsLocationEpuNumberColumn, typeof(string), true); }
      set { SetColumnValue(GoodsLocationEpuNumberColumn, value); }
    }

    /// <summary>
    /// EntryType is text here, not a reference ID, so no lookup entity is involved.
    /// </summary>
    public static readonly EntityColumn EntryTypeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryType", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryTypeColumn { get { return TypedTable.EntryTypeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EntryType {
      get { return (string)GetColumnValue(EntryTypeColumn, typeof(string), true); }
      set { SetColumnValue(EntryTypeColumn, value); }
    }

    /// <summary>
    /// EntryIdentifier, MovementReference, UserReference and InventoryConsignmentRef are nullable
    /// strings that this class does not check.
    /// </summary>
    public static readonly EntityColumn EntryIdentifierEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryIdentifier", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryIdentifierColumn { get { return TypedTable.EntryIdentifierColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EntryIdentifier {
      get { return (string)GetColumnValue(EntryIdentifierColumn, typeof(string), true); }
      set { SetColumnValue(EntryIdentifierColumn, value); }
    }

    public static readonly EntityColumn MovementReferenceEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "MovementReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MovementReferenceColumn { get { return TypedTable.MovementReferenceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string MovementReference {
      get { return (string)GetColumnValue(MovementReferenceColumn, typeof(string), true); }
      set { SetColumnValue(MovementReferenceColumn, value); }
    }

    public static readonly EntityColumn UserReferenceEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "UserReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UserReferenceColumn { get { return TypedTable.UserReferenceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string UserReference {
      get { return (string)GetColumnValue(UserReferenceColumn, typeof(string), true); }
      set { SetColumnValue(UserReferenceColumn, value); }
    }

    public static readonly EntityColumn InventoryConsignmentRefEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InventoryConsignmentRef", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InventoryConsignmentRefColumn { get { return TypedTable.InventoryConsignmentRefColumn; } }

    [DBDataType(typeof(string))]
    public virtual string InventoryConsignmentRef {
      get { return (string)GetColumnValue(InventoryConsignmentRefColumn, typeof(string), true); }
      set { SetColumnValue(InventoryConsignmentRefColumn, value); }
    }

    /// <summary>
    /// ArrivalTime and DepartureTime are both nullable, and their relative order is not enforced by
    /// these setters.
    /// </summary>
    public static readonly EntityColumn ArrivalTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ArrivalTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ArrivalTimeColumn { get { return TypedTable.ArrivalTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ArrivalTime {
      get { return (DateTime?)GetColumnValue(ArrivalTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(ArrivalTimeColumn, value); }
    }

    public static readonly EntityColumn DepartureTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DepartureTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DepartureTimeColumn { get { return TypedTable.DepartureTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? DepartureTime {
      get { return (DateTime?)GetColumnValue(DepartureTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(DepartureTimeColumn, value); }
    }

    /// <summary>
    /// A nullable foreign key that has no parent relation property here. The AmendmentResponses
    /// list below goes through SadAcceptanceResponseAmendmentResponse instead.
    /// </summary>
    public static readonly EntityColumn AmendmentResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "AmendmentResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AmendmentResponseIDColumn { get { return TypedTable.AmendmentResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? AmendmentResponseID {
      get { return (Guid?)GetColumnValue(AmendmentResponseIDColumn, typeof(Guid), true); }
      set { SetColumnValue(AmendmentResponseIDColumn, value); }
    }

    /// <summary>
    /// The flags are (false, false, false), so RowVersion is neither nullable nor the key.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      // Unboxes to Int32; a null column value would make this cast throw NullReferenceException.
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The child relations in this class, such as this one, have only a getter and return a
    /// read-only list, so children cannot be added or removed through the property.
    /// </summary>
    [RelationProperty("SadAcceptanceResponse_AccountingRejection", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccountingRejection> AccountingRejections {
      // GetManagedChildren is called with no query strategy argument, unlike the parent getters,
      // which pass PersistenceManager.DefaultQueryStrategy.
      get { return GetManagedChildren<AccountingRejection>(EntityRelations.SadAcceptanceResponse_AccountingRejection); }
    }

    /// <summary>
    /// ParentQuery relations such as this one resolve a single parent entity through a foreign key
    /// column on this row, here ReportTypeID.
    /// </summary>
    [RelationProperty("ReportType_SadAcceptanceResponse", QueryDirection.ParentQuery)]
    public virtual ReportType ReportType {
      // GetParent looks up the parent from ReportTypeID using the default query strategy.
      get { return GetParent<ReportType>(EntityRelations.ReportType_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Null clears the foreign key column. Any other entity has its own ReportTypeIDColumn
        // value copied into this row's ReportTypeID, so only the parent's key is stored here.
        if (value == null) { SetNull(ReportTypeIDColumn); } else { SetColumnValue(ReportTypeIDColumn, value, value.ReportTypeIDColumn); }
        // Raised in both branches, after the column write, so listeners see the new parent when
        // they read ReportType.
        OnPropertyChanged(new PropertyChangedEventArgs("ReportType"));
      }
    }

    /// <summary>
    /// ItemResponses is read-only like the other child lists; the relation name ties it to
    /// ItemResponse rows.
    /// </summary>
    [RelationProperty("SadAcceptanceResponse_ItemResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ItemResponse> ItemResponses {
      get { return GetManagedChildren<ItemResponse>(EntityRelations.SadAcceptanceResponse_ItemResponse); }
    }

    [RelationProperty("IcsCode_SadAcceptanceResponse", QueryDirection.ParentQuery)]
    public virtual IcsCode IcsCode {
      // The same parent lookup as ReportType, driven by IcsCodeID.
      get { return GetParent<IcsCode>(EntityRelations.IcsCode_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Null clears IcsCodeID; otherwise the parent's IcsCodeIDColumn value is copied into this
        // row.
        if (value == null) { SetNull(IcsCodeIDColumn); } else { SetColumnValue(IcsCodeIDColumn, value, value.IcsCodeIDColumn); }
        // The change notice names the relation property, not the IcsCodeID column.
        OnPropertyChanged(new PropertyChangedEventArgs("IcsCode"));
      }
    }

    [RelationProperty("WarehousingResponse_SadAcceptanceResponse", QueryDirection.ParentQuery)]
    public virtual WarehousingResponse WarehousingResponse {
      // Resolves the parent from WarehousingResponseID with the default query strategy.
      get { return GetParent<WarehousingResponse>(EntityRelations.WarehousingResponse_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Null clears WarehousingResponseID; otherwise the parent's key is copied from its
        // WarehousingResponseIDColumn.
        if (value == null) { SetNull(WarehousingResponseIDColumn); } else { SetColumnValue(WarehousingResponseIDColumn, value, value.WarehousingResponseIDColumn); }
        // Raised after either branch, so a cleared link also notifies listeners.
        OnPropertyChanged(new PropertyChangedEventArgs("WarehousingResponse"));
      }
    }

    /// <summary>
    /// The property name drops the SadAcceptanceResponse prefix of the child type and relation
    /// name.
    /// </summary>
    [RelationProperty("SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponseAmendmentResponse> AmendmentResponses {
      get { return GetManagedChildren<SadAcceptanceResponseAmendmentResponse>(EntityRelations.SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse); }
    }

    /// <summary>
    /// A read-only child list over SadAcceptanceResponseTaxlineResponse entities, resolved through
    /// the named relation.
    /// </summary>
    [RelationProperty("SadAcceptanceResponse_SadAcceptanceResponseTaxlineResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponseTaxlineResponse> TaxlineResponses {
      get { return GetManagedChildren<SadAcceptanceResponseTaxlineResponse>(EntityRelations.SadAcceptanceResponse_SadAcceptanceResponseTaxlineResponse); }
    }
  }
}
