/*
 * Wraps one DataRow of a CollectionNoteDataTable as a typed entity: each column gets a DataColumn
 * accessor, a typed property and private getter and setter methods, and the five parent links
 * fetched with GetParent (Consignee, Consignor, Site, Destination, Origin) sit beside a read-only
 * JobTaskStatusCollectionNote link fetched with GetChild. Every public getter first asks the
 * inherited GetInterceptor for a value and reads the row through its private Impl method only when
 * the interceptor declines. Every setter calls its Impl only when SetInterceptor returns false.
 * All column access goes through TypedTable, and the static EntityColumn fields at the end
 * describe each column for building queries, as ChiefAirportCodeHelper does with UnLocation
 * columns.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	#region CollectionNoteDataRow
	/// <summary>
	/// Row wrapper class for DataRows of the CollectionNote table.
	/// </summary>
	[System.Serializable()]
	public abstract class CollectionNoteDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		#region Construction

		/// <summary>
		/// Reachable only from derived classes. The sealed CollectionNote passes its DataRowBuilder
		/// straight through here, and its private parameterless constructor passes null. The body
		/// is empty, so everything the row holds comes from the base type and the builder.
		/// </summary>
		protected CollectionNoteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#endregion

		#region Public interface

		/// <summary>
		/// DataTable that this row belongs to.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public CollectionNoteDataTable TypedTable
		{
			// Every XColumn property in this class resolves its DataColumn through this cast. A
			// row whose Table is some other DataTable type makes the cast throw
			// InvalidCastException on the first property read, before any interceptor is
			// consulted.
			get { return (CollectionNoteDataTable) Table; }
		}

		/// <summary>
		/// GetTable Type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			// Static, so a caller can learn the table type without holding a row. It must name the
			// same type that TypedTable casts to, or the two would disagree about which table owns
			// this row.
			return typeof (CollectionNoteDataTable);
		}

		/// <summary>
		/// Both query hooks are virtual and return constants here. Nothing in this class reads
		/// either of them, so any effect they have comes only from code that queries this entity
		/// type, and a subclass override changes that without touching the properties below.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual String SqlWhereClause
		{
			get { return ""; }
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual Boolean ForceSqlDistinct
		{
			get { return false; }
		}
		#endregion
		#region Parent Relations

	/// <summary>
	/// There is no setter, so this link cannot be assigned through this row. The attribute tags it
	/// ParentQuery, and the Impl below navigates with GetChild along
	/// CollectionNote_JobTaskStatusCollectionNote. Its declared type is a single entity, not a
	/// list.
	/// </summary>
	[RelationProperty("CollectionNote_JobTaskStatusCollectionNote", QueryDirection.ParentQuery)]
	public virtual JobTaskStatusCollectionNote JobTaskStatusCollectionNote
	{
		get { 
			JobTaskStatusCollectionNote c;
			// GetInterceptor receives the lambda rather than a loaded entity, so the query in the
			// Impl is not run up front. When the interceptor returns true, its out value is
			// returned as it stands and the row is not consulted.
			if (GetInterceptor("JobTaskStatusCollectionNote", () => GetJobTaskStatusCollectionNoteImpl(), out c)) {
				return c;
			} else {
				return GetJobTaskStatusCollectionNoteImpl();
			}
		}
	}
	private JobTaskStatusCollectionNote GetJobTaskStatusCollectionNoteImpl()
	{
		// PersistenceManager.DefaultQueryStrategy is evaluated on each call. A change to the
		// default strategy therefore applies from the next read of this property, with nothing
		// cached in the row by this code.
		return GetChild<JobTaskStatusCollectionNote>(EntityRelations.CollectionNote_JobTaskStatusCollectionNote, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Consignee and Consignor are both Account parents. They differ only in relation name
	/// (Account_CollectionNote here, Account_CollectionNote_1 for Consignor) and in the key column
	/// their setters write. Swapping either pair would silently swap the two parties.
	/// </summary>
	[RelationProperty("Account_CollectionNote", QueryDirection.ParentQuery)]
	public virtual Account Consignee
	{
		get { 
			Account c;
			// The interceptor key is the literal string "Consignee". Renaming the property without
			// editing this string leaves the interceptor keyed on the old name.
			if (GetInterceptor("Consignee", () => GetConsigneeImpl(), out c)) {
				return c;
			} else {
				return GetConsigneeImpl();
			}
		}
		set {
			// If SetInterceptor returns true, it has taken over the assignment and
			// SetConsigneeImpl is skipped entirely, including the PropertyChanged event raised
			// there. Otherwise the Impl writes the key column.
			if (!SetInterceptor("Consignee", value, (val) => SetConsigneeImpl(val))) {
				SetConsigneeImpl(value);
			}
		}
	}
		private Account GetConsigneeImpl()
		{
			// Follows the same relation name that the RelationProperty attribute above declares,
			// from this row to its Account.
			return GetParent<Account>(EntityRelations.Account_CollectionNote, PersistenceManager.DefaultQueryStrategy);
		}

	private void SetConsigneeImpl(Account value)
	{
		// A null account clears ConsigneeIDColumn with SetNull. Otherwise the Account's
		// AccountIDColumn is named as the source, so ConsigneeIDColumn takes that account's key.
		// The ConsigneeID setter writes the same column, so the two properties are two views of
		// one stored key.
		if (value == null) { SetNull(ConsigneeIDColumn); }
		else { SetColumnValue(ConsigneeIDColumn, value, value.AccountIDColumn); }
			// Raised after either branch, so listeners hear of the change both when the link is
			// cleared and when it is set.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Consignee"));
	}

	[RelationProperty("Account_CollectionNote_1", QueryDirection.ParentQuery)]
	public virtual Account Consignor
	{
		get { 
			Account c;
			// Consignor reads are intercepted under their own key, "Consignor", separate from
			// "Consignee", even though both resolve to Account entities.
			if (GetInterceptor("Consignor", () => GetConsignorImpl(), out c)) {
				return c;
			} else {
				return GetConsignorImpl();
			}
		}
		set {
			if (!SetInterceptor("Consignor", value, (val) => SetConsignorImpl(val))) {
				SetConsignorImpl(value);
			}
		}
	}
		private Account GetConsignorImpl()
		{
			// Uses Account_CollectionNote_1, the second Account relation. This name is what tells
			// the consignor apart from the consignee, since both parents have the same entity
			// type.
			return GetParent<Account>(EntityRelations.Account_CollectionNote_1, PersistenceManager.DefaultQueryStrategy);
		}

	private void SetConsignorImpl(Account value)
	{
		// For example, assigning account A copies A's AccountIDColumn value into
		// ConsignorIDColumn, so ConsignorID then reads A's key. Assigning null goes through
		// SetNull instead of writing a value.
		if (value == null) { SetNull(ConsignorIDColumn); }
		else { SetColumnValue(ConsignorIDColumn, value, value.AccountIDColumn); }
			// Named "Consignor" so that bound controls refresh the consignor, not the consignee,
			// even though SetConsigneeImpl above has the same shape.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Consignor"));
	}

	/// <summary>
	/// Site is the only parent here whose member on the other side has the same name as this row's
	/// column: SiteIDColumn on both the note and the Site.
	/// </summary>
	[RelationProperty("Site_CollectionNote", QueryDirection.ParentQuery)]
	public virtual Site Site
	{
		get { 
			Site c;
			if (GetInterceptor("Site", () => GetSiteImpl(), out c)) {
				return c;
			} else {
				return GetSiteImpl();
			}
		}
		set {
			// A true result from SetInterceptor means the Site link is left to the interceptor,
			// and SiteIDColumn is not written by this class.
			if (!SetInterceptor("Site", value, (val) => SetSiteImpl(val))) {
				SetSiteImpl(value);
			}
		}
	}
		private Site GetSiteImpl()
		{
			// Follows Site_CollectionNote with the default query strategy, in the same way as the
			// Account relations above.
			return GetParent<Site>(EntityRelations.Site_CollectionNote, PersistenceManager.DefaultQueryStrategy);
		}

	private void SetSiteImpl(Site value)
	{
		// The unqualified SiteIDColumn is this row's virtual property, and value.SiteIDColumn is
		// the parent Site's own member. Reading them the other way round would point the foreign
		// key at itself.
		if (value == null) { SetNull(SiteIDColumn); }
		else { SetColumnValue(SiteIDColumn, value, value.SiteIDColumn); }
			// Fires for clearing as well as for setting, matching the other relation setters in
			// this class.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Site"));
	}

	/// <summary>
	/// Destination and Origin both link to UnLocation. Destination uses UnLocation_CollectionNote
	/// and DestinationIDColumn; Origin uses UnLocation_CollectionNote_1 and OriginIDColumn.
	/// </summary>
	[RelationProperty("UnLocation_CollectionNote", QueryDirection.ParentQuery)]
	public virtual UnLocation Destination
	{
		get { 
			UnLocation c;
			if (GetInterceptor("Destination", () => GetDestinationImpl(), out c)) {
				return c;
			} else {
				return GetDestinationImpl();
			}
		}
		set {
			if (!SetInterceptor("Destination", value, (val) => SetDestinationImpl(val))) {
				SetDestinationImpl(value);
			}
		}
	}
		private UnLocation GetDestinationImpl()
		{
			// Resolves the destination location through the unsuffixed UnLocation relation. This
			// is the same UnLocation entity type that ChiefAirportCodeHelper searches by IATA and
			// CHIEF codes.
			return GetParent<UnLocation>(EntityRelations.UnLocation_CollectionNote, PersistenceManager.DefaultQueryStrategy);
		}

	private void SetDestinationImpl(UnLocation value)
	{
		// The source column is the location's UnLocationIDColumn, so DestinationIDColumn holds
		// that location's key. A null location clears the column instead.
		if (value == null) { SetNull(DestinationIDColumn); }
		else { SetColumnValue(DestinationIDColumn, value, value.UnLocationIDColumn); }
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Destination"));
	}

	/// <summary>
	/// Origin is the second UnLocation parent. Only the _1 relation name and its key column set it
	/// apart from Destination.
	/// </summary>
	[RelationProperty("UnLocation_CollectionNote_1", QueryDirection.ParentQuery)]
	public virtual UnLocation Origin
	{
		get { 
			UnLocation c;
			if (GetInterceptor("Origin", () => GetOriginImpl(), out c)) {
				return c;
			} else {
				return GetOriginImpl();
			}
		}
		set {
			if (!SetInterceptor("Origin", value, (val) => SetOriginImpl(val))) {
				SetOriginImpl(value);
			}
		}
	}
		private UnLocation GetOriginImpl()
		{
			// The _1 suffix here must pair with OriginIDColumn in SetOriginImpl below, just as the
			// unsuffixed name pairs with DestinationIDColumn.
			return GetParent<UnLocation>(EntityRelations.UnLocation_CollectionNote_1, PersistenceManager.DefaultQueryStrategy);
		}

	private void SetOriginImpl(UnLocation value)
	{
		// Writes OriginIDColumn from the location's UnLocationIDColumn, or clears it when the
		// location is null. The OriginID setter below writes the same column directly.
		if (value == null) { SetNull(OriginIDColumn); }
		else { SetColumnValue(OriginIDColumn, value, value.UnLocationIDColumn); }
			// Raised once per assignment that reaches the Impl. A set taken over by the
			// interceptor raises nothing from this class.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Origin"));
	}

		#endregion

		#region CollectionNoteID
		/// <summary>
		/// The primary key column, as CollectionNoteIDEntityColumn marks it. The property below has
		/// no setter, so this class offers no way to assign the key.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectionNoteIDColumn
		{
			get { return TypedTable.CollectionNoteIDColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectionNoteID property.  Use CollectionNoteIDColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Guid))]
		public virtual Guid CollectionNoteID
		{
			get { 
				Guid c;
				// Read-only: only the interceptor check and the row read run here, so any key
				// value must come from the row data or the interceptor.
				if (GetInterceptor("CollectionNoteID", () => GetCollectionNoteIDImpl(), out c)) {
					return c;
				} else {
					return GetCollectionNoteIDImpl();
				}
			}
		}

		private Guid GetCollectionNoteIDImpl()
		{
			// Passes false as the last argument, matching the non-nullable Guid return. If
			// GetColumnValue ever returned null here, unboxing to Guid would throw
			// NullReferenceException rather than yield Guid.Empty.
			return ((Guid) (GetColumnValue(CollectionNoteIDColumn, typeof (Guid), false)));
		}

		#endregion
		#region DriverDetailID
		/// <summary>
		/// A nullable key with no relation property in this class, unlike ConsignorID, ConsigneeID,
		/// SiteID, OriginID and DestinationID. Nothing here resolves it to an entity.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DriverDetailIDColumn
		{
			get { return TypedTable.DriverDetailIDColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// DriverDetailID property.  Use DriverDetailIDColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Guid))]
		public virtual Guid? DriverDetailID
		{
			get { 
				Guid? c;
				if (GetInterceptor("DriverDetailID", () => GetDriverDetailIDImpl(), out c)) {
					return c;
				} else {
					return GetDriverDetailIDImpl();
				}
			}
			set {
				if (!SetInterceptor("DriverDetailID", value, (val) => SetDriverDetailIDImpl(val))) {
					SetDriverDetailIDImpl(value);
				}
			}
		}

		private Guid? GetDriverDetailIDImpl()
		{
			// The true flag matches the Guid? return, and the cast to Guid? accepts a null result,
			// where the Guid cast in GetCollectionNoteIDImpl would throw.
			return ((Guid?) (GetColumnValue(DriverDetailIDColumn, typeof (Guid), true)));
		}

		private void SetDriverDetailIDImpl(Guid? value)
		{
			// Uses the two-argument SetColumnValue with the Guid? as given. The relation setters
			// above instead pass a source entity and its key column.
			SetColumnValue(DriverDetailIDColumn, value);
		}

		#endregion
		#region ConsignorID
		/// <summary>
		/// ConsignorIDColumn is shared by this ID property and by SetConsignorImpl, so both paths
		/// write one column.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsignorIDColumn
		{
			get { return TypedTable.ConsignorIDColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// ConsignorID property.  Use ConsignorIDColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Guid))]
		public virtual Guid? ConsignorID
		{
			get { 
				Guid? c;
				if (GetInterceptor("ConsignorID", () => GetConsignorIDImpl(), out c)) {
					return c;
				} else {
					return GetConsignorIDImpl();
				}
			}
			set {
				// Assigning ConsignorID directly bypasses SetConsignorImpl, so the "Consignor"
				// PropertyChanged event raised there does not fire through this path.
				if (!SetInterceptor("ConsignorID", value, (val) => SetConsignorIDImpl(val))) {
					SetConsignorIDImpl(value);
				}
			}
		}

		private Guid? GetConsignorIDImpl()
		{
			// Nullable read: a consignor key may be absent, and the property then has no value
			// instead of throwing.
			return ((Guid?) (GetColumnValue(ConsignorIDColumn, typeof (Guid), true)));
		}

		private void SetConsignorIDImpl(Guid? value)
		{
			SetColumnValue(ConsignorIDColumn, value);
		}

		#endregion
		#region ConsigneeID
		/// <summary>
		/// Also the column that SetConsigneeImpl fills from an Account's AccountIDColumn or clears
		/// with SetNull.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsigneeIDColumn
		{
			get { return TypedTable.ConsigneeIDColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// ConsigneeID property.  Use ConsigneeIDColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Guid))]
		public virtual Guid? ConsigneeID
		{
			get { 
				Guid? c;
				if (GetInterceptor("ConsigneeID", () => GetConsigneeIDImpl(), out c)) {
					return c;
				} else {
					return GetConsigneeIDImpl();
				}
			}
			set {
				// Like ConsignorID, this setter reaches the column without going through the
				// Consignee relation setter or its change notification.
				if (!SetInterceptor("ConsigneeID", value, (val) => SetConsigneeIDImpl(val))) {
					SetConsigneeIDImpl(value);
				}
			}
		}

		private Guid? GetConsigneeIDImpl()
		{
			return ((Guid?) (GetColumnValue(ConsigneeIDColumn, typeof (Guid), true)));
		}

		private void SetConsigneeIDImpl(Guid? value)
		{
			SetColumnValue(ConsigneeIDColumn, value);
		}

		#endregion
		#region SiteID
		/// <summary>
		/// Written by both the SiteID setter and SetSiteImpl. The latter copies the Site's own
		/// SiteIDColumn value into it.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SiteIDColumn
		{
			get { return TypedTable.SiteIDColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// SiteID property.  Use SiteIDColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Guid))]
		public virtual Guid? SiteID
		{
			get { 
				Guid? c;
				if (GetInterceptor("SiteID", () => GetSiteIDImpl(), out c)) {
					return c;
				} else {
					return GetSiteIDImpl();
				}
			}
			set {
				if (!SetInterceptor("SiteID", value, (val) => SetSiteIDImpl(val))) {
					SetSiteIDImpl(value);
				}
			}
		}

		private Guid? GetSiteIDImpl()
		{
			return ((Guid?) (GetColumnValue(SiteIDColumn, typeof (Guid), true)));
		}

		private void SetSiteIDImpl(Guid? value)
		{
			// Stores the key as given. Assigning a Guid here and reading Site afterwards goes
			// through GetParent, not through any check in this setter.
			SetColumnValue(SiteIDColumn, value);
		}

		#endregion
		#region OriginID
		/// <summary>
		/// Written by the OriginID setter and by SetOriginImpl from an UnLocation's
		/// UnLocationIDColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OriginIDColumn
		{
			get { return TypedTable.OriginIDColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// OriginID property.  Use OriginIDColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Guid))]
		public virtual Guid? OriginID
		{
			get { 
				Guid? c;
				if (GetInterceptor("OriginID", () => GetOriginIDImpl(), out c)) {
					return c;
				} else {
					return GetOriginIDImpl();
				}
			}
			set {
				if (!SetInterceptor("OriginID", value, (val) => SetOriginIDImpl(val))) {
					SetOriginIDImpl(value);
				}
			}
		}

		private Guid? GetOriginIDImpl()
		{
			return ((Guid?) (GetColumnValue(OriginIDColumn, typeof (Guid), true)));
		}

		private void SetOriginIDImpl(Guid? value)
		{
			SetColumnValue(OriginIDColumn, value);
		}

		#endregion
		#region DestinationID
		/// <summary>
		/// Written by the DestinationID setter and by SetDestinationImpl. Origin and Destination
		/// keys live in separate columns even though both point at UnLocation rows.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DestinationIDColumn
		{
			get { return TypedTable.DestinationIDColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// DestinationID property.  Use DestinationIDColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Guid))]
		public virtual Guid? DestinationID
		{
			get { 
				Guid? c;
				if (GetInterceptor("DestinationID", () => GetDestinationIDImpl(), out c)) {
					return c;
				} else {
					return GetDestinationIDImpl();
				}
			}
			set {
				if (!SetInterceptor("DestinationID", value, (val) => SetDestinationIDImpl(val))) {
					SetDestinationIDImpl(value);
				}
			}
		}

		private Guid? GetDestinationIDImpl()
		{
			return ((Guid?) (GetColumnValue(DestinationIDColumn, typeof (Guid), true)));
		}

		private void SetDestinationIDImpl(Guid? value)
		{
			SetColumnValue(DestinationIDColumn, value);
		}

		#endregion
		#region Reference
		/// <summary>
		/// The setter passes strings through unchanged, so the 10-character limit on the attribute
		/// is declared here but not checked in this class. An 11-character value reaches
		/// SetColumnValue as it is.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ReferenceColumn
		{
			get { return TypedTable.ReferenceColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// Reference property.  Use ReferenceColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(10)]
		public virtual String Reference
		{
			get { 
				String c;
				if (GetInterceptor("Reference", () => GetReferenceImpl(), out c)) {
					return c;
				} else {
					return GetReferenceImpl();
				}
			}
			set {
				if (!SetInterceptor("Reference", value, (val) => SetReferenceImpl(val))) {
					SetReferenceImpl(value);
				}
			}
		}

		private String GetReferenceImpl()
		{
			// String reads pass true because the column is nullable, and a cast to String of a
			// null object is simply null, so no unboxing failure can arise here.
			return ((String) (GetColumnValue(ReferenceColumn, typeof (String), true)));
		}

		private void SetReferenceImpl(String value)
		{
			SetColumnValue(ReferenceColumn, value);
		}

		#endregion
		#region CollectionDate
		/// <summary>
		/// The date and time of collection are split: CollectionDate is a nullable DateTime, while
		/// CollectionTime is a separate 10-character string column.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectionDateColumn
		{
			get { return TypedTable.CollectionDateColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectionDate property.  Use CollectionDateColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (DateTime))]
		public virtual DateTime? CollectionDate
		{
			get { 
				DateTime? c;
				if (GetInterceptor("CollectionDate", () => GetCollectionDateImpl(), out c)) {
					return c;
				} else {
					return GetCollectionDateImpl();
				}
			}
			set {
				if (!SetInterceptor("CollectionDate", value, (val) => SetCollectionDateImpl(val))) {
					SetCollectionDateImpl(value);
				}
			}
		}

		private DateTime? GetCollectionDateImpl()
		{
			// typeof(DateTime) is passed even though the property is DateTime?. In every nullable
			// getter here, the true flag, not the type argument, carries the nullability.
			return ((DateTime?) (GetColumnValue(CollectionDateColumn, typeof (DateTime), true)));
		}

		private void SetCollectionDateImpl(DateTime? value)
		{
			SetColumnValue(CollectionDateColumn, value);
		}

		#endregion
		#region CollectionTime
		/// <summary>
		/// Held as text up to 10 characters, not as a time type. Any parsing or formatting of the
		/// time happens outside this class.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectionTimeColumn
		{
			get { return TypedTable.CollectionTimeColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectionTime property.  Use CollectionTimeColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(10)]
		public virtual String CollectionTime
		{
			get { 
				String c;
				if (GetInterceptor("CollectionTime", () => GetCollectionTimeImpl(), out c)) {
					return c;
				} else {
					return GetCollectionTimeImpl();
				}
			}
			set {
				if (!SetInterceptor("CollectionTime", value, (val) => SetCollectionTimeImpl(val))) {
					SetCollectionTimeImpl(value);
				}
			}
		}

		private String GetCollectionTimeImpl()
		{
			return ((String) (GetColumnValue(CollectionTimeColumn, typeof (String), true)));
		}

		private void SetCollectionTimeImpl(String value)
		{
			// No conversion takes place: whatever text the caller supplies, such as a time with
			// seconds, is written as it is.
			SetColumnValue(CollectionTimeColumn, value);
		}

		#endregion
		#region CustomerReference
		/// <summary>
		/// Free text up to 50 characters. It is a separate column from Reference, whose own limit
		/// is 10.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CustomerReferenceColumn
		{
			get { return TypedTable.CustomerReferenceColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CustomerReference property.  Use CustomerReferenceColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String CustomerReference
		{
			get { 
				String c;
				if (GetInterceptor("CustomerReference", () => GetCustomerReferenceImpl(), out c)) {
					return c;
				} else {
					return GetCustomerReferenceImpl();
				}
			}
			set {
				if (!SetInterceptor("CustomerReference", value, (val) => SetCustomerReferenceImpl(val))) {
					SetCustomerReferenceImpl(value);
				}
			}
		}

		private String GetCustomerReferenceImpl()
		{
			return ((String) (GetColumnValue(CustomerReferenceColumn, typeof (String), true)));
		}

		private void SetCustomerReferenceImpl(String value)
		{
			SetColumnValue(CustomerReferenceColumn, value);
		}

		#endregion
		#region TransportCompany
		/// <summary>
		/// The carrier is held as free text up to 50 characters, not as a link to an Account like
		/// Consignor and Consignee.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TransportCompanyColumn
		{
			get { return TypedTable.TransportCompanyColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// TransportCompany property.  Use TransportCompanyColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String TransportCompany
		{
			get { 
				String c;
				if (GetInterceptor("TransportCompany", () => GetTransportCompanyImpl(), out c)) {
					return c;
				} else {
					return GetTransportCompanyImpl();
				}
			}
			set {
				if (!SetInterceptor("TransportCompany", value, (val) => SetTransportCompanyImpl(val))) {
					SetTransportCompanyImpl(value);
				}
			}
		}

		private String GetTransportCompanyImpl()
		{
			return ((String) (GetColumnValue(TransportCompanyColumn, typeof (String), true)));
		}

		private void SetTransportCompanyImpl(String value)
		{
			SetColumnValue(TransportCompanyColumn, value);
		}

		#endregion
		#region VehicleRegistration
		/// <summary>
		/// Up to 20 characters of free text. No format is applied to the registration by this
		/// class.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn VehicleRegistrationColumn
		{
			get { return TypedTable.VehicleRegistrationColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// VehicleRegistration property.  Use VehicleRegistrationColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(20)]
		public virtual String VehicleRegistration
		{
			get { 
				String c;
				if (GetInterceptor("VehicleRegistration", () => GetVehicleRegistrationImpl(), out c)) {
					return c;
				} else {
					return GetVehicleRegistrationImpl();
				}
			}
			set {
				if (!SetInterceptor("VehicleRegistration", value, (val) => SetVehicleRegistrationImpl(val))) {
					SetVehicleRegistrationImpl(value);
				}
			}
		}

		private String GetVehicleRegistrationImpl()
		{
			return ((String) (GetColumnValue(VehicleRegistrationColumn, typeof (String), true)));
		}

		private void SetVehicleRegistrationImpl(String value)
		{
			SetColumnValue(VehicleRegistrationColumn, value);
		}

		#endregion
		#region DriverName
		/// <summary>
		/// DriverName (100 characters) and DriverIdentity (50) are free-text columns beside the
		/// DriverDetailID key. Nothing in this class keeps them in step with that key.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DriverNameColumn
		{
			get { return TypedTable.DriverNameColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// DriverName property.  Use DriverNameColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(100)]
		public virtual String DriverName
		{
			get { 
				String c;
				if (GetInterceptor("DriverName", () => GetDriverNameImpl(), out c)) {
					return c;
				} else {
					return GetDriverNameImpl();
				}
			}
			set {
				if (!SetInterceptor("DriverName", value, (val) => SetDriverNameImpl(val))) {
					SetDriverNameImpl(value);
				}
			}
		}

		private String GetDriverNameImpl()
		{
			// Nullable text read, so a note without a recorded driver returns null rather than
			// failing.
			return ((String) (GetColumnValue(DriverNameColumn, typeof (String), true)));
		}

		private void SetDriverNameImpl(String value)
		{
			SetColumnValue(DriverNameColumn, value);
		}

		#endregion
		#region DriverIdentity
		/// <summary>
		/// Separate from DriverDetailID: setting one of them leaves the other untouched.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DriverIdentityColumn
		{
			get { return TypedTable.DriverIdentityColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// DriverIdentity property.  Use DriverIdentityColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String DriverIdentity
		{
			get { 
				String c;
				if (GetInterceptor("DriverIdentity", () => GetDriverIdentityImpl(), out c)) {
					return c;
				} else {
					return GetDriverIdentityImpl();
				}
			}
			set {
				if (!SetInterceptor("DriverIdentity", value, (val) => SetDriverIdentityImpl(val))) {
					SetDriverIdentityImpl(value);
				}
			}
		}

		private String GetDriverIdentityImpl()
		{
			return ((String) (GetColumnValue(DriverIdentityColumn, typeof (String), true)));
		}

		private void SetDriverIdentityImpl(String value)
		{
			SetColumnValue(DriverIdentityColumn, value);
		}

		#endregion
		#region SuppressConsigneeDetails
		/// <summary>
		/// A non-nullable flag column, declared non-nullable again in
		/// SuppressConsigneeDetailsEntityColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SuppressConsigneeDetailsColumn
		{
			get { return TypedTable.SuppressConsigneeDetailsColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// SuppressConsigneeDetails property.  Use SuppressConsigneeDetailsColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Boolean))]
		public virtual Boolean SuppressConsigneeDetails
		{
			get { 
				Boolean c;
				if (GetInterceptor("SuppressConsigneeDetails", () => GetSuppressConsigneeDetailsImpl(), out c)) {
					return c;
				} else {
					return GetSuppressConsigneeDetailsImpl();
				}
			}
			set {
				if (!SetInterceptor("SuppressConsigneeDetails", value, (val) => SetSuppressConsigneeDetailsImpl(val))) {
					SetSuppressConsigneeDetailsImpl(value);
				}
			}
		}

		private Boolean GetSuppressConsigneeDetailsImpl()
		{
			// The false flag and the bool cast mean the column must hold a value. If
			// GetColumnValue returned null, the unboxing would throw NullReferenceException.
			return ((Boolean) (GetColumnValue(SuppressConsigneeDetailsColumn, typeof (Boolean), false)));
		}

		private void SetSuppressConsigneeDetailsImpl(Boolean value)
		{
			SetColumnValue(SuppressConsigneeDetailsColumn, value);
		}

		#endregion
		#region SuppressShipperDetails
		/// <summary>
		/// A second independent flag. SuppressConsigneeDetails and this one are stored and set
		/// separately.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SuppressShipperDetailsColumn
		{
			get { return TypedTable.SuppressShipperDetailsColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// SuppressShipperDetails property.  Use SuppressShipperDetailsColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Boolean))]
		public virtual Boolean SuppressShipperDetails
		{
			get { 
				Boolean c;
				if (GetInterceptor("SuppressShipperDetails", () => GetSuppressShipperDetailsImpl(), out c)) {
					return c;
				} else {
					return GetSuppressShipperDetailsImpl();
				}
			}
			set {
				if (!SetInterceptor("SuppressShipperDetails", value, (val) => SetSuppressShipperDetailsImpl(val))) {
					SetSuppressShipperDetailsImpl(value);
				}
			}
		}

		private Boolean GetSuppressShipperDetailsImpl()
		{
			// Same non-nullable read as the other flags, so an empty column surfaces as an
			// unboxing failure here rather than as false.
			return ((Boolean) (GetColumnValue(SuppressShipperDetailsColumn, typeof (Boolean), false)));
		}

		private void SetSuppressShipperDetailsImpl(Boolean value)
		{
			SetColumnValue(SuppressShipperDetailsColumn, value);
		}

		#endregion
		#region PrintDriverPhotograph
		/// <summary>
		/// The third non-nullable boolean in this class. Like the two suppress flags, it has no
		/// null state in the property type.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrintDriverPhotographColumn
		{
			get { return TypedTable.PrintDriverPhotographColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// PrintDriverPhotograph property.  Use PrintDriverPhotographColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Boolean))]
		public virtual Boolean PrintDriverPhotograph
		{
			get { 
				Boolean c;
				if (GetInterceptor("PrintDriverPhotograph", () => GetPrintDriverPhotographImpl(), out c)) {
					return c;
				} else {
					return GetPrintDriverPhotographImpl();
				}
			}
			set {
				if (!SetInterceptor("PrintDriverPhotograph", value, (val) => SetPrintDriverPhotographImpl(val))) {
					SetPrintDriverPhotographImpl(value);
				}
			}
		}

		private Boolean GetPrintDriverPhotographImpl()
		{
			return ((Boolean) (GetColumnValue(PrintDriverPhotographColumn, typeof (Boolean), false)));
		}

		private void SetPrintDriverPhotographImpl(Boolean value)
		{
			SetColumnValue(PrintDriverPhotographColumn, value);
		}

		#endregion
		#region GoodsDescription
		/// <summary>
		/// GoodsDescription and PackagesAndMarks share the same 280-character declared limit. As
		/// with Reference, the setter does not check that limit.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn GoodsDescriptionColumn
		{
			get { return TypedTable.GoodsDescriptionColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// GoodsDescription property.  Use GoodsDescriptionColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(280)]
		public virtual String GoodsDescription
		{
			get { 
				String c;
				if (GetInterceptor("GoodsDescription", () => GetGoodsDescriptionImpl(), out c)) {
					return c;
				} else {
					return GetGoodsDescriptionImpl();
				}
			}
			set {
				if (!SetInterceptor("GoodsDescription", value, (val) => SetGoodsDescriptionImpl(val))) {
					SetGoodsDescriptionImpl(value);
				}
			}
		}

		private String GetGoodsDescriptionImpl()
		{
			return ((String) (GetColumnValue(GoodsDescriptionColumn, typeof (String), true)));
		}

		private void SetGoodsDescriptionImpl(String value)
		{
			SetColumnValue(GoodsDescriptionColumn, value);
		}

		#endregion
		#region PackagesAndMarks
		/// <summary>
		/// Held apart from GoodsDescription, so changing one leaves the other as it was.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PackagesAndMarksColumn
		{
			get { return TypedTable.PackagesAndMarksColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// PackagesAndMarks property.  Use PackagesAndMarksColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(280)]
		public virtual String PackagesAndMarks
		{
			get { 
				String c;
				if (GetInterceptor("PackagesAndMarks", () => GetPackagesAndMarksImpl(), out c)) {
					return c;
				} else {
					return GetPackagesAndMarksImpl();
				}
			}
			set {
				if (!SetInterceptor("PackagesAndMarks", value, (val) => SetPackagesAndMarksImpl(val))) {
					SetPackagesAndMarksImpl(value);
				}
			}
		}

		private String GetPackagesAndMarksImpl()
		{
			return ((String) (GetColumnValue(PackagesAndMarksColumn, typeof (String), true)));
		}

		private void SetPackagesAndMarksImpl(String value)
		{
			SetColumnValue(PackagesAndMarksColumn, value);
		}

		#endregion
		#region NumberOfPackages
		/// <summary>
		/// A nullable count. Null means no count is stored, which Int32? keeps distinct from a
		/// count of zero.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NumberOfPackagesColumn
		{
			get { return TypedTable.NumberOfPackagesColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// NumberOfPackages property.  Use NumberOfPackagesColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Int32))]
		public virtual Int32? NumberOfPackages
		{
			get { 
				Int32? c;
				if (GetInterceptor("NumberOfPackages", () => GetNumberOfPackagesImpl(), out c)) {
					return c;
				} else {
					return GetNumberOfPackagesImpl();
				}
			}
			set {
				if (!SetInterceptor("NumberOfPackages", value, (val) => SetNumberOfPackagesImpl(val))) {
					SetNumberOfPackagesImpl(value);
				}
			}
		}

		private Int32? GetNumberOfPackagesImpl()
		{
			// Reads with typeof(Int32) and the nullable flag, then casts to Int32?, so a stored 5
			// comes back as 5 and a missing value comes back as null.
			return ((Int32?) (GetColumnValue(NumberOfPackagesColumn, typeof (Int32), true)));
		}

		private void SetNumberOfPackagesImpl(Int32? value)
		{
			SetColumnValue(NumberOfPackagesColumn, value);
		}

		#endregion
		#region GrossWeight
		/// <summary>
		/// A nullable Double. The unit of the weight is not recorded anywhere in this class.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn GrossWeightColumn
		{
			get { return TypedTable.GrossWeightColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// GrossWeight property.  Use GrossWeightColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Double))]
		public virtual Double? GrossWeight
		{
			get { 
				Double? c;
				if (GetInterceptor("GrossWeight", () => GetGrossWeightImpl(), out c)) {
					return c;
				} else {
					return GetGrossWeightImpl();
				}
			}
			set {
				if (!SetInterceptor("GrossWeight", value, (val) => SetGrossWeightImpl(val))) {
					SetGrossWeightImpl(value);
				}
			}
		}

		private Double? GetGrossWeightImpl()
		{
			// The cast is to Double?, so callers must handle the case where no weight is stored
			// before doing arithmetic with it.
			return ((Double?) (GetColumnValue(GrossWeightColumn, typeof (Double), true)));
		}

		private void SetGrossWeightImpl(Double? value)
		{
			SetColumnValue(GrossWeightColumn, value);
		}

		#endregion
		#region OtherInformation
		/// <summary>
		/// The longest declared text limit among the columns here, at 500 characters, for free-form
		/// notes.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OtherInformationColumn
		{
			get { return TypedTable.OtherInformationColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// OtherInformation property.  Use OtherInformationColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(500)]
		public virtual String OtherInformation
		{
			get { 
				String c;
				if (GetInterceptor("OtherInformation", () => GetOtherInformationImpl(), out c)) {
					return c;
				} else {
					return GetOtherInformationImpl();
				}
			}
			set {
				if (!SetInterceptor("OtherInformation", value, (val) => SetOtherInformationImpl(val))) {
					SetOtherInformationImpl(value);
				}
			}
		}

		private String GetOtherInformationImpl()
		{
			return ((String) (GetColumnValue(OtherInformationColumn, typeof (String), true)));
		}

		private void SetOtherInformationImpl(String value)
		{
			SetColumnValue(OtherInformationColumn, value);
		}

		#endregion
		#region Master
		/// <summary>
		/// Master and House are each free text up to 25 characters, and Split up to 10. These three
		/// columns are stored independently, and nothing here ties them together.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MasterColumn
		{
			get { return TypedTable.MasterColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// Master property.  Use MasterColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(25)]
		public virtual String Master
		{
			get { 
				String c;
				if (GetInterceptor("Master", () => GetMasterImpl(), out c)) {
					return c;
				} else {
					return GetMasterImpl();
				}
			}
			set {
				if (!SetInterceptor("Master", value, (val) => SetMasterImpl(val))) {
					SetMasterImpl(value);
				}
			}
		}

		private String GetMasterImpl()
		{
			// Nullable string read, matching MasterEntityColumn's isNullable true.
			return ((String) (GetColumnValue(MasterColumn, typeof (String), true)));
		}

		private void SetMasterImpl(String value)
		{
			SetColumnValue(MasterColumn, value);
		}

		#endregion
		#region House
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HouseColumn
		{
			get { return TypedTable.HouseColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// House property.  Use HouseColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(25)]
		public virtual String House
		{
			get { 
				String c;
				if (GetInterceptor("House", () => GetHouseImpl(), out c)) {
					return c;
				} else {
					return GetHouseImpl();
				}
			}
			set {
				if (!SetInterceptor("House", value, (val) => SetHouseImpl(val))) {
					SetHouseImpl(value);
				}
			}
		}

		private String GetHouseImpl()
		{
			return ((String) (GetColumnValue(HouseColumn, typeof (String), true)));
		}

		private void SetHouseImpl(String value)
		{
			SetColumnValue(HouseColumn, value);
		}

		#endregion
		#region Split
		/// <summary>
		/// At most 10 characters, the same declared limit as Reference and CollectionTime.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SplitColumn
		{
			get { return TypedTable.SplitColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// Split property.  Use SplitColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(10)]
		public virtual String Split
		{
			get { 
				String c;
				if (GetInterceptor("Split", () => GetSplitImpl(), out c)) {
					return c;
				} else {
					return GetSplitImpl();
				}
			}
			set {
				if (!SetInterceptor("Split", value, (val) => SetSplitImpl(val))) {
					SetSplitImpl(value);
				}
			}
		}

		private String GetSplitImpl()
		{
			return ((String) (GetColumnValue(SplitColumn, typeof (String), true)));
		}

		private void SetSplitImpl(String value)
		{
			SetColumnValue(SplitColumn, value);
		}

		#endregion
		#region TransportDetails
		/// <summary>
		/// Free text up to 50 characters, separate from TransportCompany and VehicleRegistration.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TransportDetailsColumn
		{
			get { return TypedTable.TransportDetailsColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// TransportDetails property.  Use TransportDetailsColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String TransportDetails
		{
			get { 
				String c;
				if (GetInterceptor("TransportDetails", () => GetTransportDetailsImpl(), out c)) {
					return c;
				} else {
					return GetTransportDetailsImpl();
				}
			}
			set {
				if (!SetInterceptor("TransportDetails", value, (val) => SetTransportDetailsImpl(val))) {
					SetTransportDetailsImpl(value);
				}
			}
		}

		private String GetTransportDetailsImpl()
		{
			return ((String) (GetColumnValue(TransportDetailsColumn, typeof (String), true)));
		}

		private void SetTransportDetailsImpl(String value)
		{
			SetColumnValue(TransportDetailsColumn, value);
		}

		#endregion
		#region CollectFromName
		/// <summary>
		/// CollectFromName (200 characters) begins a group of collection-address columns: three
		/// street lines, city, state, post code, country code and country name. They are stored as
		/// plain text rather than as a link to an address entity.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectFromNameColumn
		{
			get { return TypedTable.CollectFromNameColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectFromName property.  Use CollectFromNameColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(200)]
		public virtual String CollectFromName
		{
			get { 
				String c;
				if (GetInterceptor("CollectFromName", () => GetCollectFromNameImpl(), out c)) {
					return c;
				} else {
					return GetCollectFromNameImpl();
				}
			}
			set {
				if (!SetInterceptor("CollectFromName", value, (val) => SetCollectFromNameImpl(val))) {
					SetCollectFromNameImpl(value);
				}
			}
		}

		private String GetCollectFromNameImpl()
		{
			return ((String) (GetColumnValue(CollectFromNameColumn, typeof (String), true)));
		}

		private void SetCollectFromNameImpl(String value)
		{
			SetColumnValue(CollectFromNameColumn, value);
		}

		#endregion
		#region CollectFromStreet1
		/// <summary>
		/// The three street lines each allow 50 characters and are independent columns, so clearing
		/// Street1 does not move Street2 up.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectFromStreet1Column
		{
			get { return TypedTable.CollectFromStreet1Column; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectFromStreet1 property.  Use CollectFromStreet1Column to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String CollectFromStreet1
		{
			get { 
				String c;
				if (GetInterceptor("CollectFromStreet1", () => GetCollectFromStreet1Impl(), out c)) {
					return c;
				} else {
					return GetCollectFromStreet1Impl();
				}
			}
			set {
				if (!SetInterceptor("CollectFromStreet1", value, (val) => SetCollectFromStreet1Impl(val))) {
					SetCollectFromStreet1Impl(value);
				}
			}
		}

		private String GetCollectFromStreet1Impl()
		{
			return ((String) (GetColumnValue(CollectFromStreet1Column, typeof (String), true)));
		}

		private void SetCollectFromStreet1Impl(String value)
		{
			SetColumnValue(CollectFromStreet1Column, value);
		}

		#endregion
		#region CollectFromStreet2
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectFromStreet2Column
		{
			get { return TypedTable.CollectFromStreet2Column; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectFromStreet2 property.  Use CollectFromStreet2Column to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String CollectFromStreet2
		{
			get { 
				String c;
				if (GetInterceptor("CollectFromStreet2", () => GetCollectFromStreet2Impl(), out c)) {
					return c;
				} else {
					return GetCollectFromStreet2Impl();
				}
			}
			set {
				if (!SetInterceptor("CollectFromStreet2", value, (val) => SetCollectFromStreet2Impl(val))) {
					SetCollectFromStreet2Impl(value);
				}
			}
		}

		private String GetCollectFromStreet2Impl()
		{
			return ((String) (GetColumnValue(CollectFromStreet2Column, typeof (String), true)));
		}

		private void SetCollectFromStreet2Impl(String value)
		{
			SetColumnValue(CollectFromStreet2Column, value);
		}

		#endregion
		#region CollectFromStreet3
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectFromStreet3Column
		{
			get { return TypedTable.CollectFromStreet3Column; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectFromStreet3 property.  Use CollectFromStreet3Column to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String CollectFromStreet3
		{
			get { 
				String c;
				if (GetInterceptor("CollectFromStreet3", () => GetCollectFromStreet3Impl(), out c)) {
					return c;
				} else {
					return GetCollectFromStreet3Impl();
				}
			}
			set {
				if (!SetInterceptor("CollectFromStreet3", value, (val) => SetCollectFromStreet3Impl(val))) {
					SetCollectFromStreet3Impl(value);
				}
			}
		}

		private String GetCollectFromStreet3Impl()
		{
			return ((String) (GetColumnValue(CollectFromStreet3Column, typeof (String), true)));
		}

		private void SetCollectFromStreet3Impl(String value)
		{
			SetColumnValue(CollectFromStreet3Column, value);
		}

		#endregion
		#region CollectFromCity
		/// <summary>
		/// City and state are both free text of up to 50 characters.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectFromCityColumn
		{
			get { return TypedTable.CollectFromCityColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectFromCity property.  Use CollectFromCityColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String CollectFromCity
		{
			get { 
				String c;
				if (GetInterceptor("CollectFromCity", () => GetCollectFromCityImpl(), out c)) {
					return c;
				} else {
					return GetCollectFromCityImpl();
				}
			}
			set {
				if (!SetInterceptor("CollectFromCity", value, (val) => SetCollectFromCityImpl(val))) {
					SetCollectFromCityImpl(value);
				}
			}
		}

		private String GetCollectFromCityImpl()
		{
			return ((String) (GetColumnValue(CollectFromCityColumn, typeof (String), true)));
		}

		private void SetCollectFromCityImpl(String value)
		{
			SetColumnValue(CollectFromCityColumn, value);
		}

		#endregion
		#region CollectFromState
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectFromStateColumn
		{
			get { return TypedTable.CollectFromStateColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectFromState property.  Use CollectFromStateColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String CollectFromState
		{
			get { 
				String c;
				if (GetInterceptor("CollectFromState", () => GetCollectFromStateImpl(), out c)) {
					return c;
				} else {
					return GetCollectFromStateImpl();
				}
			}
			set {
				if (!SetInterceptor("CollectFromState", value, (val) => SetCollectFromStateImpl(val))) {
					SetCollectFromStateImpl(value);
				}
			}
		}

		private String GetCollectFromStateImpl()
		{
			return ((String) (GetColumnValue(CollectFromStateColumn, typeof (String), true)));
		}

		private void SetCollectFromStateImpl(String value)
		{
			SetColumnValue(CollectFromStateColumn, value);
		}

		#endregion
		#region CollectFromPostCode
		/// <summary>
		/// Declared at 20 characters, shorter than the other address lines.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectFromPostCodeColumn
		{
			get { return TypedTable.CollectFromPostCodeColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectFromPostCode property.  Use CollectFromPostCodeColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(20)]
		public virtual String CollectFromPostCode
		{
			get { 
				String c;
				if (GetInterceptor("CollectFromPostCode", () => GetCollectFromPostCodeImpl(), out c)) {
					return c;
				} else {
					return GetCollectFromPostCodeImpl();
				}
			}
			set {
				if (!SetInterceptor("CollectFromPostCode", value, (val) => SetCollectFromPostCodeImpl(val))) {
					SetCollectFromPostCodeImpl(value);
				}
			}
		}

		private String GetCollectFromPostCodeImpl()
		{
			return ((String) (GetColumnValue(CollectFromPostCodeColumn, typeof (String), true)));
		}

		private void SetCollectFromPostCodeImpl(String value)
		{
			SetColumnValue(CollectFromPostCodeColumn, value);
		}

		#endregion
		#region CollectFromCountryCode
		/// <summary>
		/// Declared at 2 characters. The setter does not enforce it, so a three-letter code reaches
		/// the column unchanged.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectFromCountryCodeColumn
		{
			get { return TypedTable.CollectFromCountryCodeColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectFromCountryCode property.  Use CollectFromCountryCodeColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(2)]
		public virtual String CollectFromCountryCode
		{
			get { 
				String c;
				if (GetInterceptor("CollectFromCountryCode", () => GetCollectFromCountryCodeImpl(), out c)) {
					return c;
				} else {
					return GetCollectFromCountryCodeImpl();
				}
			}
			set {
				if (!SetInterceptor("CollectFromCountryCode", value, (val) => SetCollectFromCountryCodeImpl(val))) {
					SetCollectFromCountryCodeImpl(value);
				}
			}
		}

		private String GetCollectFromCountryCodeImpl()
		{
			return ((String) (GetColumnValue(CollectFromCountryCodeColumn, typeof (String), true)));
		}

		private void SetCollectFromCountryCodeImpl(String value)
		{
			SetColumnValue(CollectFromCountryCodeColumn, value);
		}

		#endregion
		#region CollectFromCountryName
		/// <summary>
		/// Stored apart from CollectFromCountryCode, so setting one does not update the other.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CollectFromCountryNameColumn
		{
			get { return TypedTable.CollectFromCountryNameColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CollectFromCountryName property.  Use CollectFromCountryNameColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (String))]
		[MaxTextLength(50)]
		public virtual String CollectFromCountryName
		{
			get { 
				String c;
				if (GetInterceptor("CollectFromCountryName", () => GetCollectFromCountryNameImpl(), out c)) {
					return c;
				} else {
					return GetCollectFromCountryNameImpl();
				}
			}
			set {
				if (!SetInterceptor("CollectFromCountryName", value, (val) => SetCollectFromCountryNameImpl(val))) {
					SetCollectFromCountryNameImpl(value);
				}
			}
		}

		private String GetCollectFromCountryNameImpl()
		{
			return ((String) (GetColumnValue(CollectFromCountryNameColumn, typeof (String), true)));
		}

		private void SetCollectFromCountryNameImpl(String value)
		{
			SetColumnValue(CollectFromCountryNameColumn, value);
		}

		#endregion
		#region CreatedOn
		/// <summary>
		/// A non-nullable DateTime. Nothing in this class fills it in when a row is created.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn
		{
			get { return TypedTable.CreatedOnColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CreatedOn property.  Use CreatedOnColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (DateTime))]
		public virtual DateTime CreatedOn
		{
			get { 
				DateTime c;
				if (GetInterceptor("CreatedOn", () => GetCreatedOnImpl(), out c)) {
					return c;
				} else {
					return GetCreatedOnImpl();
				}
			}
			set {
				if (!SetInterceptor("CreatedOn", value, (val) => SetCreatedOnImpl(val))) {
					SetCreatedOnImpl(value);
				}
			}
		}

		private DateTime GetCreatedOnImpl()
		{
			// Non-nullable read: if the column is empty, the unboxing to DateTime fails with
			// NullReferenceException rather than returning a default date.
			return ((DateTime) (GetColumnValue(CreatedOnColumn, typeof (DateTime), false)));
		}

		private void SetCreatedOnImpl(DateTime value)
		{
			SetColumnValue(CreatedOnColumn, value);
		}

		#endregion
		#region CreatedBy
		/// <summary>
		/// A non-nullable Guid column. Like CreatedOn, it has no default assigned in this class.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn
		{
			get { return TypedTable.CreatedByColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// CreatedBy property.  Use CreatedByColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Guid))]
		public virtual Guid CreatedBy
		{
			get { 
				Guid c;
				if (GetInterceptor("CreatedBy", () => GetCreatedByImpl(), out c)) {
					return c;
				} else {
					return GetCreatedByImpl();
				}
			}
			set {
				if (!SetInterceptor("CreatedBy", value, (val) => SetCreatedByImpl(val))) {
					SetCreatedByImpl(value);
				}
			}
		}

		private Guid GetCreatedByImpl()
		{
			// The same non-nullable read as CollectionNoteID, so an unset CreatedBy surfaces as an
			// unboxing failure here.
			return ((Guid) (GetColumnValue(CreatedByColumn, typeof (Guid), false)));
		}

		private void SetCreatedByImpl(Guid value)
		{
			SetColumnValue(CreatedByColumn, value);
		}

		#endregion
		#region ModifiedOn
		/// <summary>
		/// ModifiedOn and ModifiedBy are nullable. No setter in this class updates them when
		/// another property changes, so callers must assign them.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// ModifiedOn property.  Use ModifiedOnColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (DateTime))]
		public virtual DateTime? ModifiedOn
		{
			get { 
				DateTime? c;
				if (GetInterceptor("ModifiedOn", () => GetModifiedOnImpl(), out c)) {
					return c;
				} else {
					return GetModifiedOnImpl();
				}
			}
			set {
				if (!SetInterceptor("ModifiedOn", value, (val) => SetModifiedOnImpl(val))) {
					SetModifiedOnImpl(value);
				}
			}
		}

		private DateTime? GetModifiedOnImpl()
		{
			return ((DateTime?) (GetColumnValue(ModifiedOnColumn, typeof (DateTime), true)));
		}

		private void SetModifiedOnImpl(DateTime? value)
		{
			SetColumnValue(ModifiedOnColumn, value);
		}

		#endregion
		#region ModifiedBy
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn
		{
			get { return TypedTable.ModifiedByColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// ModifiedBy property.  Use ModifiedByColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (Guid))]
		public virtual Guid? ModifiedBy
		{
			get { 
				Guid? c;
				if (GetInterceptor("ModifiedBy", () => GetModifiedByImpl(), out c)) {
					return c;
				} else {
					return GetModifiedByImpl();
				}
			}
			set {
				if (!SetInterceptor("ModifiedBy", value, (val) => SetModifiedByImpl(val))) {
					SetModifiedByImpl(value);
				}
			}
		}

		private Guid? GetModifiedByImpl()
		{
			// Nullable, so a note that was never modified reads as null here.
			return ((Guid?) (GetColumnValue(ModifiedByColumn, typeof (Guid), true)));
		}

		private void SetModifiedByImpl(Guid? value)
		{
			SetColumnValue(ModifiedByColumn, value);
		}

		#endregion
		#region PrintedOn
		/// <summary>
		/// A nullable timestamp, set only through this property's setter within this class.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrintedOnColumn
		{
			get { return TypedTable.PrintedOnColumn; }
		}
		// Property backed by datarow, no stored value.
		/// <summary>
		/// PrintedOn property.  Use PrintedOnColumn to use this property in query predicates.
		/// </summary>
		[DBDataType(typeof (DateTime))]
		public virtual DateTime? PrintedOn
		{
			get { 
				DateTime? c;
				if (GetInterceptor("PrintedOn", () => GetPrintedOnImpl(), out c)) {
					return c;
				} else {
					return GetPrintedOnImpl();
				}
			}
			set {
				if (!SetInterceptor("PrintedOn", value, (val) => SetPrintedOnImpl(val))) {
					SetPrintedOnImpl(value);
				}
			}
		}

		private DateTime? GetPrintedOnImpl()
		{
			return ((DateTime?) (GetColumnValue(PrintedOnColumn, typeof (DateTime), true)));
		}

		private void SetPrintedOnImpl(DateTime? value)
		{
			// Writes the given DateTime? directly, and no other column changes with it.
			SetColumnValue(PrintedOnColumn, value);
		}

		#endregion

		/// <summary>
		/// Entity types must expose this static property so that they are available in a generic way.
		/// </summary>
		public static readonly EntityColumn CollectionNoteIDEntityColumn = new EntityColumn(typeof (CollectionNote), "CollectionNoteID", typeof (Guid), /* isNullable */ false, /* isPrimaryKey */ true, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Each EntityColumn names CollectionNote, the sealed subclass, as its owning type, so a
		/// query built from these fields targets that entity, as ChiefAirportCodeHelper passes
		/// typeof(UnLocation) with UnLocation's columns. The isNullable flags match the property
		/// types: false only for CollectionNoteID, the three booleans, CreatedOn and CreatedBy.
		/// Only CollectionNoteID is marked as primary key, no column is a history column, and all
		/// are ReadWrite.
		/// </summary>
		public static readonly EntityColumn DriverDetailIDEntityColumn = new EntityColumn(typeof (CollectionNote), "DriverDetailID", typeof (Guid), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ConsignorIDEntityColumn = new EntityColumn(typeof (CollectionNote), "ConsignorID", typeof (Guid), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ConsigneeIDEntityColumn = new EntityColumn(typeof (CollectionNote), "ConsigneeID", typeof (Guid), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn SiteIDEntityColumn = new EntityColumn(typeof (CollectionNote), "SiteID", typeof (Guid), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OriginIDEntityColumn = new EntityColumn(typeof (CollectionNote), "OriginID", typeof (Guid), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationIDEntityColumn = new EntityColumn(typeof (CollectionNote), "DestinationID", typeof (Guid), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The C# alias string is the same type as the String used in the property declarations
		/// above.
		/// </summary>
		public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof (CollectionNote), "Reference", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectionDateEntityColumn = new EntityColumn(typeof (CollectionNote), "CollectionDate", typeof (DateTime), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectionTimeEntityColumn = new EntityColumn(typeof (CollectionNote), "CollectionTime", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomerReferenceEntityColumn = new EntityColumn(typeof (CollectionNote), "CustomerReference", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn TransportCompanyEntityColumn = new EntityColumn(typeof (CollectionNote), "TransportCompany", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn VehicleRegistrationEntityColumn = new EntityColumn(typeof (CollectionNote), "VehicleRegistration", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DriverNameEntityColumn = new EntityColumn(typeof (CollectionNote), "DriverName", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DriverIdentityEntityColumn = new EntityColumn(typeof (CollectionNote), "DriverIdentity", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// These three boolean columns are declared non-nullable, matching the plain Boolean
		/// properties and the false flag passed in their getters.
		/// </summary>
		public static readonly EntityColumn SuppressConsigneeDetailsEntityColumn = new EntityColumn(typeof (CollectionNote), "SuppressConsigneeDetails", typeof (bool), /* isNullable */ false, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn SuppressShipperDetailsEntityColumn = new EntityColumn(typeof (CollectionNote), "SuppressShipperDetails", typeof (bool), /* isNullable */ false, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn PrintDriverPhotographEntityColumn = new EntityColumn(typeof (CollectionNote), "PrintDriverPhotograph", typeof (bool), /* isNullable */ false, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof (CollectionNote), "GoodsDescription", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn PackagesAndMarksEntityColumn = new EntityColumn(typeof (CollectionNote), "PackagesAndMarks", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Declared with typeof(int) and isNullable true, which pairs with the Int32? property
		/// NumberOfPackages.
		/// </summary>
		public static readonly EntityColumn NumberOfPackagesEntityColumn = new EntityColumn(typeof (CollectionNote), "NumberOfPackages", typeof (int), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Declared with typeof(double) and isNullable true, which pairs with the Double? property
		/// GrossWeight.
		/// </summary>
		public static readonly EntityColumn GrossWeightEntityColumn = new EntityColumn(typeof (CollectionNote), "GrossWeight", typeof (double), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OtherInformationEntityColumn = new EntityColumn(typeof (CollectionNote), "OtherInformation", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn MasterEntityColumn = new EntityColumn(typeof (CollectionNote), "Master", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn HouseEntityColumn = new EntityColumn(typeof (CollectionNote), "House", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn SplitEntityColumn = new EntityColumn(typeof (CollectionNote), "Split", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn TransportDetailsEntityColumn = new EntityColumn(typeof (CollectionNote), "TransportDetails", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectFromNameEntityColumn = new EntityColumn(typeof (CollectionNote), "CollectFromName", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectFromStreet1EntityColumn = new EntityColumn(typeof (CollectionNote), "CollectFromStreet1", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectFromStreet2EntityColumn = new EntityColumn(typeof (CollectionNote), "CollectFromStreet2", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectFromStreet3EntityColumn = new EntityColumn(typeof (CollectionNote), "CollectFromStreet3", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectFromCityEntityColumn = new EntityColumn(typeof (CollectionNote), "CollectFromCity", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectFromStateEntityColumn = new EntityColumn(typeof (CollectionNote), "CollectFromState", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectFromPostCodeEntityColumn = new EntityColumn(typeof (CollectionNote), "CollectFromPostCode", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectFromCountryCodeEntityColumn = new EntityColumn(typeof (CollectionNote), "CollectFromCountryCode", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CollectFromCountryNameEntityColumn = new EntityColumn(typeof (CollectionNote), "CollectFromCountryName", typeof (string), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// CreatedOn and CreatedBy are non-nullable here, as in their getters. If either column is
		/// empty, its getter's unboxing fails.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof (CollectionNote), "CreatedOn", typeof (DateTime), /* isNullable */ false, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof (CollectionNote), "CreatedBy", typeof (Guid), /* isNullable */ false, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof (CollectionNote), "ModifiedOn", typeof (DateTime), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof (CollectionNote), "ModifiedBy", typeof (Guid), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// When a column is added to the table, it needs a matching entry like this one beside its
		/// property region, with a nullable flag that agrees with the getter's flag.
		/// </summary>
		public static readonly EntityColumn PrintedOnEntityColumn = new EntityColumn(typeof (CollectionNote), "PrintedOn", typeof (DateTime), /* isNullable */ true, /* isPrimaryKey */ false, /* historyColumn */ false, DataSourceAccessType.ReadWrite);
	}
	#endregion
}
