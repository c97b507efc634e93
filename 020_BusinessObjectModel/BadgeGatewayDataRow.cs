/*
 * Exposes one BadgeGateway row as typed properties over a DataRow: each column gets a DataColumn
 * accessor taken from the typed table, a public property, and private Impl methods that read or
 * write the raw column value. Every public getter first offers the read to GetInterceptor, passing
 * its Impl as a delegate, and returns the intercepted value when that call reports true; otherwise
 * it calls the Impl itself. Setters mirror this with SetInterceptor and write directly only when
 * it reports false. The Badge and Gateway relation properties load their parent through GetParent,
 * and setting them writes the parent's key into this row's foreign-key column. Static EntityColumn
 * fields describe each column's name and type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel{
	using System;
	using System.ComponentModel;
	using System.Data;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// Base class that encapsulates the generated 'BadgeGateway' DataRow object.
	/// A single BadgeGatewayDataRow object represents a row of data exposed using BadgeGateway properties.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The BadgeGatewayDataRow class is not intended to be instantiated directly
	/// in code. To access BadgeGatewayDataRow data and public members 
	/// use the wrapping BadgeGateway class.
	/// </para>
	/// <para>
	/// Each EntityTable/BusinessObject pair contain two classes: the "table" class and the
	/// "row" class.
	/// DataTables are those classes whose names end in "DataTable".
	/// Persistent [Business]Objects are those classes whose name end in "DataRow".
	/// </para>
	/// <para>
	/// DataTable classes contain methods that act on collections of [Business]Objects.
	/// [Business]Object classes contain methods that act on a single [Business]Object.
	/// </para>
	/// </remarks>
	[Serializable]
	public abstract class BadgeGatewayDataRow : CYRETIXBusinessObject, IRdbEntity {
		
		/// <summary>
		/// Default Constructor.
		/// </summary>
		protected BadgeGatewayDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		#region BadgeGatewayDataRow F I E L D   P R O P E R T I E S

		/// <summary>
		/// Casts the row's base Table to the typed table class, so every column accessor below
		/// depends on the row belonging to a BadgeGatewayDataTable; any other table type makes the
		/// cast throw InvalidCastException. The new modifier hides the base member rather than
		/// overriding it, so code holding a base-class reference still reaches the base TypedTable.
		/// </summary>
		[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
		public new BadgeGatewayDataTable TypedTable {
			get { return ((BadgeGatewayDataTable)(base.Table)); }
		}

		/// <summary>
		/// Static and marked new, so it hides the base class's GetTableType. Static members aren't
		/// virtual, so callers get BadgeGatewayDataTable only when they call it through this type
		/// or a type derived from it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(BadgeGatewayDataTable);
		}
	
		#endregion  // BadgeGatewayDataRow F I E L D   P R O P E R T I E S

		#region BadgeGatewayDataRow SqlWhereClause

		/// <summary>
		/// Virtual hook that returns an empty string unless a subclass overrides it with its own
		/// clause text.
		/// </summary>
		[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get  { return ""; }
		}

		/// <summary>
		/// Virtual flag that stays false unless a subclass overrides it.
		/// </summary>
		[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get  { return false; }
		}
		#endregion

		#region BadgeGatewayDataRow R E L A T I O N   P R O P E R T I E S

		/// <summary>
		/// Parent relation to Badge over the Badge_BadgeGateway relation. The getter hands
		/// GetBadgeImpl to GetInterceptor; when that returns true, its out value is returned as-is,
		/// otherwise the getter loads the parent itself. The setter calls SetBadgeImpl only when
		/// SetInterceptor returns false, so a true result means the interceptor took over the
		/// write.
		/// </summary>
		[RelationProperty("Badge_BadgeGateway", QueryDirection.ParentQuery)]
		public virtual Badge Badge {
			get {
				Badge value;
				if (this.GetInterceptor("Badge", new PropertyGetterCore<Badge>(GetBadgeImpl), out value)) {
					return value;
				}
				return this.GetBadgeImpl();
			}
			set {
				if (!this.SetInterceptor("Badge", value, new PropertySetterCore<Badge>(SetBadgeImpl))) {
					this.SetBadgeImpl(value);
				}
			}
		}

		private Badge GetBadgeImpl() {
			// Looks the parent up through the relation with the persistence manager's default
			// query strategy on each call; this class keeps no cached copy of the parent.
			return this.GetParent<Badge>(EntityRelations.Badge_BadgeGateway, base.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// A null value clears BadgeIDColumn. Any other value is passed to SetColumnValue together
		/// with the parent's own BadgeIDColumn, so this row's BadgeID is taken from the parent's
		/// key and the two stay in step.
		/// </summary>
		private void SetBadgeImpl(Badge value) {
			// When setting a parent, also set the ID value for this child's relationship.
			if (value == null)
				base.SetNull(BadgeIDColumn);
			else
				this.SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
			// Raised after both branches, so listeners are told about Badge whether it was
			// assigned or cleared. The name passed must match the property name for data bindings
			// to refresh it.
			this.OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
		}

		/// <summary>
		/// Same interceptor pattern as Badge, over the Gateway_BadgeGateway relation; the parent's
		/// key lands in GatewayIDColumn.
		/// </summary>
		[RelationProperty("Gateway_BadgeGateway", QueryDirection.ParentQuery)]
		public virtual Gateway Gateway {
			get {
				Gateway value;
				if (this.GetInterceptor("Gateway", new PropertyGetterCore<Gateway>(GetGatewayImpl), out value)) {
					return value;
				}
				return this.GetGatewayImpl();
			}
			set {
				if (!this.SetInterceptor("Gateway", value, new PropertySetterCore<Gateway>(SetGatewayImpl))) {
					this.SetGatewayImpl(value);
				}
			}
		}

		/// <summary>
		/// Like GetBadgeImpl, this runs a fresh GetParent with the default query strategy on every
		/// read of Gateway that the interceptor doesn't answer.
		/// </summary>
		private Gateway GetGatewayImpl() {
			return this.GetParent<Gateway>(EntityRelations.Gateway_BadgeGateway, base.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Mirrors SetBadgeImpl: null clears GatewayIDColumn, any other value takes its key from
		/// the parent's GatewayIDColumn, and PropertyChanged for Gateway follows either way.
		/// </summary>
		private void SetGatewayImpl(Gateway value) {
			// When setting a parent, also set the ID value for this child's relationship.
			if (value == null)
				base.SetNull(GatewayIDColumn);
			else
				this.SetColumnValue(GatewayIDColumn, value, value.GatewayIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("Gateway"));
		}

		#endregion  // BadgeGatewayDataRow R E L A T I O N   P R O P E R T I E S

		#region Column accessors

		/// <summary>
		/// Each DataColumn accessor defers to the typed table, so the column objects belong to the
		/// table and are the same for every row in it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn BadgeGatewayIDColumn {
			get { return TypedTable.BadgeGatewayIDColumn; }
		}

		/// <summary>
		/// No setter is declared, so callers of this class can't assign the row's key through this
		/// property; it can only be read, still routed through the interceptor first.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid BadgeGatewayID {
			get {
				Guid value;
				if (this.GetInterceptor("BadgeGatewayID", new PropertyGetterCore<Guid>(GetBadgeGatewayIDImpl), out value)) {
					return value;
				}
				return this.GetBadgeGatewayIDImpl();
			}
		}

		private Guid GetBadgeGatewayIDImpl() {
			// Passes false as the third argument, as every non-nullable column here does, and
			// unboxes the returned object into a Guid.
			return (Guid)this.GetColumnValue(this.BadgeGatewayIDColumn, typeof(Guid), false);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn BadgeIDColumn {
			get { return TypedTable.BadgeIDColumn; }
		}

		/// <summary>
		/// Nullable, matching SetBadgeImpl, which writes null into this column when Badge is set to
		/// null.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> BadgeID {
			get {
				Nullable<Guid> value;
				if (this.GetInterceptor("BadgeID", new PropertyGetterCore<Nullable<Guid>>(GetBadgeIDImpl), out value)) {
					return value;
				}
				return this.GetBadgeIDImpl();
			}
			set {
				if (!this.SetInterceptor("BadgeID", value, new PropertySetterCore<Nullable<Guid>>(SetBadgeIDImpl))) {
					this.SetBadgeIDImpl(value);
				}
			}
		}
		
		private Nullable<Guid> GetBadgeIDImpl() {
			// Passes true as the third argument, as only MessageAddress also does among the
			// columns here; casting to Nullable<Guid> lets a null return come through as a null
			// BadgeID instead of failing the cast.
			return (Nullable<Guid>)this.GetColumnValue(this.BadgeIDColumn, typeof(Guid), true);
		}
		
		private void SetBadgeIDImpl(Nullable<Guid> value) {
			// Writing BadgeID directly changes the foreign key but raises no PropertyChanged for
			// Badge, unlike SetBadgeImpl; a reader of Badge afterwards gets the parent looked up
			// from the new key.
			this.SetColumnValue(this.BadgeIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn GatewayIDColumn {
			get { return TypedTable.GatewayIDColumn; }
		}

		/// <summary>
		/// Unlike BadgeID, this foreign key is a plain Guid with no null state, read with false as
		/// the third argument.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid GatewayID {
			get {
				Guid value;
				if (this.GetInterceptor("GatewayID", new PropertyGetterCore<Guid>(GetGatewayIDImpl), out value)) {
					return value;
				}
				return this.GetGatewayIDImpl();
			}
			set {
				if (!this.SetInterceptor("GatewayID", value, new PropertySetterCore<Guid>(SetGatewayIDImpl))) {
					this.SetGatewayIDImpl(value);
				}
			}
		}
		
		private Guid GetGatewayIDImpl() {
			return (Guid)this.GetColumnValue(this.GatewayIDColumn, typeof(Guid), false);
		}
		
		private void SetGatewayIDImpl(Guid value) {
			// Like SetBadgeIDImpl, this writes only the key column and raises no PropertyChanged
			// for Gateway.
			this.SetColumnValue(this.GatewayIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn MessageAddressColumn {
			get { return TypedTable.MessageAddressColumn; }
		}

		/// <summary>
		/// MaxTextLength records a limit of 15 characters for this column; the setter below passes
		/// the value straight to SetColumnValue without checking its length in this class.
		/// </summary>
		[MaxTextLength(15),DBDataType(typeof(String))]
		public virtual String MessageAddress {
			get {
				String value;
				if (this.GetInterceptor("MessageAddress", new PropertyGetterCore<String>(GetMessageAddressImpl), out value)) {
					return value;
				}
				return this.GetMessageAddressImpl();
			}
			set {
				if (!this.SetInterceptor("MessageAddress", value, new PropertySetterCore<String>(SetMessageAddressImpl))) {
					this.SetMessageAddressImpl(value);
				}
			}
		}
		
		private String GetMessageAddressImpl() {
			// Read with true as the third argument, the one string column here that does so; a
			// null return passes through the string cast as null.
			return (String)this.GetColumnValue(this.MessageAddressColumn, typeof(string), true);
		}
		
		private void SetMessageAddressImpl(String value) {
			this.SetColumnValue(this.MessageAddressColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn IsDefaultColumn {
			get { return TypedTable.IsDefaultColumn; }
		}

		/// <summary>
		/// IsDefault is a non-nullable Boolean; its getter unboxes the column value directly.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual Boolean IsDefault {
			get {
				Boolean value;
				if (this.GetInterceptor("IsDefault", new PropertyGetterCore<Boolean>(GetIsDefaultImpl), out value)) {
					return value;
				}
				return this.GetIsDefaultImpl();
			}
			set {
				if (!this.SetInterceptor("IsDefault", value, new PropertySetterCore<Boolean>(SetIsDefaultImpl))) {
					this.SetIsDefaultImpl(value);
				}
			}
		}
		
		private Boolean GetIsDefaultImpl() {
			return (Boolean)this.GetColumnValue(this.IsDefaultColumn, typeof(Boolean), false);
		}
		
		/// <summary>
		/// Like the other column setters, this one writes the value without raising PropertyChanged
		/// in this class; only the Badge and Gateway setters do that here.
		/// </summary>
		private void SetIsDefaultImpl(Boolean value) {
			this.SetColumnValue(this.IsDefaultColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}

		/// <summary>
		/// CreatedOn and ModifiedOn both have public setters, and nothing in this class fills them
		/// in on its own, so their values are whatever callers or other layers assign.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime value;
				if (this.GetInterceptor("CreatedOn", new PropertyGetterCore<DateTime>(GetCreatedOnImpl), out value)) {
					return value;
				}
				return this.GetCreatedOnImpl();
			}
			set {
				if (!this.SetInterceptor("CreatedOn", value, new PropertySetterCore<DateTime>(SetCreatedOnImpl))) {
					this.SetCreatedOnImpl(value);
				}
			}
		}
		
		private DateTime GetCreatedOnImpl() {
			return (DateTime)this.GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false);
		}
		
		private void SetCreatedOnImpl(DateTime value) {
			this.SetColumnValue(this.CreatedOnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get { return TypedTable.CreatedByColumn; }
		}

		/// <summary>
		/// MaxTextLength records 85 characters, the same limit as ModifiedBy; unlike MessageAddress
		/// this string column is read with false as the third argument.
		/// </summary>
		[MaxTextLength(85),DBDataType(typeof(String))]
		public virtual String CreatedBy {
			get {
				String value;
				if (this.GetInterceptor("CreatedBy", new PropertyGetterCore<String>(GetCreatedByImpl), out value)) {
					return value;
				}
				return this.GetCreatedByImpl();
			}
			set {
				if (!this.SetInterceptor("CreatedBy", value, new PropertySetterCore<String>(SetCreatedByImpl))) {
					this.SetCreatedByImpl(value);
				}
			}
		}
		
		private String GetCreatedByImpl() {
			return (String)this.GetColumnValue(this.CreatedByColumn, typeof(string), false);
		}
		
		private void SetCreatedByImpl(String value) {
			this.SetColumnValue(this.CreatedByColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}

		/// <summary>
		/// Same shape as CreatedOn: a non-nullable DateTime read with false and written through
		/// SetModifiedOnImpl when the interceptor declines.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime ModifiedOn {
			get {
				DateTime value;
				if (this.GetInterceptor("ModifiedOn", new PropertyGetterCore<DateTime>(GetModifiedOnImpl), out value)) {
					return value;
				}
				return this.GetModifiedOnImpl();
			}
			set {
				if (!this.SetInterceptor("ModifiedOn", value, new PropertySetterCore<DateTime>(SetModifiedOnImpl))) {
					this.SetModifiedOnImpl(value);
				}
			}
		}
		
		private DateTime GetModifiedOnImpl() {
			return (DateTime)this.GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), false);
		}
		
		private void SetModifiedOnImpl(DateTime value) {
			this.SetColumnValue(this.ModifiedOnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get { return TypedTable.ModifiedByColumn; }
		}

		/// <summary>
		/// Same 85-character limit and read flag as CreatedBy.
		/// </summary>
		[MaxTextLength(85),DBDataType(typeof(String))]
		public virtual String ModifiedBy {
			get {
				String value;
				if (this.GetInterceptor("ModifiedBy", new PropertyGetterCore<String>(GetModifiedByImpl), out value)) {
					return value;
				}
				return this.GetModifiedByImpl();
			}
			set {
				if (!this.SetInterceptor("ModifiedBy", value, new PropertySetterCore<String>(SetModifiedByImpl))) {
					this.SetModifiedByImpl(value);
				}
			}
		}
		
		private String GetModifiedByImpl() {
			return (String)this.GetColumnValue(this.ModifiedByColumn, typeof(string), false);
		}
		
		private void SetModifiedByImpl(String value) {
			this.SetColumnValue(this.ModifiedByColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// RowVersion is an Int32 with a public setter like the audit columns; this class never
		/// increments it itself.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion {
			get {
				Int32 value;
				if (this.GetInterceptor("RowVersion", new PropertyGetterCore<Int32>(GetRowVersionImpl), out value)) {
					return value;
				}
				return this.GetRowVersionImpl();
			}
			set {
				if (!this.SetInterceptor("RowVersion", value, new PropertySetterCore<Int32>(SetRowVersionImpl))) {
					this.SetRowVersionImpl(value);
				}
			}
		}
		
		private Int32 GetRowVersionImpl() {
			// Unboxes the column value into an Int32, read with false as the third argument like
			// the other non-nullable columns.
			return (Int32)this.GetColumnValue(this.RowVersionColumn, typeof(Int32), false);
		}
		
		private void SetRowVersionImpl(Int32 value) {
			this.SetColumnValue(this.RowVersionColumn, value);
		}

		#endregion  // Column accessors

		#region Entity metadata

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn BadgeGatewayIDEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "BadgeGatewayID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "BadgeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn GatewayIDEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "GatewayID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn MessageAddressEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "MessageAddress", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn IsDefaultEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "IsDefault", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Completely describes each field of the 'BadgeGateway' EntityTable. <seealso cref="BadgeGatewayDataTable"/>
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(
			typeof(BadgeGateway), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
	
		#endregion  // Entity Metadata
	}
}
