/*
 * Abstract typed row for the OfflineEntry table that exposes its columns, two parent relations
 * (Declaration, Badge) and one child relation (OfflineEntryResponses) as properties over the
 * underlying ADO.NET DataRow. Each property getter first offers the read to GetInterceptor,
 * handing it the matching private ...Impl method as a delegate, and reads the row itself through
 * that Impl only when the interceptor returns false; setters follow the same pattern with
 * SetInterceptor. Column properties find their DataColumn through TypedTable, so the row must
 * belong to an OfflineEntryDataTable. Parents are read with GetParent and the persistence
 * manager's default query strategy, and written by copying the parent's key into this row's
 * foreign-key column. Static EntityColumn fields describe each column's name, CLR type and flags
 * for the OfflineEntry entity type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using System.ComponentModel;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// Base row class for row type <c>OfflineEntry</c>.
	/// </summary>
	[Serializable()]
	public abstract class OfflineEntryDataRow : CYRETIXBusinessObject, IRdbEntity {

		/// <summary>
		/// Protected, so only subclasses are built. The DataRowBuilder is the token an ADO.NET
		/// DataTable supplies when it creates a row, and it is passed to the base row unchanged.
		/// </summary>
		protected OfflineEntryDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) { 
		}

		#region Typed-Table Use-only

		/// <summary>
		/// Casts the row's owning table to OfflineEntryDataTable. If the row sits in a table of any
		/// other type, the cast throws InvalidCastException. Every ...Column accessor below goes
		/// through this property, so all column reads and writes depend on it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public OfflineEntryDataTable TypedTable {
			get {
				return (OfflineEntryDataTable)base.Table; 
			}
		}

		/// <summary>
		/// Returns the type of table type used by this entity type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			// Static, so the table type can be found from the row type without needing a row
			// instance.
			return typeof(OfflineEntryDataTable);
		}

		#endregion

		#region SqlWhereClause Methods

		/// <summary>
		/// Gets the SQL where clause as specified by the concrete base class.
		/// </summary>
		/// <value>The SQL where clause as a string.</value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual string SqlWhereClause { 
			get {
				return "";
			}
		}

		#endregion SqlWhereClause Methods

		#region QueryForceDistinct

		/// <summary>
		/// Like SqlWhereClause, this is a virtual default. It returns false here, so only an
		/// override in a subclass can turn DISTINCT on.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		#endregion
		#region Relationship Properties

		/// <summary>
		/// Returns the parent of this row's entity across the <c>Declaration_OfflineEntry</c> relation.
		/// </summary>
		/// <remarks>
		/// This relation is defined as follows...
		/// <code>
		/// =====================
		/// Declaration_OfflineEntry
		/// Declaration has many OfflineEntries through DeclarationID NOT NULL
		/// Each OfflineEntry holds FK to owning Declaration
		/// Each Declaration holds PK to owned OfflineEntries
		/// =====================
		/// </code>
		/// </remarks>
		[RelationProperty("Declaration_OfflineEntry", QueryDirection.ParentQuery)]
		public virtual Declaration Declaration {
			// GetInterceptor receives the property name and the Impl as a delegate. When it
			// returns false, the parent is looked up directly. Otherwise its out value is returned
			// as it is, including when that value is null.
			get {
				Declaration del;
				if (!GetInterceptor<Declaration>("Declaration", 
					delegate() { return GetDeclarationImpl(); }, out del)) {
					return GetDeclarationImpl();
				} else {
					return del;
				}
			}
			// When SetInterceptor returns false, SetDeclarationImpl runs here. When it returns
			// true, this code performs no write of its own, and any write happens only through the
			// interceptor, which was given the Impl as a delegate.
			set {
				if (!SetInterceptor<Declaration>("Declaration", 
					value, delegate(Declaration val) { SetDeclarationImpl(val); })) {
					SetDeclarationImpl(value);
				}
			}
		}

		/// <summary>
		/// Resolves the parent across the Declaration_OfflineEntry relation using the persistence
		/// manager's default query strategy rather than a caller-supplied one.
		/// </summary>
		private Declaration GetDeclarationImpl () {
			return GetParent<Declaration> (EntityRelations.Declaration_OfflineEntry, 
				PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Only the foreign key is written. A null parent clears DeclarationIDColumn through
		/// SetNull; otherwise the parent's DeclarationIDColumn value is copied into this row's
		/// column. PropertyChanged("Declaration") is raised on both branches, after the column
		/// write.
		/// </summary>
		private void SetDeclarationImpl (Declaration value) {
			if (value == null) {
				SetNull (DeclarationIDColumn);
			} else {
				SetColumnValue (DeclarationIDColumn, value, value.DeclarationIDColumn);
			}
			OnPropertyChanged (new System.ComponentModel.PropertyChangedEventArgs ("Declaration"));
		}

		/// <summary>
		/// Returns the collection of child <c>OfflineEntryResponse</c> rows related to this <c>OfflineEntry</c>.
		/// </summary>
		/// <remarks>
		/// This relation is defined as follows...
		/// <code>
		/// =====================
		/// OfflineEntry_OfflineEntryResponse
		/// Each OfflineEntry may have many OfflineEntryResponses holding composite FKs of OfflineEntryID
		/// Each OfflineEntryResponse holds composite PKs of OfflineEntryID
		/// =====================
		/// </code>
		/// </remarks>
		[RelationProperty("OfflineEntry_OfflineEntryResponse", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<OfflineEntryResponse> OfflineEntryResponses {
			// There is no setter, so the child list cannot be replaced through this property.
			// Interception works as it does for Declaration, keyed by "OfflineEntryResponses".
			get {
				ReadOnlyEntityList<OfflineEntryResponse> list;
				if( !GetInterceptor<ReadOnlyEntityList<OfflineEntryResponse>>("OfflineEntryResponses",
					delegate() { return GetOfflineEntryResponsesImpl(); }, out list)) {
					return GetOfflineEntryResponsesImpl();
				} else {
					return list;
				}
			}
		}

		/// <summary>
		/// Children are found through the OfflineEntry_OfflineEntryResponse relation. Unlike the
		/// parent lookups, no query strategy is passed here.
		/// </summary>
		private ReadOnlyEntityList<OfflineEntryResponse> GetOfflineEntryResponsesImpl () {
			return GetManagedChildren<OfflineEntryResponse> (EntityRelations.OfflineEntry_OfflineEntryResponse);
		}

		/// <summary>
		/// Returns the parent of this row's entity across the <c>Badge_OfflineEntry</c> relation.
		/// </summary>
		/// <remarks>
		/// This relation is defined as follows...
		/// <code>
		/// =====================
		/// Badge_OfflineEntry
		/// Badge has many OfflineEntries through BadgeID NOT NULL
		/// Each OfflineEntry holds FK to owning Badge
		/// Each Badge holds PK to owned OfflineEntries
		/// =====================
		/// </code>
		/// </remarks>
		[RelationProperty("Badge_OfflineEntry", QueryDirection.ParentQuery)]
		public virtual Badge Badge {
			// Same interception pattern as Declaration, keyed by "Badge".
			get {
				Badge del;
				if (!GetInterceptor<Badge>("Badge", 
					delegate() { return GetBadgeImpl(); }, out del)) {
					return GetBadgeImpl();
				} else {
					return del;
				}
			}
			set {
				if (!SetInterceptor<Badge>("Badge", 
					value, delegate(Badge val) { SetBadgeImpl(val); })) {
					SetBadgeImpl(value);
				}
			}
		}

		private Badge GetBadgeImpl () {
			return GetParent<Badge> (EntityRelations.Badge_OfflineEntry, 
				PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Mirrors SetDeclarationImpl: a null parent clears BadgeIDColumn; otherwise the parent's
		/// BadgeIDColumn value is copied, and PropertyChanged("Badge") is raised either way.
		/// </summary>
		private void SetBadgeImpl (Badge value) {
			if (value == null) {
				SetNull (BadgeIDColumn);
			} else {
				SetColumnValue (BadgeIDColumn, value, value.BadgeIDColumn);
			}
			OnPropertyChanged (new System.ComponentModel.PropertyChangedEventArgs ("Badge"));
		}

		#endregion Relationship Properties
		#region Column Accessors
		
		/// <summary>
		/// Each ...Column property returns the table's DataColumn for one field. Because it is
		/// virtual, a subclass can point a property at another column, and the matching value
		/// property then reads and writes that column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OfflineEntryIDColumn {
			get {
				return TypedTable.OfflineEntryIDColumn;
			}
		}
		
		/// <summary>
		/// OfflineEntryID has a getter only. It is also the only column whose EntityColumn has its
		/// second boolean flag set.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid OfflineEntryID {
			get {
				Guid val;
				if (!GetInterceptor<Guid>("OfflineEntryID", 
					delegate() { return GetOfflineEntryIDImpl(); }, out val)) {
					return GetOfflineEntryIDImpl();
				} else {
					return val;
				}
			}
		}

		
		
		/// <summary>
		/// The third argument is false for every non-nullable property and true for PartNumber,
		/// ModifiedOn and ModifiedBy, matching the first boolean flag of their EntityColumn fields.
		/// </summary>
		private Guid GetOfflineEntryIDImpl() {
			return (Guid)GetColumnValue(OfflineEntryIDColumn, typeof(Guid), false);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DeclarationIDColumn {
			get {
				return TypedTable.DeclarationIDColumn;
			}
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid DeclarationID {
			get {
				Guid val;
				if (!GetInterceptor<Guid>("DeclarationID", 
					delegate() { return GetDeclarationIDImpl(); }, out val)) {
					return GetDeclarationIDImpl();
				} else {
					return val;
				}
			}
			set {
				if (!SetInterceptor<Guid>("DeclarationID", value, 
					delegate(Guid val) { SetDeclarationIDImpl(val); })) {
					SetDeclarationIDImpl(value);
				}
			}
		}

		
		
		private Guid GetDeclarationIDImpl() {
			return (Guid)GetColumnValue(DeclarationIDColumn, typeof(Guid), false);
		}

		/// <summary>
		/// Writes only the key column and raises no PropertyChanged of its own, unlike
		/// SetDeclarationImpl, which raises "Declaration" after writing the same column.
		/// </summary>
		private void SetDeclarationIDImpl(Guid value) {
			SetColumnValue(DeclarationIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn BadgeIDColumn {
			get {
				return TypedTable.BadgeIDColumn;
			}
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid BadgeID {
			get {
				Guid val;
				if (!GetInterceptor<Guid>("BadgeID", 
					delegate() { return GetBadgeIDImpl(); }, out val)) {
					return GetBadgeIDImpl();
				} else {
					return val;
				}
			}
			set {
				if (!SetInterceptor<Guid>("BadgeID", value, 
					delegate(Guid val) { SetBadgeIDImpl(val); })) {
					SetBadgeIDImpl(value);
				}
			}
		}

		
		
		private Guid GetBadgeIDImpl() {
			return (Guid)GetColumnValue(BadgeIDColumn, typeof(Guid), false);
		}

		/// <summary>
		/// As with DeclarationID, setting BadgeID writes the column directly and, unlike
		/// SetBadgeImpl, raises no "Badge" notification here.
		/// </summary>
		private void SetBadgeIDImpl(Guid value) {
			SetColumnValue(BadgeIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ConsignmentReferenceColumn {
			get {
				return TypedTable.ConsignmentReferenceColumn;
			}
		}
		
		/// <summary>
		/// The 35-character limit is declared by attribute only. The setter below performs no
		/// length check of its own.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(String))]
		public virtual String ConsignmentReference {
			get {
				String val;
				if (!GetInterceptor<String>("ConsignmentReference", 
					delegate() { return GetConsignmentReferenceImpl(); }, out val)) {
					return GetConsignmentReferenceImpl();
				} else {
					return val;
				}
			}
			set {
				if (!SetInterceptor<String>("ConsignmentReference", value, 
					delegate(String val) { SetConsignmentReferenceImpl(val); })) {
					SetConsignmentReferenceImpl(value);
				}
			}
		}

		
		
		private String GetConsignmentReferenceImpl() {
			return (String)GetColumnValue(ConsignmentReferenceColumn, typeof(String), false);
		}

		private void SetConsignmentReferenceImpl(String value) {
			SetColumnValue(ConsignmentReferenceColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PartNumberColumn {
			get {
				return TypedTable.PartNumberColumn;
			}
		}
		
		[MaxTextLength(3)]
		[DBDataType(typeof(String))]
		public virtual String PartNumber {
			get {
				String val;
				if (!GetInterceptor<String>("PartNumber", 
					delegate() { return GetPartNumberImpl(); }, out val)) {
					return GetPartNumberImpl();
				} else {
					return val;
				}
			}
			set {
				if (!SetInterceptor<String>("PartNumber", value, 
					delegate(String val) { SetPartNumberImpl(val); })) {
					SetPartNumberImpl(value);
				}
			}
		}

		
		
		private String GetPartNumberImpl() {
			// Read with true, so an empty part number can come back as null. String is a reference
			// type, so the cast passes null through.
			return (String)GetColumnValue(PartNumberColumn, typeof(String), true);
		}

		private void SetPartNumberImpl(String value) {
			SetColumnValue(PartNumberColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get {
				return TypedTable.ModifiedOnColumn;
			}
		}
		
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
			get {
				DateTime? val;
				if (!GetInterceptor<DateTime?>("ModifiedOn", 
					delegate() { return GetModifiedOnImpl(); }, out val)) {
					return GetModifiedOnImpl();
				} else {
					return val;
				}
			}
			set {
				if (!SetInterceptor<DateTime?>("ModifiedOn", value, 
					delegate(DateTime? val) { SetModifiedOnImpl(val); })) {
					SetModifiedOnImpl(value);
				}
			}
		}

		
		
		private DateTime? GetModifiedOnImpl() {
			// The column is read as typeof(DateTime) rather than DateTime?. The (DateTime?) cast
			// then unboxes either null or a boxed DateTime into the nullable result.
			return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}

		private void SetModifiedOnImpl(DateTime? value) {
			SetColumnValue(ModifiedOnColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get {
				return TypedTable.ModifiedByColumn;
			}
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> ModifiedBy {
			get {
				Nullable<Guid> val;
				if (!GetInterceptor<Nullable<Guid>>("ModifiedBy", 
					delegate() { return GetModifiedByImpl(); }, out val)) {
					return GetModifiedByImpl();
				} else {
					return val;
				}
			}
			set {
				if (!SetInterceptor<Nullable<Guid>>("ModifiedBy", value, 
					delegate(Nullable<Guid> val) { SetModifiedByImpl(val); })) {
					SetModifiedByImpl(value);
				}
			}
		}

		
		
		private Nullable<Guid> GetModifiedByImpl() {
			// Same approach as ModifiedOn: the column is read as Guid, and the cast to
			// Nullable<Guid> accepts either null or a boxed Guid.
			return (Nullable<Guid>)GetColumnValue(ModifiedByColumn, typeof(Guid), true);
		}

		private void SetModifiedByImpl(Nullable<Guid> value) {
			SetColumnValue(ModifiedByColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get {
				return TypedTable.CreatedOnColumn;
			}
		}
		
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime val;
				if (!GetInterceptor<DateTime>("CreatedOn", 
					delegate() { return GetCreatedOnImpl(); }, out val)) {
					return GetCreatedOnImpl();
				} else {
					return val;
				}
			}
			set {
				if (!SetInterceptor<DateTime>("CreatedOn", value, 
					delegate(DateTime val) { SetCreatedOnImpl(val); })) {
					SetCreatedOnImpl(value);
				}
			}
		}

		
		
		/// <summary>
		/// Unlike ModifiedOn, CreatedOn is read with false and returned as a plain DateTime, so
		/// this property has no null case.
		/// </summary>
		private DateTime GetCreatedOnImpl() {
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get {
				return TypedTable.CreatedByColumn;
			}
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid CreatedBy {
			get {
				Guid val;
				if (!GetInterceptor<Guid>("CreatedBy", 
					delegate() { return GetCreatedByImpl(); }, out val)) {
					return GetCreatedByImpl();
				} else {
					return val;
				}
			}
			set {
				if (!SetInterceptor<Guid>("CreatedBy", value, 
					delegate(Guid val) { SetCreatedByImpl(val); })) {
					SetCreatedByImpl(value);
				}
			}
		}

		
		
		private Guid GetCreatedByImpl() {
			return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false);
		}

		private void SetCreatedByImpl(Guid value) {
			SetColumnValue(CreatedByColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}
		
		[DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion {
			get {
				Int32 val;
				if (!GetInterceptor<Int32>("RowVersion", 
					delegate() { return GetRowVersionImpl(); }, out val)) {
					return GetRowVersionImpl();
				} else {
					return val;
				}
			}
			set {
				if (!SetInterceptor<Int32>("RowVersion", value, 
					delegate(Int32 val) { SetRowVersionImpl(val); })) {
					SetRowVersionImpl(value);
				}
			}
		}

		
		
		private Int32 GetRowVersionImpl() {
			// Read with false into a plain Int32; the getter and setter work like any other
			// column.
			return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
		}

		private void SetRowVersionImpl(Int32 value) {
			SetColumnValue(RowVersionColumn, value);
		}
		#endregion Column Accessors

		#region EntityColumn Accessors
		
		/// <summary>
		/// Every EntityColumn names OfflineEntry, not this abstract row, as its owner type. The
		/// first boolean is true only for PartNumber, ModifiedOn and ModifiedBy, and the second
		/// only for OfflineEntryID. The third is false everywhere, and all ten columns are declared
		/// ReadWrite, including OfflineEntryID, which has no setter.
		/// </summary>
		public static readonly EntityColumn OfflineEntryIDEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "OfflineEntryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn DeclarationIDEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn BadgeIDEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "BadgeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn ConsignmentReferenceEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "ConsignmentReference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn PartNumberEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "PartNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn ModifiedOnEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn ModifiedByEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CreatedOnEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CreatedByEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn RowVersionEntityColumn = 
			new EntityColumn(typeof(OfflineEntry), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion EntityColumn Accessors
	}

}
