// Written for 202: the generated pieces of the SadHeader entity that the first commit lacks (SadHeaderDataTable, SadHeaderDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's SadHeaderDataRow that this part uses; relation properties: those the callers use (BorderTransportMode, Items, FirstDanPrefix, Representation, SadHeaderDocuments, DeclarationCurrency, Itineraries, SadHeaderAiStatements, DestinationCountry, Badge, DeclaredWarehouseSite, Amendments, MethodOfPayment, Declaration, SecondDanPrefix, SubDivision, SadHeaderFecFailures, ValueBuildup, Seals, SadHeaderParties, TransportCountry, DispatchCountry, SadResponses, InlandTransportMode, Shed, EuCustomsOffice, GoodsLocation, InvioceAmountCurrency).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="SadHeader"/> entities (Declaration.SadHeader).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class SadHeaderDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Creates an empty table. Nothing is prepared here; each column accessor below looks its
    /// column up by name on every call.
    /// </summary>
    public SadHeaderDataTable() { }

    /// <summary>
    /// Deserialization constructor in the usual pattern for a [Serializable] DataTable subclass. It
    /// hands the serialized state straight to the base table.
    /// </summary>
    protected SadHeaderDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// SadHeaderDataRow is abstract, so the table must build concrete SadHeader rows. This factory
    /// and GetRowType must name the same class.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new SadHeader(pRowBuilder); }

    /// <summary>
    /// Reports the same SadHeader type that NewRowFromBuilder instantiates.
    /// </summary>
    protected override Type GetRowType() { return typeof(SadHeader); }

    /// <summary>
    /// Every accessor calls GetColumn with a literal name. The string, not the property name, has
    /// to match the column, so a property can be renamed but the string must stay as it is.
    /// </summary>
    public DataColumn SadHeaderIDColumn { get { return GetColumn("SadHeaderID"); } }

    /// <summary>
    /// Key of the parent Declaration. The row exposes it as a non-nullable Guid, and the
    /// Declaration relation writes it.
    /// </summary>
    public DataColumn DeclarationIDColumn { get { return GetColumn("DeclarationID"); } }

    /// <summary>
    /// Both this column and InvoiceAmountCurrencyID refer to Currency rows. In the row,
    /// DeclarationCurrency writes this one and InvioceAmountCurrency writes the other.
    /// </summary>
    public DataColumn DeclarationCurrencyIDColumn { get { return GetColumn("DeclarationCurrencyID"); } }

    public DataColumn InvoiceAmountCurrencyIDColumn { get { return GetColumn("InvoiceAmountCurrencyID"); } }

    /// <summary>
    /// Written by the row's BorderTransportMode property. InlandTransportModeID below is written by
    /// InlandTransportMode, and both take the key from TransportMode.
    /// </summary>
    public DataColumn TransportModeAtBorderIDColumn { get { return GetColumn("TransportModeAtBorderID"); } }

    public DataColumn InlandTransportModeIDColumn { get { return GetColumn("InlandTransportModeID"); } }

    /// <summary>
    /// Written by the row's Representation property, which copies RepresentationIDColumn from the
    /// parent.
    /// </summary>
    public DataColumn DeclarantRepresentationIDColumn { get { return GetColumn("DeclarantRepresentationID"); } }

    /// <summary>
    /// This column and SecondDefermentPrefixID both refer to DanPrefix. The relation
    /// FirstDanPrefix_SadHeader or SecondDanPrefix_SadHeader decides which one a lookup follows.
    /// </summary>
    public DataColumn FirstDefermentPrefixIDColumn { get { return GetColumn("FirstDefermentPrefixID"); } }

    public DataColumn SecondDefermentPrefixIDColumn { get { return GetColumn("SecondDefermentPrefixID"); } }

    /// <summary>
    /// Written by the row's MethodOfPayment property.
    /// </summary>
    public DataColumn TransportMethodOfPaymentIDColumn { get { return GetColumn("TransportMethodOfPaymentID"); } }

    /// <summary>
    /// Written by the row's Badge property.
    /// </summary>
    public DataColumn DeclarantBadgeIDColumn { get { return GetColumn("DeclarantBadgeID"); } }

    /// <summary>
    /// Written by the row's EuCustomsOffice property, so the column name and the relation name
    /// differ here.
    /// </summary>
    public DataColumn OfficeOfExitIDColumn { get { return GetColumn("OfficeOfExitID"); } }

    /// <summary>
    /// Dispatch, destination and transport countries are three separate columns, each tied to
    /// Country by its own relation.
    /// </summary>
    public DataColumn DispatchCountryIDColumn { get { return GetColumn("DispatchCountryID"); } }

    public DataColumn DestinationCountryIDColumn { get { return GetColumn("DestinationCountryID"); } }

    public DataColumn TransportCountryIDColumn { get { return GetColumn("TransportCountryID"); } }

    /// <summary>
    /// Written by the row's Shed property. It is a different column from GoodsLocationID further
    /// down.
    /// </summary>
    public DataColumn GoodsLocationShedIDColumn { get { return GetColumn("GoodsLocationShedID"); } }

    /// <summary>
    /// Written by the row's SubDivision property. The row types it as a non-nullable Guid.
    /// </summary>
    public DataColumn TypeSubDivisionsIDColumn { get { return GetColumn("TypeSubDivisionsID"); } }

    /// <summary>
    /// A non-nullable Guid in the row, with no relation property in this class.
    /// </summary>
    public DataColumn DeclarationTypeIDColumn { get { return GetColumn("DeclarationTypeID"); } }

    public DataColumn TotalPackagesColumn { get { return GetColumn("TotalPackages"); } }

    public DataColumn TraderReferenceColumn { get { return GetColumn("TraderReference"); } }

    public DataColumn InvoiceAmountColumn { get { return GetColumn("InvoiceAmount"); } }

    /// <summary>
    /// Written by the row's GoodsLocation property, whose relation is marked Lookup rather than
    /// ParentQuery.
    /// </summary>
    public DataColumn GoodsLocationIDColumn { get { return GetColumn("GoodsLocationID"); } }

    public DataColumn DeclarationUcrColumn { get { return GetColumn("DeclarationUcr"); } }

    /// <summary>
    /// The literal keeps the spelling DeclartionUcrPartNumber and must match the column name
    /// exactly as written.
    /// </summary>
    public DataColumn DeclartionUcrPartNumberColumn { get { return GetColumn("DeclartionUcrPartNumber"); } }

    public DataColumn MasterUcrColumn { get { return GetColumn("MasterUcr"); } }

    public DataColumn RegisteredConsigneeEoriColumn { get { return GetColumn("RegisteredConsigneeEori"); } }

    public DataColumn GovernmentContractorEoriColumn { get { return GetColumn("GovernmentContractorEori"); } }

    public DataColumn FirstDefermentNumberColumn { get { return GetColumn("FirstDefermentNumber"); } }

    public DataColumn SecondDefermentNumberColumn { get { return GetColumn("SecondDefermentNumber"); } }

    /// <summary>
    /// This and the three goods arrival and departure columns are read as DateTime? in the row.
    /// </summary>
    public DataColumn TaxPointAcceptanceTimeColumn { get { return GetColumn("TaxPointAcceptanceTime"); } }

    public DataColumn RequireRouteFColumn { get { return GetColumn("RequireRouteF"); } }

    public DataColumn TransportIdentificationColumn { get { return GetColumn("TransportIdentification"); } }

    public DataColumn GoodsArrivalInlandColumn { get { return GetColumn("GoodsArrivalInland"); } }

    public DataColumn GoodsDepartureInlandColumn { get { return GetColumn("GoodsDepartureInland"); } }

    public DataColumn GoodsDepartureDateColumn { get { return GetColumn("GoodsDepartureDate"); } }

    public DataColumn RegisteredConsignorEoriColumn { get { return GetColumn("RegisteredConsignorEori"); } }

    public DataColumn TransportIdentityInlandColumn { get { return GetColumn("TransportIdentityInland"); } }

    /// <summary>
    /// Read as Double? in the row, while InvoiceAmount is Decimal? and TotalPackages is Int32?.
    /// </summary>
    public DataColumn NetMassColumn { get { return GetColumn("NetMass"); } }

    /// <summary>
    /// One of the few non-nullable value columns. The row reads it with the false flag and a plain
    /// Boolean cast.
    /// </summary>
    public DataColumn IsTestColumn { get { return GetColumn("IsTest"); } }

    public DataColumn CustomerReferenceColumn { get { return GetColumn("CustomerReference"); } }

    /// <summary>
    /// A non-nullable Int32 in the row, and it has a setter there like the other columns.
    /// </summary>
    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Maps the table to owner Declaration and table SadHeader. The mapping uses these two names,
    /// not the class name.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      // The mapping info is built for this table instance before the owner and table names are set
      // on it.
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "SadHeader";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="SadHeader"/> entity.</summary>
  [Serializable]
  public abstract class SadHeaderDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Abstract constructor. SadHeader, which the table's NewRowFromBuilder creates, reaches the
    /// base DataRow through here.
    /// </summary>
    protected SadHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Typed view of the owning table, used by every column property. The cast throws
    /// InvalidCastException if the row lives in a table of another type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadHeaderDataTable TypedTable { get { return (SadHeaderDataTable)Table; } }

    /// <summary>
    /// Pairs the row class with SadHeaderDataTable, the table whose GetRowType names SadHeader.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SadHeaderDataTable); }

    /// <summary>
    /// Key column. Its flag pattern (false, true, false) appears on no other column in this class,
    /// and its property is the only column property without a setter.
    /// </summary>
    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(SadHeader), "SadHeaderID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderID {
      // Read-only. With the false flag and a non-nullable cast, a null result would make the
      // unboxing throw NullReferenceException.
      get { return (Guid)GetColumnValue(SadHeaderIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// The first flag is false, matching the non-nullable Guid property and the false passed to
    /// GetColumnValue. TypeSubDivisionsID, DeclarationTypeID, IsTest and RowVersion follow the same
    /// pattern.
    /// </summary>
    public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationIDColumn { get { return TypedTable.DeclarationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid DeclarationID {
      get { return (Guid)GetColumnValue(DeclarationIDColumn, typeof(Guid), false); }
      // Setting the ID directly raises no "Declaration" property-changed event; only the relation
      // setter further down raises one.
      set { SetColumnValue(DeclarationIDColumn, value); }
    }

    /// <summary>
    /// Nullable foreign key: first flag true, property Guid?, and true passed to GetColumnValue.
    /// All three must change together if the column's nullability changes.
    /// </summary>
    public static readonly EntityColumn DeclarationCurrencyIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarationCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationCurrencyIDColumn { get { return TypedTable.DeclarationCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DeclarationCurrencyID {
      // The nullable cast succeeds for null or a boxed Guid. A DBNull object would throw
      // InvalidCastException, so this relies on GetColumnValue handing back null for an empty
      // column.
      get { return (Guid?)GetColumnValue(DeclarationCurrencyIDColumn, typeof(Guid), true); }
      // Assigning null passes a null Guid? to SetColumnValue. The DeclarationCurrency relation
      // setter instead clears the column through SetNull.
      set { SetColumnValue(DeclarationCurrencyIDColumn, value); }
    }

    public static readonly EntityColumn InvoiceAmountCurrencyIDEntityColumn = new EntityColumn(typeof(SadHeader), "InvoiceAmountCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InvoiceAmountCurrencyIDColumn { get { return TypedTable.InvoiceAmountCurrencyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? InvoiceAmountCurrencyID {
      get { return (Guid?)GetColumnValue(InvoiceAmountCurrencyIDColumn, typeof(Guid), true); }
      set { SetColumnValue(InvoiceAmountCurrencyIDColumn, value); }
    }

    public static readonly EntityColumn TransportModeAtBorderIDEntityColumn = new EntityColumn(typeof(SadHeader), "TransportModeAtBorderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportModeAtBorderIDColumn { get { return TypedTable.TransportModeAtBorderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? TransportModeAtBorderID {
      // Read by the BorderTransportMode relation. Editing the ID here bypasses that property's
      // change event.
      get { return (Guid?)GetColumnValue(TransportModeAtBorderIDColumn, typeof(Guid), true); }
      set { SetColumnValue(TransportModeAtBorderIDColumn, value); }
    }

    public static readonly EntityColumn InlandTransportModeIDEntityColumn = new EntityColumn(typeof(SadHeader), "InlandTransportModeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InlandTransportModeIDColumn { get { return TypedTable.InlandTransportModeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? InlandTransportModeID {
      get { return (Guid?)GetColumnValue(InlandTransportModeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(InlandTransportModeIDColumn, value); }
    }

    public static readonly EntityColumn DeclarantRepresentationIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarantRepresentationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarantRepresentationIDColumn { get { return TypedTable.DeclarantRepresentationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DeclarantRepresentationID {
      // Read as Guid?, so callers test HasValue before using it. For example, an unset
      // representation gives a null here rather than Guid.Empty, provided GetColumnValue returns
      // null.
      get { return (Guid?)GetColumnValue(DeclarantRepresentationIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DeclarantRepresentationIDColumn, value); }
    }

    public static readonly EntityColumn FirstDefermentPrefixIDEntityColumn = new EntityColumn(typeof(SadHeader), "FirstDefermentPrefixID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FirstDefermentPrefixIDColumn { get { return TypedTable.FirstDefermentPrefixIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? FirstDefermentPrefixID {
      // The two deferment prefixes are independent: setting FirstDefermentPrefixID leaves
      // SecondDefermentPrefixID unchanged.
      get { return (Guid?)GetColumnValue(FirstDefermentPrefixIDColumn, typeof(Guid), true); }
      set { SetColumnValue(FirstDefermentPrefixIDColumn, value); }
    }

    public static readonly EntityColumn SecondDefermentPrefixIDEntityColumn = new EntityColumn(typeof(SadHeader), "SecondDefermentPrefixID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SecondDefermentPrefixIDColumn { get { return TypedTable.SecondDefermentPrefixIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? SecondDefermentPrefixID {
      get { return (Guid?)GetColumnValue(SecondDefermentPrefixIDColumn, typeof(Guid), true); }
      set { SetColumnValue(SecondDefermentPrefixIDColumn, value); }
    }

    public static readonly EntityColumn TransportMethodOfPaymentIDEntityColumn = new EntityColumn(typeof(SadHeader), "TransportMethodOfPaymentID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportMethodOfPaymentIDColumn { get { return TypedTable.TransportMethodOfPaymentIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? TransportMethodOfPaymentID {
      get { return (Guid?)GetColumnValue(TransportMethodOfPaymentIDColumn, typeof(Guid), true); }
      set { SetColumnValue(TransportMethodOfPaymentIDColumn, value); }
    }

    public static readonly EntityColumn DeclarantBadgeIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarantBadgeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarantBadgeIDColumn { get { return TypedTable.DeclarantBadgeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DeclarantBadgeID {
      get { return (Guid?)GetColumnValue(DeclarantBadgeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DeclarantBadgeIDColumn, value); }
    }

    public static readonly EntityColumn OfficeOfExitIDEntityColumn = new EntityColumn(typeof(SadHeader), "OfficeOfExitID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OfficeOfExitIDColumn { get { return TypedTable.OfficeOfExitIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? OfficeOfExitID {
      // Backs the EuCustomsOffice relation. The ID name and the relation name differ, so searches
      // for one will not find the other.
      get { return (Guid?)GetColumnValue(OfficeOfExitIDColumn, typeof(Guid), true); }
      set { SetColumnValue(OfficeOfExitIDColumn, value); }
    }

    public static readonly EntityColumn DispatchCountryIDEntityColumn = new EntityColumn(typeof(SadHeader), "DispatchCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DispatchCountryIDColumn { get { return TypedTable.DispatchCountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DispatchCountryID {
      get { return (Guid?)GetColumnValue(DispatchCountryIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DispatchCountryIDColumn, value); }
    }

    public static readonly EntityColumn DestinationCountryIDEntityColumn = new EntityColumn(typeof(SadHeader), "DestinationCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DestinationCountryIDColumn { get { return TypedTable.DestinationCountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DestinationCountryID {
      get { return (Guid?)GetColumnValue(DestinationCountryIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DestinationCountryIDColumn, value); }
    }

    public static readonly EntityColumn TransportCountryIDEntityColumn = new EntityColumn(typeof(SadHeader), "TransportCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportCountryIDColumn { get { return TypedTable.TransportCountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? TransportCountryID {
      get { return (Guid?)GetColumnValue(TransportCountryIDColumn, typeof(Guid), true); }
      set { SetColumnValue(TransportCountryIDColumn, value); }
    }

    public static readonly EntityColumn GoodsLocationShedIDEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsLocationShedID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsLocationShedIDColumn { get { return TypedTable.GoodsLocationShedIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? GoodsLocationShedID {
      // Backs the Shed relation, separate from GoodsLocationID, which the GoodsLocation property
      // uses.
      get { return (Guid?)GetColumnValue(GoodsLocationShedIDColumn, typeof(Guid), true); }
      set { SetColumnValue(GoodsLocationShedIDColumn, value); }
    }

    /// <summary>
    /// Non-nullable like DeclarationID, yet its SubDivision relation setter can call SetNull on the
    /// column.
    /// </summary>
    public static readonly EntityColumn TypeSubDivisionsIDEntityColumn = new EntityColumn(typeof(SadHeader), "TypeSubDivisionsID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TypeSubDivisionsIDColumn { get { return TypedTable.TypeSubDivisionsIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid TypeSubDivisionsID {
      // Plain Guid cast, so an empty column would throw here rather than return null.
      get { return (Guid)GetColumnValue(TypeSubDivisionsIDColumn, typeof(Guid), false); }
      set { SetColumnValue(TypeSubDivisionsIDColumn, value); }
    }

    public static readonly EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarationTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationTypeIDColumn { get { return TypedTable.DeclarationTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid DeclarationTypeID {
      get { return (Guid)GetColumnValue(DeclarationTypeIDColumn, typeof(Guid), false); }
      set { SetColumnValue(DeclarationTypeIDColumn, value); }
    }

    /// <summary>
    /// The typeof(Int32) here, the DBDataType attribute and the type argument to GetColumnValue
    /// name the same type. Changing a column's type means changing all three.
    /// </summary>
    public static readonly EntityColumn TotalPackagesEntityColumn = new EntityColumn(typeof(SadHeader), "TotalPackages", typeof(Int32), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TotalPackagesColumn { get { return TypedTable.TotalPackagesColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32? TotalPackages {
      // Returns Int32?, so arithmetic needs a default. For example, TotalPackages ?? 0 gives 0 for
      // an empty column.
      get { return (Int32?)GetColumnValue(TotalPackagesColumn, typeof(Int32), true); }
      set { SetColumnValue(TotalPackagesColumn, value); }
    }

    /// <summary>
    /// Strings are reference types, so the string properties cast without a nullable wrapper, yet
    /// they still pass true as the nullable flag.
    /// </summary>
    public static readonly EntityColumn TraderReferenceEntityColumn = new EntityColumn(typeof(SadHeader), "TraderReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TraderReferenceColumn { get { return TypedTable.TraderReferenceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string TraderReference {
      // A null from GetColumnValue passes through the string cast unchanged, so callers can see
      // null, not an empty string.
      get { return (string)GetColumnValue(TraderReferenceColumn, typeof(string), true); }
      set { SetColumnValue(TraderReferenceColumn, value); }
    }

    public static readonly EntityColumn InvoiceAmountEntityColumn = new EntityColumn(typeof(SadHeader), "InvoiceAmount", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InvoiceAmountColumn { get { return TypedTable.InvoiceAmountColumn; } }

    [DBDataType(typeof(Decimal))]
    public virtual Decimal? InvoiceAmount {
      // Decimal? avoids floating rounding on amounts. For example, 0.1m + 0.2m is exactly 0.3m,
      // which a Double would not give.
      get { return (Decimal?)GetColumnValue(InvoiceAmountColumn, typeof(Decimal), true); }
      set { SetColumnValue(InvoiceAmountColumn, value); }
    }

    public static readonly EntityColumn GoodsLocationIDEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsLocationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsLocationIDColumn { get { return TypedTable.GoodsLocationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? GoodsLocationID {
      get { return (Guid?)GetColumnValue(GoodsLocationIDColumn, typeof(Guid), true); }
      set { SetColumnValue(GoodsLocationIDColumn, value); }
    }

    public static readonly EntityColumn DeclarationUcrEntityColumn = new EntityColumn(typeof(SadHeader), "DeclarationUcr", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationUcrColumn { get { return TypedTable.DeclarationUcrColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DeclarationUcr {
      // DeclarationUcr, DeclartionUcrPartNumber and MasterUcr are three independent string columns
      // with no relation properties.
      get { return (string)GetColumnValue(DeclarationUcrColumn, typeof(string), true); }
      set { SetColumnValue(DeclarationUcrColumn, value); }
    }

    public static readonly EntityColumn DeclartionUcrPartNumberEntityColumn = new EntityColumn(typeof(SadHeader), "DeclartionUcrPartNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclartionUcrPartNumberColumn { get { return TypedTable.DeclartionUcrPartNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DeclartionUcrPartNumber {
      // The property keeps the same spelling as its column literal in SadHeaderDataTable. Both
      // must move together if either changes.
      get { return (string)GetColumnValue(DeclartionUcrPartNumberColumn, typeof(string), true); }
      set { SetColumnValue(DeclartionUcrPartNumberColumn, value); }
    }

    public static readonly EntityColumn MasterUcrEntityColumn = new EntityColumn(typeof(SadHeader), "MasterUcr", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MasterUcrColumn { get { return TypedTable.MasterUcrColumn; } }

    [DBDataType(typeof(string))]
    public virtual string MasterUcr {
      get { return (string)GetColumnValue(MasterUcrColumn, typeof(string), true); }
      set { SetColumnValue(MasterUcrColumn, value); }
    }

    public static readonly EntityColumn RegisteredConsigneeEoriEntityColumn = new EntityColumn(typeof(SadHeader), "RegisteredConsigneeEori", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RegisteredConsigneeEoriColumn { get { return TypedTable.RegisteredConsigneeEoriColumn; } }

    [DBDataType(typeof(string))]
    public virtual string RegisteredConsigneeEori {
      get { return (string)GetColumnValue(RegisteredConsigneeEoriColumn, typeof(string), true); }
      set { SetColumnValue(RegisteredConsigneeEoriColumn, value); }
    }

    public static readonly EntityColumn GovernmentContractorEoriEntityColumn = new EntityColumn(typeof(SadHeader), "GovernmentContractorEori", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GovernmentContractorEoriColumn { get { return TypedTable.GovernmentContractorEoriColumn; } }

    [DBDataType(typeof(string))]
    public virtual string GovernmentContractorEori {
      get { return (string)GetColumnValue(GovernmentContractorEoriColumn, typeof(string), true); }
      set { SetColumnValue(GovernmentContractorEoriColumn, value); }
    }

    public static readonly EntityColumn FirstDefermentNumberEntityColumn = new EntityColumn(typeof(SadHeader), "FirstDefermentNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FirstDefermentNumberColumn { get { return TypedTable.FirstDefermentNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string FirstDefermentNumber {
      get { return (string)GetColumnValue(FirstDefermentNumberColumn, typeof(string), true); }
      set { SetColumnValue(FirstDefermentNumberColumn, value); }
    }

    public static readonly EntityColumn SecondDefermentNumberEntityColumn = new EntityColumn(typeof(SadHeader), "SecondDefermentNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SecondDefermentNumberColumn { get { return TypedTable.SecondDefermentNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SecondDefermentNumber {
      get { return (string)GetColumnValue(SecondDefermentNumberColumn, typeof(string), true); }
      set { SetColumnValue(SecondDefermentNumberColumn, value); }
    }

    public static readonly EntityColumn TaxPointAcceptanceTimeEntityColumn = new EntityColumn(typeof(SadHeader), "TaxPointAcceptanceTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxPointAcceptanceTimeColumn { get { return TypedTable.TaxPointAcceptanceTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? TaxPointAcceptanceTime {
      // DateTime? columns are read and written as given. No time-zone conversion happens in this
      // class.
      get { return (DateTime?)GetColumnValue(TaxPointAcceptanceTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(TaxPointAcceptanceTimeColumn, value); }
    }

    public static readonly EntityColumn RequireRouteFEntityColumn = new EntityColumn(typeof(SadHeader), "RequireRouteF", typeof(Boolean), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RequireRouteFColumn { get { return TypedTable.RequireRouteFColumn; } }

    [DBDataType(typeof(Boolean))]
    public virtual Boolean? RequireRouteF {
      // Three-valued: true, false or null. Callers that treat null as false need RequireRouteF ==
      // true rather than a plain cast.
      get { return (Boolean?)GetColumnValue(RequireRouteFColumn, typeof(Boolean), true); }
      set { SetColumnValue(RequireRouteFColumn, value); }
    }

    public static readonly EntityColumn TransportIdentificationEntityColumn = new EntityColumn(typeof(SadHeader), "TransportIdentification", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportIdentificationColumn { get { return TypedTable.TransportIdentificationColumn; } }

    [DBDataType(typeof(string))]
    public virtual string TransportIdentification {
      get { return (string)GetColumnValue(TransportIdentificationColumn, typeof(string), true); }
      set { SetColumnValue(TransportIdentificationColumn, value); }
    }

    public static readonly EntityColumn GoodsArrivalInlandEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsArrivalInland", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsArrivalInlandColumn { get { return TypedTable.GoodsArrivalInlandColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? GoodsArrivalInland {
      get { return (DateTime?)GetColumnValue(GoodsArrivalInlandColumn, typeof(DateTime), true); }
      set { SetColumnValue(GoodsArrivalInlandColumn, value); }
    }

    public static readonly EntityColumn GoodsDepartureInlandEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsDepartureInland", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsDepartureInlandColumn { get { return TypedTable.GoodsDepartureInlandColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? GoodsDepartureInland {
      get { return (DateTime?)GetColumnValue(GoodsDepartureInlandColumn, typeof(DateTime), true); }
      set { SetColumnValue(GoodsDepartureInlandColumn, value); }
    }

    public static readonly EntityColumn GoodsDepartureDateEntityColumn = new EntityColumn(typeof(SadHeader), "GoodsDepartureDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsDepartureDateColumn { get { return TypedTable.GoodsDepartureDateColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? GoodsDepartureDate {
      get { return (DateTime?)GetColumnValue(GoodsDepartureDateColumn, typeof(DateTime), true); }
      set { SetColumnValue(GoodsDepartureDateColumn, value); }
    }

    public static readonly EntityColumn RegisteredConsignorEoriEntityColumn = new EntityColumn(typeof(SadHeader), "RegisteredConsignorEori", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RegisteredConsignorEoriColumn { get { return TypedTable.RegisteredConsignorEoriColumn; } }

    [DBDataType(typeof(string))]
    public virtual string RegisteredConsignorEori {
      get { return (string)GetColumnValue(RegisteredConsignorEoriColumn, typeof(string), true); }
      set { SetColumnValue(RegisteredConsignorEoriColumn, value); }
    }

    public static readonly EntityColumn TransportIdentityInlandEntityColumn = new EntityColumn(typeof(SadHeader), "TransportIdentityInland", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportIdentityInlandColumn { get { return TypedTable.TransportIdentityInlandColumn; } }

    [DBDataType(typeof(string))]
    public virtual string TransportIdentityInland {
      get { return (string)GetColumnValue(TransportIdentityInlandColumn, typeof(string), true); }
      set { SetColumnValue(TransportIdentityInlandColumn, value); }
    }

    public static readonly EntityColumn NetMassEntityColumn = new EntityColumn(typeof(SadHeader), "NetMass", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NetMassColumn { get { return TypedTable.NetMassColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? NetMass {
      // NetMass is Double? while InvoiceAmount is Decimal?, so sums mixing the two need an
      // explicit conversion.
      get { return (Double?)GetColumnValue(NetMassColumn, typeof(Double), true); }
      set { SetColumnValue(NetMassColumn, value); }
    }

    public static readonly EntityColumn IsTestEntityColumn = new EntityColumn(typeof(SadHeader), "IsTest", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsTestColumn { get { return TypedTable.IsTestColumn; } }

    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsTest {
      // Non-nullable with the false flag. Like the other plain value casts, a null result would
      // throw on unboxing.
      get { return (Boolean)GetColumnValue(IsTestColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsTestColumn, value); }
    }

    public static readonly EntityColumn CustomerReferenceEntityColumn = new EntityColumn(typeof(SadHeader), "CustomerReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomerReferenceColumn { get { return TypedTable.CustomerReferenceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string CustomerReference {
      get { return (string)GetColumnValue(CustomerReferenceColumn, typeof(string), true); }
      set { SetColumnValue(CustomerReferenceColumn, value); }
    }

    /// <summary>
    /// Non-nullable Int32 with a setter, flagged like the other required columns.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(SadHeader), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      // Plain Int32 cast with the false flag, so the column is expected to hold a value on every
      // row.
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [RelationProperty("BorderTransportMode_SadHeader", QueryDirection.ParentQuery)]
    public virtual TransportMode BorderTransportMode {
      // Parent lookup through BorderTransportMode_SadHeader. InlandTransportMode uses another
      // relation against the same TransportMode type, so the relation, not the type, selects
      // TransportModeAtBorderID.
      get { return GetParent<TransportMode>(EntityRelations.BorderTransportMode_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null clears the foreign key. Otherwise the overload receives the parent and its
        // TransportModeIDColumn, the key copied into this row's column.
        if (value == null) { SetNull(TransportModeAtBorderIDColumn); } else { SetColumnValue(TransportModeAtBorderIDColumn, value, value.TransportModeIDColumn); }
        // Raised after either branch, under the relation name, so listeners on BorderTransportMode
        // see both assignments and clears.
        OnPropertyChanged(new PropertyChangedEventArgs("BorderTransportMode"));
      }
    }

    [RelationProperty("SadHeader_Item", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Item> Items {
      // Child collection with no setter; membership changes through the children's own foreign
      // keys. Unlike GetParent, no query strategy is passed.
      get { return GetManagedChildren<Item>(EntityRelations.SadHeader_Item); }
    }

    [RelationProperty("FirstDanPrefix_SadHeader", QueryDirection.ParentQuery)]
    public virtual DanPrefix FirstDanPrefix {
      get { return GetParent<DanPrefix>(EntityRelations.FirstDanPrefix_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // FirstDanPrefix and SecondDanPrefix both read DanPrefixIDColumn from the parent but write
        // different columns of this row.
        if (value == null) { SetNull(FirstDefermentPrefixIDColumn); } else { SetColumnValue(FirstDefermentPrefixIDColumn, value, value.DanPrefixIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("FirstDanPrefix"));
      }
    }

    [RelationProperty("Representation_SadHeader", QueryDirection.ParentQuery)]
    public virtual Representation Representation {
      get { return GetParent<Representation>(EntityRelations.Representation_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        if (value == null) { SetNull(DeclarantRepresentationIDColumn); } else { SetColumnValue(DeclarantRepresentationIDColumn, value, value.RepresentationIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("Representation"));
      }
    }

    [RelationProperty("SadHeader_SadHeaderDocument", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<SadHeaderDocument> SadHeaderDocuments {
      // Read-only list of SadHeaderDocument children, fetched through SadHeader_SadHeaderDocument.
      get { return GetManagedChildren<SadHeaderDocument>(EntityRelations.SadHeader_SadHeaderDocument); }
    }

    [RelationProperty("DeclarationCurrency_SadHeader", QueryDirection.ParentQuery)]
    public virtual Currency DeclarationCurrency {
      get { return GetParent<Currency>(EntityRelations.DeclarationCurrency_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null clears DeclarationCurrencyID only. InvoiceAmountCurrencyID, written by
        // InvioceAmountCurrency, is left as it is.
        if (value == null) { SetNull(DeclarationCurrencyIDColumn); } else { SetColumnValue(DeclarationCurrencyIDColumn, value, value.CurrencyIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("DeclarationCurrency"));
      }
    }

    [RelationProperty("SadHeader_Itinerary", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Itinerary> Itineraries {
      // Read-only list of Itinerary children, fetched through SadHeader_Itinerary.
      get { return GetManagedChildren<Itinerary>(EntityRelations.SadHeader_Itinerary); }
    }

    [RelationProperty("SadHeader_SadHeaderAiStatement", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<SadHeaderAiStatement> SadHeaderAiStatements {
      // The other end of the SadHeader relation on SadHeaderAiStatement: each child's SadHeaderID
      // ties it to this header.
      get { return GetManagedChildren<SadHeaderAiStatement>(EntityRelations.SadHeader_SadHeaderAiStatement); }
    }

    [RelationProperty("DestinationCountry_SadHeader", QueryDirection.ParentQuery)]
    public virtual Country DestinationCountry {
      get { return GetParent<Country>(EntityRelations.DestinationCountry_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Destination, transport and dispatch countries all copy CountryIDColumn from the parent,
        // so assigning one Country to several of them is allowed and writes each column
        // separately.
        if (value == null) { SetNull(DestinationCountryIDColumn); } else { SetColumnValue(DestinationCountryIDColumn, value, value.CountryIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("DestinationCountry"));
      }
    }

    [RelationProperty("Badge_SadHeader", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      get { return GetParent<Badge>(EntityRelations.Badge_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes DeclarantBadgeID from the parent's BadgeIDColumn.
        if (value == null) { SetNull(DeclarantBadgeIDColumn); } else { SetColumnValue(DeclarantBadgeIDColumn, value, value.BadgeIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
      }
    }

    [RelationProperty("SadHeader_DeclaredWarehouseSite", QueryDirection.ChildQuery)]
    public virtual DeclaredWarehouseSite DeclaredWarehouseSite {
      // A single child rather than a list, read through GetChild with the default query strategy.
      // It has no setter on this side.
      get { return GetChild<DeclaredWarehouseSite>(EntityRelations.SadHeader_DeclaredWarehouseSite, PersistenceManager.DefaultQueryStrategy); }
    }

    [RelationProperty("SadHeader_Amendment", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Amendment> Amendments {
      // Read-only list of Amendment children.
      get { return GetManagedChildren<Amendment>(EntityRelations.SadHeader_Amendment); }
    }

    [RelationProperty("MethodOfPayment_SadHeader", QueryDirection.ParentQuery)]
    public virtual MethodOfPayment MethodOfPayment {
      get { return GetParent<MethodOfPayment>(EntityRelations.MethodOfPayment_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes TransportMethodOfPaymentID, whose name differs from the MethodOfPayment relation.
        if (value == null) { SetNull(TransportMethodOfPaymentIDColumn); } else { SetColumnValue(TransportMethodOfPaymentIDColumn, value, value.MethodOfPaymentIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("MethodOfPayment"));
      }
    }

    [RelationProperty("Declaration_SadHeader", QueryDirection.ParentQuery)]
    public virtual Declaration Declaration {
      get { return GetParent<Declaration>(EntityRelations.Declaration_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes DeclarationID from the parent's DeclarationIDColumn. A null goes through SetNull
        // although the row types the column as a non-nullable Guid.
        if (value == null) { SetNull(DeclarationIDColumn); } else { SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));
      }
    }

    [RelationProperty("SecondDanPrefix_SadHeader", QueryDirection.ParentQuery)]
    public virtual DanPrefix SecondDanPrefix {
      get { return GetParent<DanPrefix>(EntityRelations.SecondDanPrefix_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes SecondDefermentPrefixID. Assigning the same DanPrefix to both prefix properties
        // sets both columns to its key.
        if (value == null) { SetNull(SecondDefermentPrefixIDColumn); } else { SetColumnValue(SecondDefermentPrefixIDColumn, value, value.DanPrefixIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("SecondDanPrefix"));
      }
    }

    [RelationProperty("SubDivision_SadHeader", QueryDirection.ParentQuery)]
    public virtual SubDivision SubDivision {
      get { return GetParent<SubDivision>(EntityRelations.SubDivision_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes TypeSubDivisionsID from the parent's SubDivisionIDColumn.
        if (value == null) { SetNull(TypeSubDivisionsIDColumn); } else { SetColumnValue(TypeSubDivisionsIDColumn, value, value.SubDivisionIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("SubDivision"));
      }
    }

    [RelationProperty("SadHeader_SadHeaderFecFailure", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<SadHeaderFecFailure> SadHeaderFecFailures {
      // Read-only list of SadHeaderFecFailure children.
      get { return GetManagedChildren<SadHeaderFecFailure>(EntityRelations.SadHeader_SadHeaderFecFailure); }
    }

    [RelationProperty("SadHeader_ValueBuildup", QueryDirection.ChildQuery)]
    public virtual ValueBuildup ValueBuildup {
      // Single child read through GetChild, with no setter, like DeclaredWarehouseSite.
      get { return GetChild<ValueBuildup>(EntityRelations.SadHeader_ValueBuildup, PersistenceManager.DefaultQueryStrategy); }
    }

    [RelationProperty("SadHeader_Seal", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Seal> Seals {
      // Read-only list of Seal children.
      get { return GetManagedChildren<Seal>(EntityRelations.SadHeader_Seal); }
    }

    [RelationProperty("SadHeader_SadHeaderParty", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<SadHeaderParty> SadHeaderParties {
      // Read-only list of SadHeaderParty children.
      get { return GetManagedChildren<SadHeaderParty>(EntityRelations.SadHeader_SadHeaderParty); }
    }

    [RelationProperty("TransportCountry_SadHeader", QueryDirection.ParentQuery)]
    public virtual Country TransportCountry {
      get { return GetParent<Country>(EntityRelations.TransportCountry_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes TransportCountryID only. The other two country columns are untouched.
        if (value == null) { SetNull(TransportCountryIDColumn); } else { SetColumnValue(TransportCountryIDColumn, value, value.CountryIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("TransportCountry"));
      }
    }

    [RelationProperty("DispatchCountry_SadHeader", QueryDirection.ParentQuery)]
    public virtual Country DispatchCountry {
      get { return GetParent<Country>(EntityRelations.DispatchCountry_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes DispatchCountryID from the parent's CountryIDColumn.
        if (value == null) { SetNull(DispatchCountryIDColumn); } else { SetColumnValue(DispatchCountryIDColumn, value, value.CountryIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("DispatchCountry"));
      }
    }

    [RelationProperty("SadHeader_SadResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<SadResponse> SadResponses {
      // Read-only list of SadResponse children.
      get { return GetManagedChildren<SadResponse>(EntityRelations.SadHeader_SadResponse); }
    }

    [RelationProperty("InlandTransportMode_SadHeader", QueryDirection.ParentQuery)]
    public virtual TransportMode InlandTransportMode {
      get { return GetParent<TransportMode>(EntityRelations.InlandTransportMode_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Shares the TransportMode type with BorderTransportMode but writes InlandTransportModeID.
        if (value == null) { SetNull(InlandTransportModeIDColumn); } else { SetColumnValue(InlandTransportModeIDColumn, value, value.TransportModeIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("InlandTransportMode"));
      }
    }

    [RelationProperty("Shed_SadHeader", QueryDirection.ParentQuery)]
    public virtual Shed Shed {
      get { return GetParent<Shed>(EntityRelations.Shed_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes GoodsLocationShedID from the parent's ShedIDColumn, leaving GoodsLocationID
        // alone.
        if (value == null) { SetNull(GoodsLocationShedIDColumn); } else { SetColumnValue(GoodsLocationShedIDColumn, value, value.ShedIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("Shed"));
      }
    }

    [RelationProperty("EuCustomsOffice_SadHeader", QueryDirection.ParentQuery)]
    public virtual EuCustomsOffice EuCustomsOffice {
      get { return GetParent<EuCustomsOffice>(EntityRelations.EuCustomsOffice_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes OfficeOfExitID from the parent's EuCustomsOfficeIDColumn.
        if (value == null) { SetNull(OfficeOfExitIDColumn); } else { SetColumnValue(OfficeOfExitIDColumn, value, value.EuCustomsOfficeIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("EuCustomsOffice"));
      }
    }

    [RelationProperty("SadHeader_GoodsLocation", QueryDirection.Lookup)]
    public virtual GoodsLocation GoodsLocation {
      // Unlike the other reference properties, this one is marked Lookup and reads through
      // GetChild, yet its setter still writes this row's own GoodsLocationID.
      get { return GetChild<GoodsLocation>(EntityRelations.SadHeader_GoodsLocation, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Copies the value's GoodsLocationIDColumn into this row's column of the same name. A null
        // clears it.
        if (value == null) { SetNull(GoodsLocationIDColumn); } else { SetColumnValue(GoodsLocationIDColumn, value, value.GoodsLocationIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("GoodsLocation"));
      }
    }

    [RelationProperty("InvoiceCurrency_SadHeader", QueryDirection.ParentQuery)]
    public virtual Currency InvioceAmountCurrency {
      // The relation is InvoiceCurrency_SadHeader while the property is InvioceAmountCurrency.
      // Both names are used exactly as written.
      get { return GetParent<Currency>(EntityRelations.InvoiceCurrency_SadHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        if (value == null) { SetNull(InvoiceAmountCurrencyIDColumn); } else { SetColumnValue(InvoiceAmountCurrencyIDColumn, value, value.CurrencyIDColumn); }
        // The event carries the property name "InvioceAmountCurrency", not the relation name, so
        // bindings on that property are notified.
        OnPropertyChanged(new PropertyChangedEventArgs("InvioceAmountCurrency"));
      }
    }
  }
}
