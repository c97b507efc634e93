/*
 * Gives a party data row typed access to its columns and to the rows related to it. Each public
 * property first offers the read or write to GetInterceptor or SetInterceptor. It falls back to
 * its private ...Impl method only when that call returns false. Scalar ...Impl methods read and
 * write cells through DataColumn objects taken from the typed table behind TypedTable. Navigation
 * ...Impl methods ask for parent or child rows over named relations, using the persistence
 * manager's default query strategy. SqlWhereClause and ForceSqlDistinct shape queries for this
 * entity type, and static EntityColumn fields describe each column's name, CLR type and flags.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

#endregion

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Base class for ConsigneeParty.
	/// </summary>
	[Serializable()]
	public abstract class ConsigneePartyDataRow : PartyBase, FensaFen.Persistence.Rdb.IRdbEntity
	{
		#region Constructor(s)
		/// <summary>
		/// The builder is passed on unchanged to PartyBase; the class is abstract, so rows are
		/// created through a concrete subclass.
		/// </summary>
		protected ConsigneePartyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Returns the strongly typed DataTable for this entity.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public new ConsigneePartyDataTable TypedTable
		{
			get
			{
				// Casts the row's owning table on every call, and every ...Column property below
				// goes through here. A row held by a table of any other type therefore fails with
				// InvalidCastException on its first column access.
				return (ConsigneePartyDataTable) base.Table;
			}
		}

		/// <summary>
		/// Gets the type of the DataTable associated with this entity.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			public static new Type GetTableType()
		{
			// Hides the inherited static GetTableType with new rather than overriding it, so the
			// result depends on the type named in the call. ConsigneePartyDataRow.GetTableType()
			// gives ConsigneePartyDataTable, while a call through PartyBase runs the base version.
			return typeof(ConsigneePartyDataTable);
		}
		#endregion

		#region Additional Query Constraint, if any
		/// <summary>
		/// Gets the required "WHERE" clause, if any, for retreiving/refreshing entities of this type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual string SqlWhereClause
		{
			get { 
				// Queries for this entity type are limited to rows whose PartyTypeID equals this
				// fixed GUID literal. A row whose PartyTypeID is null or holds a different value
				// will not be returned by retrieval or refresh that applies this clause.
				return @"PartyTypeID = '0a932b03-bd0e-49eb-bd1e-9b9100df4f3c'"; 
			}
		}

		/// <summary>
		/// Indicates whether "SELECT DISTINCT" is required when executing queries against entities of this type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual bool ForceSqlDistinct
		{
			// Returning false lets queries for this entity run without SELECT DISTINCT; being
			// virtual, a subclass can turn it on.
			get { 
				return false; 
			}
		}
		#endregion

		#region Class Property Declarations

		#region Navigation Properties
		#region ItemParty
		/// <summary>
		/// Child side of the ConsigneeParty_ItemParty relation. The property has no setter, so it
		/// cannot change the link. The getter asks GetInterceptor first and calls GetItemPartyImpl
		/// only when the interceptor reports that it supplied no value.
		/// </summary>
		[RelationProperty("ConsigneeParty_ItemParty", QueryDirection.ChildQuery)]
			public virtual ItemParty ItemParty
		{
			get
			{
				ItemParty retVal;
				// A true result means GetInterceptor filled retVal, which is returned as is; on
				// false the lookup runs directly.
				if (this.GetInterceptor<ItemParty>("ItemParty", new PropertyGetterCore<ItemParty>(GetItemPartyImpl), out retVal)) {
					return retVal;
				} else {
					return GetItemPartyImpl();
				}
			}
		}

		private ItemParty GetItemPartyImpl()
		{
			// Looks up the child with the persistence manager's default query strategy, so that
			// strategy decides where the row is fetched from. ConsignorParty tests such navigation
			// results with IsNullEntity rather than against null.
			return this.GetChild<ItemParty>(EntityRelations.ConsigneeParty_ItemParty, PersistenceManager.DefaultQueryStrategy);
		}
		#endregion
		#region SadHeaderParty
		/// <summary>
		/// Child side of the ConsigneeParty_SadHeaderParty relation. It is read-only like ItemParty
		/// and uses the same interceptor-then-fallback order.
		/// </summary>
		[RelationProperty("ConsigneeParty_SadHeaderParty", QueryDirection.ChildQuery)]
			public virtual SadHeaderParty SadHeaderParty
		{
			get
			{
				SadHeaderParty retVal;
				if (this.GetInterceptor<SadHeaderParty>("SadHeaderParty", new PropertyGetterCore<SadHeaderParty>(GetSadHeaderPartyImpl), out retVal)) {
					return retVal;
				} else {
					return GetSadHeaderPartyImpl();
				}
			}
		}

		private SadHeaderParty GetSadHeaderPartyImpl()
		{
			// Same lookup as GetItemPartyImpl, over the SadHeaderParty relation.
			return this.GetChild<SadHeaderParty>(EntityRelations.ConsigneeParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
		}
		#endregion
		#region Country
		/// <summary>
		/// Parent side of Country_ConsigneeParty. The link lives in this row's CountryID cell, so
		/// this property and CountryID are two views of one value: writing either one changes what
		/// the other reports.
		/// </summary>
		[RelationProperty("Country_ConsigneeParty", QueryDirection.ParentQuery)]
			public virtual Country Country
		{
			get
			{
				Country retVal;
				if (this.GetInterceptor<Country>("Country", new PropertyGetterCore<Country>(GetCountryImpl), out retVal)) {
					return retVal;
				} else {
					return GetCountryImpl();
				}
			}
			set
			{
				// A false result means SetInterceptor did not take over the write, so
				// SetCountryImpl applies it; on true the direct write is skipped.
				if (!this.SetInterceptor<Country>("Country", value, new PropertySetterCore<Country>(SetCountryImpl))) {						SetCountryImpl(value);
				}
			}
		}

		private Country GetCountryImpl()
		{
			// Resolves the parent over the named relation with the default query strategy; the key
			// it follows is the one SetCountryImpl writes.
			return this.GetParent<Country>(EntityRelations.Country_ConsigneeParty, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCountryImpl(Country value)
		{
			// A null Country sets the foreign key cell to null instead of writing a value. Any
			// other Country has its own CountryID copied into this row's CountryIDColumn.
			if (value == null) {
				SetNull(CountryIDColumn);
			}
			else {
				SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
			}
			// Raised under the navigation name Country, after the key write in either branch, so a
			// listener that rereads Country resolves the new key.
			OnPropertyChanged(new PropertyChangedEventArgs("Country"));

		}
		#endregion
		#region PartyType
		/// <summary>
		/// Parent side of PartyType_ConsigneeParty, held in the PartyTypeID cell. That same cell is
		/// the one SqlWhereClause filters on.
		/// </summary>
		[RelationProperty("PartyType_ConsigneeParty", QueryDirection.ParentQuery)]
			public virtual PartyType PartyType
		{
			get
			{
				PartyType retVal;
				if (this.GetInterceptor<PartyType>("PartyType", new PropertyGetterCore<PartyType>(GetPartyTypeImpl), out retVal)) {
					return retVal;
				} else {
					return GetPartyTypeImpl();
				}
			}
			set
			{
				// Same handling as the Country setter: SetPartyTypeImpl runs only when
				// SetInterceptor returns false.
				if (!this.SetInterceptor<PartyType>("PartyType", value, new PropertySetterCore<PartyType>(SetPartyTypeImpl))) {						SetPartyTypeImpl(value);
				}
			}
		}

		private PartyType GetPartyTypeImpl()
		{
			return this.GetParent<PartyType>(EntityRelations.PartyType_ConsigneeParty, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetPartyTypeImpl(PartyType value)
		{
			// Clearing PartyType sets PartyTypeID to null, which takes the row outside the
			// SqlWhereClause filter. Assigning a PartyType whose key differs from that literal
			// does the same.
			if (value == null) {
				SetNull(PartyTypeIDColumn);
			}
			else {
				SetColumnValue(PartyTypeIDColumn, value, value.PartyTypeIDColumn);
			}
			// Raised after the key write in either branch, under the navigation name PartyType.
			OnPropertyChanged(new PropertyChangedEventArgs("PartyType"));

		}
		#endregion
		#endregion

		#region Column Properties
		#region PartyID
		/// <summary>
		/// Column accessors return the DataColumn object from the typed table. The Impl methods
		/// below and SetCountryImpl/SetPartyTypeImpl pass these objects to GetColumnValue,
		/// SetColumnValue and SetNull.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn PartyIDColumn
		{
			get
			{
				return TypedTable.PartyIDColumn;
			}
		}

		/// <summary>
		/// Gets the value of the PartyID property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
			public virtual System.Guid PartyID
		{
			// PartyID has a getter only, so the key cannot be changed through this class.
			get
			{
				System.Guid retVal;
				if (this.GetInterceptor<System.Guid >("PartyID", new PropertyGetterCore<System.Guid >(GetPartyIDImpl), out retVal)) {
					return retVal;
				} else {
					return GetPartyIDImpl();
				}
			}
		}

		private System.Guid  GetPartyIDImpl()
		{
			// Read with nullable false and unboxed straight to Guid, so this relies on the cell
			// always holding a value. Unlike the other Guid columns, the type has no
			// Nullable<Guid> to carry a missing key.
			return (System.Guid ) GetColumnValue(PartyIDColumn, typeof(System.Guid ), /* nullable = */ false);
		}
		#endregion
		#region PartyTypeID
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn PartyTypeIDColumn
		{
			get
			{
				return TypedTable.PartyTypeIDColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the PartyTypeID property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
			public virtual System.Nullable<System.Guid > PartyTypeID
		{
			// GetColumnValue is told the column is nullable, and the Nullable<Guid> cast accepts
			// either a boxed Guid or null. An empty cell therefore comes back as null.
			get
			{
				System.Nullable<System.Guid > retVal;
				if (this.GetInterceptor<System.Nullable<System.Guid > >("PartyTypeID", new PropertyGetterCore<System.Nullable<System.Guid > >(GetPartyTypeIDImpl), out retVal)) {
					return retVal;
				} else {
					return GetPartyTypeIDImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid > >("PartyTypeID", value, new PropertySetterCore<System.Nullable<System.Guid > >(SetPartyTypeIDImpl))) {						SetPartyTypeIDImpl(value);
				}
			}
		}



		private System.Nullable<System.Guid > GetPartyTypeIDImpl()
		{
			return (System.Nullable<System.Guid >) GetColumnValue(PartyTypeIDColumn, typeof(System.Guid ), /* nullable = */ true);
		}

		private void SetPartyTypeIDImpl(System.Nullable<System.Guid > value)
		{
			// Writes the raw key and raises no PropertyChanged itself, unlike SetPartyTypeImpl.
			// Any value other than the SqlWhereClause literal puts the row outside queries for
			// this type.
			SetColumnValue(PartyTypeIDColumn, value);
		}
		#endregion
		#region AccountID
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn AccountIDColumn
		{
			get
			{
				return TypedTable.AccountIDColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the AccountID property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
			public virtual System.Nullable<System.Guid > AccountID
		{
			get
			{
				System.Nullable<System.Guid > retVal;
				// AccountID has no navigation property in this class, so it is reachable only as a
				// raw nullable Guid.
				if (this.GetInterceptor<System.Nullable<System.Guid > >("AccountID", new PropertyGetterCore<System.Nullable<System.Guid > >(GetAccountIDImpl), out retVal)) {
					return retVal;
				} else {
					return GetAccountIDImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid > >("AccountID", value, new PropertySetterCore<System.Nullable<System.Guid > >(SetAccountIDImpl))) {						SetAccountIDImpl(value);
				}
			}
		}



		private System.Nullable<System.Guid > GetAccountIDImpl()
		{
			return (System.Nullable<System.Guid >) GetColumnValue(AccountIDColumn, typeof(System.Guid ), /* nullable = */ true);
		}

		private void SetAccountIDImpl(System.Nullable<System.Guid > value)
		{
			SetColumnValue(AccountIDColumn, value);
		}
		#endregion
		#region CountryID
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn CountryIDColumn
		{
			get
			{
				return TypedTable.CountryIDColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the CountryID property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
			public virtual System.Nullable<System.Guid > CountryID
		{
			get
			{
				System.Nullable<System.Guid > retVal;
				if (this.GetInterceptor<System.Nullable<System.Guid > >("CountryID", new PropertyGetterCore<System.Nullable<System.Guid > >(GetCountryIDImpl), out retVal)) {
					return retVal;
				} else {
					return GetCountryIDImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid > >("CountryID", value, new PropertySetterCore<System.Nullable<System.Guid > >(SetCountryIDImpl))) {						SetCountryIDImpl(value);
				}
			}
		}



		private System.Nullable<System.Guid > GetCountryIDImpl()
		{
			return (System.Nullable<System.Guid >) GetColumnValue(CountryIDColumn, typeof(System.Guid ), /* nullable = */ true);
		}

		private void SetCountryIDImpl(System.Nullable<System.Guid > value)
		{
			// Writing CountryID directly changes which Country the Country property resolves to,
			// since both use this column.
			SetColumnValue(CountryIDColumn, value);
		}
		#endregion
		#region TradersIdentityNumber
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn TradersIdentityNumberColumn
		{
			get
			{
				return TypedTable.TradersIdentityNumberColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the TradersIdentityNumber property.
		/// </summary>
		[DBDataType(typeof(System.String))]
			[MaxTextLength(17)]
			public virtual System.String  TradersIdentityNumber
		{
			// MaxTextLength(17) declares the limit. Neither accessor here checks the length; the
			// setter passes the value unchanged to SetColumnValue.
			get
			{
				System.String  retVal;
				if (this.GetInterceptor<System.String  >("TradersIdentityNumber", new PropertyGetterCore<System.String  >(GetTradersIdentityNumberImpl), out retVal)) {
					return retVal;
				} else {
					return GetTradersIdentityNumberImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.String  >("TradersIdentityNumber", value, new PropertySetterCore<System.String  >(SetTradersIdentityNumberImpl))) {						SetTradersIdentityNumberImpl(value);
				}
			}
		}



		private System.String  GetTradersIdentityNumberImpl()
		{
			// The (string) cast succeeds only for a string or null, so this relies on
			// GetColumnValue returning null, not DBNull, for an empty nullable cell.
			return (System.String ) GetColumnValue(TradersIdentityNumberColumn, typeof(System.String ), /* nullable = */ true);
		}

		private void SetTradersIdentityNumberImpl(System.String  value)
		{
			SetColumnValue(TradersIdentityNumberColumn, value);
		}
		#endregion
		#region Name
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn NameColumn
		{
			get
			{
				return TypedTable.NameColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the Name property.
		/// </summary>
		[DBDataType(typeof(System.String))]
			[MaxTextLength(35)]
			public virtual System.String  Name
		{
			// Name, ShortCode, Street and City each declare MaxTextLength(35) and follow the same
			// pattern: nullable string read, unchecked write.
			get
			{
				System.String  retVal;
				if (this.GetInterceptor<System.String  >("Name", new PropertyGetterCore<System.String  >(GetNameImpl), out retVal)) {
					return retVal;
				} else {
					return GetNameImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.String  >("Name", value, new PropertySetterCore<System.String  >(SetNameImpl))) {						SetNameImpl(value);
				}
			}
		}



		private System.String  GetNameImpl()
		{
			// Read as nullable, so a row with no name gives null here.
			return (System.String ) GetColumnValue(NameColumn, typeof(System.String ), /* nullable = */ true);
		}

		private void SetNameImpl(System.String  value)
		{
			SetColumnValue(NameColumn, value);
		}
		#endregion
		#region ShortCode
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn ShortCodeColumn
		{
			get
			{
				return TypedTable.ShortCodeColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the ShortCode property.
		/// </summary>
		[DBDataType(typeof(System.String))]
			[MaxTextLength(35)]
			public virtual System.String  ShortCode
		{
			// Same interceptor-then-fallback order as Name; the 35-character limit is declared,
			// not enforced, here.
			get
			{
				System.String  retVal;
				if (this.GetInterceptor<System.String  >("ShortCode", new PropertyGetterCore<System.String  >(GetShortCodeImpl), out retVal)) {
					return retVal;
				} else {
					return GetShortCodeImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.String  >("ShortCode", value, new PropertySetterCore<System.String  >(SetShortCodeImpl))) {						SetShortCodeImpl(value);
				}
			}
		}



		private System.String  GetShortCodeImpl()
		{
			return (System.String ) GetColumnValue(ShortCodeColumn, typeof(System.String ), /* nullable = */ true);
		}

		private void SetShortCodeImpl(System.String  value)
		{
			SetColumnValue(ShortCodeColumn, value);
		}
		#endregion
		#region Street
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn StreetColumn
		{
			get
			{
				return TypedTable.StreetColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the Street property.
		/// </summary>
		[DBDataType(typeof(System.String))]
			[MaxTextLength(35)]
			public virtual System.String  Street
		{
			// Street uses the same nullable string pattern and declared 35-character limit.
			get
			{
				System.String  retVal;
				if (this.GetInterceptor<System.String  >("Street", new PropertyGetterCore<System.String  >(GetStreetImpl), out retVal)) {
					return retVal;
				} else {
					return GetStreetImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.String  >("Street", value, new PropertySetterCore<System.String  >(SetStreetImpl))) {						SetStreetImpl(value);
				}
			}
		}



		private System.String  GetStreetImpl()
		{
			return (System.String ) GetColumnValue(StreetColumn, typeof(System.String ), /* nullable = */ true);
		}

		private void SetStreetImpl(System.String  value)
		{
			SetColumnValue(StreetColumn, value);
		}
		#endregion
		#region City
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn CityColumn
		{
			get
			{
				return TypedTable.CityColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the City property.
		/// </summary>
		[DBDataType(typeof(System.String))]
			[MaxTextLength(35)]
			public virtual System.String  City
		{
			// City uses the same nullable string pattern and declared 35-character limit.
			get
			{
				System.String  retVal;
				if (this.GetInterceptor<System.String  >("City", new PropertyGetterCore<System.String  >(GetCityImpl), out retVal)) {
					return retVal;
				} else {
					return GetCityImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.String  >("City", value, new PropertySetterCore<System.String  >(SetCityImpl))) {						SetCityImpl(value);
				}
			}
		}



		private System.String  GetCityImpl()
		{
			return (System.String ) GetColumnValue(CityColumn, typeof(System.String ), /* nullable = */ true);
		}

		private void SetCityImpl(System.String  value)
		{
			SetColumnValue(CityColumn, value);
		}
		#endregion
		#region PostCode
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn PostCodeColumn
		{
			get
			{
				return TypedTable.PostCodeColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the PostCode property.
		/// </summary>
		[DBDataType(typeof(System.String))]
			[MaxTextLength(9)]
			public virtual System.String  PostCode
		{
			// PostCode declares the shortest limit in this class, MaxTextLength(9), and is
			// otherwise handled like the other strings.
			get
			{
				System.String  retVal;
				if (this.GetInterceptor<System.String  >("PostCode", new PropertyGetterCore<System.String  >(GetPostCodeImpl), out retVal)) {
					return retVal;
				} else {
					return GetPostCodeImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.String  >("PostCode", value, new PropertySetterCore<System.String  >(SetPostCodeImpl))) {						SetPostCodeImpl(value);
				}
			}
		}



		private System.String  GetPostCodeImpl()
		{
			return (System.String ) GetColumnValue(PostCodeColumn, typeof(System.String ), /* nullable = */ true);
		}

		private void SetPostCodeImpl(System.String  value)
		{
			SetColumnValue(PostCodeColumn, value);
		}
		#endregion
		#region RowVersion
		[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn RowVersionColumn
		{
			get
			{
				return TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the RowVersion property.
		/// </summary>
		[DBDataType(typeof(System.Int32))]
			public virtual System.Int32  RowVersion
		{
			// Non-nullable Int32 read with nullable false. The public setter writes whatever it is
			// given, and nothing in this class increments the value.
			get
			{
				System.Int32  retVal;
				if (this.GetInterceptor<System.Int32  >("RowVersion", new PropertyGetterCore<System.Int32  >(GetRowVersionImpl), out retVal)) {
					return retVal;
				} else {
					return GetRowVersionImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<System.Int32  >("RowVersion", value, new PropertySetterCore<System.Int32  >(SetRowVersionImpl))) {						SetRowVersionImpl(value);
				}
			}
		}



		private System.Int32  GetRowVersionImpl()
		{
			return (System.Int32 ) GetColumnValue(RowVersionColumn, typeof(System.Int32 ), /* nullable = */ false);
		}

		private void SetRowVersionImpl(System.Int32  value)
		{
			// The value is boxed and written as is; no range or ordering check is made.
			SetColumnValue(RowVersionColumn, value);
		}
		#endregion
		#endregion
		#endregion

		#region Strongly-Typed Entity/Column/Relation/Stored Procedure Info

#region EntityColumn Fields
		/// <summary>
		/// Static descriptors, one per column, built when the type is initialised. Each names
		/// ConsigneeParty, the concrete subclass, as its entity type, plus the column name and CLR
		/// type. The first flag matches the nullable argument each getter passes to GetColumnValue,
		/// false only for PartyID and RowVersion. PartyID is the only one with the second flag set.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn PartyIDEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "PartyID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public readonly static FensaFen.Persistence.EntityColumn PartyTypeIDEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "PartyTypeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public readonly static FensaFen.Persistence.EntityColumn AccountIDEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "AccountID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public readonly static FensaFen.Persistence.EntityColumn CountryIDEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "CountryID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public readonly static FensaFen.Persistence.EntityColumn TradersIdentityNumberEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "TradersIdentityNumber", typeof(System.String ), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public readonly static FensaFen.Persistence.EntityColumn NameEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "Name", typeof(System.String ), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public readonly static FensaFen.Persistence.EntityColumn ShortCodeEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "ShortCode", typeof(System.String ), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public readonly static FensaFen.Persistence.EntityColumn StreetEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "Street", typeof(System.String ), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public readonly static FensaFen.Persistence.EntityColumn CityEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "City", typeof(System.String ), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public readonly static FensaFen.Persistence.EntityColumn PostCodeEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "PostCode", typeof(System.String ), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// RowVersion is the only non-key column whose first flag is false, in line with
		/// GetRowVersionImpl reading it as non-nullable.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn RowVersionEntityColumn = 
							new FensaFen.Persistence.EntityColumn(typeof(ConsigneeParty), "RowVersion", typeof(System.Int32 ), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
#endregion

		#endregion
	}
}
