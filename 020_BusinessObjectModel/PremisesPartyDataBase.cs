/*
 * Defines the table and row base types that load and save one filtered slice of the
 * Declaration.Party source through the persistence layer. PremisesPartyDataTable builds
 * PremisesParty rows and looks up its eleven columns by name only when first needed. It maps each
 * column to the source column of the same name, uses RowVersion for concurrency, and pins
 * PartyTypeID to one fixed GUID through the column default and the insert and update maps.
 * PremisesPartyDataRow gives each column a typed property and exposes Country, PartyType,
 * SadHeaderParty and DeclarationItemParty as related entities. Every get and set first goes
 * through the interceptor hooks and falls back to direct column access, and SqlWhereClause filters
 * queries on the same PartyTypeID value.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel { 
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Linq.Expressions;
	using System.Runtime.Serialization;

	using DBDataTypeAttribute = FensaFen.Util.DBDataTypeAttribute;
	using MaxTextLengthAttribute = FensaFen.Util.MaxTextLengthAttribute;
	using BindingBrowsableAttribute = FensaFen.Util.BindingBrowsableAttribute;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class PremisesPartyDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		/// <summary>
		/// Each matching accessor property caches its column here on first use; a null field means
		/// that lookup has not run yet.
		/// </summary>
		private DataColumn mPartyIDColumn;
		private DataColumn mPartyTypeIDColumn;
		private DataColumn mAccountIDColumn;
		private DataColumn mTradersIdentityNumberColumn;
		private DataColumn mNameColumn;
		private DataColumn mShortCodeColumn;
		private DataColumn mStreetColumn;
		private DataColumn mCityColumn;
		private DataColumn mPostCodeColumn;
		private DataColumn mCountryIDColumn;
		private DataColumn mRowVersionColumn;

		/// <summary>
		/// Adds no columns itself; the accessors below find them by name through GetColumn.
		/// </summary>
		public PremisesPartyDataTable () { }

		/// <summary>
		/// Deserialization constructor needed for a [Serializable] table; all restoring is left to
		/// the base class.
		/// </summary>
		protected PremisesPartyDataTable (SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) { }

		/// <summary>
		/// DataTable calls this when building rows, so every row this table creates is a
		/// PremisesParty; keep it in step with GetRowType.
		/// </summary>
		protected override DataRow NewRowFromBuilder (DataRowBuilder pRowBuilder) {
			return new PremisesParty(pRowBuilder);
		}	
		
		/// <summary>
		/// Reports the same row type that NewRowFromBuilder creates.
		/// </summary>
		protected override Type GetRowType () {
			return typeof(PremisesParty);
		}

		/// <summary>
		/// Returns the name of the <see cref="EntityDataSource"/> to use for entities 
		/// of this type if not explicitly specified in the query.
		/// </summary> 
		/// <remarks>Override this property to change from the default <see cref="EntityDataSource"/>.</remarks>
		public override string DataSourceKeyName {
			// Queries that name no data source use the one registered under the key default.
			get {
				return "default";
			}
		}

		#region Column Accessors
		/// <summary>
		/// Each accessor follows the same pattern: return the cached column if set, otherwise look
		/// it up by name through GetColumn and cache it. The name strings must match those in
		/// CreateTableMappingInfo and in the captions set by InitColumnProperties.
		/// </summary>
		public DataColumn PartyIDColumn {
			get {
				if (mPartyIDColumn != null) return mPartyIDColumn;
				mPartyIDColumn = GetColumn("PartyID", true);
				return mPartyIDColumn;
			}
		}

		public DataColumn PartyTypeIDColumn {
			get {
				if (mPartyTypeIDColumn != null) return mPartyTypeIDColumn;
				mPartyTypeIDColumn = GetColumn("PartyTypeID", true);
				return mPartyTypeIDColumn;
			}
		}

		public DataColumn AccountIDColumn {
			get {
				if (mAccountIDColumn != null) return mAccountIDColumn;
				mAccountIDColumn = GetColumn("AccountID", true);
				return mAccountIDColumn;
			}
		}

		public DataColumn TradersIdentityNumberColumn {
			get {
				if (mTradersIdentityNumberColumn != null) return mTradersIdentityNumberColumn;
				mTradersIdentityNumberColumn = GetColumn("TradersIdentityNumber", true);
				return mTradersIdentityNumberColumn;
			}
		}

		public DataColumn NameColumn {
			get {
				if (mNameColumn != null) return mNameColumn;
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}

		public DataColumn ShortCodeColumn {
			get {
				if (mShortCodeColumn != null) return mShortCodeColumn;
				mShortCodeColumn = GetColumn("ShortCode", true);
				return mShortCodeColumn;
			}
		}

		public DataColumn StreetColumn {
			get {
				if (mStreetColumn != null) return mStreetColumn;
				mStreetColumn = GetColumn("Street", true);
				return mStreetColumn;
			}
		}

		public DataColumn CityColumn {
			get {
				if (mCityColumn != null) return mCityColumn;
				mCityColumn = GetColumn("City", true);
				return mCityColumn;
			}
		}

		public DataColumn PostCodeColumn {
			get {
				if (mPostCodeColumn != null) return mPostCodeColumn;
				mPostCodeColumn = GetColumn("PostCode", true);
				return mPostCodeColumn;
			}
		}

		public DataColumn CountryIDColumn {
			get {
				if (mCountryIDColumn != null) return mCountryIDColumn;
				mCountryIDColumn = GetColumn("CountryID", true);
				return mCountryIDColumn;
			}
		}

		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}

		#endregion Column Accessors

		#region Base Class Overrides

		/// <summary>
		/// Override <see cref="EntityTable.CreateTableMappingInfo()"/> to create the <see cref="RdbTableMappingInfo"/>.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			// Maps this table onto the source table Party under owner Declaration.
			var lRdbTableMapping = new RdbTableMappingInfo(this) 
				{ 
					SourceOwnerName = "Declaration",
					SourceTableName = "Party"
				};
			// RowVersion serves as the concurrency column; its row property reads it as a
			// non-nullable int.
			lRdbTableMapping.ConcurrencyColumnName = "RowVersion";
			lRdbTableMapping.SourceColumnNames = "*";
			// Clears any mappings already present, so only the eleven same-name pairs added below
			// apply.
			var lMapColumnsMapping = lRdbTableMapping.TableMapping.ColumnMappings;
			lMapColumnsMapping.Clear();
 
			// Each data-table column maps to the source column of the same name; renaming a column
			// means changing both this pair and the accessor's name string.
			lMapColumnsMapping.Add("PartyID", "PartyID");
			lMapColumnsMapping.Add("PartyTypeID", "PartyTypeID");
			lMapColumnsMapping.Add("AccountID", "AccountID");
			lMapColumnsMapping.Add("TradersIdentityNumber", "TradersIdentityNumber");
			lMapColumnsMapping.Add("Name", "Name");
			lMapColumnsMapping.Add("ShortCode", "ShortCode");
			lMapColumnsMapping.Add("Street", "Street");
			lMapColumnsMapping.Add("City", "City");
			lMapColumnsMapping.Add("PostCode", "PostCode");
			lMapColumnsMapping.Add("CountryID", "CountryID");
			lMapColumnsMapping.Add("RowVersion", "RowVersion");
			return lRdbTableMapping;
		}

		/// <summary>
		/// Override <see cref="EntityTable.UpdateTableMappingInfo()"/> to further update the <see cref="RdbTableMappingInfo"/>.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			// The base call runs first, and the two PartyTypeID entries below are set after it.
			base.UpdateTableMappingInfo();
			// The update and insert maps both give PartyTypeID the same quoted GUID literal that
			// SqlWhereClause filters on, so rows this table writes keep the value its queries
			// select. Changing the GUID means changing it here, in the next line, in the column
			// default and in SqlWhereClause.
			TableMappingInfo.ColumnUpdateMap["PartyTypeID"] = "'b8b7f8d3-bb56-4b1e-aef9-9b9100e0cb74'";
			TableMappingInfo.ColumnInsertMap["PartyTypeID"] = "'b8b7f8d3-bb56-4b1e-aef9-9b9100e0cb74'";
		}

		/// <summary>
		/// Override <see cref="PersistenceKeyedTable.InitColumnProperties()"/> to initialize base class created columns.
		/// </summary>
		/// <remarks>Initialize <see cref="DataColumn.Caption"/> and add <see cref="DataColumn.ExtendedProperties"/> if they weren't specified. <see cref="UpdateColumnProperties()"/></remarks>
		public override void InitColumnProperties() {
			// The base call runs first; the captions below only repeat the column names.
			base.InitColumnProperties();
			PartyIDColumn.Caption = "PartyID";
			PartyTypeIDColumn.Caption = "PartyTypeID";
			// As a DataColumn default, this GUID fills PartyTypeID in each new row before any
			// property is set, matching the insert map and the query filter.
			PartyTypeIDColumn.DefaultValue = new Guid("b8b7f8d3-bb56-4b1e-aef9-9b9100e0cb74");
			AccountIDColumn.Caption = "AccountID";
			TradersIdentityNumberColumn.Caption = "TradersIdentityNumber";
			NameColumn.Caption = "Name";
			ShortCodeColumn.Caption = "ShortCode";
			StreetColumn.Caption = "Street";
			CityColumn.Caption = "City";
			PostCodeColumn.Caption = "PostCode";
			CountryIDColumn.Caption = "CountryID";
			RowVersionColumn.Caption = "RowVersion";
		}

		#endregion	

	}

	/// <summary>
	/// Represents the strongly named DataRow class.
	/// </summary>
	[Serializable]
	public abstract class PremisesPartyDataRow : CYRETIXBusinessObject, IRdbEntity {

		/// <summary>
		/// Rows are built only by the table through a DataRowBuilder; PremisesParty passes its
		/// builder up to here.
		/// </summary>
		protected PremisesPartyDataRow (DataRowBuilder pRowBuilder) : base (pRowBuilder) { }

		#region Table & Columns 
		/// <summary>
		/// Returns the strongly typed <see cref="PremisesPartyDataTable"/> for this instance.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new PremisesPartyDataTable TypedTable {
			// Casts the row's table; if the row belongs to a table of another type, this cast
			// throws InvalidCastException.
			get { return (PremisesPartyDataTable) Table; }
		}
		/// <summary>
		/// Returns the type of the data table supporting this entity.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType() {
			// Static counterpart of TypedTable that names the table type without an instance; new
			// hides the base version.
			return typeof(PremisesPartyDataTable);
		}
		#endregion

		#region Sql-related Overrides

		/// <summary>
		/// Returns the base <see cref="SqlWhereClause"/> used as the filter when querying 
		/// the data source for entities of this type.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			// Filter applied when querying this type: only source rows whose PartyTypeID equals
			// the fixed GUID are loaded. This is the same value set by the column default and by
			// the insert and update maps.
			get { return "PartyTypeID = 'b8b7f8d3-bb56-4b1e-aef9-9b9100e0cb74'"; }
		}

		/// <summary>
		/// Returns whether a "DISTINCT" qualifier is used in the select clause when 
		/// querying the data source for entities of this type.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// No DISTINCT is added to the select for this type.
			get { return false; }
		}
		#endregion
		/// <summary>
		/// Each relation and column property has the same shape. When GetInterceptor returns true,
		/// its out value is returned, and when SetInterceptor returns true, the set is taken as
		/// handled. Otherwise the private Impl method does the direct work.
		/// </summary>
		[RelationProperty("PremisesParty_Country", QueryDirection.ChildQuery)]
		public virtual Country Country {
			get {
				Country lValue;
				if (GetInterceptor("Country", () => GetCountryImpl(), out lValue)){
					return lValue;
				}
				return GetCountryImpl();
			}
			set {
				if (!SetInterceptor("Country", value, (v) => SetCountryImpl(v))) {
					SetCountryImpl(value);
				}
			}
		}

		private Country GetCountryImpl() {
			// Fetches the related Country through the PremisesParty_Country relation, using the
			// persistence manager's default query strategy.
			return this.GetChild<Country>(EntityRelations.PremisesParty_Country, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCountryImpl(Country value) {
			if (value == null) {
				// A null Country clears the CountryID foreign key instead of writing a value.
				SetNull(CountryIDColumn);
			} else {
				// Copies the key from the Country's CountryIDColumn into this row's
				// CountryIDColumn, so setting Country and setting CountryID change the same field.
				SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
			}			
			// PropertyChanged for Country is raised after either branch.
			this.OnPropertyChanged(new PropertyChangedEventArgs("Country"));
		}

		[RelationProperty("PremisesParty_PartyType", QueryDirection.ChildQuery)]
		public virtual PartyType PartyType {
			get {
				PartyType lValue;
				if (GetInterceptor("PartyType", () => GetPartyTypeImpl(), out lValue)){
					return lValue;
				}
				return GetPartyTypeImpl();
			}
			set {
				if (!SetInterceptor("PartyType", value, (v) => SetPartyTypeImpl(v))) {
					SetPartyTypeImpl(value);
				}
			}
		}

		private PartyType GetPartyTypeImpl() {
			return this.GetChild<PartyType>(EntityRelations.PremisesParty_PartyType, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Setting PartyType to null clears PartyTypeID, which has no public setter of its own; a
		/// non-null PartyType copies its PartyTypeIDColumn value.
		/// </summary>
		private void SetPartyTypeImpl(PartyType value) {
			if (value == null) {
				SetNull(PartyTypeIDColumn);
			} else {
				SetColumnValue(PartyTypeIDColumn, value, value.PartyTypeIDColumn);
			}			
			this.OnPropertyChanged(new PropertyChangedEventArgs("PartyType"));
		}

		/// <summary>
		/// SadHeaderParty and DeclarationItemParty are read-only: each has a getter that goes
		/// through GetInterceptor and no setter.
		/// </summary>
		[RelationProperty("PremisesParty_SadHeaderParty", QueryDirection.ChildQuery)]
		public virtual SadHeaderParty SadHeaderParty {
			get {
				SadHeaderParty lValue;
				if (GetInterceptor("SadHeaderParty", () => GetSadHeaderPartyImpl(), out lValue)){
					return lValue;
				}
				return GetSadHeaderPartyImpl();
			}
		}

		private SadHeaderParty GetSadHeaderPartyImpl() {
			return this.GetChild<SadHeaderParty>(EntityRelations.PremisesParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
		}

		[RelationProperty("PremisesParty_DeclarationItemParty", QueryDirection.ChildQuery)]
		public virtual DeclarationItemParty DeclarationItemParty {
			get {
				DeclarationItemParty lValue;
				if (GetInterceptor("DeclarationItemParty", () => GetDeclarationItemPartyImpl(), out lValue)){
					return lValue;
				}
				return GetDeclarationItemPartyImpl();
			}
		}

		private DeclarationItemParty GetDeclarationItemPartyImpl() {
			return this.GetChild<DeclarationItemParty>(EntityRelations.PremisesParty_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Each row-level column property forwards to the cached column on TypedTable, so every
		/// Impl method reads and writes through the table's column objects.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PartyIDColumn {
			get {
				return TypedTable.PartyIDColumn;
			}
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid PartyID {
			get {
				Guid lValue;
				if (GetInterceptor("PartyID", () => GetPartyIDImpl(), out lValue)){
					return lValue;
				}
				return GetPartyIDImpl();
			}
		}

		private Guid GetPartyIDImpl() {
			// The third argument is false here and for RowVersion, the two properties with
			// non-nullable types, and true for every nullable or string property.
			return (Guid) GetColumnValue(PartyIDColumn, typeof(Guid), false);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PartyTypeIDColumn {
			get {
				return TypedTable.PartyTypeIDColumn;
			}
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? PartyTypeID {
			get {
				Guid? lValue;
				if (GetInterceptor("PartyTypeID", () => GetPartyTypeIDImpl(), out lValue)){
					return lValue;
				}
				return GetPartyTypeIDImpl();
			}
		}

		private Guid? GetPartyTypeIDImpl() {
			// Returned as Guid? because PartyType's setter can clear this column with SetNull.
			return (Guid?) GetColumnValue(PartyTypeIDColumn, typeof(Guid), true);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AccountIDColumn {
			get {
				return TypedTable.AccountIDColumn;
			}
		}
		
		/// <summary>
		/// AccountID has a setter but no relation property; the value, which may be null, is passed
		/// straight to SetColumnValue.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? AccountID {
			get {
				Guid? lValue;
				if (GetInterceptor("AccountID", () => GetAccountIDImpl(), out lValue)){
					return lValue;
				}
				return GetAccountIDImpl();
			}
			set {
				if (!SetInterceptor("AccountID", value, (v) => SetAccountIDImpl(v))) {
					SetAccountIDImpl(value);
				}
			}
		}

		private Guid? GetAccountIDImpl() {
			return (Guid?) GetColumnValue(AccountIDColumn, typeof(Guid), true);
		}

		private void SetAccountIDImpl(Guid? value) {
			SetColumnValue(AccountIDColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn TradersIdentityNumberColumn {
			get {
				return TypedTable.TradersIdentityNumberColumn;
			}
		}

		/// <summary>
		/// The 17-character limit is declared only by attribute; the setter passes the string to
		/// SetColumnValue without checking its length.
		/// </summary>
		[MaxTextLength(17)]
		[DBDataType(typeof(String))]
		public virtual string TradersIdentityNumber {
			get {
				string lValue;
				if (GetInterceptor("TradersIdentityNumber", () => GetTradersIdentityNumberImpl(), out lValue)){
					return lValue;
				}
				return GetTradersIdentityNumberImpl();
			}
			set {
				if (!SetInterceptor("TradersIdentityNumber", value, (v) => SetTradersIdentityNumberImpl(v))) {
					SetTradersIdentityNumberImpl(value);
				}
			}
		}

		private string GetTradersIdentityNumberImpl() {
			return (string) GetColumnValue(TradersIdentityNumberColumn, typeof(String), true);
		}

		private void SetTradersIdentityNumberImpl(string value) {
			SetColumnValue(TradersIdentityNumberColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NameColumn {
			get {
				return TypedTable.NameColumn;
			}
		}

		/// <summary>
		/// Name, ShortCode, Street and City each declare a 35-character limit and PostCode declares
		/// 9; as with TradersIdentityNumber, nothing in these setters checks it.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(String))]
		public virtual string Name {
			get {
				string lValue;
				if (GetInterceptor("Name", () => GetNameImpl(), out lValue)){
					return lValue;
				}
				return GetNameImpl();
			}
			set {
				if (!SetInterceptor("Name", value, (v) => SetNameImpl(v))) {
					SetNameImpl(value);
				}
			}
		}

		private string GetNameImpl() {
			return (string) GetColumnValue(NameColumn, typeof(String), true);
		}

		private void SetNameImpl(string value) {
			SetColumnValue(NameColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ShortCodeColumn {
			get {
				return TypedTable.ShortCodeColumn;
			}
		}

		[MaxTextLength(35)]
		[DBDataType(typeof(String))]
		public virtual string ShortCode {
			get {
				string lValue;
				if (GetInterceptor("ShortCode", () => GetShortCodeImpl(), out lValue)){
					return lValue;
				}
				return GetShortCodeImpl();
			}
			set {
				if (!SetInterceptor("ShortCode", value, (v) => SetShortCodeImpl(v))) {
					SetShortCodeImpl(value);
				}
			}
		}

		private string GetShortCodeImpl() {
			return (string) GetColumnValue(ShortCodeColumn, typeof(String), true);
		}

		private void SetShortCodeImpl(string value) {
			SetColumnValue(ShortCodeColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn StreetColumn {
			get {
				return TypedTable.StreetColumn;
			}
		}

		[MaxTextLength(35)]
		[DBDataType(typeof(String))]
		public virtual string Street {
			get {
				string lValue;
				if (GetInterceptor("Street", () => GetStreetImpl(), out lValue)){
					return lValue;
				}
				return GetStreetImpl();
			}
			set {
				if (!SetInterceptor("Street", value, (v) => SetStreetImpl(v))) {
					SetStreetImpl(value);
				}
			}
		}

		private string GetStreetImpl() {
			return (string) GetColumnValue(StreetColumn, typeof(String), true);
		}

		private void SetStreetImpl(string value) {
			SetColumnValue(StreetColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CityColumn {
			get {
				return TypedTable.CityColumn;
			}
		}

		[MaxTextLength(35)]
		[DBDataType(typeof(String))]
		public virtual string City {
			get {
				string lValue;
				if (GetInterceptor("City", () => GetCityImpl(), out lValue)){
					return lValue;
				}
				return GetCityImpl();
			}
			set {
				if (!SetInterceptor("City", value, (v) => SetCityImpl(v))) {
					SetCityImpl(value);
				}
			}
		}

		private string GetCityImpl() {
			return (string) GetColumnValue(CityColumn, typeof(String), true);
		}

		private void SetCityImpl(string value) {
			SetColumnValue(CityColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PostCodeColumn {
			get {
				return TypedTable.PostCodeColumn;
			}
		}

		[MaxTextLength(9)]
		[DBDataType(typeof(String))]
		public virtual string PostCode {
			get {
				string lValue;
				if (GetInterceptor("PostCode", () => GetPostCodeImpl(), out lValue)){
					return lValue;
				}
				return GetPostCodeImpl();
			}
			set {
				if (!SetInterceptor("PostCode", value, (v) => SetPostCodeImpl(v))) {
					SetPostCodeImpl(value);
				}
			}
		}

		private string GetPostCodeImpl() {
			return (string) GetColumnValue(PostCodeColumn, typeof(String), true);
		}

		private void SetPostCodeImpl(string value) {
			SetColumnValue(PostCodeColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CountryIDColumn {
			get {
				return TypedTable.CountryIDColumn;
			}
		}
		
		/// <summary>
		/// CountryID can be set directly, writing the same column that SetCountryImpl fills from a
		/// Country entity.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? CountryID {
			get {
				Guid? lValue;
				if (GetInterceptor("CountryID", () => GetCountryIDImpl(), out lValue)){
					return lValue;
				}
				return GetCountryIDImpl();
			}
			set {
				if (!SetInterceptor("CountryID", value, (v) => SetCountryIDImpl(v))) {
					SetCountryIDImpl(value);
				}
			}
		}

		private Guid? GetCountryIDImpl() {
			return (Guid?) GetColumnValue(CountryIDColumn, typeof(Guid), true);
		}

		private void SetCountryIDImpl(Guid? value) {
			SetColumnValue(CountryIDColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}
		
		/// <summary>
		/// RowVersion is the concurrency column named in CreateTableMappingInfo; it has a public
		/// setter, and its getter reads a non-nullable int.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int lValue;
				if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out lValue)){
					return lValue;
				}
				return GetRowVersionImpl();
			}
			set {
				if (!SetInterceptor("RowVersion", value, (v) => SetRowVersionImpl(v))) {
					SetRowVersionImpl(value);
				}
			}
		}

		private int GetRowVersionImpl() {
			return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}

		/// <summary>
		/// Static column descriptors, one for each mapped column, each tied to PremisesParty and
		/// declared ReadWrite; new hides same-named base members.
		/// </summary>
		public new static readonly EntityColumn PartyIDEntityColumn =
			new EntityColumn(typeof(PremisesParty), "PartyID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public new static readonly EntityColumn PartyTypeIDEntityColumn =
			new EntityColumn(typeof(PremisesParty), "PartyTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public new static readonly EntityColumn AccountIDEntityColumn =
			new EntityColumn(typeof(PremisesParty), "AccountID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public new static readonly EntityColumn TradersIdentityNumberEntityColumn =
			new EntityColumn(typeof(PremisesParty), "TradersIdentityNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public new static readonly EntityColumn NameEntityColumn =
			new EntityColumn(typeof(PremisesParty), "Name", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public new static readonly EntityColumn ShortCodeEntityColumn =
			new EntityColumn(typeof(PremisesParty), "ShortCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public new static readonly EntityColumn StreetEntityColumn =
			new EntityColumn(typeof(PremisesParty), "Street", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public new static readonly EntityColumn CityEntityColumn =
			new EntityColumn(typeof(PremisesParty), "City", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public new static readonly EntityColumn PostCodeEntityColumn =
			new EntityColumn(typeof(PremisesParty), "PostCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public new static readonly EntityColumn CountryIDEntityColumn =
			new EntityColumn(typeof(PremisesParty), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The first boolean flag is false only for PartyID and RowVersion, matching their
		/// non-nullable property types, and PartyID alone has the second flag set to true.
		/// </summary>
		public new static readonly EntityColumn RowVersionEntityColumn =
			new EntityColumn(typeof(PremisesParty), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

	}
}
