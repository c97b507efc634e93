/*
 * Provides the abstract, DataRow-based base for air-carrier rows: each scalar property reads and
 * writes one column of the owning AirCarrierDataTable, and three relation properties reach related
 * User and Country rows. Each entity property first offers the call to GetInterceptor or
 * SetInterceptor under its own name, and falls back to a private Impl method only when the
 * interceptor returns false. The Impl methods find their column through a matching *Column
 * property, which casts the row's Table through TypedTable, so a row must belong to an
 * AirCarrierDataTable before any of them runs. Country and CountryID share CountryIDColumn, so
 * writing either changes what the other returns. Static EntityColumn fields at the end describe
 * the same columns as query metadata.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Linq;
using System.Linq.Expressions;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
#region Entity and Linq Metadata Attributes
[assembly: RdbMapToClass(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrierDataTable), typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier)) ]
#endregion
namespace CYRETIX.Sequoia.BusinessObjectModel {
    #region AirCarrierDataRow
    /// <summary>
    /// Abstract, so instances exist only through a derived class. All storage work (GetColumnValue,
    /// SetColumnValue, SetNull, the interceptors, GetParent, GetChild) comes from inherited
    /// members; this class only wires each property to its column and relation. [Serializable]
    /// marks the type for runtime serialization, so fields added in a subclass take part in it too.
    /// </summary>
    [Serializable]
    public abstract class AirCarrierDataRow: CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity{
    #region Generated members
        /// <summary>
        /// Has the DataRowBuilder signature that System.Data needs for typed rows: a DataTable
        /// builds its rows through this kind of constructor when NewRow is called. It does nothing
        /// but hand the builder to the base.
        /// </summary>
        protected AirCarrierDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Strongly typed access to the associated AirCarrierDataTable.<br/>
        /// This property is for internal framework use. Use EntityTable instead.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public new AirCarrierDataTable TypedTable { get { return (AirCarrierDataTable)this.Table; } }


        /// <summary>
        /// Static, so the table type can be found from the row type without an instance. It has to
        /// stay consistent with the cast in TypedTable and with the assembly-level RdbMapToClass
        /// pairing of AirCarrierDataTable and AirCarrier.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof(AirCarrierDataTable);
        }


        #region GeneratedCode
        #region Where Clause
            /// <summary>
            /// SqlWhereClause is for internal framework use only.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual string SqlWhereClause { 
                // A verbatim literal with no text. Because the property is virtual, a derived
                // class can override it to return its own clause.
                get { return @""; }
            }
        #endregion
            /// <summary>
            /// Returns true to force SQL 'SELECT DISTINCT ...', false otherwise.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual bool ForceSqlDistinct {
                // A constant false here. A derived class overrides this property to turn DISTINCT
                // on, as the summary describes.
                get { return false; }
            }

        #region Parent Property
            /// <summary>
            /// Read-only navigation: there is no setter, so the related User cannot be replaced
            /// through this property. The relation key in the attribute and the key passed to
            /// GetChild in GetUserCreatedImpl are the same name, so if one is renamed the other
            /// must be too.
            /// </summary>
            [RelationProperty("AirCarrier_CreatedBy", QueryDirection.ParentQuery )]
            public virtual User UserCreated {
                get {
                    User value;
                    // This is the interceptor pattern every entity property uses. GetInterceptor
                    // receives the property name and a lambda that runs the default lookup, and if
                    // it returns true its out value is returned. Otherwise the default lookup runs
                    // here directly. The name is a string literal, so renaming the property does
                    // not update it.
                    if (GetInterceptor<User>("UserCreated", ()=>GetUserCreatedImpl(), out value)) return value;
                    return GetUserCreatedImpl();
                }
            }
            private User GetUserCreatedImpl() {
                // Always uses PersistenceManager.DefaultQueryStrategy. Callers of UserCreated have
                // no way to pass a different strategy.
                return GetChild<User>(EntityRelations.AirCarrier_CreatedBy, PersistenceManager.DefaultQueryStrategy) ;
            }
        #endregion


        #region Parent Property
            /// <summary>
            /// Same read-only shape as UserCreated, but over relation AirCarrier_ModifiedBy. Unlike
            /// CreatedBy, which is a plain Guid, the ModifiedBy column further down is
            /// Nullable&lt;Guid&gt;.
            /// </summary>
            [RelationProperty("AirCarrier_ModifiedBy", QueryDirection.ParentQuery )]
            public virtual User UserModified {
                get {
                    User value;
                    if (GetInterceptor<User>("UserModified", ()=>GetUserModifiedImpl(), out value)) return value;
                    return GetUserModifiedImpl();
                }
            }
            private User GetUserModifiedImpl() {
                // Like the CreatedBy lookup, this goes through GetChild with the default strategy.
                return GetChild<User>(EntityRelations.AirCarrier_ModifiedBy, PersistenceManager.DefaultQueryStrategy) ;
            }
        #endregion


        #region Parent Property
            /// <summary>
            /// Unlike the two User properties, this one can be read and written, and it resolves
            /// through GetParent instead of GetChild on relation Country_AirCarrier.
            /// </summary>
            [RelationProperty( "Country_AirCarrier", QueryDirection.ParentQuery)]
            public virtual Country Country {
                get {
                        Country value;
                        if (GetInterceptor<Country>("Country", ()=>GetCountryImpl(), out value)) return value;
                        return GetCountryImpl();
                    }
                    set {
                        // SetInterceptor receives the new Country and the SetCountryImpl delegate.
                        // If it returns true, SetCountryImpl is not called here, so any write then
                        // happens only if the interceptor invokes the delegate it was given.
                        if (!SetInterceptor<Country>("Country", value, SetCountryImpl))
                            SetCountryImpl(value);
                    }      
            }   
            private Country GetCountryImpl() {
                // The relation key here must match the one named in the RelationProperty attribute
                // on Country.
                return GetParent<Country>(EntityRelations.Country_AirCarrier, PersistenceManager.DefaultQueryStrategy) ;
            }

            private void SetCountryImpl(Country value) {
                // A null Country clears the foreign-key column through SetNull instead of handing
                // null to SetColumnValue. A non-null Country is passed together with its own
                // CountryIDColumn, so SetColumnValue gets the parent row and the parent's column,
                // not a bare Guid from the caller.
                if (value == null) SetNull(CountryIDColumn);
                else SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);            
                 // Raised after either branch and names only Country. CountryID reads the same
                 // column, but no event for CountryID is raised here. This is the only explicit
                 // OnPropertyChanged in this class; none of the scalar Impl setters raise one.
                 OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country")); 
            }
        #endregion
        #region AirCarrierID
            /// <summary>
            /// Every *Column property resolves through TypedTable. So each one throws
            /// InvalidCastException if the row's Table is not an AirCarrierDataTable, and each Impl
            /// fetches its column again on every call instead of caching it.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn AirCarrierIDColumn { 
                get { return this.TypedTable.AirCarrierIDColumn; }
            }

            /// <summary>
            /// A non-nullable Guid. Its EntityColumn below is the only one whose fifth constructor
            /// argument is true.
            /// </summary>
            [DBDataType(typeof(Guid))]
            public virtual Guid AirCarrierID { 
                get {
                    Guid value;
                    if (GetInterceptor<Guid>("AirCarrierID", ()=>GetAirCarrierIDImpl(), out value)) return value;
                    return GetAirCarrierIDImpl();
                }
                set {
                    if (!SetInterceptor<Guid>("AirCarrierID", value, SetAirCarrierIDImpl))                        
                        SetAirCarrierIDImpl(value);
                }
            }
            private Guid GetAirCarrierIDImpl() {
                // The false flag here, and in every non-nullable getter, matches the fourth
                // argument of the EntityColumn for the same column. The result is unboxed straight
                // to Guid, so a null result would throw NullReferenceException.
                return ((Guid)this.GetColumnValue(this.AirCarrierIDColumn, typeof(Guid), false));
            }
            private void SetAirCarrierIDImpl(Guid value) {
                // Passes the value straight to SetColumnValue, with no check in this class.
                this.SetColumnValue(this.AirCarrierIDColumn, value);                
            }
        #endregion
        #region Code
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn CodeColumn { 
                get { return this.TypedTable.CodeColumn; }
            }

            /// <summary>
            /// In this class MaxTextLength(3) is only metadata: SetCodeImpl hands the string to
            /// SetColumnValue without checking or trimming its length. A four-character value
            /// therefore leaves this class unchanged.
            /// </summary>
            [MaxTextLength(3)]
            [DBDataType(typeof(String))]
            public virtual String Code { 
                get {
                    String value;
                    if (GetInterceptor<String>("Code", ()=>GetCodeImpl(), out value)) return value;
                    return GetCodeImpl();
                }
                set {
                    if (!SetInterceptor<String>("Code", value, SetCodeImpl))                        
                        SetCodeImpl(value);
                }
            }
            private String GetCodeImpl() {
                // The flag is false, matching CodeEntityColumn. A cast to String lets null through
                // without throwing, so what a missing value turns into is decided by
                // GetColumnValue alone.
                return ((String)this.GetColumnValue(this.CodeColumn, typeof(String), false));
            }
            private void SetCodeImpl(String value) {
                this.SetColumnValue(this.CodeColumn, value);                
            }
        #endregion
        #region Name
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn NameColumn { 
                get { return this.TypedTable.NameColumn; }
            }

            /// <summary>
            /// A 35-character limit, again declared as metadata only. SetNameImpl passes the value
            /// on unchecked, like the other string setters.
            /// </summary>
            [MaxTextLength(35)]
            [DBDataType(typeof(String))]
            public virtual String Name { 
                get {
                    String value;
                    if (GetInterceptor<String>("Name", ()=>GetNameImpl(), out value)) return value;
                    return GetNameImpl();
                }
                set {
                    if (!SetInterceptor<String>("Name", value, SetNameImpl))                        
                        SetNameImpl(value);
                }
            }
            private String GetNameImpl() {
                // The flag is false, as for Code and IcaoCode, and the matching EntityColumns use
                // false as their fourth argument.
                return ((String)this.GetColumnValue(this.NameColumn, typeof(String), false));
            }
            private void SetNameImpl(String value) {
                this.SetColumnValue(this.NameColumn, value);                
            }
        #endregion
        #region IcaoCode
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn IcaoCodeColumn { 
                get { return this.TypedTable.IcaoCodeColumn; }
            }

            /// <summary>
            /// A three-character limit, the same as Code and AirWaybillPrefix. The three are
            /// separate columns, and setting one never touches the others.
            /// </summary>
            [MaxTextLength(3)]
            [DBDataType(typeof(String))]
            public virtual String IcaoCode { 
                get {
                    String value;
                    if (GetInterceptor<String>("IcaoCode", ()=>GetIcaoCodeImpl(), out value)) return value;
                    return GetIcaoCodeImpl();
                }
                set {
                    if (!SetInterceptor<String>("IcaoCode", value, SetIcaoCodeImpl))                        
                        SetIcaoCodeImpl(value);
                }
            }
            private String GetIcaoCodeImpl() {
                return ((String)this.GetColumnValue(this.IcaoCodeColumn, typeof(String), false));
            }
            private void SetIcaoCodeImpl(String value) {
                this.SetColumnValue(this.IcaoCodeColumn, value);                
            }
        #endregion
        #region SendFwb
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn SendFwbColumn { 
                get { return this.TypedTable.SendFwbColumn; }
            }

            /// <summary>
            /// A non-nullable Boolean, like IsActive and SendFhl. Each of the three getters passes
            /// false and unboxes to bool, so a null result from GetColumnValue would throw.
            /// </summary>
            [DBDataType(typeof(Boolean))]
            public virtual Boolean SendFwb { 
                get {
                    Boolean value;
                    if (GetInterceptor<Boolean>("SendFwb", ()=>GetSendFwbImpl(), out value)) return value;
                    return GetSendFwbImpl();
                }
                set {
                    if (!SetInterceptor<Boolean>("SendFwb", value, SetSendFwbImpl))                        
                        SetSendFwbImpl(value);
                }
            }
            private Boolean GetSendFwbImpl() {
                return ((Boolean)this.GetColumnValue(this.SendFwbColumn, typeof(Boolean), false));
            }
            private void SetSendFwbImpl(Boolean value) {
                this.SetColumnValue(this.SendFwbColumn, value);                
            }
        #endregion
        #region AirWaybillPrefix
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn AirWaybillPrefixColumn { 
                get { return this.TypedTable.AirWaybillPrefixColumn; }
            }

            /// <summary>
            /// The first column read with the nullable flag true. From here through PostCode, and
            /// again for Telephone, Fax, Email and Website, the string getters pass true, and the
            /// matching EntityColumns are built with true as their fourth argument.
            /// </summary>
            [MaxTextLength(3)]
            [DBDataType(typeof(String))]
            public virtual String AirWaybillPrefix { 
                get {
                    String value;
                    if (GetInterceptor<String>("AirWaybillPrefix", ()=>GetAirWaybillPrefixImpl(), out value)) return value;
                    return GetAirWaybillPrefixImpl();
                }
                set {
                    if (!SetInterceptor<String>("AirWaybillPrefix", value, SetAirWaybillPrefixImpl))                        
                        SetAirWaybillPrefixImpl(value);
                }
            }
            private String GetAirWaybillPrefixImpl() {
                // String is a reference type, so the cast passes a null result through instead of
                // throwing. Keep this flag in step with AirWaybillPrefixEntityColumn if the
                // column's nullability changes.
                return ((String)this.GetColumnValue(this.AirWaybillPrefixColumn, typeof(String), true));
            }
            private void SetAirWaybillPrefixImpl(String value) {
                this.SetColumnValue(this.AirWaybillPrefixColumn, value);                
            }
        #endregion
        #region Street1
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn Street1Column { 
                get { return this.TypedTable.Street1Column; }
            }

            /// <summary>
            /// Street1, Street2 and Street3 share a 50-character limit. Their Impl methods are
            /// identical except for the column they read and write.
            /// </summary>
            [MaxTextLength(50)]
            [DBDataType(typeof(String))]
            public virtual String Street1 { 
                get {
                    String value;
                    if (GetInterceptor<String>("Street1", ()=>GetStreet1Impl(), out value)) return value;
                    return GetStreet1Impl();
                }
                set {
                    if (!SetInterceptor<String>("Street1", value, SetStreet1Impl))                        
                        SetStreet1Impl(value);
                }
            }
            private String GetStreet1Impl() {
                return ((String)this.GetColumnValue(this.Street1Column, typeof(String), true));
            }
            private void SetStreet1Impl(String value) {
                this.SetColumnValue(this.Street1Column, value);                
            }
        #endregion
        #region Street2
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn Street2Column { 
                get { return this.TypedTable.Street2Column; }
            }

            /// <summary>
            /// Like Street1, this column is nullable: the getter passes true, and
            /// Street2EntityColumn has true as its fourth argument.
            /// </summary>
            [MaxTextLength(50)]
            [DBDataType(typeof(String))]
            public virtual String Street2 { 
                get {
                    String value;
                    if (GetInterceptor<String>("Street2", ()=>GetStreet2Impl(), out value)) return value;
                    return GetStreet2Impl();
                }
                set {
                    if (!SetInterceptor<String>("Street2", value, SetStreet2Impl))                        
                        SetStreet2Impl(value);
                }
            }
            private String GetStreet2Impl() {
                return ((String)this.GetColumnValue(this.Street2Column, typeof(String), true));
            }
            private void SetStreet2Impl(String value) {
                this.SetColumnValue(this.Street2Column, value);                
            }
        #endregion
        #region Street3
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn Street3Column { 
                get { return this.TypedTable.Street3Column; }
            }

            /// <summary>
            /// Street3 follows the same rules as Street1 and Street2. No code here moves text
            /// between the three lines or requires one to be filled before another.
            /// </summary>
            [MaxTextLength(50)]
            [DBDataType(typeof(String))]
            public virtual String Street3 { 
                get {
                    String value;
                    if (GetInterceptor<String>("Street3", ()=>GetStreet3Impl(), out value)) return value;
                    return GetStreet3Impl();
                }
                set {
                    if (!SetInterceptor<String>("Street3", value, SetStreet3Impl))                        
                        SetStreet3Impl(value);
                }
            }
            private String GetStreet3Impl() {
                return ((String)this.GetColumnValue(this.Street3Column, typeof(String), true));
            }
            private void SetStreet3Impl(String value) {
                this.SetColumnValue(this.Street3Column, value);                
            }
        #endregion
        #region City
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn CityColumn { 
                get { return this.TypedTable.CityColumn; }
            }

            /// <summary>
            /// A 50-character, nullable column with the same Impl pattern as the street lines.
            /// </summary>
            [MaxTextLength(50)]
            [DBDataType(typeof(String))]
            public virtual String City { 
                get {
                    String value;
                    if (GetInterceptor<String>("City", ()=>GetCityImpl(), out value)) return value;
                    return GetCityImpl();
                }
                set {
                    if (!SetInterceptor<String>("City", value, SetCityImpl))                        
                        SetCityImpl(value);
                }
            }
            private String GetCityImpl() {
                return ((String)this.GetColumnValue(this.CityColumn, typeof(String), true));
            }
            private void SetCityImpl(String value) {
                this.SetColumnValue(this.CityColumn, value);                
            }
        #endregion
        #region State
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn StateColumn { 
                get { return this.TypedTable.StateColumn; }
            }

            /// <summary>
            /// This State is only the value of StateColumn, a 50-character string. It has nothing
            /// to do with DataRow.RowState or any other row-state member.
            /// </summary>
            [MaxTextLength(50)]
            [DBDataType(typeof(String))]
            public virtual String State { 
                get {
                    String value;
                    if (GetInterceptor<String>("State", ()=>GetStateImpl(), out value)) return value;
                    return GetStateImpl();
                }
                set {
                    if (!SetInterceptor<String>("State", value, SetStateImpl))                        
                        SetStateImpl(value);
                }
            }
            private String GetStateImpl() {
                return ((String)this.GetColumnValue(this.StateColumn, typeof(String), true));
            }
            private void SetStateImpl(String value) {
                this.SetColumnValue(this.StateColumn, value);                
            }
        #endregion
        #region PostCode
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn PostCodeColumn { 
                get { return this.TypedTable.PostCodeColumn; }
            }

            /// <summary>
            /// A 20-character limit, the shortest of the address columns. It is nullable like the
            /// rest of the address.
            /// </summary>
            [MaxTextLength(20)]
            [DBDataType(typeof(String))]
            public virtual String PostCode { 
                get {
                    String value;
                    if (GetInterceptor<String>("PostCode", ()=>GetPostCodeImpl(), out value)) return value;
                    return GetPostCodeImpl();
                }
                set {
                    if (!SetInterceptor<String>("PostCode", value, SetPostCodeImpl))                        
                        SetPostCodeImpl(value);
                }
            }
            private String GetPostCodeImpl() {
                return ((String)this.GetColumnValue(this.PostCodeColumn, typeof(String), true));
            }
            private void SetPostCodeImpl(String value) {
                this.SetColumnValue(this.PostCodeColumn, value);                
            }
        #endregion
        #region CountryID
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn CountryIDColumn { 
                get { return this.TypedTable.CountryIDColumn; }
            }

            /// <summary>
            /// Declared as Nullable&lt;Guid&gt;, although DBDataType names plain Guid. The
            /// nullability is carried by the property type and by the true flag in
            /// GetCountryIDImpl.
            /// </summary>
            [DBDataType(typeof(Guid))]
            public virtual Nullable<Guid> CountryID { 
                get {
                    Nullable<Guid> value;
                    if (GetInterceptor<Nullable<Guid>>("CountryID", ()=>GetCountryIDImpl(), out value)) return value;
                    return GetCountryIDImpl();
                }
                set {
                    if (!SetInterceptor<Nullable<Guid>>("CountryID", value, SetCountryIDImpl))                        
                        SetCountryIDImpl(value);
                }
            }
            private Nullable<Guid> GetCountryIDImpl() {
                // Unboxing either a boxed Guid or a null reference to Nullable<Guid> works, so a
                // null result becomes a CountryID with no value instead of an exception.
                // ModifiedOn and ModifiedBy rely on the same rule.
                return ((Nullable<Guid>)this.GetColumnValue(this.CountryIDColumn, typeof(Guid), true));
            }
            private void SetCountryIDImpl(Nullable<Guid> value) {
                // Writes the raw key into the column that the Country setter also writes. Even a
                // null value goes through SetColumnValue, whereas SetCountryImpl switches to
                // SetNull for a null Country, and no PropertyChanged is raised here.
                this.SetColumnValue(this.CountryIDColumn, value);                
            }
        #endregion
        #region Telephone
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn TelephoneColumn { 
                get { return this.TypedTable.TelephoneColumn; }
            }

            /// <summary>
            /// Telephone and Fax both allow 50 characters and are nullable. Neither setter checks
            /// the text's format.
            /// </summary>
            [MaxTextLength(50)]
            [DBDataType(typeof(String))]
            public virtual String Telephone { 
                get {
                    String value;
                    if (GetInterceptor<String>("Telephone", ()=>GetTelephoneImpl(), out value)) return value;
                    return GetTelephoneImpl();
                }
                set {
                    if (!SetInterceptor<String>("Telephone", value, SetTelephoneImpl))                        
                        SetTelephoneImpl(value);
                }
            }
            private String GetTelephoneImpl() {
                return ((String)this.GetColumnValue(this.TelephoneColumn, typeof(String), true));
            }
            private void SetTelephoneImpl(String value) {
                this.SetColumnValue(this.TelephoneColumn, value);                
            }
        #endregion
        #region Fax
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn FaxColumn { 
                get { return this.TypedTable.FaxColumn; }
            }

            /// <summary>
            /// Same limit and nullability as Telephone.
            /// </summary>
            [MaxTextLength(50)]
            [DBDataType(typeof(String))]
            public virtual String Fax { 
                get {
                    String value;
                    if (GetInterceptor<String>("Fax", ()=>GetFaxImpl(), out value)) return value;
                    return GetFaxImpl();
                }
                set {
                    if (!SetInterceptor<String>("Fax", value, SetFaxImpl))                        
                        SetFaxImpl(value);
                }
            }
            private String GetFaxImpl() {
                return ((String)this.GetColumnValue(this.FaxColumn, typeof(String), true));
            }
            private void SetFaxImpl(String value) {
                this.SetColumnValue(this.FaxColumn, value);                
            }
        #endregion
        #region Email
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn EmailColumn { 
                get { return this.TypedTable.EmailColumn; }
            }

            /// <summary>
            /// Email and Website share a 100-character limit, the largest in this class. Neither
            /// setter checks the format of the address.
            /// </summary>
            [MaxTextLength(100)]
            [DBDataType(typeof(String))]
            public virtual String Email { 
                get {
                    String value;
                    if (GetInterceptor<String>("Email", ()=>GetEmailImpl(), out value)) return value;
                    return GetEmailImpl();
                }
                set {
                    if (!SetInterceptor<String>("Email", value, SetEmailImpl))                        
                        SetEmailImpl(value);
                }
            }
            private String GetEmailImpl() {
                return ((String)this.GetColumnValue(this.EmailColumn, typeof(String), true));
            }
            private void SetEmailImpl(String value) {
                this.SetColumnValue(this.EmailColumn, value);                
            }
        #endregion
        #region Website
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn WebsiteColumn { 
                get { return this.TypedTable.WebsiteColumn; }
            }

            /// <summary>
            /// Nullable like Email, and its EntityColumn below uses true as its fourth argument to
            /// match.
            /// </summary>
            [MaxTextLength(100)]
            [DBDataType(typeof(String))]
            public virtual String Website { 
                get {
                    String value;
                    if (GetInterceptor<String>("Website", ()=>GetWebsiteImpl(), out value)) return value;
                    return GetWebsiteImpl();
                }
                set {
                    if (!SetInterceptor<String>("Website", value, SetWebsiteImpl))                        
                        SetWebsiteImpl(value);
                }
            }
            private String GetWebsiteImpl() {
                return ((String)this.GetColumnValue(this.WebsiteColumn, typeof(String), true));
            }
            private void SetWebsiteImpl(String value) {
                this.SetColumnValue(this.WebsiteColumn, value);                
            }
        #endregion
        #region IsActive
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn IsActiveColumn { 
                get { return this.TypedTable.IsActiveColumn; }
            }

            /// <summary>
            /// A non-nullable Boolean. IsActiveEntityColumn uses false as its fourth argument to
            /// match.
            /// </summary>
            [DBDataType(typeof(Boolean))]
            public virtual Boolean IsActive { 
                get {
                    Boolean value;
                    if (GetInterceptor<Boolean>("IsActive", ()=>GetIsActiveImpl(), out value)) return value;
                    return GetIsActiveImpl();
                }
                set {
                    if (!SetInterceptor<Boolean>("IsActive", value, SetIsActiveImpl))                        
                        SetIsActiveImpl(value);
                }
            }
            private Boolean GetIsActiveImpl() {
                // The cast unboxes to bool, so this getter depends on GetColumnValue returning a
                // boxed Boolean for the false flag.
                return ((Boolean)this.GetColumnValue(this.IsActiveColumn, typeof(Boolean), false));
            }
            private void SetIsActiveImpl(Boolean value) {
                this.SetColumnValue(this.IsActiveColumn, value);                
            }
        #endregion
        #region SendFhl
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn SendFhlColumn { 
                get { return this.TypedTable.SendFhlColumn; }
            }

            /// <summary>
            /// A non-nullable Boolean, read and written exactly like SendFwb.
            /// </summary>
            [DBDataType(typeof(Boolean))]
            public virtual Boolean SendFhl { 
                get {
                    Boolean value;
                    if (GetInterceptor<Boolean>("SendFhl", ()=>GetSendFhlImpl(), out value)) return value;
                    return GetSendFhlImpl();
                }
                set {
                    if (!SetInterceptor<Boolean>("SendFhl", value, SetSendFhlImpl))                        
                        SetSendFhlImpl(value);
                }
            }
            private Boolean GetSendFhlImpl() {
                return ((Boolean)this.GetColumnValue(this.SendFhlColumn, typeof(Boolean), false));
            }
            private void SetSendFhlImpl(Boolean value) {
                this.SetColumnValue(this.SendFhlColumn, value);                
            }
        #endregion
        #region CreatedOn
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn CreatedOnColumn { 
                get { return this.TypedTable.CreatedOnColumn; }
            }

            /// <summary>
            /// CreatedOn and CreatedBy are non-nullable, whereas ModifiedOn and ModifiedBy are
            /// Nullable. Nothing in this class assigns any of the four automatically; each changes
            /// only through its own setter or an interceptor.
            /// </summary>
            [DBDataType(typeof(DateTime))]
            public virtual DateTime CreatedOn { 
                get {
                    DateTime value;
                    if (GetInterceptor<DateTime>("CreatedOn", ()=>GetCreatedOnImpl(), out value)) return value;
                    return GetCreatedOnImpl();
                }
                set {
                    if (!SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl))                        
                        SetCreatedOnImpl(value);
                }
            }
            private DateTime GetCreatedOnImpl() {
                // Unboxes to DateTime, so a null result would throw, unlike in GetModifiedOnImpl.
                return ((DateTime)this.GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false));
            }
            private void SetCreatedOnImpl(DateTime value) {
                this.SetColumnValue(this.CreatedOnColumn, value);                
            }
        #endregion
        #region CreatedBy
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn CreatedByColumn { 
                get { return this.TypedTable.CreatedByColumn; }
            }

            /// <summary>
            /// A non-nullable Guid. Compare ModifiedBy, which holds the same kind of value but
            /// allows null.
            /// </summary>
            [DBDataType(typeof(Guid))]
            public virtual Guid CreatedBy { 
                get {
                    Guid value;
                    if (GetInterceptor<Guid>("CreatedBy", ()=>GetCreatedByImpl(), out value)) return value;
                    return GetCreatedByImpl();
                }
                set {
                    if (!SetInterceptor<Guid>("CreatedBy", value, SetCreatedByImpl))                        
                        SetCreatedByImpl(value);
                }
            }
            private Guid GetCreatedByImpl() {
                return ((Guid)this.GetColumnValue(this.CreatedByColumn, typeof(Guid), false));
            }
            private void SetCreatedByImpl(Guid value) {
                this.SetColumnValue(this.CreatedByColumn, value);                
            }
        #endregion
        #region ModifiedOn
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn ModifiedOnColumn { 
                get { return this.TypedTable.ModifiedOnColumn; }
            }

            /// <summary>
            /// DBDataType names DateTime while the property is Nullable&lt;DateTime&gt;, the same
            /// pairing CountryID uses for Guid.
            /// </summary>
            [DBDataType(typeof(DateTime))]
            public virtual Nullable<DateTime> ModifiedOn { 
                get {
                    Nullable<DateTime> value;
                    if (GetInterceptor<Nullable<DateTime>>("ModifiedOn", ()=>GetModifiedOnImpl(), out value)) return value;
                    return GetModifiedOnImpl();
                }
                set {
                    if (!SetInterceptor<Nullable<DateTime>>("ModifiedOn", value, SetModifiedOnImpl))                        
                        SetModifiedOnImpl(value);
                }
            }
            private Nullable<DateTime> GetModifiedOnImpl() {
                // The true flag and the Nullable<DateTime> cast together let a missing value come
                // back as null.
                return ((Nullable<DateTime>)this.GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), true));
            }
            private void SetModifiedOnImpl(Nullable<DateTime> value) {
                this.SetColumnValue(this.ModifiedOnColumn, value);                
            }
        #endregion
        #region ModifiedBy
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn ModifiedByColumn { 
                get { return this.TypedTable.ModifiedByColumn; }
            }

            /// <summary>
            /// Nullable&lt;Guid&gt;, read with the true flag, matching ModifiedByEntityColumn's
            /// fourth argument.
            /// </summary>
            [DBDataType(typeof(Guid))]
            public virtual Nullable<Guid> ModifiedBy { 
                get {
                    Nullable<Guid> value;
                    if (GetInterceptor<Nullable<Guid>>("ModifiedBy", ()=>GetModifiedByImpl(), out value)) return value;
                    return GetModifiedByImpl();
                }
                set {
                    if (!SetInterceptor<Nullable<Guid>>("ModifiedBy", value, SetModifiedByImpl))                        
                        SetModifiedByImpl(value);
                }
            }
            private Nullable<Guid> GetModifiedByImpl() {
                return ((Nullable<Guid>)this.GetColumnValue(this.ModifiedByColumn, typeof(Guid), true));
            }
            private void SetModifiedByImpl(Nullable<Guid> value) {
                this.SetColumnValue(this.ModifiedByColumn, value);                
            }
        #endregion
        #region RowVersion
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            [BindingBrowsable(false)]
            public virtual DataColumn RowVersionColumn { 
                get { return this.TypedTable.RowVersionColumn; }
            }

            /// <summary>
            /// An Int32 column. The public setter writes it like any other column, and this class
            /// never increments or compares it.
            /// </summary>
            [DBDataType(typeof(Int32))]
            public virtual Int32 RowVersion { 
                get {
                    Int32 value;
                    if (GetInterceptor<Int32>("RowVersion", ()=>GetRowVersionImpl(), out value)) return value;
                    return GetRowVersionImpl();
                }
                set {
                    if (!SetInterceptor<Int32>("RowVersion", value, SetRowVersionImpl))                        
                        SetRowVersionImpl(value);
                }
            }
            private Int32 GetRowVersionImpl() {
                // Unboxes to int with the false flag, so a null result would throw
                // NullReferenceException.
                return ((Int32)this.GetColumnValue(this.RowVersionColumn, typeof(Int32), false));
            }
            private void SetRowVersionImpl(Int32 value) {
                this.SetColumnValue(this.RowVersionColumn, value);                
            }
        #endregion
    #endregion

    #region EntityColumns to query non-null or default-valued properties

      /// <summary>
      ///   columnAirCarrierID - AirCarrierID
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn AirCarrierIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "AirCarrierID", typeof(System.Guid), false, true, false);

      /// <summary>
      ///   columnCode - Two digit airline code
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "Code", typeof(string), false, false, false);

      /// <summary>
      ///   columnName - Name of airline
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "Name", typeof(string), false, false, false);

      /// <summary>
      ///   columnIcaoCode - ICAO code for this airline
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn IcaoCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "IcaoCode", typeof(string), false, false, false);

      /// <summary>
      ///   columnSendFwb - Whether or not system should created FWB for this airline
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn SendFwbEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "SendFwb", typeof(bool), false, false, false);

      /// <summary>
      ///   columnAirWaybillPrefix - Waybill prefix for this airline
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn AirWaybillPrefixEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "AirWaybillPrefix", typeof(string), true, false, false);

      /// <summary>
      ///   columnStreet1 - Street, line 1
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn Street1EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "Street1", typeof(string), true, false, false);

      /// <summary>
      ///   columnStreet2 - Street, line 2
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn Street2EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "Street2", typeof(string), true, false, false);

      /// <summary>
      ///   columnStreet3 - Street, line 3
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn Street3EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "Street3", typeof(string), true, false, false);

      /// <summary>
      ///   columnCity - City
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn CityEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "City", typeof(string), true, false, false);

      /// <summary>
      ///   columnState - State or Province
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn StateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "State", typeof(string), true, false, false);

      /// <summary>
      ///   columnPostCode - Postal code
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn PostCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "PostCode", typeof(string), true, false, false);

      /// <summary>
      /// Every EntityColumn is static readonly, so each one is created once when the class is
      /// initialized and shared by all rows. Each names typeof(AirCarrier), not this abstract row
      /// class, as its entity type. Nullable columns such as this one still give the plain Guid
      /// type; their nullability is carried by the fourth argument, true here.
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn CountryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "CountryID", typeof(System.Guid), true, false, false);

      /// <summary>
      ///   columnTelephone - Telephone number
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn TelephoneEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "Telephone", typeof(string), true, false, false);

      /// <summary>
      ///   columnFax - Fax number
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn FaxEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "Fax", typeof(string), true, false, false);

      /// <summary>
      ///   columnEmail - Email address
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn EmailEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "Email", typeof(string), true, false, false);

      /// <summary>
      /// The fourth argument is true, matching the true flag in GetWebsiteImpl. The sixth argument
      /// is false here, as it is for every EntityColumn in this class.
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn WebsiteEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "Website", typeof(string), true, false, false);

      /// <summary>
      ///   columnIsActive - Whether airline is available for use
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn IsActiveEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "IsActive", typeof(bool), false, false, false);

      /// <summary>
      ///   columnSendFhl - Whether or not airline should receive FHL messages
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn SendFhlEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "SendFhl", typeof(bool), false, false, false);

      /// <summary>
      /// Uses the plain DateTime type with false as its fourth argument, matching the non-nullable
      /// CreatedOn property.
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "CreatedOn", typeof(global::System.DateTime), false, false, false);

      /// <summary>
      /// A Guid with false as its fourth argument. The fifth argument is false too; it is true only
      /// for AirCarrierIDEntityColumn.
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "CreatedBy", typeof(System.Guid), false, false, false);

      /// <summary>
      /// DateTime with true as its fourth argument, matching the Nullable&lt;DateTime&gt; property
      /// and the true flag in GetModifiedOnImpl.
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "ModifiedOn", typeof(global::System.DateTime), true, false, false);

      /// <summary>
      /// Guid with true as its fourth argument, matching the Nullable&lt;Guid&gt; ModifiedBy
      /// property.
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "ModifiedBy", typeof(System.Guid), true, false, false);

      /// <summary>
      ///   columnRowVersion - This column is used to support optimistic concurrency
      /// </summary>
      public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AirCarrier), "RowVersion", typeof(int), false, false, false);

    #endregion EntityColumns to query non-null or default-valued properties
    #endregion
    }
    #endregion AirCarrierDataRow
}
