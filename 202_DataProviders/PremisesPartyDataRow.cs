/*
 * Defines an abstract typed data row for a premises party record, exposing each database column as
 * a property and the related ItemParty, SadHeaderParty, Country and PartyType entities as
 * navigation properties. Every property getter first offers the read to GetInterceptor and falls
 * back to a private Impl method that reads the column through TypedTable. Every setter does the
 * same through SetInterceptor. Relation getters ask the base class for children or parents using
 * the PersistenceManager's default query strategy. Static EntityColumn fields repeat the column
 * names, types, nullability and key flags as metadata.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Abstract, so rows are created through a derived entity type; the static column metadata
    /// below is registered against PremisesParty rather than this class.
    /// </summary>
    [Serializable]
    public abstract class PremisesPartyDataRow : DeclarationBusinessObjectBase,IRdbEntity{
        /// <summary>
        /// Rows come from the DataTable's row builder, the same way as any DataRow, so this
        /// constructor only forwards the builder to the base class.
        /// </summary>
        protected PremisesPartyDataRow (DataRowBuilder pRowBuilder) : base (pRowBuilder) {}

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PremisesPartyDataTable TypedTable {
            get {
                return (PremisesPartyDataTable)base.Table;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType() {
            return typeof(PremisesPartyDataTable);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return @"PartyTypeID = 'b8b7f8d3-bb56-4b1e-aef9-9b9100e0cb74'";
            }
        }

        /// <summary>
        /// Accessor that modifies the real query provider in order to specify SQL Distinct.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            // Always false here, so queries for this row type are not made distinct unless a
            // derived type overrides the property.
            get {
                return false;
            }
        }

        /// <summary>
        /// Forward relation: this row is the parent side, and the property looks up the related
        /// ItemParty through the PremisesParty_ItemParty relation.
        /// </summary>
        [RelationProperty(@"PremisesParty_ItemParty", QueryDirection.Forward)]
        public virtual CYRETIX.Sequoia.DataProviders.Declaration.DevForce.ItemParty ItemParty {
            get {
                CYRETIX.Sequoia.DataProviders.Declaration.DevForce.ItemParty result;
                // The lambda is passed unevaluated so an interceptor can call the default lookup
                // itself or replace it; when GetInterceptor returns false, the result is ignored
                // and the lookup runs directly below.
                if(this.GetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.ItemParty>("ItemParty", () => this.GetItemPartyImpl(), out result)) 
                    return result;
                return GetItemPartyImpl();
            }
        }
        /// <summary>
        /// Resolves the child through the base GetChild with the manager's default query strategy,
        /// so whether the lookup hits cached rows or the data source depends on that strategy.
        /// </summary>
        private CYRETIX.Sequoia.DataProviders.Declaration.DevForce.ItemParty GetItemPartyImpl() {
            return base.GetChild<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.ItemParty>(EntityRelations.PremisesParty_ItemParty, base.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Same pattern as ItemParty, but over the PremisesParty_SadHeaderParty relation; it has no
        /// setter, so the link is changed from the child side.
        /// </summary>
        [RelationProperty(@"PremisesParty_SadHeaderParty", QueryDirection.Forward)]
        public virtual CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeaderParty SadHeaderParty {
            get {
                CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeaderParty result;
                if(this.GetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeaderParty>("SadHeaderParty", () => this.GetSadHeaderPartyImpl(), out result)) 
                    return result;
                return GetSadHeaderPartyImpl();
            }
        }
        /// <summary>
        /// Uses GetChild, so this row supplies the key and the SadHeaderParty row refers back to
        /// it.
        /// </summary>
        private CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeaderParty GetSadHeaderPartyImpl() {
            return base.GetChild<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeaderParty>(EntityRelations.PremisesParty_SadHeaderParty, base.PersistenceManager.DefaultQueryStrategy);
        }


        /// <summary>
        /// Reverse relation: Country is the parent, and this row holds the foreign key in
        /// CountryID, which is why this navigation property, unlike the forward ones, has a setter.
        /// </summary>
        [RelationProperty(@"Country_PremisesParty", QueryDirection.Reverse)]
        public virtual CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Country Country {
            get {
                CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Country result;
                if(this.GetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Country>("Country", () => this.GetCountryImpl(), out result)) 
                    return result;
                return GetCountryImpl();
            }
    
            // SetInterceptor returning false means nothing handled the write, so SetCountryImpl
            // runs; when it returns true this code does not call the Impl method.
            set {
                if(!this.SetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Country>("Country", value, (v) => this.SetCountryImpl(v))) 
                    SetCountryImpl(value);
            }
        }

        /// <summary>
        /// Finds the parent Country whose key matches this row's CountryID via the
        /// Country_PremisesParty relation.
        /// </summary>
        private CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Country GetCountryImpl() {
            return base.GetParent<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Country>(EntityRelations.Country_PremisesParty, base.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// Writes only the foreign key column; the Country entity itself is not stored here, so
        /// reading Country later looks it up again by that key.
        /// </summary>
        private void SetCountryImpl(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Country value) {
            // The cast to object forces a reference comparison, so no == operator defined on the
            // entity type can change the null test.
            if((object)value == null) 
                base.SetNull(CountryIDColumn);
            else
                this.SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
            // Raised on both the null and non-null paths so bindings on Country refresh; the plain
            // CountryID setter does not raise this event itself.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country"));
        }
        /// <summary>
        /// Same reverse-relation pattern as Country, backed by the PartyTypeID foreign key column.
        /// </summary>
        [RelationProperty(@"PartyType_PremisesParty", QueryDirection.Reverse)]
        public virtual CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PartyType PartyType {
            get {
                CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PartyType result;
                if(this.GetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PartyType>("PartyType", () => this.GetPartyTypeImpl(), out result)) 
                    return result;
                return GetPartyTypeImpl();
            }
    
            set {
                if(!this.SetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PartyType>("PartyType", value, (v) => this.SetPartyTypeImpl(v))) 
                    SetPartyTypeImpl(value);
            }
        }

        private CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PartyType GetPartyTypeImpl() {
            return base.GetParent<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PartyType>(EntityRelations.PartyType_PremisesParty, base.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// Null clears PartyTypeID; otherwise the parent's PartyTypeIDColumn value is copied in,
        /// and PropertyChanged for "PartyType" follows in both cases. A value written here is not
        /// checked against the fixed PartyTypeID in SqlWhereClause.
        /// </summary>
        private void SetPartyTypeImpl(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PartyType value) {
            if((object)value == null) 
                base.SetNull(PartyTypeIDColumn);
            else
                this.SetColumnValue(PartyTypeIDColumn, value, value.PartyTypeIDColumn);
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PartyType"));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn PartyIDColumn {
            get {
                return TypedTable.PartyIDColumn;
            }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid PartyID {
            get {
                System.Guid result;
                if(this.GetInterceptor<System.Guid>("PartyID", () => this.GetPartyIDImpl(), out result)) 
                    return result;
                return GetPartyIDImpl();
            }
        }
        private System.Guid GetPartyIDImpl() {
            // The final false, as with RowVersion, marks a non-nullable read, so the result is
            // cast straight to Guid; the nullable columns pass true and cast to Guid?.
            return (System.Guid) this.GetColumnValue(PartyIDColumn, typeof(System.Guid), false);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn PartyTypeIDColumn {
            get {
                return TypedTable.PartyTypeIDColumn;
            }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> PartyTypeID {
            get {
                System.Nullable<System.Guid> result;
                if(this.GetInterceptor<System.Nullable<System.Guid>>("PartyTypeID", () => this.GetPartyTypeIDImpl(), out result)) 
                    return result;
                return GetPartyTypeIDImpl();
            }
            set {
                if(!this.SetInterceptor<System.Nullable<System.Guid>>("PartyTypeID", value, (v) => this.SetPartyTypeIDImpl(v))) 
                    SetPartyTypeIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetPartyTypeIDImpl() {
            // Passing true lets a database null come back as a null Guid? rather than failing the
            // cast.
            return (System.Nullable<System.Guid>) this.GetColumnValue(PartyTypeIDColumn, typeof(System.Guid), true);
        }
        private void SetPartyTypeIDImpl(System.Nullable<System.Guid> value) {
            // A null value clears the key through SetColumnValue, whereas SetPartyTypeImpl clears
            // it through SetNull.
            this.SetColumnValue(PartyTypeIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn AccountIDColumn {
            get {
                return TypedTable.AccountIDColumn;
            }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> AccountID {
            get {
                System.Nullable<System.Guid> result;
                if(this.GetInterceptor<System.Nullable<System.Guid>>("AccountID", () => this.GetAccountIDImpl(), out result)) 
                    return result;
                return GetAccountIDImpl();
            }
            set {
                if(!this.SetInterceptor<System.Nullable<System.Guid>>("AccountID", value, (v) => this.SetAccountIDImpl(v))) 
                    SetAccountIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetAccountIDImpl() {
            return (System.Nullable<System.Guid>) this.GetColumnValue(AccountIDColumn, typeof(System.Guid), true);
        }
        private void SetAccountIDImpl(System.Nullable<System.Guid> value) {
            this.SetColumnValue(AccountIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CountryIDColumn {
            get {
                return TypedTable.CountryIDColumn;
            }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CountryID {
            get {
                System.Nullable<System.Guid> result;
                if(this.GetInterceptor<System.Nullable<System.Guid>>("CountryID", () => this.GetCountryIDImpl(), out result)) 
                    return result;
                return GetCountryIDImpl();
            }
            set {
                if(!this.SetInterceptor<System.Nullable<System.Guid>>("CountryID", value, (v) => this.SetCountryIDImpl(v))) 
                    SetCountryIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetCountryIDImpl() {
            return (System.Nullable<System.Guid>) this.GetColumnValue(CountryIDColumn, typeof(System.Guid), true);
        }
        private void SetCountryIDImpl(System.Nullable<System.Guid> value) {
            // Writes the key only, so a later Country read looks up the parent again using the new
            // value.
            this.SetColumnValue(CountryIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn TradersIdentityNumberColumn {
            get {
                return TypedTable.TradersIdentityNumberColumn;
            }
        }

        /// <summary>
        /// Declares at most 17 characters; the setter here passes the string to SetColumnValue
        /// without checking its length.
        /// </summary>
        [MaxTextLength(17)]
        [DBDataType(typeof(string))]
        public virtual string TradersIdentityNumber {
            get {
                string result;
                if(this.GetInterceptor<string>("TradersIdentityNumber", () => this.GetTradersIdentityNumberImpl(), out result)) 
                    return result;
                return GetTradersIdentityNumberImpl();
            }
            set {
                if(!this.SetInterceptor<string>("TradersIdentityNumber", value, (v) => this.SetTradersIdentityNumberImpl(v))) 
                    SetTradersIdentityNumberImpl(value);
            }
        }

        private string GetTradersIdentityNumberImpl() {
            return (string) this.GetColumnValue(TradersIdentityNumberColumn, typeof(string), true);
        }
        private void SetTradersIdentityNumberImpl(string value) {
            this.SetColumnValue(TradersIdentityNumberColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NameColumn {
            get {
                return TypedTable.NameColumn;
            }
        }

        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string Name {
            get {
                string result;
                if(this.GetInterceptor<string>("Name", () => this.GetNameImpl(), out result)) 
                    return result;
                return GetNameImpl();
            }
            set {
                if(!this.SetInterceptor<string>("Name", value, (v) => this.SetNameImpl(v))) 
                    SetNameImpl(value);
            }
        }

        private string GetNameImpl() {
            return (string) this.GetColumnValue(NameColumn, typeof(string), true);
        }
        private void SetNameImpl(string value) {
            this.SetColumnValue(NameColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ShortCodeColumn {
            get {
                return TypedTable.ShortCodeColumn;
            }
        }

        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string ShortCode {
            get {
                string result;
                if(this.GetInterceptor<string>("ShortCode", () => this.GetShortCodeImpl(), out result)) 
                    return result;
                return GetShortCodeImpl();
            }
            set {
                if(!this.SetInterceptor<string>("ShortCode", value, (v) => this.SetShortCodeImpl(v))) 
                    SetShortCodeImpl(value);
            }
        }

        private string GetShortCodeImpl() {
            return (string) this.GetColumnValue(ShortCodeColumn, typeof(string), true);
        }
        private void SetShortCodeImpl(string value) {
            this.SetColumnValue(ShortCodeColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn StreetColumn {
            get {
                return TypedTable.StreetColumn;
            }
        }

        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string Street {
            get {
                string result;
                if(this.GetInterceptor<string>("Street", () => this.GetStreetImpl(), out result)) 
                    return result;
                return GetStreetImpl();
            }
            set {
                if(!this.SetInterceptor<string>("Street", value, (v) => this.SetStreetImpl(v))) 
                    SetStreetImpl(value);
            }
        }

        private string GetStreetImpl() {
            return (string) this.GetColumnValue(StreetColumn, typeof(string), true);
        }
        private void SetStreetImpl(string value) {
            this.SetColumnValue(StreetColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CityColumn {
            get {
                return TypedTable.CityColumn;
            }
        }

        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string City {
            get {
                string result;
                if(this.GetInterceptor<string>("City", () => this.GetCityImpl(), out result)) 
                    return result;
                return GetCityImpl();
            }
            set {
                if(!this.SetInterceptor<string>("City", value, (v) => this.SetCityImpl(v))) 
                    SetCityImpl(value);
            }
        }

        private string GetCityImpl() {
            return (string) this.GetColumnValue(CityColumn, typeof(string), true);
        }
        private void SetCityImpl(string value) {
            this.SetColumnValue(CityColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn PostCodeColumn {
            get {
                return TypedTable.PostCodeColumn;
            }
        }

        [MaxTextLength(9)]
        [DBDataType(typeof(string))]
        public virtual string PostCode {
            get {
                string result;
                if(this.GetInterceptor<string>("PostCode", () => this.GetPostCodeImpl(), out result)) 
                    return result;
                return GetPostCodeImpl();
            }
            set {
                if(!this.SetInterceptor<string>("PostCode", value, (v) => this.SetPostCodeImpl(v))) 
                    SetPostCodeImpl(value);
            }
        }

        private string GetPostCodeImpl() {
            return (string) this.GetColumnValue(PostCodeColumn, typeof(string), true);
        }
        private void SetPostCodeImpl(string value) {
            this.SetColumnValue(PostCodeColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn {
            get {
                return TypedTable.RowVersionColumn;
            }
        }

        [DBDataType(typeof(int))]
        public virtual int RowVersion {
            get {
                int result;
                if(this.GetInterceptor<int>("RowVersion", () => this.GetRowVersionImpl(), out result)) 
                    return result;
                return GetRowVersionImpl();
            }
            set {
                if(!this.SetInterceptor<int>("RowVersion", value, (v) => this.SetRowVersionImpl(v))) 
                    SetRowVersionImpl(value);
            }
        }

        private int GetRowVersionImpl() {
            // Reads with nullability false and casts straight to int, so a database null in this
            // column fails the unboxing cast.
            return (int) this.GetColumnValue(RowVersionColumn, typeof(int), false);
        }
        private void SetRowVersionImpl(int value) {
            // Assigns the value as given; nothing in this class increments or checks it.
            this.SetColumnValue(RowVersionColumn, value);
        }


        /// <summary>
        /// Metadata for the key column: Guid, not nullable, primary key, read-write; its name and
        /// type must stay in step with PartyIDColumn and PartyID above.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn PartyIDEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "PartyID", typeof(System.Guid), isNullable: false, isPrimaryKey: true, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Each field below follows the same form, giving column name, CLR type, nullability, key
        /// flag, concurrency flag and access type; the nullability matches the flag each getter
        /// passes to GetColumnValue.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn PartyTypeIDEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "PartyTypeID", typeof(System.Guid), isNullable: true, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn AccountIDEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "AccountID", typeof(System.Guid), isNullable: true, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn CountryIDEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "CountryID", typeof(System.Guid), isNullable: true, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn TradersIdentityNumberEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "TradersIdentityNumber", typeof(string), isNullable: true, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "Name", typeof(string), isNullable: true, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn ShortCodeEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "ShortCode", typeof(string), isNullable: true, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn StreetEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "Street", typeof(string), isNullable: true, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn CityEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "City", typeof(string), isNullable: true, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn PostCodeEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "PostCode", typeof(string), isNullable: true, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Declared non-nullable and with concurrencyLocked false, matching the non-nullable read
        /// in GetRowVersionImpl.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn
            = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.PremisesParty), "RowVersion", typeof(int), isNullable: false, isPrimaryKey: false, concurrencyLocked: false, dataSourceAccessType: FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    }
}
