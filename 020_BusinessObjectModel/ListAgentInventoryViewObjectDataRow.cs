/*
 * Exposes one row of an agent inventory listing as a typed business object over an ADO.NET
 * DataRow. Each value property reads in two steps. It first offers the read to GetInterceptor
 * under the property's name, and only when that returns false does it call a private Impl method,
 * which pulls the value from the matching DataColumn of TypedTable through GetColumnValue. Writes
 * take the mirror path through SetInterceptor and SetColumnValue, but only Agent,
 * CommunityHandlingCodes and TemporaryStorageEndDate have setters. The static EntityColumn fields
 * at the end describe the same columns as metadata, and their nullability flag lines up with the
 * flag each getter passes to GetColumnValue.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;

	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;


  /// <summary>
  ///  Provides information on each Agent and the goods they are holding in our facilities
  /// </summary>
  [Serializable]
  public abstract class ListAgentInventoryViewObjectDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Passes the builder straight to the base, as ADO.NET requires: rows are created by their
    /// DataTable, which supplies the DataRowBuilder. Because this class is abstract, only a derived
    /// row type can be instantiated.
    /// </summary>
    protected ListAgentInventoryViewObjectDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #region Instance property accessors
    #region TypedTable property accessor
    /// <summary>
    /// Strongly typed accessor to the table associated with this data row object.
    /// NOTE: This property is normally not displayable in any Entity Managers.
    /// Normally, you would use either BindingSource.Current or EntityCollectionView.CurrentItem to access 
    /// the strongly typed entity.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public ListAgentInventoryViewObjectDataTable TypedTable {
      // Casts DataRow.Table on every call, so a row sitting in any other table type throws
      // InvalidCastException here. Every column accessor below depends on this cast succeeding.
      get { return (ListAgentInventoryViewObjectDataTable)this.Table; }
    }
    #endregion
    #region GetTableType
    /// <summary>
    /// Returns the Type for the Table associated with this row.
    /// </summary>
    /// <returns>ListAgentInventoryViewObjectDataTable type</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      // Static and marked new, so it hides the base GetTableType rather than overriding it. Which
      // version runs depends on the static type named at the call site, not on the runtime type of
      // a row.
      return typeof(ListAgentInventoryViewObjectDataTable);
    }
    #endregion
    #endregion




    #region SqlWhereClause property
    /// <summary>
    /// The SQL where clause used when greedy querying this object.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // Virtual, so a derived entity can replace the clause. The value returned at this level is
      // fixed and does not read any column of the row.
      get { return ""; }
    }
    #endregion
    #region ForceSqlDistinct property
    /// <summary>
    /// Returns whether the SQL Select for this entity should contain the distinct clause.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // Fixed at false at this level, so the SELECT is not asked to be DISTINCT unless a derived
      // class overrides this property.
      get { return false; }
    }
    #endregion
    #region Navigation properties
    /// <docs group="Agent">
    /// The Agent that this ListAgentInventoryViewObject object is nominated for
    /// </docs>
    [RelationProperty("ListAgentInventoryViewObject_Agent", QueryDirection.ParentQuery)]
    public virtual Agent Agent { 
      // First lets GetInterceptor answer for the "Agent" key, handing it GetAgentImpl as the
      // loader. The related Agent is fetched directly only when the interceptor reports false.
      get {
        // Filled only through the out parameter of GetInterceptor; its value is used only when
        // that call returns true.
        Agent retValue;
        if (GetInterceptor("Agent", GetAgentImpl, out retValue)) return retValue;
        // Fallback path taken whenever the interceptor declines the read.
        return GetAgentImpl();
      }
      // When SetInterceptor returns true it has taken the write, SetAgentImpl is skipped, and this
      // code neither changes NominatedAgentID nor raises the Agent PropertyChanged event.
      set {
        if (!SetInterceptor("Agent", value, SetAgentImpl ))
          SetAgentImpl(value);
      }
    }

    /// <summary>
    /// Resolves the parent Agent through the ListAgentInventoryViewObject_Agent relation. The
    /// persistence manager's default query strategy, not this row, decides how that lookup runs.
    /// </summary>
    private Agent GetAgentImpl() {
      return GetChild<Agent>(EntityRelations.ListAgentInventoryViewObject_Agent, PersistenceManager.DefaultQueryStrategy);
    }
    /// <summary>
    /// The relation is held on this row through NominatedAgentIDColumn. Assigning an Agent copies
    /// its AgentIDColumn value into that column, so the link follows the key rather than any other
    /// field of the Agent.
    /// </summary>
    private void SetAgentImpl(Agent value) {
      // A null Agent clears the key with SetNull instead of writing a Guid value.
      if (value == null) SetNull(NominatedAgentIDColumn);
      else SetColumnValue( NominatedAgentIDColumn, value, value.AgentIDColumn );
      // Raised after either branch, so bindings refresh on both assignment and clearing. Only
      // "Agent" is named, so this method sends no separate notification for NominatedAgentID even
      // though that column changed.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Agent"));
    }

    #endregion
    #region Columns properties
    /// <docs group="AgentInventoryID">
    /// The DataColumn associated with AgentInventoryID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgentInventoryIDColumn {
      // Returns the DataColumn object, not the value. GetAgentInventoryIDImpl passes it to
      // GetColumnValue as the lookup key.
      get { return TypedTable.AgentInventoryIDColumn; }
    }
    /// <docs group="AgentInventoryID">
    /// Value of the underlying DataColumn for AgentInventoryID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Guid AgentInventoryID {
      // Same interceptor-then-Impl read as Agent. The literal "AgentInventoryID" is not checked by
      // the compiler, so it must be kept equal to the property name by hand.
      get {
        Guid retValue;
        // A true result from the interceptor bypasses the column read entirely.
        if (GetInterceptor("AgentInventoryID", GetAgentInventoryIDImpl, out retValue)) return retValue;
        return GetAgentInventoryIDImpl();
      } 
        }

    private Guid GetAgentInventoryIDImpl() {
      // Passes false as the nullable flag and unboxes straight to Guid, so a null from
      // GetColumnValue would throw NullReferenceException instead of producing Guid.Empty. Its
      // EntityColumn below is the only one whose fifth argument is true.
      return (Guid)GetColumnValue(AgentInventoryIDColumn, typeof(Guid), false);
    }
    /// <docs group="ErtsInventoryID">
    /// The DataColumn associated with ErtsInventoryID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErtsInventoryIDColumn {
      // ErtsInventoryID has its own column, separate from AgentInventoryID, in the typed table.
      get { return TypedTable.ErtsInventoryIDColumn; }
    }
    /// <docs group="ErtsInventoryID">
    /// Value of the underlying DataColumn for ErtsInventoryID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> ErtsInventoryID {
      // Unlike AgentInventoryID, this property is nullable, so a row can exist with no value here.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("ErtsInventoryID", GetErtsInventoryIDImpl, out retValue)) return retValue;
        return GetErtsInventoryIDImpl();
      } 
        }

    private Nullable<Guid> GetErtsInventoryIDImpl() {
      // Nullable flag true with a Guid? cast: a boxed Guid unboxes to a Guid? with HasValue true,
      // and a null return gives HasValue false. Callers should test HasValue before reading Value.
      return (Guid?)GetColumnValue(ErtsInventoryIDColumn, typeof(Guid), true);
    }
    /// <docs group="NominatedAgentID">
    /// The DataColumn associated with NominatedAgentID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NominatedAgentIDColumn {
      // The same column that SetAgentImpl writes when Agent is assigned or cleared.
      get { return TypedTable.NominatedAgentIDColumn; }
    }
    /// <docs group="NominatedAgentID">
    /// Value of the underlying DataColumn for NominatedAgentID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Guid NominatedAgentID {
      // Read-only property. In this class the only way to change this column is the Agent setter.
      get {
        Guid retValue;
        if (GetInterceptor("NominatedAgentID", GetNominatedAgentIDImpl, out retValue)) return retValue;
        return GetNominatedAgentIDImpl();
      } 
        }

    private Guid GetNominatedAgentIDImpl() {
      // Non-nullable read (flag false, Guid cast), matching the false nullability flag on
      // NominatedAgentIDEntityColumn.
      return (Guid)GetColumnValue(NominatedAgentIDColumn, typeof(Guid), false);
    }
    /// <docs group="AirWaybillPrefix">
    /// The DataColumn associated with AirWaybillPrefix.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirWaybillPrefixColumn {
      // AirWaybillPrefix, AirWaybillMaster, AirWaybillHouse and AirWaybillSplitReference are four
      // independent columns. Nothing here joins them into one waybill string.
      get { return TypedTable.AirWaybillPrefixColumn; }
    }
    /// <docs group="AirWaybillPrefix">
    /// Value of the underlying DataColumn for AirWaybillPrefix.
    /// </docs>
    [MaxTextLength(3), DBDataType(typeof(string))]
    public virtual string AirWaybillPrefix {
      // MaxTextLength(3) on this property is attribute metadata only. The getter neither trims nor
      // checks the length of what the column holds.
      get {
        string retValue;
        if (GetInterceptor("AirWaybillPrefix", GetAirWaybillPrefixImpl, out retValue)) return retValue;
        return GetAirWaybillPrefixImpl();
      } 
        }

    private string GetAirWaybillPrefixImpl() {
      // The string cast passes a null result through unchanged, and a non-string object would
      // throw InvalidCastException.
      return (string)GetColumnValue(AirWaybillPrefixColumn, typeof(string), true);
    }
    /// <docs group="AirWaybillMaster">
    /// The DataColumn associated with AirWaybillMaster.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirWaybillMasterColumn {
      // Master and house numbers both carry MaxTextLength(8) but are read from separate columns.
      get { return TypedTable.AirWaybillMasterColumn; }
    }
    /// <docs group="AirWaybillMaster">
    /// Value of the underlying DataColumn for AirWaybillMaster.
    /// </docs>
    [MaxTextLength(8), DBDataType(typeof(string))]
    public virtual string AirWaybillMaster {
      // The interceptor can supply a master number without touching the column.
      get {
        string retValue;
        if (GetInterceptor("AirWaybillMaster", GetAirWaybillMasterImpl, out retValue)) return retValue;
        return GetAirWaybillMasterImpl();
      } 
        }

    private string GetAirWaybillMasterImpl() {
      // Nullable flag true, so a missing master number reaches the string cast as null rather than
      // failing.
      return (string)GetColumnValue(AirWaybillMasterColumn, typeof(string), true);
    }
    /// <docs group="AirWaybillHouse">
    /// The DataColumn associated with AirWaybillHouse.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirWaybillHouseColumn {
      // House column accessor, parallel to AirWaybillMasterColumn.
      get { return TypedTable.AirWaybillHouseColumn; }
    }
    /// <docs group="AirWaybillHouse">
    /// Value of the underlying DataColumn for AirWaybillHouse.
    /// </docs>
    [MaxTextLength(8), DBDataType(typeof(string))]
    public virtual string AirWaybillHouse {
      // Read-only: no setter exists for any of the four waybill parts.
      get {
        string retValue;
        if (GetInterceptor("AirWaybillHouse", GetAirWaybillHouseImpl, out retValue)) return retValue;
        return GetAirWaybillHouseImpl();
      } 
        }

    private string GetAirWaybillHouseImpl() {
      // Read the same way as the master number: nullable flag true, plain string cast.
      return (string)GetColumnValue(AirWaybillHouseColumn, typeof(string), true);
    }
    /// <docs group="AirWaybillSplitReference">
    /// The DataColumn associated with AirWaybillSplitReference.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirWaybillSplitReferenceColumn {
      // Split reference is the shortest of the waybill parts, declared with MaxTextLength(2).
      get { return TypedTable.AirWaybillSplitReferenceColumn; }
    }
    /// <docs group="AirWaybillSplitReference">
    /// Value of the underlying DataColumn for AirWaybillSplitReference.
    /// </docs>
    [MaxTextLength(2), DBDataType(typeof(string))]
    public virtual string AirWaybillSplitReference {
      // Interceptor key "AirWaybillSplitReference" must match the property name exactly, because
      // it is a string literal.
      get {
        string retValue;
        if (GetInterceptor("AirWaybillSplitReference", GetAirWaybillSplitReferenceImpl, out retValue)) return retValue;
        return GetAirWaybillSplitReferenceImpl();
      } 
        }

    private string GetAirWaybillSplitReferenceImpl() {
      // Nullable string read: an absent split reference yields null.
      return (string)GetColumnValue(AirWaybillSplitReferenceColumn, typeof(string), true);
    }
    /// <docs group="OriginLocationID">
    /// The DataColumn associated with OriginLocationID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OriginLocationIDColumn {
      // Location key column. The port codes and names further down are separate columns and are
      // not looked up from this key in this class.
      get { return TypedTable.OriginLocationIDColumn; }
    }
    /// <docs group="OriginLocationID">
    /// Value of the underlying DataColumn for OriginLocationID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> OriginLocationID {
      // Nullable Guid, so an inventory row may have no origin location.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("OriginLocationID", GetOriginLocationIDImpl, out retValue)) return retValue;
        return GetOriginLocationIDImpl();
      } 
        }

    private Nullable<Guid> GetOriginLocationIDImpl() {
      // A null GetColumnValue result maps to a Guid? with HasValue false, for example when no
      // origin location was recorded.
      return (Guid?)GetColumnValue(OriginLocationIDColumn, typeof(Guid), true);
    }
    /// <docs group="DestinationLocationID">
    /// The DataColumn associated with DestinationLocationID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DestinationLocationIDColumn {
      // Destination location key, independent of the DestinationPort text column.
      get { return TypedTable.DestinationLocationIDColumn; }
    }
    /// <docs group="DestinationLocationID">
    /// Value of the underlying DataColumn for DestinationLocationID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> DestinationLocationID {
      // Same nullable Guid read as OriginLocationID.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("DestinationLocationID", GetDestinationLocationIDImpl, out retValue)) return retValue;
        return GetDestinationLocationIDImpl();
      } 
        }

    private Nullable<Guid> GetDestinationLocationIDImpl() {
      // Cast to Guid? so that null survives; a plain Guid unbox would throw on it.
      return (Guid?)GetColumnValue(DestinationLocationIDColumn, typeof(Guid), true);
    }
    /// <docs group="ShedID">
    /// The DataColumn associated with ShedID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShedIDColumn {
      // ShedID is separate from the ShedCode and ShedLocation text columns, which are read without
      // reference to it.
      get { return TypedTable.ShedIDColumn; }
    }
    /// <docs group="ShedID">
    /// Value of the underlying DataColumn for ShedID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> ShedID {
      // Nullable: goods need not be assigned a shed.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("ShedID", GetShedIDImpl, out retValue)) return retValue;
        return GetShedIDImpl();
      } 
        }

    private Nullable<Guid> GetShedIDImpl() {
      // Nullable Guid read with flag true.
      return (Guid?)GetColumnValue(ShedIDColumn, typeof(Guid), true);
    }
    /// <docs group="IsMaster">
    /// The DataColumn associated with IsMaster.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsMasterColumn {
      // Column behind the three-state IsMaster flag.
      get { return TypedTable.IsMasterColumn; }
    }
    /// <docs group="IsMaster">
    /// Value of the underlying DataColumn for IsMaster.
    /// </docs>
    [DBDataType(typeof(bool))]
    public virtual Nullable<bool> IsMaster {
      // Nullable bool has three states. `row.IsMaster == true` is false for both false and null,
      // while `row.IsMaster.GetValueOrDefault()` also gives false for null, so the two checks
      // cannot tell "false" from "unknown".
      get {
        Nullable<bool> retValue;
        if (GetInterceptor("IsMaster", GetIsMasterImpl, out retValue)) return retValue;
        return GetIsMasterImpl();
      } 
        }

    private Nullable<bool> GetIsMasterImpl() {
      // The Boolean? cast is the same type as bool?, so a boxed true unboxes to true and null
      // stays null.
      return (Boolean?)GetColumnValue(IsMasterColumn, typeof(bool), true);
    }
    /// <docs group="FlightNumber">
    /// The DataColumn associated with FlightNumber.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FlightNumberColumn {
      // Flight number text, MaxTextLength(5).
      get { return TypedTable.FlightNumberColumn; }
    }
    /// <docs group="FlightNumber">
    /// Value of the underlying DataColumn for FlightNumber.
    /// </docs>
    [MaxTextLength(5), DBDataType(typeof(string))]
    public virtual string FlightNumber {
      // Read-only; flight details come only from the row's data.
      get {
        string retValue;
        if (GetInterceptor("FlightNumber", GetFlightNumberImpl, out retValue)) return retValue;
        return GetFlightNumberImpl();
      } 
        }

    private string GetFlightNumberImpl() {
      // Nullable string read.
      return (string)GetColumnValue(FlightNumberColumn, typeof(string), true);
    }
    /// <docs group="FlightDate">
    /// The DataColumn associated with FlightDate.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FlightDateColumn {
      // Column for the flight date, read as a nullable DateTime.
      get { return TypedTable.FlightDateColumn; }
    }
    /// <docs group="FlightDate">
    /// Value of the underlying DataColumn for FlightDate.
    /// </docs>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> FlightDate {
      // FlightDate and FlightNumber are independent columns; either can be null without the other.
      get {
        Nullable<DateTime> retValue;
        if (GetInterceptor("FlightDate", GetFlightDateImpl, out retValue)) return retValue;
        return GetFlightDateImpl();
      } 
        }

    private Nullable<DateTime> GetFlightDateImpl() {
      // DateTime? cast: null means no flight date, not DateTime.MinValue.
      return (DateTime?)GetColumnValue(FlightDateColumn, typeof(DateTime), true);
    }
    /// <docs group="PiecesExpected">
    /// The DataColumn associated with PiecesExpected.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PiecesExpectedColumn {
      // Expected piece count column, nullable unlike the received counts.
      get { return TypedTable.PiecesExpectedColumn; }
    }
    /// <docs group="PiecesExpected">
    /// Value of the underlying DataColumn for PiecesExpected.
    /// </docs>
    [DBDataType(typeof(int))]
    public virtual Nullable<int> PiecesExpected {
      // Lifted arithmetic applies to this value. With PiecesExpected 10 and PiecesReceived 4,
      // `PiecesExpected - PiecesReceived` is 6, but with PiecesExpected null the result is null
      // rather than -4.
      get {
        Nullable<int> retValue;
        if (GetInterceptor("PiecesExpected", GetPiecesExpectedImpl, out retValue)) return retValue;
        return GetPiecesExpectedImpl();
      } 
        }

    private Nullable<int> GetPiecesExpectedImpl() {
      // int? cast, so a null column value gives HasValue false instead of zero.
      return (int?)GetColumnValue(PiecesExpectedColumn, typeof(int), true);
    }
    /// <docs group="PiecesReceived">
    /// The DataColumn associated with PiecesReceived.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PiecesReceivedColumn {
      // Received count column, read as a non-nullable int.
      get { return TypedTable.PiecesReceivedColumn; }
    }
    /// <docs group="PiecesReceived">
    /// Value of the underlying DataColumn for PiecesReceived.
    /// </docs>
    [DBDataType(typeof(int))]
    public virtual int PiecesReceived {
      // Read-only int property. The interceptor may still substitute a value.
      get {
        int retValue;
        if (GetInterceptor("PiecesReceived", GetPiecesReceivedImpl, out retValue)) return retValue;
        return GetPiecesReceivedImpl();
      } 
        }

    private int GetPiecesReceivedImpl() {
      // Flag false with an int unbox: a null result would throw NullReferenceException rather than
      // default to 0.
      return (int)GetColumnValue(PiecesReceivedColumn, typeof(int), false);
    }
    /// <docs group="PiecesRecieved">
    /// The DataColumn associated with PiecesRecieved.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PiecesRecievedColumn {
      // PiecesRecieved is a distinct column in the typed table, not an alias of
      // PiecesReceivedColumn.
      get { return TypedTable.PiecesRecievedColumn; }
    }
    /// <docs group="PiecesRecieved">
    /// Value of the underlying DataColumn for PiecesRecieved.
    /// </docs>
    [DBDataType(typeof(int))]
    public virtual int PiecesRecieved {
      // Read independently of PiecesReceived; neither value is derived from the other in this
      // class.
      get {
        int retValue;
        if (GetInterceptor("PiecesRecieved", GetPiecesRecievedImpl, out retValue)) return retValue;
        return GetPiecesRecievedImpl();
      } 
        }

    private int GetPiecesRecievedImpl() {
      // Non-nullable int read, matching the false flag on its EntityColumn.
      return (int)GetColumnValue(PiecesRecievedColumn, typeof(int), false);
    }
    /// <docs group="GrossWeight">
    /// The DataColumn associated with GrossWeight.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GrossWeightColumn {
      // Gross weight column read as decimal.
      get { return TypedTable.GrossWeightColumn; }
    }
    /// <docs group="GrossWeight">
    /// Value of the underlying DataColumn for GrossWeight.
    /// </docs>
    [DBDataType(typeof(decimal))]
    public virtual Nullable<decimal> GrossWeight {
      // Nullable decimal, so an unweighed row gives null rather than 0.
      get {
        Nullable<decimal> retValue;
        if (GetInterceptor("GrossWeight", GetGrossWeightImpl, out retValue)) return retValue;
        return GetGrossWeightImpl();
      } 
        }

    private Nullable<decimal> GetGrossWeightImpl() {
      // decimal? cast keeps the column's decimal precision with no rounding in this getter.
      return (decimal?)GetColumnValue(GrossWeightColumn, typeof(decimal), true);
    }
    /// <docs group="GoodsDescription">
    /// The DataColumn associated with GoodsDescription.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsDescriptionColumn {
      // Goods description text, MaxTextLength(20).
      get { return TypedTable.GoodsDescriptionColumn; }
    }
    /// <docs group="GoodsDescription">
    /// Value of the underlying DataColumn for GoodsDescription.
    /// </docs>
    [MaxTextLength(20), DBDataType(typeof(string))]
    public virtual string GoodsDescription {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("GoodsDescription", GetGoodsDescriptionImpl, out retValue)) return retValue;
        return GetGoodsDescriptionImpl();
      } 
        }

    private string GetGoodsDescriptionImpl() {
      // Nullable string read.
      return (string)GetColumnValue(GoodsDescriptionColumn, typeof(string), true);
    }
    /// <docs group="Status1Set">
    /// The DataColumn associated with Status1Set.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Status1SetColumn {
      // Status1Set holds a timestamp, read as DateTime?.
      get { return TypedTable.Status1SetColumn; }
    }
    /// <docs group="Status1Set">
    /// Value of the underlying DataColumn for Status1Set.
    /// </docs>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> Status1Set {
      // HasValue tells whether that status time is present.
      get {
        Nullable<DateTime> retValue;
        if (GetInterceptor("Status1Set", GetStatus1SetImpl, out retValue)) return retValue;
        return GetStatus1SetImpl();
      } 
        }

    private Nullable<DateTime> GetStatus1SetImpl() {
      // DateTime? cast: null stays null.
      return (DateTime?)GetColumnValue(Status1SetColumn, typeof(DateTime), true);
    }
    /// <docs group="Status2Set">
    /// The DataColumn associated with Status2Set.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Status2SetColumn {
      // Status2Set is read as a nullable bool, unlike Status1Set, so it carries no timestamp.
      get { return TypedTable.Status2SetColumn; }
    }
    /// <docs group="Status2Set">
    /// Value of the underlying DataColumn for Status2Set.
    /// </docs>
    [DBDataType(typeof(bool))]
    public virtual Nullable<bool> Status2Set {
      // Three-state value: true, false or null.
      get {
        Nullable<bool> retValue;
        if (GetInterceptor("Status2Set", GetStatus2SetImpl, out retValue)) return retValue;
        return GetStatus2SetImpl();
      } 
        }

    private Nullable<bool> GetStatus2SetImpl() {
      // Boolean? cast with flag true.
      return (Boolean?)GetColumnValue(Status2SetColumn, typeof(bool), true);
    }
    /// <docs group="CcsCreationTime">
    /// The DataColumn associated with CcsCreationTime.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CcsCreationTimeColumn {
      // Column for CcsCreationTime.
      get { return TypedTable.CcsCreationTimeColumn; }
    }
    /// <docs group="CcsCreationTime">
    /// Value of the underlying DataColumn for CcsCreationTime.
    /// </docs>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> CcsCreationTime {
      // Nullable DateTime read through the interceptor.
      get {
        Nullable<DateTime> retValue;
        if (GetInterceptor("CcsCreationTime", GetCcsCreationTimeImpl, out retValue)) return retValue;
        return GetCcsCreationTimeImpl();
      } 
        }

    private Nullable<DateTime> GetCcsCreationTimeImpl() {
      // DateTime? cast; no time-zone conversion is applied here.
      return (DateTime?)GetColumnValue(CcsCreationTimeColumn, typeof(DateTime), true);
    }
    /// <docs group="CustomsSummaryText">
    /// The DataColumn associated with CustomsSummaryText.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsSummaryTextColumn {
      // Customs summary text, MaxTextLength(20), paired with CustomsSummaryTime.
      get { return TypedTable.CustomsSummaryTextColumn; }
    }
    /// <docs group="CustomsSummaryText">
    /// Value of the underlying DataColumn for CustomsSummaryText.
    /// </docs>
    [MaxTextLength(20), DBDataType(typeof(string))]
    public virtual string CustomsSummaryText {
      // Text and time are separate columns and may disagree on being null.
      get {
        string retValue;
        if (GetInterceptor("CustomsSummaryText", GetCustomsSummaryTextImpl, out retValue)) return retValue;
        return GetCustomsSummaryTextImpl();
      } 
        }

    private string GetCustomsSummaryTextImpl() {
      // Nullable string read.
      return (string)GetColumnValue(CustomsSummaryTextColumn, typeof(string), true);
    }
    /// <docs group="CustomsSummaryTime">
    /// The DataColumn associated with CustomsSummaryTime.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsSummaryTimeColumn {
      // Time column that goes with CustomsSummaryText.
      get { return TypedTable.CustomsSummaryTimeColumn; }
    }
    /// <docs group="CustomsSummaryTime">
    /// Value of the underlying DataColumn for CustomsSummaryTime.
    /// </docs>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> CustomsSummaryTime {
      // Nullable DateTime read.
      get {
        Nullable<DateTime> retValue;
        if (GetInterceptor("CustomsSummaryTime", GetCustomsSummaryTimeImpl, out retValue)) return retValue;
        return GetCustomsSummaryTimeImpl();
      } 
        }

    private Nullable<DateTime> GetCustomsSummaryTimeImpl() {
      // DateTime? cast with flag true.
      return (DateTime?)GetColumnValue(CustomsSummaryTimeColumn, typeof(DateTime), true);
    }
    /// <docs group="AgentReference">
    /// The DataColumn associated with AgentReference.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgentReferenceColumn {
      // Agent reference text, MaxTextLength(8).
      get { return TypedTable.AgentReferenceColumn; }
    }
    /// <docs group="AgentReference">
    /// Value of the underlying DataColumn for AgentReference.
    /// </docs>
    [MaxTextLength(8), DBDataType(typeof(string))]
    public virtual string AgentReference {
      // Read-only; nothing in this class sets it from the Agent relation.
      get {
        string retValue;
        if (GetInterceptor("AgentReference", GetAgentReferenceImpl, out retValue)) return retValue;
        return GetAgentReferenceImpl();
      } 
        }

    private string GetAgentReferenceImpl() {
      // Nullable string read.
      return (string)GetColumnValue(AgentReferenceColumn, typeof(string), true);
    }
    /// <docs group="StatusTime">
    /// The DataColumn associated with StatusTime.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatusTimeColumn {
      // Status time column.
      get { return TypedTable.StatusTimeColumn; }
    }
    /// <docs group="StatusTime">
    /// Value of the underlying DataColumn for StatusTime.
    /// </docs>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> StatusTime {
      // Nullable DateTime read.
      get {
        Nullable<DateTime> retValue;
        if (GetInterceptor("StatusTime", GetStatusTimeImpl, out retValue)) return retValue;
        return GetStatusTimeImpl();
      } 
        }

    private Nullable<DateTime> GetStatusTimeImpl() {
      // DateTime? cast; a missing status time gives null.
      return (DateTime?)GetColumnValue(StatusTimeColumn, typeof(DateTime), true);
    }
    /// <docs group="IsPreArrival">
    /// The DataColumn associated with IsPreArrival.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPreArrivalColumn {
      // IsPreArrival column, read as nullable bool.
      get { return TypedTable.IsPreArrivalColumn; }
    }
    /// <docs group="IsPreArrival">
    /// Value of the underlying DataColumn for IsPreArrival.
    /// </docs>
    [DBDataType(typeof(bool))]
    public virtual Nullable<bool> IsPreArrival {
      // Three-state flag, unlike IsAgentPrearrival below, which is never null at the property
      // level.
      get {
        Nullable<bool> retValue;
        if (GetInterceptor("IsPreArrival", GetIsPreArrivalImpl, out retValue)) return retValue;
        return GetIsPreArrivalImpl();
      } 
        }

    private Nullable<bool> GetIsPreArrivalImpl() {
      // Boolean? cast keeps null distinct from false.
      return (Boolean?)GetColumnValue(IsPreArrivalColumn, typeof(bool), true);
    }
    /// <docs group="IsAgentPrearrival">
    /// The DataColumn associated with IsAgentPrearrival.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsAgentPrearrivalColumn {
      // Column for IsAgentPrearrival.
      get { return TypedTable.IsAgentPrearrivalColumn; }
    }
    /// <docs group="IsAgentPrearrival">
    /// Value of the underlying DataColumn for IsAgentPrearrival.
    /// </docs>
    [DBDataType(typeof(bool))]
    public virtual bool IsAgentPrearrival {
      // Non-nullable bool: callers get true or false, never null, from this property.
      get {
        bool retValue;
        if (GetInterceptor("IsAgentPrearrival", GetIsAgentPrearrivalImpl, out retValue)) return retValue;
        return GetIsAgentPrearrivalImpl();
      } 
        }

    private bool GetIsAgentPrearrivalImpl() {
      // Flag false with a bool unbox: a null result would throw instead of defaulting to false.
      return (bool)GetColumnValue(IsAgentPrearrivalColumn, typeof(bool), false);
    }
    /// <docs group="CreatedOn">
    /// The DataColumn associated with CreatedOn.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
      // Creation timestamp column.
      get { return TypedTable.CreatedOnColumn; }
    }
    /// <docs group="CreatedOn">
    /// Value of the underlying DataColumn for CreatedOn.
    /// </docs>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      // Non-nullable DateTime, whereas ModifiedOn below is nullable.
      get {
        DateTime retValue;
        if (GetInterceptor("CreatedOn", GetCreatedOnImpl, out retValue)) return retValue;
        return GetCreatedOnImpl();
      } 
        }

    private DateTime GetCreatedOnImpl() {
      // Flag false with a DateTime unbox, matching the false nullability flag on
      // CreatedOnEntityColumn.
      return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
    }
    /// <docs group="ModifiedOn">
    /// The DataColumn associated with ModifiedOn.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
      // Modification timestamp column.
      get { return TypedTable.ModifiedOnColumn; }
    }
    /// <docs group="ModifiedOn">
    /// Value of the underlying DataColumn for ModifiedOn.
    /// </docs>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> ModifiedOn {
      // Nullable DateTime: a row that was never modified can read as null here.
      get {
        Nullable<DateTime> retValue;
        if (GetInterceptor("ModifiedOn", GetModifiedOnImpl, out retValue)) return retValue;
        return GetModifiedOnImpl();
      } 
        }

    private Nullable<DateTime> GetModifiedOnImpl() {
      // DateTime? cast with flag true.
      return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
    }
    /// <docs group="IsDeleted">
    /// The DataColumn associated with IsDeleted.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn {
      // Soft-delete flag column.
      get { return TypedTable.IsDeletedColumn; }
    }
    /// <docs group="IsDeleted">
    /// Value of the underlying DataColumn for IsDeleted.
    /// </docs>
    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      // Non-nullable bool. Nothing in this class filters out rows where it is true, so deleted
      // rows still read normally.
      get {
        bool retValue;
        if (GetInterceptor("IsDeleted", GetIsDeletedImpl, out retValue)) return retValue;
        return GetIsDeletedImpl();
      } 
        }

    private bool GetIsDeletedImpl() {
      // bool unbox with flag false.
      return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false);
    }
    /// <docs group="CustomsStatusID">
    /// The DataColumn associated with CustomsStatusID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsStatusIDColumn {
      // Customs status key column. The CustomsStatusCode text is a separate column, not resolved
      // from this key here.
      get { return TypedTable.CustomsStatusIDColumn; }
    }
    /// <docs group="CustomsStatusID">
    /// Value of the underlying DataColumn for CustomsStatusID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> CustomsStatusID {
      // Nullable Guid read.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("CustomsStatusID", GetCustomsStatusIDImpl, out retValue)) return retValue;
        return GetCustomsStatusIDImpl();
      } 
        }

    private Nullable<Guid> GetCustomsStatusIDImpl() {
      // Guid? cast with flag true.
      return (Guid?)GetColumnValue(CustomsStatusIDColumn, typeof(Guid), true);
    }
    /// <docs group="InventoryStatusID">
    /// The DataColumn associated with InventoryStatusID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InventoryStatusIDColumn {
      // Inventory status key column, separate from the InventoryStatus text column.
      get { return TypedTable.InventoryStatusIDColumn; }
    }
    /// <docs group="InventoryStatusID">
    /// Value of the underlying DataColumn for InventoryStatusID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> InventoryStatusID {
      // Nullable Guid read.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("InventoryStatusID", GetInventoryStatusIDImpl, out retValue)) return retValue;
        return GetInventoryStatusIDImpl();
      } 
        }

    private Nullable<Guid> GetInventoryStatusIDImpl() {
      // Guid? cast with flag true.
      return (Guid?)GetColumnValue(InventoryStatusIDColumn, typeof(Guid), true);
    }
    /// <docs group="SdcCodeID">
    /// The DataColumn associated with SdcCodeID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SdcCodeIDColumn {
      // Key column that sits alongside the single-character SdcCode text column.
      get { return TypedTable.SdcCodeIDColumn; }
    }
    /// <docs group="SdcCodeID">
    /// Value of the underlying DataColumn for SdcCodeID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> SdcCodeID {
      // Nullable Guid read.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("SdcCodeID", GetSdcCodeIDImpl, out retValue)) return retValue;
        return GetSdcCodeIDImpl();
      } 
        }

    private Nullable<Guid> GetSdcCodeIDImpl() {
      // Guid? cast with flag true.
      return (Guid?)GetColumnValue(SdcCodeIDColumn, typeof(Guid), true);
    }
    /// <docs group="CarrierID">
    /// The DataColumn associated with CarrierID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CarrierIDColumn {
      // Carrier key column. AirCarrierCode and CarrierName are read from their own columns.
      get { return TypedTable.CarrierIDColumn; }
    }
    /// <docs group="CarrierID">
    /// Value of the underlying DataColumn for CarrierID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> CarrierID {
      // Nullable Guid read.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("CarrierID", GetCarrierIDImpl, out retValue)) return retValue;
        return GetCarrierIDImpl();
      } 
        }

    private Nullable<Guid> GetCarrierIDImpl() {
      // Guid? cast with flag true.
      return (Guid?)GetColumnValue(CarrierIDColumn, typeof(Guid), true);
    }
    /// <docs group="Finalised">
    /// The DataColumn associated with Finalised.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FinalisedColumn {
      // Finalised is stored as a date, not a bool.
      get { return TypedTable.FinalisedColumn; }
    }
    /// <docs group="Finalised">
    /// Value of the underlying DataColumn for Finalised.
    /// </docs>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> Finalised {
      // Callers test HasValue to see whether the row was finalised and read Value for when.
      get {
        Nullable<DateTime> retValue;
        if (GetInterceptor("Finalised", GetFinalisedImpl, out retValue)) return retValue;
        return GetFinalisedImpl();
      } 
        }

    private Nullable<DateTime> GetFinalisedImpl() {
      // DateTime? cast: null means not set.
      return (DateTime?)GetColumnValue(FinalisedColumn, typeof(DateTime), true);
    }
    /// <docs group="ParentAirWaybillId">
    /// The DataColumn associated with ParentAirWaybillId.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ParentAirWaybillIdColumn {
      // This key uses "Id" casing, unlike the "ID" on other keys. The interceptor and EntityColumn
      // literals use the same casing and must keep matching.
      get { return TypedTable.ParentAirWaybillIdColumn; }
    }
    /// <docs group="ParentAirWaybillId">
    /// Value of the underlying DataColumn for ParentAirWaybillId.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> ParentAirWaybillId {
      // Nullable Guid: a row without a parent waybill reads null.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("ParentAirWaybillId", GetParentAirWaybillIdImpl, out retValue)) return retValue;
        return GetParentAirWaybillIdImpl();
      } 
        }

    private Nullable<Guid> GetParentAirWaybillIdImpl() {
      // Guid? cast with flag true.
      return (Guid?)GetColumnValue(ParentAirWaybillIdColumn, typeof(Guid), true);
    }
    /// <docs group="ReceiptLocationID">
    /// The DataColumn associated with ReceiptLocationID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReceiptLocationIDColumn {
      // Receipt location key column, independent of the origin and destination location keys.
      get { return TypedTable.ReceiptLocationIDColumn; }
    }
    /// <docs group="ReceiptLocationID">
    /// Value of the underlying DataColumn for ReceiptLocationID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> ReceiptLocationID {
      // Nullable Guid read.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("ReceiptLocationID", GetReceiptLocationIDImpl, out retValue)) return retValue;
        return GetReceiptLocationIDImpl();
      } 
        }

    private Nullable<Guid> GetReceiptLocationIDImpl() {
      // Guid? cast with flag true.
      return (Guid?)GetColumnValue(ReceiptLocationIDColumn, typeof(Guid), true);
    }
    /// <docs group="AgentCode">
    /// The DataColumn associated with AgentCode.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgentCodeColumn {
      // Agent code text, MaxTextLength(3). It is read from this row's own column, not through the
      // Agent relation.
      get { return TypedTable.AgentCodeColumn; }
    }
    /// <docs group="AgentCode">
    /// Value of the underlying DataColumn for AgentCode.
    /// </docs>
    [MaxTextLength(3), DBDataType(typeof(string))]
    public virtual string AgentCode {
      // Read-only; changing Agent does not update this column in the code shown here.
      get {
        string retValue;
        if (GetInterceptor("AgentCode", GetAgentCodeImpl, out retValue)) return retValue;
        return GetAgentCodeImpl();
      } 
        }

    private string GetAgentCodeImpl() {
      // The only string column read with flag false. The string cast accepts null either way, so
      // the flag changes only what GetColumnValue is asked for, not the cast.
      return (string)GetColumnValue(AgentCodeColumn, typeof(string), false);
    }
    /// <docs group="AgentName">
    /// The DataColumn associated with AgentName.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgentNameColumn {
      // Agent name text, the widest limit among the short text fields at MaxTextLength(100).
      get { return TypedTable.AgentNameColumn; }
    }
    /// <docs group="AgentName">
    /// Value of the underlying DataColumn for AgentName.
    /// </docs>
    [MaxTextLength(100), DBDataType(typeof(string))]
    public virtual string AgentName {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("AgentName", GetAgentNameImpl, out retValue)) return retValue;
        return GetAgentNameImpl();
      } 
        }

    private string GetAgentNameImpl() {
      // Nullable string read.
      return (string)GetColumnValue(AgentNameColumn, typeof(string), true);
    }
    /// <docs group="ShedCode">
    /// The DataColumn associated with ShedCode.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShedCodeColumn {
      // Shed code text, MaxTextLength(3).
      get { return TypedTable.ShedCodeColumn; }
    }
    /// <docs group="ShedCode">
    /// Value of the underlying DataColumn for ShedCode.
    /// </docs>
    [MaxTextLength(3), DBDataType(typeof(string))]
    public virtual string ShedCode {
      // Read-only; independent of ShedID.
      get {
        string retValue;
        if (GetInterceptor("ShedCode", GetShedCodeImpl, out retValue)) return retValue;
        return GetShedCodeImpl();
      } 
        }

    private string GetShedCodeImpl() {
      // Nullable string read.
      return (string)GetColumnValue(ShedCodeColumn, typeof(string), true);
    }
    /// <docs group="ShedLocation">
    /// The DataColumn associated with ShedLocation.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShedLocationColumn {
      // Shed location text, MaxTextLength(3).
      get { return TypedTable.ShedLocationColumn; }
    }
    /// <docs group="ShedLocation">
    /// Value of the underlying DataColumn for ShedLocation.
    /// </docs>
    [MaxTextLength(3), DBDataType(typeof(string))]
    public virtual string ShedLocation {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("ShedLocation", GetShedLocationImpl, out retValue)) return retValue;
        return GetShedLocationImpl();
      } 
        }

    private string GetShedLocationImpl() {
      // Nullable string read.
      return (string)GetColumnValue(ShedLocationColumn, typeof(string), true);
    }
    /// <docs group="OriginPort">
    /// The DataColumn associated with OriginPort.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OriginPortColumn {
      // Origin port code, MaxTextLength(3), paired with OriginPortName.
      get { return TypedTable.OriginPortColumn; }
    }
    /// <docs group="OriginPort">
    /// Value of the underlying DataColumn for OriginPort.
    /// </docs>
    [MaxTextLength(3), DBDataType(typeof(string))]
    public virtual string OriginPort {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("OriginPort", GetOriginPortImpl, out retValue)) return retValue;
        return GetOriginPortImpl();
      } 
        }

    private string GetOriginPortImpl() {
      // Nullable string read.
      return (string)GetColumnValue(OriginPortColumn, typeof(string), true);
    }
    /// <docs group="OriginPortName">
    /// The DataColumn associated with OriginPortName.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OriginPortNameColumn {
      // Port name column, MaxTextLength(35).
      get { return TypedTable.OriginPortNameColumn; }
    }
    /// <docs group="OriginPortName">
    /// Value of the underlying DataColumn for OriginPortName.
    /// </docs>
    [MaxTextLength(35), DBDataType(typeof(string))]
    public virtual string OriginPortName {
      // Code and name come from separate columns, so one can be null while the other is set.
      get {
        string retValue;
        if (GetInterceptor("OriginPortName", GetOriginPortNameImpl, out retValue)) return retValue;
        return GetOriginPortNameImpl();
      } 
        }

    private string GetOriginPortNameImpl() {
      // Nullable string read.
      return (string)GetColumnValue(OriginPortNameColumn, typeof(string), true);
    }
    /// <docs group="DestinationPort">
    /// The DataColumn associated with DestinationPort.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DestinationPortColumn {
      // Destination port code, MaxTextLength(3).
      get { return TypedTable.DestinationPortColumn; }
    }
    /// <docs group="DestinationPort">
    /// Value of the underlying DataColumn for DestinationPort.
    /// </docs>
    [MaxTextLength(3), DBDataType(typeof(string))]
    public virtual string DestinationPort {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("DestinationPort", GetDestinationPortImpl, out retValue)) return retValue;
        return GetDestinationPortImpl();
      } 
        }

    private string GetDestinationPortImpl() {
      // Nullable string read.
      return (string)GetColumnValue(DestinationPortColumn, typeof(string), true);
    }
    /// <docs group="DestinationPortName">
    /// The DataColumn associated with DestinationPortName.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DestinationPortNameColumn {
      // Destination port name column, MaxTextLength(35).
      get { return TypedTable.DestinationPortNameColumn; }
    }
    /// <docs group="DestinationPortName">
    /// Value of the underlying DataColumn for DestinationPortName.
    /// </docs>
    [MaxTextLength(35), DBDataType(typeof(string))]
    public virtual string DestinationPortName {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("DestinationPortName", GetDestinationPortNameImpl, out retValue)) return retValue;
        return GetDestinationPortNameImpl();
      } 
        }

    private string GetDestinationPortNameImpl() {
      // Nullable string read.
      return (string)GetColumnValue(DestinationPortNameColumn, typeof(string), true);
    }
    /// <docs group="PortOfArrival">
    /// The DataColumn associated with PortOfArrival.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PortOfArrivalColumn {
      // PortOfArrival is a third port column, separate from both origin and destination.
      get { return TypedTable.PortOfArrivalColumn; }
    }
    /// <docs group="PortOfArrival">
    /// Value of the underlying DataColumn for PortOfArrival.
    /// </docs>
    [MaxTextLength(3), DBDataType(typeof(string))]
    public virtual string PortOfArrival {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("PortOfArrival", GetPortOfArrivalImpl, out retValue)) return retValue;
        return GetPortOfArrivalImpl();
      } 
        }

    private string GetPortOfArrivalImpl() {
      // Nullable string read.
      return (string)GetColumnValue(PortOfArrivalColumn, typeof(string), true);
    }
    /// <docs group="AirCarrierCode">
    /// The DataColumn associated with AirCarrierCode.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirCarrierCodeColumn {
      // Air carrier code, MaxTextLength(3), separate from CarrierID and CarrierName.
      get { return TypedTable.AirCarrierCodeColumn; }
    }
    /// <docs group="AirCarrierCode">
    /// Value of the underlying DataColumn for AirCarrierCode.
    /// </docs>
    [MaxTextLength(3), DBDataType(typeof(string))]
    public virtual string AirCarrierCode {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("AirCarrierCode", GetAirCarrierCodeImpl, out retValue)) return retValue;
        return GetAirCarrierCodeImpl();
      } 
        }

    private string GetAirCarrierCodeImpl() {
      // Nullable string read.
      return (string)GetColumnValue(AirCarrierCodeColumn, typeof(string), true);
    }
    /// <docs group="CarrierName">
    /// The DataColumn associated with CarrierName.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CarrierNameColumn {
      // Carrier name column, MaxTextLength(35).
      get { return TypedTable.CarrierNameColumn; }
    }
    /// <docs group="CarrierName">
    /// Value of the underlying DataColumn for CarrierName.
    /// </docs>
    [MaxTextLength(35), DBDataType(typeof(string))]
    public virtual string CarrierName {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("CarrierName", GetCarrierNameImpl, out retValue)) return retValue;
        return GetCarrierNameImpl();
      } 
        }

    private string GetCarrierNameImpl() {
      // Nullable string read.
      return (string)GetColumnValue(CarrierNameColumn, typeof(string), true);
    }
    /// <docs group="SdcCode">
    /// The DataColumn associated with SdcCode.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SdcCodeColumn {
      // Single-character code, MaxTextLength(1), stored beside SdcCodeID.
      get { return TypedTable.SdcCodeColumn; }
    }
    /// <docs group="SdcCode">
    /// Value of the underlying DataColumn for SdcCode.
    /// </docs>
    [MaxTextLength(1), DBDataType(typeof(string))]
    public virtual string SdcCode {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("SdcCode", GetSdcCodeImpl, out retValue)) return retValue;
        return GetSdcCodeImpl();
      } 
        }

    private string GetSdcCodeImpl() {
      // Nullable string read.
      return (string)GetColumnValue(SdcCodeColumn, typeof(string), true);
    }
    /// <docs group="InventoryStatus">
    /// The DataColumn associated with InventoryStatus.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InventoryStatusColumn {
      // Inventory status text, MaxTextLength(45), held beside InventoryStatusID.
      get { return TypedTable.InventoryStatusColumn; }
    }
    /// <docs group="InventoryStatus">
    /// Value of the underlying DataColumn for InventoryStatus.
    /// </docs>
    [MaxTextLength(45), DBDataType(typeof(string))]
    public virtual string InventoryStatus {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("InventoryStatus", GetInventoryStatusImpl, out retValue)) return retValue;
        return GetInventoryStatusImpl();
      } 
        }

    private string GetInventoryStatusImpl() {
      // Nullable string read.
      return (string)GetColumnValue(InventoryStatusColumn, typeof(string), true);
    }
    /// <docs group="JobHeaderID">
    /// The DataColumn associated with JobHeaderID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn JobHeaderIDColumn {
      // Job header key column.
      get { return TypedTable.JobHeaderIDColumn; }
    }
    /// <docs group="JobHeaderID">
    /// Value of the underlying DataColumn for JobHeaderID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> JobHeaderID {
      // Nullable Guid: rows with no job give null.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("JobHeaderID", GetJobHeaderIDImpl, out retValue)) return retValue;
        return GetJobHeaderIDImpl();
      } 
        }

    private Nullable<Guid> GetJobHeaderIDImpl() {
      // Guid? cast with flag true.
      return (Guid?)GetColumnValue(JobHeaderIDColumn, typeof(Guid), true);
    }
    /// <docs group="JobReference">
    /// The DataColumn associated with JobReference.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn JobReferenceColumn {
      // Job reference text, MaxTextLength(18).
      get { return TypedTable.JobReferenceColumn; }
    }
    /// <docs group="JobReference">
    /// Value of the underlying DataColumn for JobReference.
    /// </docs>
    [MaxTextLength(18), DBDataType(typeof(string))]
    public virtual string JobReference {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("JobReference", GetJobReferenceImpl, out retValue)) return retValue;
        return GetJobReferenceImpl();
      } 
        }

    private string GetJobReferenceImpl() {
      // Nullable string read.
      return (string)GetColumnValue(JobReferenceColumn, typeof(string), true);
    }
    /// <docs group="CustomsStatusCode">
    /// The DataColumn associated with CustomsStatusCode.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsStatusCodeColumn {
      // Customs status code text, MaxTextLength(2).
      get { return TypedTable.CustomsStatusCodeColumn; }
    }
    /// <docs group="CustomsStatusCode">
    /// Value of the underlying DataColumn for CustomsStatusCode.
    /// </docs>
    [MaxTextLength(2), DBDataType(typeof(string))]
    public virtual string CustomsStatusCode {
      // Read-only property.
      get {
        string retValue;
        if (GetInterceptor("CustomsStatusCode", GetCustomsStatusCodeImpl, out retValue)) return retValue;
        return GetCustomsStatusCodeImpl();
      } 
        }

    private string GetCustomsStatusCodeImpl() {
      // Nullable string read.
      return (string)GetColumnValue(CustomsStatusCodeColumn, typeof(string), true);
    }
    /// <docs group="NumberOfChildren">
    /// The DataColumn associated with NumberOfChildren.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NumberOfChildrenColumn {
      // Child count column.
      get { return TypedTable.NumberOfChildrenColumn; }
    }
    /// <docs group="NumberOfChildren">
    /// Value of the underlying DataColumn for NumberOfChildren.
    /// </docs>
    [DBDataType(typeof(int))]
    public virtual Nullable<int> NumberOfChildren {
      // Nullable int, so null and 0 are different answers. `NumberOfChildren ?? 0` merges them
      // when only a count is wanted.
      get {
        Nullable<int> retValue;
        if (GetInterceptor("NumberOfChildren", GetNumberOfChildrenImpl, out retValue)) return retValue;
        return GetNumberOfChildrenImpl();
      } 
        }

    private Nullable<int> GetNumberOfChildrenImpl() {
      // int? cast with flag true.
      return (int?)GetColumnValue(NumberOfChildrenColumn, typeof(int), true);
    }
    /// <docs group="JobTypeID">
    /// The DataColumn associated with JobTypeID.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn JobTypeIDColumn {
      // Job type key column.
      get { return TypedTable.JobTypeIDColumn; }
    }
    /// <docs group="JobTypeID">
    /// Value of the underlying DataColumn for JobTypeID.
    /// </docs>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> JobTypeID {
      // Nullable Guid read.
      get {
        Nullable<Guid> retValue;
        if (GetInterceptor("JobTypeID", GetJobTypeIDImpl, out retValue)) return retValue;
        return GetJobTypeIDImpl();
      } 
        }

    private Nullable<Guid> GetJobTypeIDImpl() {
      // Guid? cast with flag true.
      return (Guid?)GetColumnValue(JobTypeIDColumn, typeof(Guid), true);
    }
    /// <docs group="CommunityHandlingCodes">
    /// The DataColumn associated with CommunityHandlingCodes.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CommunityHandlingCodesColumn {
      // Column for CommunityHandlingCodes, one of the few this class can write.
      get { return TypedTable.CommunityHandlingCodesColumn; }
    }
    /// <docs group="CommunityHandlingCodes">
    /// Value of the underlying DataColumn for CommunityHandlingCodes.
    /// </docs>
    [MaxTextLength(1073741823), DBDataType(typeof(string))]
    public virtual string CommunityHandlingCodes {
      // Reads use the usual interceptor-then-Impl path.
      get {
        string retValue;
        if (GetInterceptor("CommunityHandlingCodes", GetCommunityHandlingCodesImpl, out retValue)) return retValue;
        return GetCommunityHandlingCodesImpl();
      } 
      // Writable: SetInterceptor gets the first chance, and returning true stops the column write.
      set {
        if (!SetInterceptor("CommunityHandlingCodes", value, SetCommunityHandlingCodesImpl))
          SetCommunityHandlingCodesImpl(value);
      }
    }

    /// <summary>
    /// Nullable string read.
    /// </summary>
    private string GetCommunityHandlingCodesImpl() {
      return (string)GetColumnValue(CommunityHandlingCodesColumn, typeof(string), true);
    }
    /// <summary>
    /// Uses the two-argument SetColumnValue, unlike SetAgentImpl's three-argument form. It raises
    /// no PropertyChanged itself, so any notification depends on SetColumnValue.
    /// </summary>
    private void SetCommunityHandlingCodesImpl(string value) {
      SetColumnValue(CommunityHandlingCodesColumn, value);
    }
    /// <docs group="TemporaryStorageEndDate">
    /// The DataColumn associated with TemporaryStorageEndDate.
    /// </docs>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TemporaryStorageEndDateColumn {
      // Column for TemporaryStorageEndDate, the other writable column.
      get { return TypedTable.TemporaryStorageEndDateColumn; }
    }
    /// <docs group="TemporaryStorageEndDate">
    /// Value of the underlying DataColumn for TemporaryStorageEndDate.
    /// </docs>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> TemporaryStorageEndDate {
      // Nullable DateTime read through the interceptor.
      get {
        Nullable<DateTime> retValue;
        if (GetInterceptor("TemporaryStorageEndDate", GetTemporaryStorageEndDateImpl, out retValue)) return retValue;
        return GetTemporaryStorageEndDateImpl();
      } 
      // Writable through SetInterceptor, then SetTemporaryStorageEndDateImpl when the interceptor
      // declines.
      set {
        if (!SetInterceptor("TemporaryStorageEndDate", value, SetTemporaryStorageEndDateImpl))
          SetTemporaryStorageEndDateImpl(value);
      }
    }

    /// <summary>
    /// DateTime? cast with flag true.
    /// </summary>
    private Nullable<DateTime> GetTemporaryStorageEndDateImpl() {
      return (DateTime?)GetColumnValue(TemporaryStorageEndDateColumn, typeof(DateTime), true);
    }
    /// <summary>
    /// A null value boxes to a null object when passed on, so clearing the date sends null to
    /// SetColumnValue. How that is stored is up to SetColumnValue.
    /// </summary>
    private void SetTemporaryStorageEndDateImpl(Nullable<DateTime> value) {
      SetColumnValue(TemporaryStorageEndDateColumn, value);
    }

    #endregion


    #region EntityColumns
    /// <summary>
    /// Static metadata shared by every row, built once when the type initialises, in declaration
    /// order. It is declared against ListAgentInventoryViewObject rather than this abstract row
    /// class, and its fifth argument is true only here.
    /// </summary>
    public static readonly EntityColumn AgentInventoryIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "AgentInventoryID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The fourth argument matches each getter's nullability: true here, as ErtsInventoryID is read
    /// as Guid?.
    /// </summary>
    public static readonly EntityColumn ErtsInventoryIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "ErtsInventoryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Fourth argument false, matching NominatedAgentID's non-nullable Guid getter.
    /// </summary>
    public static readonly EntityColumn NominatedAgentIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "NominatedAgentID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Each name literal must equal the matching property and interceptor key, since none of these
    /// strings are compiler-checked.
    /// </summary>
    public static readonly EntityColumn AirWaybillPrefixEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "AirWaybillPrefix", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AirWaybillMasterEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "AirWaybillMaster", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AirWaybillHouseEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "AirWaybillHouse", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Nullable string column, flag true like its getter.
    /// </summary>
    public static readonly EntityColumn AirWaybillSplitReferenceEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "AirWaybillSplitReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn OriginLocationIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "OriginLocationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DestinationLocationIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "DestinationLocationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ShedIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "ShedID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The bool type here describes the stored value. The property itself surfaces it as bool?.
    /// </summary>
    public static readonly EntityColumn IsMasterEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "IsMaster", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FlightNumberEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "FlightNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FlightDateEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "FlightDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Nullable int, matching the int? getter.
    /// </summary>
    public static readonly EntityColumn PiecesExpectedEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "PiecesExpected", typeof(int), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// PiecesReceived and PiecesRecieved each get their own entry, both non-nullable.
    /// </summary>
    public static readonly EntityColumn PiecesReceivedEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "PiecesReceived", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PiecesRecievedEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "PiecesRecieved", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn GrossWeightEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "GrossWeight", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn GoodsDescriptionEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "GoodsDescription", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Status1SetEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "Status1Set", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Typed bool, matching Status2Set's Boolean? read.
    /// </summary>
    public static readonly EntityColumn Status2SetEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "Status2Set", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CcsCreationTimeEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "CcsCreationTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CustomsSummaryTextEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "CustomsSummaryText", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CustomsSummaryTimeEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "CustomsSummaryTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AgentReferenceEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "AgentReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn StatusTimeEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "StatusTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsPreArrivalEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "IsPreArrival", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Non-nullable bool, unlike IsPreArrival two fields above.
    /// </summary>
    public static readonly EntityColumn IsAgentPrearrivalEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "IsAgentPrearrival", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// CreatedOn is non-nullable while ModifiedOn is nullable, mirroring their getters.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Non-nullable, matching the bool getter for IsDeleted.
    /// </summary>
    public static readonly EntityColumn IsDeletedEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CustomsStatusIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "CustomsStatusID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn InventoryStatusIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "InventoryStatusID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn SdcCodeIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "SdcCodeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CarrierIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "CarrierID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Typed DateTime, matching Finalised's DateTime? getter.
    /// </summary>
    public static readonly EntityColumn FinalisedEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "Finalised", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The name literal keeps "Id" casing to match the property.
    /// </summary>
    public static readonly EntityColumn ParentAirWaybillIdEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "ParentAirWaybillId", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ReceiptLocationIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "ReceiptLocationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// AgentCode is the only string column marked non-nullable, matching its false read flag.
    /// </summary>
    public static readonly EntityColumn AgentCodeEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "AgentCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Every entry passes false as the sixth argument and DataSourceAccessType.ReadWrite, whether
    /// or not the property has a setter.
    /// </summary>
    public static readonly EntityColumn AgentNameEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "AgentName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ShedCodeEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "ShedCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ShedLocationEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "ShedLocation", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn OriginPortEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "OriginPort", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn OriginPortNameEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "OriginPortName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DestinationPortEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "DestinationPort", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DestinationPortNameEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "DestinationPortName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PortOfArrivalEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "PortOfArrival", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AirCarrierCodeEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "AirCarrierCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CarrierNameEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "CarrierName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn SdcCodeEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "SdcCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn InventoryStatusEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "InventoryStatus", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn JobHeaderIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "JobHeaderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn JobReferenceEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "JobReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CustomsStatusCodeEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "CustomsStatusCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Nullable int, matching NumberOfChildren's int? getter.
    /// </summary>
    public static readonly EntityColumn NumberOfChildrenEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "NumberOfChildren", typeof(int), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn JobTypeIDEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "JobTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Marked nullable, like its writable string property.
    /// </summary>
    public static readonly EntityColumn CommunityHandlingCodesEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "CommunityHandlingCodes", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Last entry, matching the writable nullable TemporaryStorageEndDate property.
    /// </summary>
    public static readonly EntityColumn TemporaryStorageEndDateEntityColumn =
      new EntityColumn(typeof(ListAgentInventoryViewObject), "TemporaryStorageEndDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
