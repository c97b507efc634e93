/*
 * Wraps one row of the agent inventory list view as typed properties, reading and writing the row
 * through the base class's GetColumnValue and SetColumnValue. Each column has three parts: a
 * DataColumn accessor taken from the typed table, a public property, and a private
 * Get…Impl/Set…Impl pair that does the actual column access. Every public getter and setter first
 * offers the call to the base class's interceptor, keyed by the property name as a string, and
 * uses the Impl method only when the interceptor returns false. Static EntityColumn fields at the
 * end record each column's name, CLR type and flags against ListAgentInventoryView. The class is
 * abstract with a protected constructor, so rows exist only as instances of a subclass built from
 * a DataRowBuilder, and they expect to belong to a ListAgentInventoryViewDataTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Xml.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce;





namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce {	
	/// <summary>
	/// DevForce entity 
	/// </summary>	
		[Serializable()]
	public abstract class ListAgentInventoryViewDataRow : AgentInventoryBusinessObjectBase, FensaFen.Persistence.Rdb.IRdbEntity {
	
	    /// <summary>
	    /// The builder is passed straight to the base class and nothing else is set up here, so a
	    /// row has no state of its own beyond what the base class and the owning table hold. Every
	    /// property below depends on the row already belonging to its table.
	    /// </summary>
	    protected ListAgentInventoryViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		
		/// <summary>
		/// Every column accessor in this class reads through this property, so the table cast runs
		/// again on each column lookup rather than being cached in a field.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ListAgentInventoryViewDataTable TypedTable {
			get {
				// The cast turns a row whose table is not a ListAgentInventoryViewDataTable into
				// an InvalidCastException on first column access. If base.Table is null, the cast
				// yields null, and the next member access on it, such as AgentInventoryIDColumn,
				// throws a NullReferenceException.
				return (ListAgentInventoryViewDataTable) base.Table;
			}
		}
		
		/// <summary>
		/// Static, so callers can find the table type for this row class without a row instance. It
		/// must stay in step with the cast in TypedTable: if the two named different types, rows
		/// created for the returned type would fail that cast.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]		
		public static Type GetTableType() {
			return typeof(ListAgentInventoryViewDataTable);
		}
		
		/// <summary>
		/// Virtual so a subclass can supply its own clause text. This base version returns a
		/// constant and does not consult any column value, including IsDeleted.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  virtual string SqlWhereClause { 
			get {
				return "";
			}
		}
		
		/// <summary>
		/// Virtual like SqlWhereClause. The base version always returns false and does not depend
		/// on row state, so any true value has to come from an override.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  virtual bool ForceSqlDistinct { 
			get {
				return false;
			}
		}
		
		/// <summary>
		/// All the column accessors follow this shape: they are virtual, so a subclass can point a
		/// property at a different DataColumn, and the matching Get…Impl and Set…Impl methods read
		/// the column through this accessor, not directly from the table. Overriding the accessor
		/// therefore redirects both reads and writes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AgentInventoryIDColumn {
			get {
				return this.TypedTable.AgentInventoryIDColumn;
			}
		}
		
		/// <summary>
		/// The getter gives the base class's interceptor the first chance, passing the private Impl
		/// method as the fallback source. If GetInterceptor returns true, its out value is returned
		/// as is. Otherwise the column is read directly. The string key must match the property
		/// name exactly, so renaming the property without the literal changes which interceptor
		/// entry applies.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid AgentInventoryID {
			get {
                Guid interceptorValue;
                // The Impl delegate is handed to GetInterceptor as well as called below, so an
                // interceptor can compute its value from the raw column read. When it returns
                // false, the out value is ignored and GetAgentInventoryIDImpl runs a second,
                // separate read.
                if (GetInterceptor<Guid>("AgentInventoryID", GetAgentInventoryIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetAgentInventoryIDImpl();
			}
			set {
                // SetInterceptor gets the new value and the Impl setter. A true result means the
                // interceptor took over the write, and this setter then does not touch the column
                // itself. Only on false is the value written directly, so the column is written at
                // most once per assignment by this code.
                if (!SetInterceptor("AgentInventoryID", value, SetAgentInventoryIDImpl))
                    SetAgentInventoryIDImpl(value); 
			}
		}

        private Guid GetAgentInventoryIDImpl() {
			// The third argument is false here, matching the non-nullable flag on
			// AgentInventoryIDEntityColumn. The unboxing cast to Guid needs a boxed Guid: a null
			// or DBNull result would throw rather than produce Guid.Empty. This column and Key are
			// the only two whose EntityColumn has its second Boolean flag set.
			return (Guid)GetColumnValue(AgentInventoryIDColumn, typeof(Guid), false);
		}

		private void SetAgentInventoryIDImpl(Guid value) {
			// The Guid is boxed to object for SetColumnValue. No check against Guid.Empty is made
			// in this class, so an empty Guid is written like any other value.
			SetColumnValue(AgentInventoryIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ErtsInventoryIDColumn {
			get {
				return this.TypedTable.ErtsInventoryIDColumn;
			}
		}
		
		/// <summary>
		/// Nullable&lt;Guid&gt; lets the row report a missing value without throwing, unlike
		/// AgentInventoryID. Callers must test HasValue or compare with null before using .Value.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> ErtsInventoryID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("ErtsInventoryID", GetErtsInventoryIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetErtsInventoryIDImpl();
			}
			set {
                if (!SetInterceptor("ErtsInventoryID", value, SetErtsInventoryIDImpl))
                    SetErtsInventoryIDImpl(value); 
			}
		}

        private Nullable<Guid> GetErtsInventoryIDImpl() {
			// With the third argument true, the cast from object to Nullable<Guid> maps a null
			// reference to a null result and a boxed Guid to a value. For example, a boxed Guid g
			// gives HasValue true and Value g, while null gives HasValue false. A DBNull instance
			// would not cast, so the null case relies on GetColumnValue returning a null
			// reference.
			return (Nullable<Guid>)GetColumnValue(ErtsInventoryIDColumn, typeof(Guid), true);
		}

		private void SetErtsInventoryIDImpl(Nullable<Guid> value) {
			// A null Nullable<Guid> boxes to a null reference, so SetColumnValue receives null,
			// not a boxed Guid, when the property is cleared.
			SetColumnValue(ErtsInventoryIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NominatedAgentIDColumn {
			get {
				return this.TypedTable.NominatedAgentIDColumn;
			}
		}
		
		/// <summary>
		/// Non-nullable like AgentInventoryID, and NominatedAgentIDEntityColumn is declared not
		/// nullable. Reading a row whose column holds no value can therefore only succeed if an
		/// interceptor supplies the Guid.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid NominatedAgentID {
			get {
                Guid interceptorValue;
                if (GetInterceptor<Guid>("NominatedAgentID", GetNominatedAgentIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetNominatedAgentIDImpl();
			}
			set {
                if (!SetInterceptor("NominatedAgentID", value, SetNominatedAgentIDImpl))
                    SetNominatedAgentIDImpl(value); 
			}
		}

        private Guid GetNominatedAgentIDImpl() {
			// False third argument plus an unboxing cast to Guid: the column must hold a Guid for
			// this read to succeed.
			return (Guid)GetColumnValue(NominatedAgentIDColumn, typeof(Guid), false);
		}

		private void SetNominatedAgentIDImpl(Guid value) {
			SetColumnValue(NominatedAgentIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillPrefixColumn {
			get {
				return this.TypedTable.AirWaybillPrefixColumn;
			}
		}
		
		/// <summary>
		/// MaxTextLength(3) declares the limit as metadata only. Nothing in this class checks the
		/// length, so a four-character value reaches SetColumnValue unchanged, and any limit check
		/// would have to happen in the interceptor, the base class or the table.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string AirWaybillPrefix {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("AirWaybillPrefix", GetAirWaybillPrefixImpl, out interceptorValue))
                    return interceptorValue;
                return GetAirWaybillPrefixImpl();
			}
			set {
                if (!SetInterceptor("AirWaybillPrefix", value, SetAirWaybillPrefixImpl))
                    SetAirWaybillPrefixImpl(value); 
			}
		}

        private string GetAirWaybillPrefixImpl() {
			// The string cast passes a null reference through as null, and throws
			// InvalidCastException if the column returns any non-string object. The nullable flag
			// is true, matching AirWaybillPrefixEntityColumn.
			return (string)GetColumnValue(AirWaybillPrefixColumn, typeof(string), true);
		}

		private void SetAirWaybillPrefixImpl(string value) {
			SetColumnValue(AirWaybillPrefixColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillMasterColumn {
			get {
				return this.TypedTable.AirWaybillMasterColumn;
			}
		}
		
		/// <summary>
		/// Limit 8 characters by attribute. Master, house, prefix and split reference are four
		/// independent columns: setting one does not touch the others in this class.
		/// </summary>
		[MaxTextLength(8)]
		[DBDataType(typeof(string))]
		public virtual string AirWaybillMaster {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("AirWaybillMaster", GetAirWaybillMasterImpl, out interceptorValue))
                    return interceptorValue;
                return GetAirWaybillMasterImpl();
			}
			set {
                if (!SetInterceptor("AirWaybillMaster", value, SetAirWaybillMasterImpl))
                    SetAirWaybillMasterImpl(value); 
			}
		}

        private string GetAirWaybillMasterImpl() {
			// Reads with the nullable flag set, so a row with no master number yields null and
			// callers need a null check before string operations such as Trim.
			return (string)GetColumnValue(AirWaybillMasterColumn, typeof(string), true);
		}

		private void SetAirWaybillMasterImpl(string value) {
			SetColumnValue(AirWaybillMasterColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillHouseColumn {
			get {
				return this.TypedTable.AirWaybillHouseColumn;
			}
		}
		
		/// <summary>
		/// Same 8-character attribute limit as AirWaybillMaster. It is stored in its own column and
		/// has its own interceptor key.
		/// </summary>
		[MaxTextLength(8)]
		[DBDataType(typeof(string))]
		public virtual string AirWaybillHouse {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("AirWaybillHouse", GetAirWaybillHouseImpl, out interceptorValue))
                    return interceptorValue;
                return GetAirWaybillHouseImpl();
			}
			set {
                if (!SetInterceptor("AirWaybillHouse", value, SetAirWaybillHouseImpl))
                    SetAirWaybillHouseImpl(value); 
			}
		}

        private string GetAirWaybillHouseImpl() {
			// Nullable string read, like AirWaybillMaster, so an empty house value can come back
			// as null.
			return (string)GetColumnValue(AirWaybillHouseColumn, typeof(string), true);
		}

		private void SetAirWaybillHouseImpl(string value) {
			SetColumnValue(AirWaybillHouseColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillSplitReferenceColumn {
			get {
				return this.TypedTable.AirWaybillSplitReferenceColumn;
			}
		}
		
		/// <summary>
		/// The shortest air waybill field, limited to 2 characters by attribute. A value such as
		/// "A1" fits, while "A12" exceeds the declared limit but is still passed to SetColumnValue
		/// by this setter.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]
		public virtual string AirWaybillSplitReference {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("AirWaybillSplitReference", GetAirWaybillSplitReferenceImpl, out interceptorValue))
                    return interceptorValue;
                return GetAirWaybillSplitReferenceImpl();
			}
			set {
                if (!SetInterceptor("AirWaybillSplitReference", value, SetAirWaybillSplitReferenceImpl))
                    SetAirWaybillSplitReferenceImpl(value); 
			}
		}

        private string GetAirWaybillSplitReferenceImpl() {
			// Nullable string read with the same cast rules as the other text columns.
			return (string)GetColumnValue(AirWaybillSplitReferenceColumn, typeof(string), true);
		}

		private void SetAirWaybillSplitReferenceImpl(string value) {
			SetColumnValue(AirWaybillSplitReferenceColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OriginLocationIDColumn {
			get {
				return this.TypedTable.OriginLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Nullable Guid reference stored as a bare identifier. This class does not resolve it to a
		/// related object, and OriginPort and OriginPortName are separate columns that a write here
		/// leaves unchanged.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> OriginLocationID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("OriginLocationID", GetOriginLocationIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetOriginLocationIDImpl();
			}
			set {
                if (!SetInterceptor("OriginLocationID", value, SetOriginLocationIDImpl))
                    SetOriginLocationIDImpl(value); 
			}
		}

        private Nullable<Guid> GetOriginLocationIDImpl() {
			// Nullable read: a missing origin gives null, not Guid.Empty.
			return (Nullable<Guid>)GetColumnValue(OriginLocationIDColumn, typeof(Guid), true);
		}

		private void SetOriginLocationIDImpl(Nullable<Guid> value) {
			SetColumnValue(OriginLocationIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DestinationLocationIDColumn {
			get {
				return this.TypedTable.DestinationLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Mirrors OriginLocationID. The destination identifier and the DestinationPort and
		/// DestinationPortName text columns are separate, so changing one leaves the others as they
		/// were in the row.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> DestinationLocationID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("DestinationLocationID", GetDestinationLocationIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetDestinationLocationIDImpl();
			}
			set {
                if (!SetInterceptor("DestinationLocationID", value, SetDestinationLocationIDImpl))
                    SetDestinationLocationIDImpl(value); 
			}
		}

        private Nullable<Guid> GetDestinationLocationIDImpl() {
			// Same nullable Guid cast as the origin column.
			return (Nullable<Guid>)GetColumnValue(DestinationLocationIDColumn, typeof(Guid), true);
		}

		private void SetDestinationLocationIDImpl(Nullable<Guid> value) {
			SetColumnValue(DestinationLocationIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ShedIDColumn {
			get {
				return this.TypedTable.ShedIDColumn;
			}
		}
		
		/// <summary>
		/// ShedID, ShedCode and ShedLocation are three separate columns. Assigning a new ShedID
		/// updates only this column, so the two text columns keep their old values until they are
		/// set as well.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> ShedID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("ShedID", GetShedIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetShedIDImpl();
			}
			set {
                if (!SetInterceptor("ShedID", value, SetShedIDImpl))
                    SetShedIDImpl(value); 
			}
		}

        private Nullable<Guid> GetShedIDImpl() {
			// A missing shed comes back as null through the Nullable<Guid> cast.
			return (Nullable<Guid>)GetColumnValue(ShedIDColumn, typeof(Guid), true);
		}

		private void SetShedIDImpl(Nullable<Guid> value) {
			SetColumnValue(ShedIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsMasterColumn {
			get {
				return this.TypedTable.IsMasterColumn;
			}
		}
		
		/// <summary>
		/// Tri-state flag: null, true or false. Because it is Nullable&lt;Boolean&gt;, code such as
		/// if (row.IsMaster) does not compile, so callers use row.IsMaster == true or
		/// GetValueOrDefault(). With the first form, null counts as not master.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual Nullable<Boolean> IsMaster {
			get {
                Nullable<Boolean> interceptorValue;
                if (GetInterceptor<Nullable<Boolean>>("IsMaster", GetIsMasterImpl, out interceptorValue))
                    return interceptorValue;
                return GetIsMasterImpl();
			}
			set {
                if (!SetInterceptor("IsMaster", value, SetIsMasterImpl))
                    SetIsMasterImpl(value); 
			}
		}

        private Nullable<Boolean> GetIsMasterImpl() {
			// The type argument is Boolean, not Nullable<Boolean>, while the cast target is
			// nullable. A boxed true becomes true and a null reference becomes null.
			return (Nullable<Boolean>)GetColumnValue(IsMasterColumn, typeof(Boolean), true);
		}

		private void SetIsMasterImpl(Nullable<Boolean> value) {
			SetColumnValue(IsMasterColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FlightNumberColumn {
			get {
				return this.TypedTable.FlightNumberColumn;
			}
		}
		
		/// <summary>
		/// Flight number is limited to 5 characters by attribute. It is stored as text, so leading
		/// zeros such as "0123" are kept.
		/// </summary>
		[MaxTextLength(5)]
		[DBDataType(typeof(string))]
		public virtual string FlightNumber {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("FlightNumber", GetFlightNumberImpl, out interceptorValue))
                    return interceptorValue;
                return GetFlightNumberImpl();
			}
			set {
                if (!SetInterceptor("FlightNumber", value, SetFlightNumberImpl))
                    SetFlightNumberImpl(value); 
			}
		}

        private string GetFlightNumberImpl() {
			// Nullable string read with the same null pass-through as the other text columns.
			return (string)GetColumnValue(FlightNumberColumn, typeof(string), true);
		}

		private void SetFlightNumberImpl(string value) {
			SetColumnValue(FlightNumberColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FlightDateColumn {
			get {
				return this.TypedTable.FlightDateColumn;
			}
		}
		
		/// <summary>
		/// Date and time held as Nullable&lt;DateTime&gt;. This class does not set or convert
		/// DateTimeKind, so values come back exactly as SetColumnValue and the table stored them.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual Nullable<DateTime> FlightDate {
			get {
                Nullable<DateTime> interceptorValue;
                if (GetInterceptor<Nullable<DateTime>>("FlightDate", GetFlightDateImpl, out interceptorValue))
                    return interceptorValue;
                return GetFlightDateImpl();
			}
			set {
                if (!SetInterceptor("FlightDate", value, SetFlightDateImpl))
                    SetFlightDateImpl(value); 
			}
		}

        private Nullable<DateTime> GetFlightDateImpl() {
			// The boxed DateTime from the column is unboxed into a nullable. Null becomes a flight
			// date without a value, which callers must test before using .Value.
			return (Nullable<DateTime>)GetColumnValue(FlightDateColumn, typeof(DateTime), true);
		}

		private void SetFlightDateImpl(Nullable<DateTime> value) {
			SetColumnValue(FlightDateColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PiecesExpectedColumn {
			get {
				return this.TypedTable.PiecesExpectedColumn;
			}
		}
		
		/// <summary>
		/// Expected pieces are nullable while PiecesReceived is a plain Int32. A difference such as
		/// PiecesExpected - PiecesReceived is therefore an int? that is null whenever no expected
		/// count is stored: for example null - 4 gives null, while 10 - 4 gives 6.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Nullable<Int32> PiecesExpected {
			get {
                Nullable<Int32> interceptorValue;
                if (GetInterceptor<Nullable<Int32>>("PiecesExpected", GetPiecesExpectedImpl, out interceptorValue))
                    return interceptorValue;
                return GetPiecesExpectedImpl();
			}
			set {
                if (!SetInterceptor("PiecesExpected", value, SetPiecesExpectedImpl))
                    SetPiecesExpectedImpl(value); 
			}
		}

        private Nullable<Int32> GetPiecesExpectedImpl() {
			// Nullable Int32 read. The cast needs a boxed Int32 exactly, so a column holding a
			// boxed Int64 or Decimal would throw InvalidCastException.
			return (Nullable<Int32>)GetColumnValue(PiecesExpectedColumn, typeof(Int32), true);
		}

		private void SetPiecesExpectedImpl(Nullable<Int32> value) {
			SetColumnValue(PiecesExpectedColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PiecesReceivedColumn {
			get {
				return this.TypedTable.PiecesReceivedColumn;
			}
		}
		
		/// <summary>
		/// Non-nullable Int32, matching PiecesReceivedEntityColumn's false nullable flag. This
		/// property and PiecesRecieved are backed by two different columns and keys, so a write to
		/// one is not reflected in the other.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Int32 PiecesReceived {
			get {
                Int32 interceptorValue;
                if (GetInterceptor<Int32>("PiecesReceived", GetPiecesReceivedImpl, out interceptorValue))
                    return interceptorValue;
                return GetPiecesReceivedImpl();
			}
			set {
                if (!SetInterceptor("PiecesReceived", value, SetPiecesReceivedImpl))
                    SetPiecesReceivedImpl(value); 
			}
		}

        private Int32 GetPiecesReceivedImpl() {
			// The unbox to Int32 fails on a null or differently typed value, so the column must
			// always hold an Int32 for this read.
			return (Int32)GetColumnValue(PiecesReceivedColumn, typeof(Int32), false);
		}

		private void SetPiecesReceivedImpl(Int32 value) {
			SetColumnValue(PiecesReceivedColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PiecesRecievedColumn {
			get {
				return this.TypedTable.PiecesRecievedColumn;
			}
		}
		
		/// <summary>
		/// Separate property backed by PiecesRecievedColumn with the interceptor key
		/// "PiecesRecieved". Nothing in this class copies values between it and PiecesReceived, so
		/// the two can differ on the same row.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Int32 PiecesRecieved {
			get {
                Int32 interceptorValue;
                if (GetInterceptor<Int32>("PiecesRecieved", GetPiecesRecievedImpl, out interceptorValue))
                    return interceptorValue;
                return GetPiecesRecievedImpl();
			}
			set {
                if (!SetInterceptor("PiecesRecieved", value, SetPiecesRecievedImpl))
                    SetPiecesRecievedImpl(value); 
			}
		}

        private Int32 GetPiecesRecievedImpl() {
			// Same non-nullable Int32 unbox as PiecesReceived, on its own column.
			return (Int32)GetColumnValue(PiecesRecievedColumn, typeof(Int32), false);
		}

		private void SetPiecesRecievedImpl(Int32 value) {
			SetColumnValue(PiecesRecievedColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GrossWeightColumn {
			get {
				return this.TypedTable.GrossWeightColumn;
			}
		}
		
		/// <summary>
		/// Decimal keeps weights like 12.5 exactly, with no binary rounding. Nullable, so a row
		/// with no recorded weight reports null rather than 0, and sums over rows need
		/// GetValueOrDefault() or an explicit null check.
		/// </summary>
		[DBDataType(typeof(Decimal))]
		public virtual Nullable<Decimal> GrossWeight {
			get {
                Nullable<Decimal> interceptorValue;
                if (GetInterceptor<Nullable<Decimal>>("GrossWeight", GetGrossWeightImpl, out interceptorValue))
                    return interceptorValue;
                return GetGrossWeightImpl();
			}
			set {
                if (!SetInterceptor("GrossWeight", value, SetGrossWeightImpl))
                    SetGrossWeightImpl(value); 
			}
		}

        private Nullable<Decimal> GetGrossWeightImpl() {
			// Unboxing requires a boxed Decimal. A boxed Double in the column would throw instead
			// of converting.
			return (Nullable<Decimal>)GetColumnValue(GrossWeightColumn, typeof(Decimal), true);
		}

		private void SetGrossWeightImpl(Nullable<Decimal> value) {
			SetColumnValue(GrossWeightColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GoodsDescriptionColumn {
			get {
				return this.TypedTable.GoodsDescriptionColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 20 characters. Nothing here trims or truncates, so longer text is
		/// passed on unchanged and any enforcement happens outside this class.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(string))]
		public virtual string GoodsDescription {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("GoodsDescription", GetGoodsDescriptionImpl, out interceptorValue))
                    return interceptorValue;
                return GetGoodsDescriptionImpl();
			}
			set {
                if (!SetInterceptor("GoodsDescription", value, SetGoodsDescriptionImpl))
                    SetGoodsDescriptionImpl(value); 
			}
		}

        private string GetGoodsDescriptionImpl() {
			// Nullable string read.
			return (string)GetColumnValue(GoodsDescriptionColumn, typeof(string), true);
		}

		private void SetGoodsDescriptionImpl(string value) {
			SetColumnValue(GoodsDescriptionColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn Status1SetColumn {
			get {
				return this.TypedTable.Status1SetColumn;
			}
		}
		
		/// <summary>
		/// Despite the similar name, Status1Set holds a date and time, while Status2Set holds a
		/// nullable Boolean. Code that treats both the same way will not compile, because the two
		/// types differ.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual Nullable<DateTime> Status1Set {
			get {
                Nullable<DateTime> interceptorValue;
                if (GetInterceptor<Nullable<DateTime>>("Status1Set", GetStatus1SetImpl, out interceptorValue))
                    return interceptorValue;
                return GetStatus1SetImpl();
			}
			set {
                if (!SetInterceptor("Status1Set", value, SetStatus1SetImpl))
                    SetStatus1SetImpl(value); 
			}
		}

        private Nullable<DateTime> GetStatus1SetImpl() {
			// Nullable DateTime read. A null result means no time is stored for this status.
			return (Nullable<DateTime>)GetColumnValue(Status1SetColumn, typeof(DateTime), true);
		}

		private void SetStatus1SetImpl(Nullable<DateTime> value) {
			SetColumnValue(Status1SetColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn Status2SetColumn {
			get {
				return this.TypedTable.Status2SetColumn;
			}
		}
		
		/// <summary>
		/// Nullable Boolean with the same three states as IsMaster, so test it with == true or ==
		/// false rather than using it directly as a condition.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual Nullable<Boolean> Status2Set {
			get {
                Nullable<Boolean> interceptorValue;
                if (GetInterceptor<Nullable<Boolean>>("Status2Set", GetStatus2SetImpl, out interceptorValue))
                    return interceptorValue;
                return GetStatus2SetImpl();
			}
			set {
                if (!SetInterceptor("Status2Set", value, SetStatus2SetImpl))
                    SetStatus2SetImpl(value); 
			}
		}

        private Nullable<Boolean> GetStatus2SetImpl() {
			// Boolean type argument with a nullable cast target, as for IsMaster.
			return (Nullable<Boolean>)GetColumnValue(Status2SetColumn, typeof(Boolean), true);
		}

		private void SetStatus2SetImpl(Nullable<Boolean> value) {
			SetColumnValue(Status2SetColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CcsCreationTimeColumn {
			get {
				return this.TypedTable.CcsCreationTimeColumn;
			}
		}
		
		/// <summary>
		/// Nullable DateTime. Like every property here, this column can be written through its
		/// setter; nothing in this class makes it read-only.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual Nullable<DateTime> CcsCreationTime {
			get {
                Nullable<DateTime> interceptorValue;
                if (GetInterceptor<Nullable<DateTime>>("CcsCreationTime", GetCcsCreationTimeImpl, out interceptorValue))
                    return interceptorValue;
                return GetCcsCreationTimeImpl();
			}
			set {
                if (!SetInterceptor("CcsCreationTime", value, SetCcsCreationTimeImpl))
                    SetCcsCreationTimeImpl(value); 
			}
		}

        private Nullable<DateTime> GetCcsCreationTimeImpl() {
			// Unboxes a DateTime or returns null.
			return (Nullable<DateTime>)GetColumnValue(CcsCreationTimeColumn, typeof(DateTime), true);
		}

		private void SetCcsCreationTimeImpl(Nullable<DateTime> value) {
			SetColumnValue(CcsCreationTimeColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsSummaryTextColumn {
			get {
				return this.TypedTable.CustomsSummaryTextColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 20 characters, the same as GoodsDescription. CustomsSummaryTime is a
		/// separate column and is not set when this text changes.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(string))]
		public virtual string CustomsSummaryText {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("CustomsSummaryText", GetCustomsSummaryTextImpl, out interceptorValue))
                    return interceptorValue;
                return GetCustomsSummaryTextImpl();
			}
			set {
                if (!SetInterceptor("CustomsSummaryText", value, SetCustomsSummaryTextImpl))
                    SetCustomsSummaryTextImpl(value); 
			}
		}

        private string GetCustomsSummaryTextImpl() {
			// Nullable string read.
			return (string)GetColumnValue(CustomsSummaryTextColumn, typeof(string), true);
		}

		private void SetCustomsSummaryTextImpl(string value) {
			SetColumnValue(CustomsSummaryTextColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsSummaryTimeColumn {
			get {
				return this.TypedTable.CustomsSummaryTimeColumn;
			}
		}
		
		/// <summary>
		/// Paired by name with CustomsSummaryText, but stored and written separately. Updating one
		/// does not timestamp or clear the other.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual Nullable<DateTime> CustomsSummaryTime {
			get {
                Nullable<DateTime> interceptorValue;
                if (GetInterceptor<Nullable<DateTime>>("CustomsSummaryTime", GetCustomsSummaryTimeImpl, out interceptorValue))
                    return interceptorValue;
                return GetCustomsSummaryTimeImpl();
			}
			set {
                if (!SetInterceptor("CustomsSummaryTime", value, SetCustomsSummaryTimeImpl))
                    SetCustomsSummaryTimeImpl(value); 
			}
		}

        private Nullable<DateTime> GetCustomsSummaryTimeImpl() {
			// Nullable DateTime read.
			return (Nullable<DateTime>)GetColumnValue(CustomsSummaryTimeColumn, typeof(DateTime), true);
		}

		private void SetCustomsSummaryTimeImpl(Nullable<DateTime> value) {
			SetColumnValue(CustomsSummaryTimeColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AgentReferenceColumn {
			get {
				return this.TypedTable.AgentReferenceColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 8 characters. This is distinct from AgentCode (3) and AgentName
		/// (100), and each is read and written through its own column.
		/// </summary>
		[MaxTextLength(8)]
		[DBDataType(typeof(string))]
		public virtual string AgentReference {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("AgentReference", GetAgentReferenceImpl, out interceptorValue))
                    return interceptorValue;
                return GetAgentReferenceImpl();
			}
			set {
                if (!SetInterceptor("AgentReference", value, SetAgentReferenceImpl))
                    SetAgentReferenceImpl(value); 
			}
		}

        private string GetAgentReferenceImpl() {
			// Nullable string read, so rows without an agent reference give null.
			return (string)GetColumnValue(AgentReferenceColumn, typeof(string), true);
		}

		private void SetAgentReferenceImpl(string value) {
			SetColumnValue(AgentReferenceColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn StatusTimeColumn {
			get {
				return this.TypedTable.StatusTimeColumn;
			}
		}
		
		/// <summary>
		/// Nullable DateTime. It is not derived from Status1Set or any other column in this class.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual Nullable<DateTime> StatusTime {
			get {
                Nullable<DateTime> interceptorValue;
                if (GetInterceptor<Nullable<DateTime>>("StatusTime", GetStatusTimeImpl, out interceptorValue))
                    return interceptorValue;
                return GetStatusTimeImpl();
			}
			set {
                if (!SetInterceptor("StatusTime", value, SetStatusTimeImpl))
                    SetStatusTimeImpl(value); 
			}
		}

        private Nullable<DateTime> GetStatusTimeImpl() {
			// Nullable DateTime read.
			return (Nullable<DateTime>)GetColumnValue(StatusTimeColumn, typeof(DateTime), true);
		}

		private void SetStatusTimeImpl(Nullable<DateTime> value) {
			SetColumnValue(StatusTimeColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsPreArrivalColumn {
			get {
				return this.TypedTable.IsPreArrivalColumn;
			}
		}
		
		/// <summary>
		/// Nullable Boolean, unlike IsAgentPrearrival, which is a plain Boolean. The two are
		/// independent columns, so one can be null or false while the other is true.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual Nullable<Boolean> IsPreArrival {
			get {
                Nullable<Boolean> interceptorValue;
                if (GetInterceptor<Nullable<Boolean>>("IsPreArrival", GetIsPreArrivalImpl, out interceptorValue))
                    return interceptorValue;
                return GetIsPreArrivalImpl();
			}
			set {
                if (!SetInterceptor("IsPreArrival", value, SetIsPreArrivalImpl))
                    SetIsPreArrivalImpl(value); 
			}
		}

        private Nullable<Boolean> GetIsPreArrivalImpl() {
			// Three-state read: null, true or false.
			return (Nullable<Boolean>)GetColumnValue(IsPreArrivalColumn, typeof(Boolean), true);
		}

		private void SetIsPreArrivalImpl(Nullable<Boolean> value) {
			SetColumnValue(IsPreArrivalColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsAgentPrearrivalColumn {
			get {
				return this.TypedTable.IsAgentPrearrivalColumn;
			}
		}
		
		/// <summary>
		/// Non-nullable Boolean, matching IsAgentPrearrivalEntityColumn's false nullable flag. The
		/// getter cannot return null, so there is no way here to report "unknown".
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual Boolean IsAgentPrearrival {
			get {
                Boolean interceptorValue;
                if (GetInterceptor<Boolean>("IsAgentPrearrival", GetIsAgentPrearrivalImpl, out interceptorValue))
                    return interceptorValue;
                return GetIsAgentPrearrivalImpl();
			}
			set {
                if (!SetInterceptor("IsAgentPrearrival", value, SetIsAgentPrearrivalImpl))
                    SetIsAgentPrearrivalImpl(value); 
			}
		}

        private Boolean GetIsAgentPrearrivalImpl() {
			// Unboxing to Boolean requires a boxed bool in the column. Null would throw.
			return (Boolean)GetColumnValue(IsAgentPrearrivalColumn, typeof(Boolean), false);
		}

		private void SetIsAgentPrearrivalImpl(Boolean value) {
			SetColumnValue(IsAgentPrearrivalColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get {
				return this.TypedTable.CreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Non-nullable DateTime. Reading a row whose creation time is absent throws unless an
		/// interceptor supplies a value. Nothing in this class stamps it automatically on new rows.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get {
                DateTime interceptorValue;
                if (GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out interceptorValue))
                    return interceptorValue;
                return GetCreatedOnImpl();
			}
			set {
                if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl))
                    SetCreatedOnImpl(value); 
			}
		}

        private DateTime GetCreatedOnImpl() {
			// Flag false with an unbox to DateTime, so the column must hold a value.
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get {
				return this.TypedTable.ModifiedOnColumn;
			}
		}
		
		/// <summary>
		/// Nullable, unlike CreatedOn, so an unmodified row can report null. This class does not
		/// update it when other properties are set; a caller or interceptor has to assign it.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual Nullable<DateTime> ModifiedOn {
			get {
                Nullable<DateTime> interceptorValue;
                if (GetInterceptor<Nullable<DateTime>>("ModifiedOn", GetModifiedOnImpl, out interceptorValue))
                    return interceptorValue;
                return GetModifiedOnImpl();
			}
			set {
                if (!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl))
                    SetModifiedOnImpl(value); 
			}
		}

        private Nullable<DateTime> GetModifiedOnImpl() {
			// Nullable DateTime read.
			return (Nullable<DateTime>)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}

		private void SetModifiedOnImpl(Nullable<DateTime> value) {
			SetColumnValue(ModifiedOnColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsDeletedColumn {
			get {
				return this.TypedTable.IsDeletedColumn;
			}
		}
		
		/// <summary>
		/// Plain Boolean flag read and written like any other column. This class does not filter or
		/// hide rows where it is true: SqlWhereClause and ForceSqlDistinct return constants and
		/// ignore it.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual Boolean IsDeleted {
			get {
                Boolean interceptorValue;
                if (GetInterceptor<Boolean>("IsDeleted", GetIsDeletedImpl, out interceptorValue))
                    return interceptorValue;
                return GetIsDeletedImpl();
			}
			set {
                if (!SetInterceptor("IsDeleted", value, SetIsDeletedImpl))
                    SetIsDeletedImpl(value); 
			}
		}

        private Boolean GetIsDeletedImpl() {
			// The unbox to Boolean needs a stored value. IsDeletedEntityColumn is declared not
			// nullable.
			return (Boolean)GetColumnValue(IsDeletedColumn, typeof(Boolean), false);
		}

		private void SetIsDeletedImpl(Boolean value) {
			SetColumnValue(IsDeletedColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsStatusIDColumn {
			get {
				return this.TypedTable.CustomsStatusIDColumn;
			}
		}
		
		/// <summary>
		/// Identifier for the customs status, kept separately from the CustomsStatusCode text.
		/// Setting this Guid does not refresh the code column on the same row.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> CustomsStatusID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("CustomsStatusID", GetCustomsStatusIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetCustomsStatusIDImpl();
			}
			set {
                if (!SetInterceptor("CustomsStatusID", value, SetCustomsStatusIDImpl))
                    SetCustomsStatusIDImpl(value); 
			}
		}

        private Nullable<Guid> GetCustomsStatusIDImpl() {
			// Nullable Guid read.
			return (Nullable<Guid>)GetColumnValue(CustomsStatusIDColumn, typeof(Guid), true);
		}

		private void SetCustomsStatusIDImpl(Nullable<Guid> value) {
			SetColumnValue(CustomsStatusIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InventoryStatusIDColumn {
			get {
				return this.TypedTable.InventoryStatusIDColumn;
			}
		}
		
		/// <summary>
		/// Inventory status appears twice in the row: this nullable Guid and the InventoryStatus
		/// text column, limited to 45 characters. They are written independently, so a caller
		/// changing the status must set both to keep them consistent.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> InventoryStatusID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("InventoryStatusID", GetInventoryStatusIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetInventoryStatusIDImpl();
			}
			set {
                if (!SetInterceptor("InventoryStatusID", value, SetInventoryStatusIDImpl))
                    SetInventoryStatusIDImpl(value); 
			}
		}

        private Nullable<Guid> GetInventoryStatusIDImpl() {
			// Nullable Guid read.
			return (Nullable<Guid>)GetColumnValue(InventoryStatusIDColumn, typeof(Guid), true);
		}

		private void SetInventoryStatusIDImpl(Nullable<Guid> value) {
			SetColumnValue(InventoryStatusIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SdcCodeIDColumn {
			get {
				return this.TypedTable.SdcCodeIDColumn;
			}
		}
		
		/// <summary>
		/// Guid counterpart of the one-character SdcCode text column. The two are independent in
		/// this class.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> SdcCodeID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("SdcCodeID", GetSdcCodeIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetSdcCodeIDImpl();
			}
			set {
                if (!SetInterceptor("SdcCodeID", value, SetSdcCodeIDImpl))
                    SetSdcCodeIDImpl(value); 
			}
		}

        private Nullable<Guid> GetSdcCodeIDImpl() {
			// Nullable Guid read.
			return (Nullable<Guid>)GetColumnValue(SdcCodeIDColumn, typeof(Guid), true);
		}

		private void SetSdcCodeIDImpl(Nullable<Guid> value) {
			SetColumnValue(SdcCodeIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CarrierIDColumn {
			get {
				return this.TypedTable.CarrierIDColumn;
			}
		}
		
		/// <summary>
		/// Carrier data is split over CarrierID, AirCarrierCode and CarrierName. A write to one
		/// goes through its own interceptor key and column only.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> CarrierID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("CarrierID", GetCarrierIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetCarrierIDImpl();
			}
			set {
                if (!SetInterceptor("CarrierID", value, SetCarrierIDImpl))
                    SetCarrierIDImpl(value); 
			}
		}

        private Nullable<Guid> GetCarrierIDImpl() {
			// Nullable Guid read.
			return (Nullable<Guid>)GetColumnValue(CarrierIDColumn, typeof(Guid), true);
		}

		private void SetCarrierIDImpl(Nullable<Guid> value) {
			SetColumnValue(CarrierIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FinalisedColumn {
			get {
				return this.TypedTable.FinalisedColumn;
			}
		}
		
		/// <summary>
		/// Despite its name, Finalised holds a nullable DateTime, not a Boolean. Callers test
		/// whether it is finalised with Finalised.HasValue.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual Nullable<DateTime> Finalised {
			get {
                Nullable<DateTime> interceptorValue;
                if (GetInterceptor<Nullable<DateTime>>("Finalised", GetFinalisedImpl, out interceptorValue))
                    return interceptorValue;
                return GetFinalisedImpl();
			}
			set {
                if (!SetInterceptor("Finalised", value, SetFinalisedImpl))
                    SetFinalisedImpl(value); 
			}
		}

        private Nullable<DateTime> GetFinalisedImpl() {
			// Nullable DateTime read. Null means no finalisation time is stored.
			return (Nullable<DateTime>)GetColumnValue(FinalisedColumn, typeof(DateTime), true);
		}

		private void SetFinalisedImpl(Nullable<DateTime> value) {
			SetColumnValue(FinalisedColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ParentAirWaybillIdColumn {
			get {
				return this.TypedTable.ParentAirWaybillIdColumn;
			}
		}
		
		/// <summary>
		/// The name ends in "Id", not "ID" like the other identifiers, and the interceptor key
		/// string uses the same casing. A lookup by "ParentAirWaybillID" would not match this
		/// property.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> ParentAirWaybillId {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("ParentAirWaybillId", GetParentAirWaybillIdImpl, out interceptorValue))
                    return interceptorValue;
                return GetParentAirWaybillIdImpl();
			}
			set {
                if (!SetInterceptor("ParentAirWaybillId", value, SetParentAirWaybillIdImpl))
                    SetParentAirWaybillIdImpl(value); 
			}
		}

        private Nullable<Guid> GetParentAirWaybillIdImpl() {
			// Nullable Guid read, so a row with no parent gives null.
			return (Nullable<Guid>)GetColumnValue(ParentAirWaybillIdColumn, typeof(Guid), true);
		}

		private void SetParentAirWaybillIdImpl(Nullable<Guid> value) {
			SetColumnValue(ParentAirWaybillIdColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ReceiptLocationIDColumn {
			get {
				return this.TypedTable.ReceiptLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Nullable Guid, separate from OriginLocationID and DestinationLocationID. This class does
		/// not relate them.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> ReceiptLocationID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("ReceiptLocationID", GetReceiptLocationIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetReceiptLocationIDImpl();
			}
			set {
                if (!SetInterceptor("ReceiptLocationID", value, SetReceiptLocationIDImpl))
                    SetReceiptLocationIDImpl(value); 
			}
		}

        private Nullable<Guid> GetReceiptLocationIDImpl() {
			// Nullable Guid read.
			return (Nullable<Guid>)GetColumnValue(ReceiptLocationIDColumn, typeof(Guid), true);
		}

		private void SetReceiptLocationIDImpl(Nullable<Guid> value) {
			SetColumnValue(ReceiptLocationIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AgentCodeColumn {
			get {
				return this.TypedTable.AgentCodeColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 3 characters. It is the only string property read with the nullable
		/// flag false, matching AgentCodeEntityColumn.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string AgentCode {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("AgentCode", GetAgentCodeImpl, out interceptorValue))
                    return interceptorValue;
                return GetAgentCodeImpl();
			}
			set {
                if (!SetInterceptor("AgentCode", value, SetAgentCodeImpl))
                    SetAgentCodeImpl(value); 
			}
		}

        private string GetAgentCodeImpl() {
			// The string cast itself accepts null, so the false flag is the only difference from
			// the other text reads here. What it changes is decided inside GetColumnValue.
			return (string)GetColumnValue(AgentCodeColumn, typeof(string), false);
		}

		private void SetAgentCodeImpl(string value) {
			SetColumnValue(AgentCodeColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AgentNameColumn {
			get {
				return this.TypedTable.AgentNameColumn;
			}
		}
		
		/// <summary>
		/// The longest declared text limit in this class, 100 characters, as metadata only.
		/// </summary>
		[MaxTextLength(100)]
		[DBDataType(typeof(string))]
		public virtual string AgentName {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("AgentName", GetAgentNameImpl, out interceptorValue))
                    return interceptorValue;
                return GetAgentNameImpl();
			}
			set {
                if (!SetInterceptor("AgentName", value, SetAgentNameImpl))
                    SetAgentNameImpl(value); 
			}
		}

        private string GetAgentNameImpl() {
			// Nullable string read.
			return (string)GetColumnValue(AgentNameColumn, typeof(string), true);
		}

		private void SetAgentNameImpl(string value) {
			SetColumnValue(AgentNameColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ShedCodeColumn {
			get {
				return this.TypedTable.ShedCodeColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 3 characters. It is not kept in step with ShedID by this class.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string ShedCode {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("ShedCode", GetShedCodeImpl, out interceptorValue))
                    return interceptorValue;
                return GetShedCodeImpl();
			}
			set {
                if (!SetInterceptor("ShedCode", value, SetShedCodeImpl))
                    SetShedCodeImpl(value); 
			}
		}

        private string GetShedCodeImpl() {
			// Nullable string read.
			return (string)GetColumnValue(ShedCodeColumn, typeof(string), true);
		}

		private void SetShedCodeImpl(string value) {
			SetColumnValue(ShedCodeColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ShedLocationColumn {
			get {
				return this.TypedTable.ShedLocationColumn;
			}
		}
		
		/// <summary>
		/// Same 3-character attribute limit as ShedCode. It is a separate column with its own key.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string ShedLocation {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("ShedLocation", GetShedLocationImpl, out interceptorValue))
                    return interceptorValue;
                return GetShedLocationImpl();
			}
			set {
                if (!SetInterceptor("ShedLocation", value, SetShedLocationImpl))
                    SetShedLocationImpl(value); 
			}
		}

        private string GetShedLocationImpl() {
			// Nullable string read.
			return (string)GetColumnValue(ShedLocationColumn, typeof(string), true);
		}

		private void SetShedLocationImpl(string value) {
			SetColumnValue(ShedLocationColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OriginPortColumn {
			get {
				return this.TypedTable.OriginPortColumn;
			}
		}
		
		/// <summary>
		/// OriginPort (3 characters) and OriginPortName (35 characters) are separate columns.
		/// Setting a new port code leaves the stored name unchanged.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string OriginPort {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("OriginPort", GetOriginPortImpl, out interceptorValue))
                    return interceptorValue;
                return GetOriginPortImpl();
			}
			set {
                if (!SetInterceptor("OriginPort", value, SetOriginPortImpl))
                    SetOriginPortImpl(value); 
			}
		}

        private string GetOriginPortImpl() {
			// Nullable string read.
			return (string)GetColumnValue(OriginPortColumn, typeof(string), true);
		}

		private void SetOriginPortImpl(string value) {
			SetColumnValue(OriginPortColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OriginPortNameColumn {
			get {
				return this.TypedTable.OriginPortNameColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 35 characters, the same as the other name columns,
		/// DestinationPortName and CarrierName.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string OriginPortName {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("OriginPortName", GetOriginPortNameImpl, out interceptorValue))
                    return interceptorValue;
                return GetOriginPortNameImpl();
			}
			set {
                if (!SetInterceptor("OriginPortName", value, SetOriginPortNameImpl))
                    SetOriginPortNameImpl(value); 
			}
		}

        private string GetOriginPortNameImpl() {
			// Nullable string read.
			return (string)GetColumnValue(OriginPortNameColumn, typeof(string), true);
		}

		private void SetOriginPortNameImpl(string value) {
			SetColumnValue(OriginPortNameColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DestinationPortColumn {
			get {
				return this.TypedTable.DestinationPortColumn;
			}
		}
		
		/// <summary>
		/// Counterpart of OriginPort, limited to 3 characters and independent of
		/// DestinationLocationID.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string DestinationPort {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("DestinationPort", GetDestinationPortImpl, out interceptorValue))
                    return interceptorValue;
                return GetDestinationPortImpl();
			}
			set {
                if (!SetInterceptor("DestinationPort", value, SetDestinationPortImpl))
                    SetDestinationPortImpl(value); 
			}
		}

        private string GetDestinationPortImpl() {
			// Nullable string read.
			return (string)GetColumnValue(DestinationPortColumn, typeof(string), true);
		}

		private void SetDestinationPortImpl(string value) {
			SetColumnValue(DestinationPortColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DestinationPortNameColumn {
			get {
				return this.TypedTable.DestinationPortNameColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 35 characters.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string DestinationPortName {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("DestinationPortName", GetDestinationPortNameImpl, out interceptorValue))
                    return interceptorValue;
                return GetDestinationPortNameImpl();
			}
			set {
                if (!SetInterceptor("DestinationPortName", value, SetDestinationPortNameImpl))
                    SetDestinationPortNameImpl(value); 
			}
		}

        private string GetDestinationPortNameImpl() {
			// Nullable string read.
			return (string)GetColumnValue(DestinationPortNameColumn, typeof(string), true);
		}

		private void SetDestinationPortNameImpl(string value) {
			SetColumnValue(DestinationPortNameColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PortOfArrivalColumn {
			get {
				return this.TypedTable.PortOfArrivalColumn;
			}
		}
		
		/// <summary>
		/// A third 3-character port column, next to OriginPort and DestinationPort. This class does
		/// not derive it from either one.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string PortOfArrival {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("PortOfArrival", GetPortOfArrivalImpl, out interceptorValue))
                    return interceptorValue;
                return GetPortOfArrivalImpl();
			}
			set {
                if (!SetInterceptor("PortOfArrival", value, SetPortOfArrivalImpl))
                    SetPortOfArrivalImpl(value); 
			}
		}

        private string GetPortOfArrivalImpl() {
			// Nullable string read.
			return (string)GetColumnValue(PortOfArrivalColumn, typeof(string), true);
		}

		private void SetPortOfArrivalImpl(string value) {
			SetColumnValue(PortOfArrivalColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirCarrierCodeColumn {
			get {
				return this.TypedTable.AirCarrierCodeColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 3 characters. It is text stored beside the CarrierID Guid, and
		/// neither is updated from the other.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string AirCarrierCode {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("AirCarrierCode", GetAirCarrierCodeImpl, out interceptorValue))
                    return interceptorValue;
                return GetAirCarrierCodeImpl();
			}
			set {
                if (!SetInterceptor("AirCarrierCode", value, SetAirCarrierCodeImpl))
                    SetAirCarrierCodeImpl(value); 
			}
		}

        private string GetAirCarrierCodeImpl() {
			// Nullable string read.
			return (string)GetColumnValue(AirCarrierCodeColumn, typeof(string), true);
		}

		private void SetAirCarrierCodeImpl(string value) {
			SetColumnValue(AirCarrierCodeColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CarrierNameColumn {
			get {
				return this.TypedTable.CarrierNameColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 35 characters.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string CarrierName {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("CarrierName", GetCarrierNameImpl, out interceptorValue))
                    return interceptorValue;
                return GetCarrierNameImpl();
			}
			set {
                if (!SetInterceptor("CarrierName", value, SetCarrierNameImpl))
                    SetCarrierNameImpl(value); 
			}
		}

        private string GetCarrierNameImpl() {
			// Nullable string read.
			return (string)GetColumnValue(CarrierNameColumn, typeof(string), true);
		}

		private void SetCarrierNameImpl(string value) {
			SetColumnValue(CarrierNameColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SdcCodeColumn {
			get {
				return this.TypedTable.SdcCodeColumn;
			}
		}
		
		/// <summary>
		/// Single-character limit by attribute. A value such as "AB" is still passed to
		/// SetColumnValue by this setter, so any rejection happens outside this class.
		/// </summary>
		[MaxTextLength(1)]
		[DBDataType(typeof(string))]
		public virtual string SdcCode {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("SdcCode", GetSdcCodeImpl, out interceptorValue))
                    return interceptorValue;
                return GetSdcCodeImpl();
			}
			set {
                if (!SetInterceptor("SdcCode", value, SetSdcCodeImpl))
                    SetSdcCodeImpl(value); 
			}
		}

        private string GetSdcCodeImpl() {
			// Nullable string read.
			return (string)GetColumnValue(SdcCodeColumn, typeof(string), true);
		}

		private void SetSdcCodeImpl(string value) {
			SetColumnValue(SdcCodeColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InventoryStatusColumn {
			get {
				return this.TypedTable.InventoryStatusColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 45 characters. This is the text form of the status whose identifier
		/// is InventoryStatusID.
		/// </summary>
		[MaxTextLength(45)]
		[DBDataType(typeof(string))]
		public virtual string InventoryStatus {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("InventoryStatus", GetInventoryStatusImpl, out interceptorValue))
                    return interceptorValue;
                return GetInventoryStatusImpl();
			}
			set {
                if (!SetInterceptor("InventoryStatus", value, SetInventoryStatusImpl))
                    SetInventoryStatusImpl(value); 
			}
		}

        private string GetInventoryStatusImpl() {
			// Nullable string read.
			return (string)GetColumnValue(InventoryStatusColumn, typeof(string), true);
		}

		private void SetInventoryStatusImpl(string value) {
			SetColumnValue(InventoryStatusColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn JobHeaderIDColumn {
			get {
				return this.TypedTable.JobHeaderIDColumn;
			}
		}
		
		/// <summary>
		/// Nullable Guid. JobReference and JobTypeID are separate columns, so a row can hold a job
		/// header with no reference text, or the reverse.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> JobHeaderID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("JobHeaderID", GetJobHeaderIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetJobHeaderIDImpl();
			}
			set {
                if (!SetInterceptor("JobHeaderID", value, SetJobHeaderIDImpl))
                    SetJobHeaderIDImpl(value); 
			}
		}

        private Nullable<Guid> GetJobHeaderIDImpl() {
			// Nullable Guid read.
			return (Nullable<Guid>)GetColumnValue(JobHeaderIDColumn, typeof(Guid), true);
		}

		private void SetJobHeaderIDImpl(Nullable<Guid> value) {
			SetColumnValue(JobHeaderIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn JobReferenceColumn {
			get {
				return this.TypedTable.JobReferenceColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 18 characters.
		/// </summary>
		[MaxTextLength(18)]
		[DBDataType(typeof(string))]
		public virtual string JobReference {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("JobReference", GetJobReferenceImpl, out interceptorValue))
                    return interceptorValue;
                return GetJobReferenceImpl();
			}
			set {
                if (!SetInterceptor("JobReference", value, SetJobReferenceImpl))
                    SetJobReferenceImpl(value); 
			}
		}

        private string GetJobReferenceImpl() {
			// Nullable string read.
			return (string)GetColumnValue(JobReferenceColumn, typeof(string), true);
		}

		private void SetJobReferenceImpl(string value) {
			SetColumnValue(JobReferenceColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsStatusCodeColumn {
			get {
				return this.TypedTable.CustomsStatusCodeColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 2 characters. It is stored beside CustomsStatusID and updated
		/// separately.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]
		public virtual string CustomsStatusCode {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("CustomsStatusCode", GetCustomsStatusCodeImpl, out interceptorValue))
                    return interceptorValue;
                return GetCustomsStatusCodeImpl();
			}
			set {
                if (!SetInterceptor("CustomsStatusCode", value, SetCustomsStatusCodeImpl))
                    SetCustomsStatusCodeImpl(value); 
			}
		}

        private string GetCustomsStatusCodeImpl() {
			// Nullable string read.
			return (string)GetColumnValue(CustomsStatusCodeColumn, typeof(string), true);
		}

		private void SetCustomsStatusCodeImpl(string value) {
			SetColumnValue(CustomsStatusCodeColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NumberOfChildrenColumn {
			get {
				return this.TypedTable.NumberOfChildrenColumn;
			}
		}
		
		/// <summary>
		/// Nullable Int32 stored as a column value. This class does not count related rows, so it
		/// changes only when a caller or interceptor sets it. A null means no count is stored,
		/// which differs from 0.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Nullable<Int32> NumberOfChildren {
			get {
                Nullable<Int32> interceptorValue;
                if (GetInterceptor<Nullable<Int32>>("NumberOfChildren", GetNumberOfChildrenImpl, out interceptorValue))
                    return interceptorValue;
                return GetNumberOfChildrenImpl();
			}
			set {
                if (!SetInterceptor("NumberOfChildren", value, SetNumberOfChildrenImpl))
                    SetNumberOfChildrenImpl(value); 
			}
		}

        private Nullable<Int32> GetNumberOfChildrenImpl() {
			// The unbox needs a boxed Int32 or a null reference.
			return (Nullable<Int32>)GetColumnValue(NumberOfChildrenColumn, typeof(Int32), true);
		}

		private void SetNumberOfChildrenImpl(Nullable<Int32> value) {
			SetColumnValue(NumberOfChildrenColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn JobTypeIDColumn {
			get {
				return this.TypedTable.JobTypeIDColumn;
			}
		}
		
		/// <summary>
		/// Nullable Guid. It is independent of JobHeaderID in this class.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> JobTypeID {
			get {
                Nullable<Guid> interceptorValue;
                if (GetInterceptor<Nullable<Guid>>("JobTypeID", GetJobTypeIDImpl, out interceptorValue))
                    return interceptorValue;
                return GetJobTypeIDImpl();
			}
			set {
                if (!SetInterceptor("JobTypeID", value, SetJobTypeIDImpl))
                    SetJobTypeIDImpl(value); 
			}
		}

        private Nullable<Guid> GetJobTypeIDImpl() {
			// Nullable Guid read.
			return (Nullable<Guid>)GetColumnValue(JobTypeIDColumn, typeof(Guid), true);
		}

		private void SetJobTypeIDImpl(Nullable<Guid> value) {
			SetColumnValue(JobTypeIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn KeyColumn {
			get {
				return this.TypedTable.KeyColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 27 characters. KeyEntityColumn and AgentInventoryIDEntityColumn are
		/// the only two EntityColumn declarations with the second Boolean flag set. Unlike
		/// AgentInventoryID, Key is declared nullable, so its getter can return null.
		/// </summary>
		[MaxTextLength(27)]
		[DBDataType(typeof(string))]
		public virtual string Key {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("Key", GetKeyImpl, out interceptorValue))
                    return interceptorValue;
                return GetKeyImpl();
			}
			set {
                if (!SetInterceptor("Key", value, SetKeyImpl))
                    SetKeyImpl(value); 
			}
		}

        private string GetKeyImpl() {
			// Nullable string read, with null passing through the cast unchanged.
			return (string)GetColumnValue(KeyColumn, typeof(string), true);
		}

		private void SetKeyImpl(string value) {
			SetColumnValue(KeyColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ExternalReferenceColumn {
			get {
				return this.TypedTable.ExternalReferenceColumn;
			}
		}
		
		/// <summary>
		/// Attribute limit of 35 characters. It is the last column property, and its EntityColumn
		/// is the last entry in the list below.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string ExternalReference {
			get {
                string interceptorValue;
                if (GetInterceptor<string>("ExternalReference", GetExternalReferenceImpl, out interceptorValue))
                    return interceptorValue;
                return GetExternalReferenceImpl();
			}
			set {
                if (!SetInterceptor("ExternalReference", value, SetExternalReferenceImpl))
                    SetExternalReferenceImpl(value); 
			}
		}

        private string GetExternalReferenceImpl() {
			// Nullable string read, like the other text columns.
			return (string)GetColumnValue(ExternalReferenceColumn, typeof(string), true);
		}

		/// <summary>
		/// Like every Set…Impl here, this writes straight to the column with no validation or
		/// conversion. The public setter calls it only when SetInterceptor returns false.
		/// </summary>
		private void SetExternalReferenceImpl(string value) {
			SetColumnValue(ExternalReferenceColumn, value);
		}

        #region EntityColumns
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.AgentInventoryID property. 
        /// </summary>
        public static readonly EntityColumn AgentInventoryIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "AgentInventoryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.ErtsInventoryID property. 
        /// </summary>
        public static readonly EntityColumn ErtsInventoryIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "ErtsInventoryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.NominatedAgentID property. 
        /// </summary>
        public static readonly EntityColumn NominatedAgentIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "NominatedAgentID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.AirWaybillPrefix property. 
        /// </summary>
        public static readonly EntityColumn AirWaybillPrefixEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "AirWaybillPrefix", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.AirWaybillMaster property. 
        /// </summary>
        public static readonly EntityColumn AirWaybillMasterEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "AirWaybillMaster", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.AirWaybillHouse property. 
        /// </summary>
        public static readonly EntityColumn AirWaybillHouseEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "AirWaybillHouse", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.AirWaybillSplitReference property. 
        /// </summary>
        public static readonly EntityColumn AirWaybillSplitReferenceEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "AirWaybillSplitReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.OriginLocationID property. 
        /// </summary>
        public static readonly EntityColumn OriginLocationIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "OriginLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.DestinationLocationID property. 
        /// </summary>
        public static readonly EntityColumn DestinationLocationIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "DestinationLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.ShedID property. 
        /// </summary>
        public static readonly EntityColumn ShedIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "ShedID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.IsMaster property. 
        /// </summary>
        public static readonly EntityColumn IsMasterEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "IsMaster", typeof(System.Boolean), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.FlightNumber property. 
        /// </summary>
        public static readonly EntityColumn FlightNumberEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "FlightNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.FlightDate property. 
        /// </summary>
        public static readonly EntityColumn FlightDateEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "FlightDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.PiecesExpected property. 
        /// </summary>
        public static readonly EntityColumn PiecesExpectedEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "PiecesExpected", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.PiecesReceived property. 
        /// </summary>
        public static readonly EntityColumn PiecesReceivedEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "PiecesReceived", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.PiecesRecieved property. 
        /// </summary>
        public static readonly EntityColumn PiecesRecievedEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "PiecesRecieved", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.GrossWeight property. 
        /// </summary>
        public static readonly EntityColumn GrossWeightEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "GrossWeight", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.GoodsDescription property. 
        /// </summary>
        public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "GoodsDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.Status1Set property. 
        /// </summary>
        public static readonly EntityColumn Status1SetEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "Status1Set", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.Status2Set property. 
        /// </summary>
        public static readonly EntityColumn Status2SetEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "Status2Set", typeof(System.Boolean), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.CcsCreationTime property. 
        /// </summary>
        public static readonly EntityColumn CcsCreationTimeEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "CcsCreationTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.CustomsSummaryText property. 
        /// </summary>
        public static readonly EntityColumn CustomsSummaryTextEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "CustomsSummaryText", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.CustomsSummaryTime property. 
        /// </summary>
        public static readonly EntityColumn CustomsSummaryTimeEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "CustomsSummaryTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.AgentReference property. 
        /// </summary>
        public static readonly EntityColumn AgentReferenceEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "AgentReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.StatusTime property. 
        /// </summary>
        public static readonly EntityColumn StatusTimeEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "StatusTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.IsPreArrival property. 
        /// </summary>
        public static readonly EntityColumn IsPreArrivalEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "IsPreArrival", typeof(System.Boolean), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.IsAgentPrearrival property. 
        /// </summary>
        public static readonly EntityColumn IsAgentPrearrivalEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "IsAgentPrearrival", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.CreatedOn property. 
        /// </summary>
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.ModifiedOn property. 
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.IsDeleted property. 
        /// </summary>
        public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.CustomsStatusID property. 
        /// </summary>
        public static readonly EntityColumn CustomsStatusIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "CustomsStatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.InventoryStatusID property. 
        /// </summary>
        public static readonly EntityColumn InventoryStatusIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "InventoryStatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.SdcCodeID property. 
        /// </summary>
        public static readonly EntityColumn SdcCodeIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "SdcCodeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.CarrierID property. 
        /// </summary>
        public static readonly EntityColumn CarrierIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "CarrierID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.Finalised property. 
        /// </summary>
        public static readonly EntityColumn FinalisedEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "Finalised", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.ParentAirWaybillId property. 
        /// </summary>
        public static readonly EntityColumn ParentAirWaybillIdEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "ParentAirWaybillId", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.ReceiptLocationID property. 
        /// </summary>
        public static readonly EntityColumn ReceiptLocationIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "ReceiptLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.AgentCode property. 
        /// </summary>
        public static readonly EntityColumn AgentCodeEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "AgentCode", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.AgentName property. 
        /// </summary>
        public static readonly EntityColumn AgentNameEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "AgentName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.ShedCode property. 
        /// </summary>
        public static readonly EntityColumn ShedCodeEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "ShedCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.ShedLocation property. 
        /// </summary>
        public static readonly EntityColumn ShedLocationEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "ShedLocation", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.OriginPort property. 
        /// </summary>
        public static readonly EntityColumn OriginPortEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "OriginPort", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.OriginPortName property. 
        /// </summary>
        public static readonly EntityColumn OriginPortNameEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "OriginPortName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.DestinationPort property. 
        /// </summary>
        public static readonly EntityColumn DestinationPortEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "DestinationPort", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.DestinationPortName property. 
        /// </summary>
        public static readonly EntityColumn DestinationPortNameEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "DestinationPortName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.PortOfArrival property. 
        /// </summary>
        public static readonly EntityColumn PortOfArrivalEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "PortOfArrival", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.AirCarrierCode property. 
        /// </summary>
        public static readonly EntityColumn AirCarrierCodeEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "AirCarrierCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.CarrierName property. 
        /// </summary>
        public static readonly EntityColumn CarrierNameEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "CarrierName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.SdcCode property. 
        /// </summary>
        public static readonly EntityColumn SdcCodeEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "SdcCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.InventoryStatus property. 
        /// </summary>
        public static readonly EntityColumn InventoryStatusEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "InventoryStatus", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.JobHeaderID property. 
        /// </summary>
        public static readonly EntityColumn JobHeaderIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "JobHeaderID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.JobReference property. 
        /// </summary>
        public static readonly EntityColumn JobReferenceEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "JobReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.CustomsStatusCode property. 
        /// </summary>
        public static readonly EntityColumn CustomsStatusCodeEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "CustomsStatusCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.NumberOfChildren property. 
        /// </summary>
        public static readonly EntityColumn NumberOfChildrenEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "NumberOfChildren", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.JobTypeID property. 
        /// </summary>
        public static readonly EntityColumn JobTypeIDEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "JobTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.Key property. 
        /// </summary>
        public static readonly EntityColumn KeyEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "Key", typeof(System.String), true, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntityColumn for the ListAgentInventoryView.ExternalReference property. 
        /// </summary>
        public static readonly EntityColumn ExternalReferenceEntityColumn = new EntityColumn(typeof(ListAgentInventoryView), "ExternalReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        #endregion
	}
}
