/*
 * Exposes each column of a ListDepViewDataTable row as a typed, overridable property, and
 * publishes static EntityColumn descriptors for the same columns. Every property follows one path.
 * The public accessor first offers the read or write to the inherited GetInterceptor or
 * SetInterceptor under the property's name. Only when that declines does it call a private Impl
 * method, which uses GetColumnValue or SetColumnValue on the column found through TypedTable. A
 * row must belong to a ListDepViewDataTable before any property is touched. The boolean each Impl
 * getter passes to GetColumnValue equals the first boolean of that column's EntityColumn
 * descriptor.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlTypes;

	using FensaFen.Persistence;
	using FensaFen.Util;
	using FensaFen.Persistence.Rdb;



	/// <summary>
	/// The class is abstract, so only a derived row type is created, through the DataRowBuilder
	/// constructor that the DataTable machinery supplies. It declares no instance fields of its
	/// own, only static descriptors. Every value lives in the underlying DataRow, so two wrappers
	/// over the same row see the same data.
	/// </summary>
	[Serializable]
	public abstract class ListDepViewDataRow: CYRETIXBusinessObject, IRdbEntity {

		#region Constructor and TypedTable
		/// <summary>
		/// Initializes a new instance of the ListDepViewDataRow class.  
		/// </summary>
		protected ListDepViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// Casts the inherited Table to ListDepViewDataTable. Every column accessor below goes
		/// through this cast, so a row whose table is of another type throws InvalidCastException
		/// on the first property access.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ListDepViewDataTable TypedTable { get { return (ListDepViewDataTable)Table; } }

		/// <summary>
		/// Being static and marked new, this hides any inherited static of the same name rather
		/// than overriding it. The result depends on the type named at the call, so
		/// ListDepViewDataRow.GetTableType() yields typeof(ListDepViewDataTable).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() { return typeof(ListDepViewDataTable); }
		#endregion

				#region SqlWhereClause
		/// <summary>
		/// Gets the Where SQL clause to be appended when refreshing entities of this type.
		/// </summary>
		/// <remarks>This property is for advanced purposes only.</remarks>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {get{return "";}}
		#endregion

		#region ForceSqlDistinct
		/// <summary>
		/// Gets whether the Select SQL to be sent to the database should
		/// specify the "Distinct" keyword.
		/// </summary>
		/// <remarks>This property is for advanced purposes only.</remarks>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {get{return false;}}
		#endregion

		#region DepHeaderIDColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="DepHeaderID"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DepHeaderIDColumn {get {return TypedTable.DepHeaderIDColumn;}}

		/// <summary>
		/// Gets/sets the DepHeaderID property.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid DepHeaderID {
			// GetInterceptor receives the property name and a lambda that performs the plain read,
			// so an interceptor can consult or wrap the stored value. A true return makes retVal
			// the answer. On a false return, GetDepHeaderIDImpl is called here regardless of
			// whether the interceptor already ran the lambda.
			get { Guid retVal; return GetInterceptor("DepHeaderID", ()=>GetDepHeaderIDImpl(), out retVal) ? retVal : GetDepHeaderIDImpl(); }
			// SetInterceptor is handed the Impl method as a delegate, so it can perform the write
			// itself. A true return means the write is handled there and nothing more happens. A
			// false return writes the value straight to the column. The key is the literal
			// property name, so renaming the property without updating this string would give
			// interceptors a stale key.
			set { if (!SetInterceptor("DepHeaderID", value, SetDepHeaderIDImpl)) SetDepHeaderIDImpl(value); }
		}

		/// <summary>
		/// The false flag matches the first boolean of DepHeaderIDEntityColumn. The unboxing cast
		/// to Guid needs GetColumnValue to return a boxed Guid: a null result would throw
		/// NullReferenceException and another type would throw InvalidCastException at the cast.
		/// </summary>
		private Guid GetDepHeaderIDImpl() {return (Guid)GetColumnValue(DepHeaderIDColumn, typeof(Guid), false);}
		/// <summary>
		/// Uses the virtual DepHeaderIDColumn, so a subclass that overrides that accessor redirects
		/// both this write and the read above to another column.
		/// </summary>
		private void SetDepHeaderIDImpl(Guid value)  {SetColumnValue(DepHeaderIDColumn, value);}
		#endregion

		#region DepLocationColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="DepLocation"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DepLocationColumn {get {return TypedTable.DepLocationColumn;}}

		/// <summary>
		/// Gets/sets the DepLocation property.
		/// </summary>
		[MaxTextLength(6)]
		[DBDataType(typeof(string))]
		public virtual string DepLocation {
			// This follows the same interception pattern with a string out variable. An
			// interceptor can return true with a null value, and that null is returned as is
			// instead of falling back to the column.
			get { string retVal; return GetInterceptor("DepLocation", ()=>GetDepLocationImpl(), out retVal) ? retVal : GetDepLocationImpl(); }
			// Nothing on this path checks the value against MaxTextLength(6); within this class
			// the attribute is only metadata.
			set { if (!SetInterceptor("DepLocation", value, SetDepLocationImpl)) SetDepLocationImpl(value); }
		}

		/// <summary>
		/// Passes true, matching DepLocationEntityColumn. The reference cast to string lets a null
		/// result come back as null, while a value of another type throws InvalidCastException.
		/// </summary>
		private string GetDepLocationImpl() {return (string)GetColumnValue(DepLocationColumn, typeof(string), true);}
		/// <summary>
		/// A null value is handed to SetColumnValue unchanged; how it is stored is decided there.
		/// </summary>
		private void SetDepLocationImpl(string value)  {SetColumnValue(DepLocationColumn, value);}
		#endregion

		#region JobReferenceColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="JobReference"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn JobReferenceColumn {get {return TypedTable.JobReferenceColumn;}}

		/// <summary>
		/// Gets/sets the JobReference property.
		/// </summary>
		[MaxTextLength(18)]
		[DBDataType(typeof(string))]
		public virtual string JobReference {
			// The same interception path applies. If the interceptor declines, the value always
			// comes from JobReferenceColumn.
			get { string retVal; return GetInterceptor("JobReference", ()=>GetJobReferenceImpl(), out retVal) ? retVal : GetJobReferenceImpl(); }
			set { if (!SetInterceptor("JobReference", value, SetJobReferenceImpl)) SetJobReferenceImpl(value); }
		}

		/// <summary>
		/// Unlike DepLocation this passes false, as JobReferenceEntityColumn does. The string cast
		/// itself would still accept a null result.
		/// </summary>
		private string GetJobReferenceImpl() {return (string)GetColumnValue(JobReferenceColumn, typeof(string), false);}
		private void SetJobReferenceImpl(string value)  {SetColumnValue(JobReferenceColumn, value);}
		#endregion

		#region DeclarationUcrColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="DeclarationUcr"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DeclarationUcrColumn {get {return TypedTable.DeclarationUcrColumn;}}

		/// <summary>
		/// Gets/sets the DeclarationUcr property.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string DeclarationUcr {
			// Reads go through the interceptor keyed "DeclarationUcr". This key is separate from
			// the one used by DeclarationUcrPartNumber, so intercepting one property does not
			// touch the other.
			get { string retVal; return GetInterceptor("DeclarationUcr", ()=>GetDeclarationUcrImpl(), out retVal) ? retVal : GetDeclarationUcrImpl(); }
			set { if (!SetInterceptor("DeclarationUcr", value, SetDeclarationUcrImpl)) SetDeclarationUcrImpl(value); }
		}

		/// <summary>
		/// Passes true, in step with DeclarationUcrEntityColumn. The MaxTextLength(35) above is not
		/// consulted when reading.
		/// </summary>
		private string GetDeclarationUcrImpl() {return (string)GetColumnValue(DeclarationUcrColumn, typeof(string), true);}
		private void SetDeclarationUcrImpl(string value)  {SetColumnValue(DeclarationUcrColumn, value);}
		#endregion

		#region DeclarationUcrPartNumberColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="DeclarationUcrPartNumber"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DeclarationUcrPartNumberColumn {get {return TypedTable.DeclarationUcrPartNumberColumn;}}

		/// <summary>
		/// Gets/sets the DeclarationUcrPartNumber property.
		/// </summary>
		[MaxTextLength(4)]
		[DBDataType(typeof(string))]
		public virtual string DeclarationUcrPartNumber {
			// The part number is kept as a string of at most 4 characters by attribute. Nothing
			// here parses it, so compared as text "10" orders before "9".
			get { string retVal; return GetInterceptor("DeclarationUcrPartNumber", ()=>GetDeclarationUcrPartNumberImpl(), out retVal) ? retVal : GetDeclarationUcrPartNumberImpl(); }
			set { if (!SetInterceptor("DeclarationUcrPartNumber", value, SetDeclarationUcrPartNumberImpl)) SetDeclarationUcrPartNumberImpl(value); }
		}

		/// <summary>
		/// Passes true, like DeclarationUcrPartNumberEntityColumn. Reading and writing this column
		/// never alters DeclarationUcrColumn.
		/// </summary>
		private string GetDeclarationUcrPartNumberImpl() {return (string)GetColumnValue(DeclarationUcrPartNumberColumn, typeof(string), true);}
		private void SetDeclarationUcrPartNumberImpl(string value)  {SetColumnValue(DeclarationUcrPartNumberColumn, value);}
		#endregion

		#region ArrivalDateTimeColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="ArrivalDateTime"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn ArrivalDateTimeColumn {get {return TypedTable.ArrivalDateTimeColumn;}}

		/// <summary>
		/// Gets/sets the ArrivalDateTime property.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ArrivalDateTime {
			// The out variable is DateTime?, so an interceptor can answer "no value" by returning
			// true with a null retVal.
			get { DateTime? retVal; return GetInterceptor("ArrivalDateTime", ()=>GetArrivalDateTimeImpl(), out retVal) ? retVal : GetArrivalDateTimeImpl(); }
			set { if (!SetInterceptor("ArrivalDateTime", value, SetArrivalDateTimeImpl)) SetArrivalDateTimeImpl(value); }
		}

		/// <summary>
		/// typeof(DateTime) names the underlying type while the cast is to DateTime?. Unboxing a
		/// null result into DateTime? gives no value instead of throwing, and the flag passed is
		/// true.
		/// </summary>
		private DateTime? GetArrivalDateTimeImpl() {return (DateTime?)GetColumnValue(ArrivalDateTimeColumn, typeof(DateTime), true);}
		/// <summary>
		/// A DateTime? with no value boxes to null, so clearing the property sends null to
		/// SetColumnValue.
		/// </summary>
		private void SetArrivalDateTimeImpl(DateTime? value)  {SetColumnValue(ArrivalDateTimeColumn, value);}
		#endregion

		#region StatusOfEntryColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="StatusOfEntry"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn StatusOfEntryColumn {get {return TypedTable.StatusOfEntryColumn;}}

		/// <summary>
		/// Gets/sets the StatusOfEntry property.
		/// </summary>
		[MaxTextLength(1)]
		[DBDataType(typeof(string))]
		public virtual string StatusOfEntry {
			// A MaxTextLength(1) column is still exposed as string rather than char, so callers
			// must allow for null.
			get { string retVal; return GetInterceptor("StatusOfEntry", ()=>GetStatusOfEntryImpl(), out retVal) ? retVal : GetStatusOfEntryImpl(); }
			set { if (!SetInterceptor("StatusOfEntry", value, SetStatusOfEntryImpl)) SetStatusOfEntryImpl(value); }
		}

		/// <summary>
		/// Passes true, as StatusOfEntryEntityColumn does. The one-character limit is not checked
		/// on read.
		/// </summary>
		private string GetStatusOfEntryImpl() {return (string)GetColumnValue(StatusOfEntryColumn, typeof(string), true);}
		private void SetStatusOfEntryImpl(string value)  {SetColumnValue(StatusOfEntryColumn, value);}
		#endregion

		#region IcsColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="Ics"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn IcsColumn {get {return TypedTable.IcsColumn;}}

		/// <summary>
		/// Gets/sets the Ics property.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]
		public virtual string Ics {
			// Interception key "Ics". The property name and the key must stay the same text for
			// interceptors to match.
			get { string retVal; return GetInterceptor("Ics", ()=>GetIcsImpl(), out retVal) ? retVal : GetIcsImpl(); }
			set { if (!SetInterceptor("Ics", value, SetIcsImpl)) SetIcsImpl(value); }
		}

		/// <summary>
		/// Passes true, consistent with IcsEntityColumn. A null column value comes back as a null
		/// string.
		/// </summary>
		private string GetIcsImpl() {return (string)GetColumnValue(IcsColumn, typeof(string), true);}
		private void SetIcsImpl(string value)  {SetColumnValue(IcsColumn, value);}
		#endregion

		#region CustomsStatusCodeColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="CustomsStatusCode"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn CustomsStatusCodeColumn {get {return TypedTable.CustomsStatusCodeColumn;}}

		/// <summary>
		/// Gets/sets the CustomsStatusCode property.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]
		public virtual string CustomsStatusCode {
			// CustomsStatusCode and CustomsStatus below are separate columns with separate keys.
			// Writing one here never updates the other.
			get { string retVal; return GetInterceptor("CustomsStatusCode", ()=>GetCustomsStatusCodeImpl(), out retVal) ? retVal : GetCustomsStatusCodeImpl(); }
			set { if (!SetInterceptor("CustomsStatusCode", value, SetCustomsStatusCodeImpl)) SetCustomsStatusCodeImpl(value); }
		}

		/// <summary>
		/// Passes true, matching CustomsStatusCodeEntityColumn.
		/// </summary>
		private string GetCustomsStatusCodeImpl() {return (string)GetColumnValue(CustomsStatusCodeColumn, typeof(string), true);}
		private void SetCustomsStatusCodeImpl(string value)  {SetColumnValue(CustomsStatusCodeColumn, value);}
		#endregion

		#region StatusDateTimeColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="StatusDateTime"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn StatusDateTimeColumn {get {return TypedTable.StatusDateTimeColumn;}}

		/// <summary>
		/// Gets/sets the StatusDateTime property.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? StatusDateTime {
			// This is the same nullable-date pattern as ArrivalDateTime. A true interceptor result
			// with null is returned as no value.
			get { DateTime? retVal; return GetInterceptor("StatusDateTime", ()=>GetStatusDateTimeImpl(), out retVal) ? retVal : GetStatusDateTimeImpl(); }
			set { if (!SetInterceptor("StatusDateTime", value, SetStatusDateTimeImpl)) SetStatusDateTimeImpl(value); }
		}

		/// <summary>
		/// The underlying type is DateTime, the result DateTime?, and the flag true, so an empty
		/// column yields no value instead of an exception.
		/// </summary>
		private DateTime? GetStatusDateTimeImpl() {return (DateTime?)GetColumnValue(StatusDateTimeColumn, typeof(DateTime), true);}
		private void SetStatusDateTimeImpl(DateTime? value)  {SetColumnValue(StatusDateTimeColumn, value);}
		#endregion

		#region StateColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="State"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn StateColumn {get {return TypedTable.StateColumn;}}

		/// <summary>
		/// Gets/sets the State property.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string State {
			// If the interceptor declines, the value is read from StateColumn, whose MaxTextLength
			// is 50.
			get { string retVal; return GetInterceptor("State", ()=>GetStateImpl(), out retVal) ? retVal : GetStateImpl(); }
			set { if (!SetInterceptor("State", value, SetStateImpl)) SetStateImpl(value); }
		}

		/// <summary>
		/// Passes false, as StateEntityColumn does. JobReference is the only other string column
		/// with this setting.
		/// </summary>
		private string GetStateImpl() {return (string)GetColumnValue(StateColumn, typeof(string), false);}
		private void SetStateImpl(string value)  {SetColumnValue(StateColumn, value);}
		#endregion

		#region DestinationDateTimeColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="DestinationDateTime"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DestinationDateTimeColumn {get {return TypedTable.DestinationDateTimeColumn;}}

		/// <summary>
		/// Gets/sets the DestinationDateTime property.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? DestinationDateTime {
			// The same nullable-date interception applies as for ArrivalDateTime and
			// StatusDateTime.
			get { DateTime? retVal; return GetInterceptor("DestinationDateTime", ()=>GetDestinationDateTimeImpl(), out retVal) ? retVal : GetDestinationDateTimeImpl(); }
			set { if (!SetInterceptor("DestinationDateTime", value, SetDestinationDateTimeImpl)) SetDestinationDateTimeImpl(value); }
		}

		/// <summary>
		/// Passes true, with DateTime as the underlying type. A null column value maps to a
		/// DateTime? without a value.
		/// </summary>
		private DateTime? GetDestinationDateTimeImpl() {return (DateTime?)GetColumnValue(DestinationDateTimeColumn, typeof(DateTime), true);}
		private void SetDestinationDateTimeImpl(DateTime? value)  {SetColumnValue(DestinationDateTimeColumn, value);}
		#endregion

		#region DestinationPortColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="DestinationPort"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DestinationPortColumn {get {return TypedTable.DestinationPortColumn;}}

		/// <summary>
		/// Gets/sets the DestinationPort property.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string DestinationPort {
			// Interception key "DestinationPort". The value is a string limited to 3 characters by
			// attribute only.
			get { string retVal; return GetInterceptor("DestinationPort", ()=>GetDestinationPortImpl(), out retVal) ? retVal : GetDestinationPortImpl(); }
			set { if (!SetInterceptor("DestinationPort", value, SetDestinationPortImpl)) SetDestinationPortImpl(value); }
		}

		/// <summary>
		/// Passes true, matching DestinationPortEntityColumn.
		/// </summary>
		private string GetDestinationPortImpl() {return (string)GetColumnValue(DestinationPortColumn, typeof(string), true);}
		private void SetDestinationPortImpl(string value)  {SetColumnValue(DestinationPortColumn, value);}
		#endregion

		#region DestinationShedColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="DestinationShed"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DestinationShedColumn {get {return TypedTable.DestinationShedColumn;}}

		/// <summary>
		/// Gets/sets the DestinationShed property.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string DestinationShed {
			// DestinationShed mirrors DestinationPort: it has the same 3-character attribute and a
			// separate key and column.
			get { string retVal; return GetInterceptor("DestinationShed", ()=>GetDestinationShedImpl(), out retVal) ? retVal : GetDestinationShedImpl(); }
			set { if (!SetInterceptor("DestinationShed", value, SetDestinationShedImpl)) SetDestinationShedImpl(value); }
		}

		/// <summary>
		/// Passes true, as DestinationShedEntityColumn does.
		/// </summary>
		private string GetDestinationShedImpl() {return (string)GetColumnValue(DestinationShedColumn, typeof(string), true);}
		private void SetDestinationShedImpl(string value)  {SetColumnValue(DestinationShedColumn, value);}
		#endregion

		#region TransportIdentityColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="TransportIdentity"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn TransportIdentityColumn {get {return TypedTable.TransportIdentityColumn;}}

		/// <summary>
		/// Gets/sets the TransportIdentity property.
		/// </summary>
		[MaxTextLength(27)]
		[DBDataType(typeof(string))]
		public virtual string TransportIdentity {
			// Interception key "TransportIdentity". The MaxTextLength(27) is not enforced in this
			// class.
			get { string retVal; return GetInterceptor("TransportIdentity", ()=>GetTransportIdentityImpl(), out retVal) ? retVal : GetTransportIdentityImpl(); }
			set { if (!SetInterceptor("TransportIdentity", value, SetTransportIdentityImpl)) SetTransportIdentityImpl(value); }
		}

		/// <summary>
		/// Passes true, matching TransportIdentityEntityColumn.
		/// </summary>
		private string GetTransportIdentityImpl() {return (string)GetColumnValue(TransportIdentityColumn, typeof(string), true);}
		private void SetTransportIdentityImpl(string value)  {SetColumnValue(TransportIdentityColumn, value);}
		#endregion

		#region TransportModeDescriptionColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="TransportModeDescription"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn TransportModeDescriptionColumn {get {return TypedTable.TransportModeDescriptionColumn;}}

		/// <summary>
		/// Gets/sets the TransportModeDescription property.
		/// </summary>
		[MaxTextLength(30)]
		[DBDataType(typeof(string))]
		public virtual string TransportModeDescription {
			// The description is a plain stored string of up to 30 characters. Nothing in this
			// class derives it from another column.
			get { string retVal; return GetInterceptor("TransportModeDescription", ()=>GetTransportModeDescriptionImpl(), out retVal) ? retVal : GetTransportModeDescriptionImpl(); }
			set { if (!SetInterceptor("TransportModeDescription", value, SetTransportModeDescriptionImpl)) SetTransportModeDescriptionImpl(value); }
		}

		/// <summary>
		/// Passes true, consistent with TransportModeDescriptionEntityColumn.
		/// </summary>
		private string GetTransportModeDescriptionImpl() {return (string)GetColumnValue(TransportModeDescriptionColumn, typeof(string), true);}
		private void SetTransportModeDescriptionImpl(string value)  {SetColumnValue(TransportModeDescriptionColumn, value);}
		#endregion

		#region TransportNationalityColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="TransportNationality"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn TransportNationalityColumn {get {return TypedTable.TransportNationalityColumn;}}

		/// <summary>
		/// Gets/sets the TransportNationality property.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]
		public virtual string TransportNationality {
			// Interception key "TransportNationality", a string with a 2-character attribute.
			get { string retVal; return GetInterceptor("TransportNationality", ()=>GetTransportNationalityImpl(), out retVal) ? retVal : GetTransportNationalityImpl(); }
			set { if (!SetInterceptor("TransportNationality", value, SetTransportNationalityImpl)) SetTransportNationalityImpl(value); }
		}

		/// <summary>
		/// Passes true, matching TransportNationalityEntityColumn.
		/// </summary>
		private string GetTransportNationalityImpl() {return (string)GetColumnValue(TransportNationalityColumn, typeof(string), true);}
		private void SetTransportNationalityImpl(string value)  {SetColumnValue(TransportNationalityColumn, value);}
		#endregion

		#region CustomsStatusColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="CustomsStatus"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn CustomsStatusColumn {get {return TypedTable.CustomsStatusColumn;}}

		/// <summary>
		/// Gets/sets the CustomsStatus property.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string CustomsStatus {
			// This column is independent of CustomsStatusCode. The two share no code path here
			// beyond the base helpers.
			get { string retVal; return GetInterceptor("CustomsStatus", ()=>GetCustomsStatusImpl(), out retVal) ? retVal : GetCustomsStatusImpl(); }
			set { if (!SetInterceptor("CustomsStatus", value, SetCustomsStatusImpl)) SetCustomsStatusImpl(value); }
		}

		/// <summary>
		/// Passes true, matching CustomsStatusEntityColumn.
		/// </summary>
		private string GetCustomsStatusImpl() {return (string)GetColumnValue(CustomsStatusColumn, typeof(string), true);}
		private void SetCustomsStatusImpl(string value)  {SetColumnValue(CustomsStatusColumn, value);}
		#endregion

		#region IsDeletedColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="IsDeleted"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn IsDeletedColumn {get {return TypedTable.IsDeletedColumn;}}

		/// <summary>
		/// Gets/sets the IsDeleted property.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsDeleted {
			// Setting this flag only writes the column. Nothing in this class removes the row or
			// calls DataRow.Delete.
			get { bool retVal; return GetInterceptor("IsDeleted", ()=>GetIsDeletedImpl(), out retVal) ? retVal : GetIsDeletedImpl(); }
			set { if (!SetInterceptor("IsDeleted", value, SetIsDeletedImpl)) SetIsDeletedImpl(value); }
		}

		/// <summary>
		/// Passes false. The unboxing cast to bool needs a boxed bool back, since a null result
		/// would throw at the cast.
		/// </summary>
		private bool GetIsDeletedImpl() {return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false);}
		private void SetIsDeletedImpl(bool value)  {SetColumnValue(IsDeletedColumn, value);}
		#endregion

		#region DepStateIDColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="DepStateID"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DepStateIDColumn {get {return TypedTable.DepStateIDColumn;}}

		/// <summary>
		/// Gets/sets the DepStateID property.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid DepStateID {
			// This is the same Guid pattern as DepHeaderID. The two share no value or key in this
			// class.
			get { Guid retVal; return GetInterceptor("DepStateID", ()=>GetDepStateIDImpl(), out retVal) ? retVal : GetDepStateIDImpl(); }
			set { if (!SetInterceptor("DepStateID", value, SetDepStateIDImpl)) SetDepStateIDImpl(value); }
		}

		/// <summary>
		/// Passes false, as DepStateIDEntityColumn does. The unboxing cast to Guid requires a boxed
		/// Guid result.
		/// </summary>
		private Guid GetDepStateIDImpl() {return (Guid)GetColumnValue(DepStateIDColumn, typeof(Guid), false);}
		private void SetDepStateIDImpl(Guid value)  {SetColumnValue(DepStateIDColumn, value);}
		#endregion

		#region CreatedByColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="CreatedBy"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn CreatedByColumn {get {return TypedTable.CreatedByColumn;}}

		/// <summary>
		/// Gets/sets the CreatedBy property.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string CreatedBy {
			// Interception key "CreatedBy". Nothing in this class fills it in automatically.
			get { string retVal; return GetInterceptor("CreatedBy", ()=>GetCreatedByImpl(), out retVal) ? retVal : GetCreatedByImpl(); }
			set { if (!SetInterceptor("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value); }
		}

		/// <summary>
		/// Passes true, so an unset creator reads back as null.
		/// </summary>
		private string GetCreatedByImpl() {return (string)GetColumnValue(CreatedByColumn, typeof(string), true);}
		private void SetCreatedByImpl(string value)  {SetColumnValue(CreatedByColumn, value);}
		#endregion

		#region CreatedOnColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="CreatedOn"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn CreatedOnColumn {get {return TypedTable.CreatedOnColumn;}}

		/// <summary>
		/// Gets/sets the CreatedOn property.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			// Non-nullable DateTime. Nothing in this class stamps it; it changes only when
			// assigned.
			get { DateTime retVal; return GetInterceptor("CreatedOn", ()=>GetCreatedOnImpl(), out retVal) ? retVal : GetCreatedOnImpl(); }
			set { if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value); }
		}

		/// <summary>
		/// Passes false. Unboxing a null result into DateTime would throw, unlike the nullable date
		/// properties above.
		/// </summary>
		private DateTime GetCreatedOnImpl() {return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);}
		private void SetCreatedOnImpl(DateTime value)  {SetColumnValue(CreatedOnColumn, value);}
		#endregion

		#region ModifiedByColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="ModifiedBy"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn ModifiedByColumn {get {return TypedTable.ModifiedByColumn;}}

		/// <summary>
		/// Gets/sets the ModifiedBy property.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string ModifiedBy {
			// Interception key "ModifiedBy". It is not updated automatically when other properties
			// are set.
			get { string retVal; return GetInterceptor("ModifiedBy", ()=>GetModifiedByImpl(), out retVal) ? retVal : GetModifiedByImpl(); }
			set { if (!SetInterceptor("ModifiedBy", value, SetModifiedByImpl)) SetModifiedByImpl(value); }
		}

		/// <summary>
		/// Passes true, matching ModifiedByEntityColumn.
		/// </summary>
		private string GetModifiedByImpl() {return (string)GetColumnValue(ModifiedByColumn, typeof(string), true);}
		private void SetModifiedByImpl(string value)  {SetColumnValue(ModifiedByColumn, value);}
		#endregion

		#region ModifiedOnColumn
		/// <summary>
		/// Gets the DataColumn for the <see cref="ModifiedOn"/> property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn ModifiedOnColumn {get {return TypedTable.ModifiedOnColumn;}}

		/// <summary>
		/// Gets/sets the ModifiedOn property.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime ModifiedOn {
			// Non-nullable DateTime, like CreatedOn. Writing other properties does not touch it in
			// this class.
			get { DateTime retVal; return GetInterceptor("ModifiedOn", ()=>GetModifiedOnImpl(), out retVal) ? retVal : GetModifiedOnImpl(); }
			set { if (!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value); }
		}

		/// <summary>
		/// Passes false. The unboxing cast requires a boxed DateTime back from GetColumnValue.
		/// </summary>
		private DateTime GetModifiedOnImpl() {return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);}
		private void SetModifiedOnImpl(DateTime value)  {SetColumnValue(ModifiedOnColumn, value);}
		#endregion

		#region Entity Column Infos
		/// <summary>
		/// These are static descriptors for the same 24 columns, each built once during type
		/// initialisation and bound to typeof(ListDepView), not to this row class. The arguments
		/// are the owning type, the column name, the CLR type, three booleans and the access type.
		/// The name strings repeat the property names and interceptor keys by hand, so a rename has
		/// to touch all three places. This is the only descriptor with the second boolean set to
		/// true.
		/// </summary>
		public static readonly EntityColumn DepHeaderIDEntityColumn =
			new EntityColumn(typeof(ListDepView), "DepHeaderID", typeof(Guid),
				false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The first boolean is true here and equals the flag DepLocation passes to GetColumnValue.
		/// The same pairing holds for every descriptor below.
		/// </summary>
		public static readonly EntityColumn DepLocationEntityColumn =
			new EntityColumn(typeof(ListDepView), "DepLocation", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The first boolean is false, matching the false flag in GetJobReferenceImpl.
		/// </summary>
		public static readonly EntityColumn JobReferenceEntityColumn =
			new EntityColumn(typeof(ListDepView), "JobReference", typeof(string),
				false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DeclarationUcrEntityColumn =
			new EntityColumn(typeof(ListDepView), "DeclarationUcr", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DeclarationUcrPartNumberEntityColumn =
			new EntityColumn(typeof(ListDepView), "DeclarationUcrPartNumber", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Registered with typeof(DateTime), not DateTime?, which is the same type argument
		/// GetArrivalDateTimeImpl passes. Nullability is carried by the true flag instead.
		/// </summary>
		public static readonly EntityColumn ArrivalDateTimeEntityColumn =
			new EntityColumn(typeof(ListDepView), "ArrivalDateTime", typeof(DateTime),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn StatusOfEntryEntityColumn =
			new EntityColumn(typeof(ListDepView), "StatusOfEntry", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn IcsEntityColumn =
			new EntityColumn(typeof(ListDepView), "Ics", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomsStatusCodeEntityColumn =
			new EntityColumn(typeof(ListDepView), "CustomsStatusCode", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn StatusDateTimeEntityColumn =
			new EntityColumn(typeof(ListDepView), "StatusDateTime", typeof(DateTime),
				true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The first boolean is false, matching GetStateImpl, although the property type is string.
		/// </summary>
		public static readonly EntityColumn StateEntityColumn =
			new EntityColumn(typeof(ListDepView), "State", typeof(string),
				false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationDateTimeEntityColumn =
			new EntityColumn(typeof(ListDepView), "DestinationDateTime", typeof(DateTime),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationPortEntityColumn =
			new EntityColumn(typeof(ListDepView), "DestinationPort", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationShedEntityColumn =
			new EntityColumn(typeof(ListDepView), "DestinationShed", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn TransportIdentityEntityColumn =
			new EntityColumn(typeof(ListDepView), "TransportIdentity", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn TransportModeDescriptionEntityColumn =
			new EntityColumn(typeof(ListDepView), "TransportModeDescription", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn TransportNationalityEntityColumn =
			new EntityColumn(typeof(ListDepView), "TransportNationality", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomsStatusEntityColumn =
			new EntityColumn(typeof(ListDepView), "CustomsStatus", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// IsDeleted is registered as bool with the first boolean false, matching its non-nullable
		/// property.
		/// </summary>
		public static readonly EntityColumn IsDeletedEntityColumn =
			new EntityColumn(typeof(ListDepView), "IsDeleted", typeof(bool),
				false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Typed Guid like DepHeaderID but with the second boolean false, so the two Guid
		/// descriptors differ only in that flag and name.
		/// </summary>
		public static readonly EntityColumn DepStateIDEntityColumn =
			new EntityColumn(typeof(ListDepView), "DepStateID", typeof(Guid),
				false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedByEntityColumn =
			new EntityColumn(typeof(ListDepView), "CreatedBy", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// CreatedOn uses DateTime with false, matching its non-nullable DateTime property.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn =
			new EntityColumn(typeof(ListDepView), "CreatedOn", typeof(DateTime),
				false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedByEntityColumn =
			new EntityColumn(typeof(ListDepView), "ModifiedBy", typeof(string),
				true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// ModifiedOn is the last descriptor. Like all 24 of them, it has the third boolean false
		/// and DataSourceAccessType.ReadWrite.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn =
			new EntityColumn(typeof(ListDepView), "ModifiedOn", typeof(DateTime),
				false, false, false, DataSourceAccessType.ReadWrite);

		#endregion
	}
}
