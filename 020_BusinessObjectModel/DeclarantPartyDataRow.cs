/*
 * Maps one DeclarantParty table row onto typed properties. Scalar properties read and write their
 * DataColumn through GetColumnValue and SetColumnValue, and navigation properties load the related
 * Country, PartyType, Account, SadHeaderParty and DeclarationItemParty entities through the
 * persistence manager's default query strategy. Every public accessor first hands the call to
 * GetInterceptor or SetInterceptor, passing the property name and a lambda over its private Impl
 * method, and runs that Impl itself only when the interceptor does not handle it. All column
 * lookups go through TypedTable, so the row must belong to a DeclarantPartyDataTable, and
 * SqlWhereClause limits queries of this type to a single PartyTypeID value.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    
    /// <summary>
    /// Object representation of a row in the DeclarantParty database table.
    /// </summary>
    [Serializable()]
    public abstract class DeclarantPartyDataRow : DeclarationPartyBase, IRdbEntity {
        
        #region Ctor
        
        /// <summary>
        /// Protected constructor to prevent creation of the object without use of the EntityManager
        /// </summary>
        protected DeclarantPartyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
        
        #endregion
        
        #region Properties
        
        /// <summary>
        /// The underlying DataTable
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DeclarantPartyDataTable TypedTable {
            get {
                // The cast is unchecked, so it throws InvalidCastException if the row belongs to
                // any other table type. Every column accessor below resolves its column through
                // here, so that failure would reach each typed property.
                return ((DeclarantPartyDataTable)(this.Table));
            }
        }
        /// <summary>
        /// Used by the binding framework to obtain metadata about the Row's DataTable
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            // Static, so binding code can get the table type from the row type without an instance
            // or a table.
            return typeof(DeclarantPartyDataTable);
        }
        /// <summary>
        /// SQL Where clause to use when querying this type
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                // The filter compares PartyTypeID with one fixed literal value. The PartyType
                // setter below writes the same column, so assigning a different PartyType gives
                // the row a value this clause does not select. It is virtual, so a subclass may
                // return another filter.
                return "PartyTypeID = \'62493470-a88e-4a75-8902-9b9100e07342\'";
            }
        }
        /// <summary>
        /// Force query of a distinct set for any child objects
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                // Virtual with a default of false, so DISTINCT is applied to child queries only
                // when a subclass overrides this to return true.
                return false;
            }
        }
        /// <summary>
        /// Accessor for the Country property.
        /// </summary>
        [RelationProperty(@"DeclarantParty_Country", QueryDirection.ParentQuery)]
        public virtual Country Country {
            get {
                Country lValue;
                // GetInterceptor gets the name and a lambda over the Impl method, so the
                // interceptor can load the value itself. When it returns true, its out value is
                // used as is and no second load runs here.
                if (this.GetInterceptor("Country", () => this.GetCountryImpl(), out lValue)) {
                    return lValue;
                }
                // Runs when no interceptor handled the read, so the relation is loaded directly.
                return this.GetCountryImpl();
            }
            set {
                // SetInterceptor returns true when it has handled the assignment, and then the
                // Impl is not called again. When it returns false, the value is written directly.
                if (!this.SetInterceptor("Country", value, (v) => this.SetCountryImpl(v))) {
                    this.SetCountryImpl(value);
                }
            }
        }
        private Country GetCountryImpl() {
            // The relation name starts with DeclarantParty, and this row uses GetChild for it,
            // while Account, whose relation name starts with Account, uses GetParent. Each read
            // goes through the default query strategy of the current PersistenceManager.
            return this.GetChild<Country>(EntityRelations.DeclarantParty_Country, this.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetCountryImpl(Country value) {
            // Assigning null clears the foreign key column instead of dereferencing value, which
            // would throw on value.CountryIDColumn.
            if ((value == null)) {
                this.SetNull(CountryIDColumn);
            }
            else {
                // Passes the related entity together with its own CountryIDColumn, so the value
                // stored in this row's CountryID column comes from that entity's key column.
                this.SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
            }
            // Raised after both the null and the non-null branch. Only "Country" is named here,
            // not "CountryID", even though the CountryID column changed.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country"));
        }
        /// <summary>
        /// Accessor for the PartyType property.
        /// </summary>
        [RelationProperty(@"DeclarantParty_PartyType", QueryDirection.ParentQuery)]
        public virtual PartyType PartyType {
            get {
                PartyType lValue;
                // Same interceptor pattern as Country. The property name string must match the
                // property exactly, because it is the only identity the interceptor receives.
                if (this.GetInterceptor("PartyType", () => this.GetPartyTypeImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetPartyTypeImpl();
            }
            set {
                // This setter is the only public way in this class to write PartyTypeIDColumn,
                // since the PartyTypeID scalar property has no setter.
                if (!this.SetInterceptor("PartyType", value, (v) => this.SetPartyTypeImpl(v))) {
                    this.SetPartyTypeImpl(value);
                }
            }
        }
        private PartyType GetPartyTypeImpl() {
            // The relation is resolved through DeclarantParty_PartyType with GetChild, using the
            // current default query strategy on every read.
            return this.GetChild<PartyType>(EntityRelations.DeclarantParty_PartyType, this.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetPartyTypeImpl(PartyType value) {
            if ((value == null)) {
                // A null PartyType leaves PartyTypeID null. That value is allowed, because
                // GetPartyTypeIDImpl reads the column as nullable.
                this.SetNull(PartyTypeIDColumn);
            }
            else {
                // Copies the key from the given PartyType's PartyTypeIDColumn into this row's
                // PartyTypeID column.
                this.SetColumnValue(PartyTypeIDColumn, value, value.PartyTypeIDColumn);
            }
            // Notifies listeners under the name "PartyType". No change event for "PartyTypeID" is
            // raised here.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PartyType"));
        }
        /// <summary>
        /// Accessor for the Account property.
        /// </summary>
        [RelationProperty(@"Account_DeclarantParty", QueryDirection.ParentQuery)]
        public virtual Account Account {
            get {
                Account lValue;
                // Same interceptor pattern. The getter and setter are routed separately, so an
                // interceptor may handle one and not the other.
                if (this.GetInterceptor("Account", () => this.GetAccountImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetAccountImpl();
            }
            set {
                if (!this.SetInterceptor("Account", value, (v) => this.SetAccountImpl(v))) {
                    this.SetAccountImpl(value);
                }
            }
        }
        private Account GetAccountImpl() {
            // Unlike Country and PartyType, this uses GetParent, matching a relation whose name
            // begins with Account.
            return this.GetParent<Account>(EntityRelations.Account_DeclarantParty, this.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetAccountImpl(Account value) {
            if ((value == null)) {
                this.SetNull(AccountIDColumn);
            }
            else {
                // Writes the Account's key into AccountIDColumn. The same column is exposed as the
                // AccountID scalar property, so both setters change the same stored value.
                this.SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
            }
            // Raised for the navigation setter only. SetAccountIDImpl writes the same column
            // without raising any event in this class.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
        }
        /// <summary>
        /// Accessor for the SadHeaderParty property.
        /// </summary>
        [RelationProperty(@"DeclarantParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual SadHeaderParty SadHeaderParty {
            get {
                SadHeaderParty lValue;
                // Read-only navigation property with no setter, so the link can only be read from
                // this side.
                if (this.GetInterceptor("SadHeaderParty", () => this.GetSadHeaderPartyImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetSadHeaderPartyImpl();
            }
        }
        private SadHeaderParty GetSadHeaderPartyImpl() {
            // Loaded as a single child entity through DeclarantParty_SadHeaderParty with the
            // default query strategy.
            return this.GetChild<SadHeaderParty>(EntityRelations.DeclarantParty_SadHeaderParty, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// Accessor for the DeclarationItemParty property.
        /// </summary>
        [RelationProperty(@"DeclarantParty_DeclarationItemParty", QueryDirection.ParentQuery)]
        public virtual DeclarationItemParty DeclarationItemParty {
            get {
                DeclarationItemParty lValue;
                // Read-only like SadHeaderParty. There is no setter and no SetImpl for this
                // relation.
                if (this.GetInterceptor("DeclarationItemParty", () => this.GetDeclarationItemPartyImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetDeclarationItemPartyImpl();
            }
        }
        private DeclarationItemParty GetDeclarationItemPartyImpl() {
            // Returns one DeclarationItemParty through GetChild with the
            // DeclarantParty_DeclarationItemParty relation.
            return this.GetChild<DeclarationItemParty>(EntityRelations.DeclarantParty_DeclarationItemParty, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// Accessor for the PartyID property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PartyIDColumn {
            get {
                // Resolved on each call through TypedTable, so it inherits that property's cast
                // requirement.
                return TypedTable.PartyIDColumn;
            }
        }
        /// <summary>
        /// Accessor for the PartyID property.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid PartyID {
            get {
                Guid lValue;
                // PartyID has only a getter here. The row exposes no way in this class to change
                // its identifier.
                if (this.GetInterceptor("PartyID", () => this.GetPartyIDImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetPartyIDImpl();
            }
        }
        private Guid GetPartyIDImpl() {
            // Reads with the nullable flag false and casts straight to Guid. The same false flag
            // appears for RowVersion, the only other non-nullable property.
            return ((Guid)(this.GetColumnValue(PartyIDColumn, typeof(Guid), false)));
        }
        /// <summary>
        /// Accessor for the PartyTypeID property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PartyTypeIDColumn {
            get {
                // Column behind both the PartyTypeID scalar and the PartyType navigation setter.
                return TypedTable.PartyTypeIDColumn;
            }
        }
        /// <summary>
        /// Accessor for the PartyTypeID property.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Nullable<Guid> PartyTypeID {
            get {
                Nullable<Guid> lValue;
                // PartyTypeID is read-only as a scalar. To change the stored value, assign the
                // PartyType property instead.
                if (this.GetInterceptor("PartyTypeID", () => this.GetPartyTypeIDImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetPartyTypeIDImpl();
            }
        }
        private Nullable<Guid> GetPartyTypeIDImpl() {
            // Reads with the nullable flag true and casts to Nullable<Guid>, so a null column
            // comes back as a Guid? with no value rather than failing the cast.
            return ((Nullable<Guid>)(this.GetColumnValue(PartyTypeIDColumn, typeof(Guid), true)));
        }
        /// <summary>
        /// Accessor for the AccountID property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AccountIDColumn {
            get {
                return TypedTable.AccountIDColumn;
            }
        }
        /// <summary>
        /// Accessor for the AccountID property.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Nullable<Guid> AccountID {
            get {
                Nullable<Guid> lValue;
                // Scalar view of the same column that the Account navigation property writes.
                if (this.GetInterceptor("AccountID", () => this.GetAccountIDImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetAccountIDImpl();
            }
            set {
                // Same SetInterceptor fallback as the navigation properties. An assignment that is
                // not intercepted goes straight to SetAccountIDImpl.
                if (!this.SetInterceptor("AccountID", value, (v) => this.SetAccountIDImpl(v))) {
                    this.SetAccountIDImpl(value);
                }
            }
        }
        private Nullable<Guid> GetAccountIDImpl() {
            // Nullable read, so a row with no Account gives a Guid? without a value.
            return ((Nullable<Guid>)(this.GetColumnValue(AccountIDColumn, typeof(Guid), true)));
        }
        private void SetAccountIDImpl(Nullable<Guid> value) {
            // Writes the raw value directly. Unlike SetAccountImpl, it neither calls SetNull for
            // null nor raises PropertyChanged in this class.
            this.SetColumnValue(AccountIDColumn, value);
        }
        /// <summary>
        /// Accessor for the TradersIdentityNumber property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TradersIdentityNumberColumn {
            get {
                return TypedTable.TradersIdentityNumberColumn;
            }
        }
        /// <summary>
        /// Accessor for the TradersIdentityNumber property.
        /// </summary>
        [DBDataType(typeof(String))]
        [MaxTextLength(17)]
        public virtual string TradersIdentityNumber {
            get {
                string lValue;
                // Same interceptor pattern. The read uses a plain string, so null is a valid
                // result.
                if (this.GetInterceptor("TradersIdentityNumber", () => this.GetTradersIdentityNumberImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetTradersIdentityNumberImpl();
            }
            set {
                if (!this.SetInterceptor("TradersIdentityNumber", value, (v) => this.SetTradersIdentityNumberImpl(v))) {
                    // Falls back to the Impl only when SetInterceptor returns false.
                    this.SetTradersIdentityNumberImpl(value);
                }
            }
        }
        private string GetTradersIdentityNumberImpl() {
            // Nullable read cast to string, so a null column is returned as a null reference.
            return ((string)(this.GetColumnValue(TradersIdentityNumberColumn, typeof(String), true)));
        }
        private void SetTradersIdentityNumberImpl(string value) {
            // Writes the value without checking it against the MaxTextLength(17) declared on the
            // property.
            this.SetColumnValue(TradersIdentityNumberColumn, value);
        }
        /// <summary>
        /// Accessor for the Name property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NameColumn {
            get {
                return TypedTable.NameColumn;
            }
        }
        /// <summary>
        /// Accessor for the Name property.
        /// </summary>
        [DBDataType(typeof(String))]
        [MaxTextLength(35)]
        public virtual string Name {
            get {
                string lValue;
                // Same interceptor fallback as the other string properties.
                if (this.GetInterceptor("Name", () => this.GetNameImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetNameImpl();
            }
            set {
                if (!this.SetInterceptor("Name", value, (v) => this.SetNameImpl(v))) {
                    this.SetNameImpl(value);
                }
            }
        }
        private string GetNameImpl() {
            return ((string)(this.GetColumnValue(NameColumn, typeof(String), true)));
        }
        private void SetNameImpl(string value) {
            // Stores the value as given. The MaxTextLength(35) attribute is not checked in this
            // method.
            this.SetColumnValue(NameColumn, value);
        }
        /// <summary>
        /// Accessor for the ShortCode property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ShortCodeColumn {
            get {
                return TypedTable.ShortCodeColumn;
            }
        }
        /// <summary>
        /// Accessor for the ShortCode property.
        /// </summary>
        [DBDataType(typeof(String))]
        [MaxTextLength(35)]
        public virtual string ShortCode {
            get {
                string lValue;
                // Same interceptor pattern as Name.
                if (this.GetInterceptor("ShortCode", () => this.GetShortCodeImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetShortCodeImpl();
            }
            set {
                if (!this.SetInterceptor("ShortCode", value, (v) => this.SetShortCodeImpl(v))) {
                    this.SetShortCodeImpl(value);
                }
            }
        }
        private string GetShortCodeImpl() {
            return ((string)(this.GetColumnValue(ShortCodeColumn, typeof(String), true)));
        }
        private void SetShortCodeImpl(string value) {
            // No length check against MaxTextLength(35) is done here.
            this.SetColumnValue(ShortCodeColumn, value);
        }
        /// <summary>
        /// Accessor for the Street property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn StreetColumn {
            get {
                return TypedTable.StreetColumn;
            }
        }
        /// <summary>
        /// Accessor for the Street property.
        /// </summary>
        [DBDataType(typeof(String))]
        [MaxTextLength(35)]
        public virtual string Street {
            get {
                string lValue;
                // Same interceptor pattern as Name.
                if (this.GetInterceptor("Street", () => this.GetStreetImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetStreetImpl();
            }
            set {
                if (!this.SetInterceptor("Street", value, (v) => this.SetStreetImpl(v))) {
                    this.SetStreetImpl(value);
                }
            }
        }
        private string GetStreetImpl() {
            return ((string)(this.GetColumnValue(StreetColumn, typeof(String), true)));
        }
        private void SetStreetImpl(string value) {
            // Stores the value as given, with no check against MaxTextLength(35) here.
            this.SetColumnValue(StreetColumn, value);
        }
        /// <summary>
        /// Accessor for the City property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CityColumn {
            get {
                return TypedTable.CityColumn;
            }
        }
        /// <summary>
        /// Accessor for the City property.
        /// </summary>
        [DBDataType(typeof(String))]
        [MaxTextLength(35)]
        public virtual string City {
            get {
                string lValue;
                // Same interceptor pattern as Name.
                if (this.GetInterceptor("City", () => this.GetCityImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetCityImpl();
            }
            set {
                if (!this.SetInterceptor("City", value, (v) => this.SetCityImpl(v))) {
                    this.SetCityImpl(value);
                }
            }
        }
        private string GetCityImpl() {
            return ((string)(this.GetColumnValue(CityColumn, typeof(String), true)));
        }
        private void SetCityImpl(string value) {
            // Stores the value as given, with no check against MaxTextLength(35) here.
            this.SetColumnValue(CityColumn, value);
        }
        /// <summary>
        /// Accessor for the PostCode property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PostCodeColumn {
            get {
                return TypedTable.PostCodeColumn;
            }
        }
        /// <summary>
        /// Accessor for the PostCode property.
        /// </summary>
        [DBDataType(typeof(String))]
        [MaxTextLength(9)]
        public virtual string PostCode {
            get {
                string lValue;
                // Same interceptor pattern. PostCode declares the shortest limit of the string
                // properties, MaxTextLength(9).
                if (this.GetInterceptor("PostCode", () => this.GetPostCodeImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetPostCodeImpl();
            }
            set {
                if (!this.SetInterceptor("PostCode", value, (v) => this.SetPostCodeImpl(v))) {
                    this.SetPostCodeImpl(value);
                }
            }
        }
        private string GetPostCodeImpl() {
            return ((string)(this.GetColumnValue(PostCodeColumn, typeof(String), true)));
        }
        private void SetPostCodeImpl(string value) {
            // Writes the value without checking the nine-character limit.
            this.SetColumnValue(PostCodeColumn, value);
        }
        /// <summary>
        /// Accessor for the CountryID property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryIDColumn {
            get {
                return TypedTable.CountryIDColumn;
            }
        }
        /// <summary>
        /// Accessor for the CountryID property.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Nullable<Guid> CountryID {
            get {
                Nullable<Guid> lValue;
                // Scalar view of the column that the Country navigation property writes.
                if (this.GetInterceptor("CountryID", () => this.GetCountryIDImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetCountryIDImpl();
            }
            set {
                // Assigning CountryID directly changes the same column as Country, but this path
                // raises no "Country" change event here.
                if (!this.SetInterceptor("CountryID", value, (v) => this.SetCountryIDImpl(v))) {
                    this.SetCountryIDImpl(value);
                }
            }
        }
        private Nullable<Guid> GetCountryIDImpl() {
            // Nullable read, so a row with no Country gives a Guid? without a value.
            return ((Nullable<Guid>)(this.GetColumnValue(CountryIDColumn, typeof(Guid), true)));
        }
        private void SetCountryIDImpl(Nullable<Guid> value) {
            // Writes the Guid? as given. Unlike SetCountryImpl, it does not call SetNull and
            // raises no PropertyChanged here.
            this.SetColumnValue(CountryIDColumn, value);
        }
        /// <summary>
        /// Accessor for the RowVersion property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn {
            get {
                return TypedTable.RowVersionColumn;
            }
        }
        /// <summary>
        /// Accessor for the RowVersion property.
        /// </summary>
        [DBDataType(typeof(Int32))]
        public virtual int RowVersion {
            get {
                int lValue;
                // Same interceptor pattern. This is the only int-typed property and the only
                // non-Guid, non-nullable one.
                if (this.GetInterceptor("RowVersion", () => this.GetRowVersionImpl(), out lValue)) {
                    return lValue;
                }
                return this.GetRowVersionImpl();
            }
            set {
                // RowVersion is publicly settable through the same SetInterceptor fallback as the
                // other writable columns.
                if (!this.SetInterceptor("RowVersion", value, (v) => this.SetRowVersionImpl(v))) {
                    this.SetRowVersionImpl(value);
                }
            }
        }
        private int GetRowVersionImpl() {
            // Read with the nullable flag false and cast directly to int, matching its
            // EntityColumn, which also passes false in the fourth argument.
            return ((int)(this.GetColumnValue(RowVersionColumn, typeof(Int32), false)));
        }
        private void SetRowVersionImpl(int value) {
            // The int is passed to SetColumnValue unchanged. No increment or comparison with the
            // stored value happens in this class.
            this.SetColumnValue(RowVersionColumn, value);
        }
        #endregion
        #region Entity Columns
        /// <summary>
        /// PartyID property metadata
        /// </summary>
        public static readonly EntityColumn PartyIDEntityColumn = new EntityColumn(typeof(DeclarantParty), "PartyID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// PartyTypeID property metadata
        /// </summary>
        public static readonly EntityColumn PartyTypeIDEntityColumn = new EntityColumn(typeof(DeclarantParty), "PartyTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// AccountID property metadata
        /// </summary>
        public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(DeclarantParty), "AccountID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// TradersIdentityNumber property metadata
        /// </summary>
        public static readonly EntityColumn TradersIdentityNumberEntityColumn = new EntityColumn(typeof(DeclarantParty), "TradersIdentityNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Name property metadata
        /// </summary>
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(DeclarantParty), "Name", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// ShortCode property metadata
        /// </summary>
        public static readonly EntityColumn ShortCodeEntityColumn = new EntityColumn(typeof(DeclarantParty), "ShortCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Street property metadata
        /// </summary>
        public static readonly EntityColumn StreetEntityColumn = new EntityColumn(typeof(DeclarantParty), "Street", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// City property metadata
        /// </summary>
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(DeclarantParty), "City", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// PostCode property metadata
        /// </summary>
        public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(DeclarantParty), "PostCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// CountryID property metadata
        /// </summary>
        public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(DeclarantParty), "CountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// RowVersion property metadata
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(DeclarantParty), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion
    }
}
