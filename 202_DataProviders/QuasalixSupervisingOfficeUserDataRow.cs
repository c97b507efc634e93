/*
 * Maps one row of the supervising office user table to typed properties: a Country parent, a
 * CrmCpcDefault child, a key, name and address fields, audit columns, a search hash and a row
 * version. Each getter first offers the read to GetInterceptor and only reads the column through
 * its private Impl method when that call returns false. Each setter likewise calls its Impl method
 * only when SetInterceptor returns false. Column objects are reached through TypedTable, so all
 * column access needs the row to belong to a QuasalixSupervisingOfficeUserDataTable. Static
 * EntityColumn fields describe each column by name and CLR type.
 */
using FensaFen.Persistence;
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using CYRETIX.Common;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

    /// <summary>
    /// Abstract, so instances come only from a derived class. Every EntityColumn field below names
    /// typeof(QuasalixSupervisingOfficeUser) as its owning type.
    /// </summary>
    [Serializable]
    public abstract class QuasalixSupervisingOfficeUserDataRow : DeclarationBusinessObjectBase, IRdbEntity {

        /// <summary>
        /// Passes the row builder straight to the base class; no other construction work happens
        /// here.
        /// </summary>
        protected QuasalixSupervisingOfficeUserDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        /// <summary>
        /// The strongly typed table this entity belongs to.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public QuasalixSupervisingOfficeUserDataTable TypedTable {
            // The cast throws InvalidCastException if the row's Table is any other table type.
            // Every column property below goes through this cast.
            get { return (QuasalixSupervisingOfficeUserDataTable)Table; }
        }

        /// <summary>
        /// Get the type of the TypedTable.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() {
            // Declared new because it hides a static member of the same name on the base. Static
            // hiding binds by compile-time type, so this table type is returned only when the call
            // is made through this class or a derived one.
            return typeof(QuasalixSupervisingOfficeUserDataTable);
        }


        /// <summary>
        /// This is an entity specific SQL WHERE clause used when filling the DataTable. Can be overriden in QuasalixSupervisingOfficeUser.cs.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
			// The base returns an empty string; a derived class overrides this to supply its own
			// clause.
			get { return ""; }
        }

        /// <summary>
        /// This is an entity specific SQLDISTINCT clause used when filling the DataTable. Can be overriden in QuasalixSupervisingOfficeUser.cs.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            // Returns false unless a derived class overrides it.
            get { return false; }
        }

        #region Country

        #region Property

        /// <summary>
        /// Gets or sets the Country property.
        /// </summary>
		[RelationProperty("Country_QuasalixSupervisingOfficeUser", QueryDirection.Target)]
		public virtual Country Country {
            get {
                Country s;
                // When the interceptor reports true, its value is returned and the relation lookup
                // is skipped entirely.
                if (GetInterceptor<Country>("Country", GetCountryImpl, out s)) {
                    return s;
                }
                return GetCountryImpl();
            }
            set {
                // A false result means the interceptor did not handle the assignment, so the
                // foreign key is written directly.
                if (!SetInterceptor<Country>("Country", value, SetCountryImpl)) {
                    SetCountryImpl(value);
                }
            }
        }

        private Country GetCountryImpl() {
            // Resolves the parent through the Country_QuasalixSupervisingOfficeUser relation using
            // the manager's default query strategy. The link itself lives in this row's CountryID
            // column.
            return GetParent<Country>(EntityRelations.Country_QuasalixSupervisingOfficeUser, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCountryImpl(Country value) {
            // Assigning null clears the CountryID column rather than storing any entity reference.
            if (value == null) {
                SetNull(CountryIDColumn);
            } else {
                // Copies the key from the Country's CountryIDColumn into this row's
                // CountryIDColumn, so the relation is stored only as that foreign key value.
                SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
            }
            // PropertyChanged is raised for Country only on this path. Setting CountryID directly
            // through its own property raises no notification in this class.
            OnPropertyChanged(new PropertyChangedEventArgs("Country"));
        }

        #endregion Property

        #endregion

        #region CrmCpcDefault

        #region Property

        /// <summary>
        /// Gets or sets the CrmCpcDefault property.
        /// </summary>
		[RelationProperty("QuasalixSupervisingOfficeUser_CrmCpcDefault", QueryDirection.Source)]
		public virtual CrmCpcDefault CrmCpcDefault {
            get {
                CrmCpcDefault s;
                // Same interceptor-first read as Country, but it falls back to a child lookup
                // rather than a parent lookup.
                if (GetInterceptor<CrmCpcDefault>("CrmCpcDefault", GetCrmCpcDefaultImpl, out s)) {
                    return s;
                }
                return GetCrmCpcDefaultImpl();
            }
            set {
                if (!SetInterceptor<CrmCpcDefault>("CrmCpcDefault", value, SetCrmCpcDefaultImpl)) {
                    SetCrmCpcDefaultImpl(value);
                }
            }
        }

        private CrmCpcDefault GetCrmCpcDefaultImpl() {
            // Read as a child through the QuasalixSupervisingOfficeUser_CrmCpcDefault relation,
            // which matches QueryDirection.Source on the attribute; Country, by contrast, is read
            // as a parent.
            return GetChild<CrmCpcDefault>(EntityRelations.QuasalixSupervisingOfficeUser_CrmCpcDefault, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCrmCpcDefaultImpl(CrmCpcDefault value) {
            if (value == null) {
                SetNull(QuasalixSupervisingOfficeUserIDColumn);
            } else {
                SetColumnValue(QuasalixSupervisingOfficeUserIDColumn, value, value.QuasalixSupervisingOfficeUserIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("CrmCpcDefault"));
        }

        #endregion Property

        #endregion

        /// <summary>
        /// This property gets the column object for the QuasalixSupervisingOfficeUserID.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn QuasalixSupervisingOfficeUserIDColumn {
            // Key column of this row; the matching entity property below declares no setter.
            get { return TypedTable.QuasalixSupervisingOfficeUserIDColumn; }
        }

		/// <summary>
		/// Of all the EntityColumn fields here, only this one passes true as its second flag. Its
		/// first flag is false, matching the non-nullable read in
		/// GetQuasalixSupervisingOfficeUserIDImpl.
		/// </summary>
		public static readonly EntityColumn QuasalixSupervisingOfficeUserIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "QuasalixSupervisingOfficeUserID", typeof(System.Guid), false, true, false, 0);
		/// <summary>
        /// This property gets the value for the QuasalixSupervisingOfficeUserID.
        /// </summary>
		[DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid QuasalixSupervisingOfficeUserID {
            // Read-only: with no setter declared, this property offers no way to change the key,
            // and the value comes either from the interceptor or from the column.
            get {
                System.Guid s;
                if (GetInterceptor<System.Guid>("QuasalixSupervisingOfficeUserID", GetQuasalixSupervisingOfficeUserIDImpl, out s)) {
                    return s;
                }
                return GetQuasalixSupervisingOfficeUserIDImpl();
            }
        }

        private System.Guid GetQuasalixSupervisingOfficeUserIDImpl() {
            // Reads the column as non-nullable and unboxes the result directly to Guid.
            return (System.Guid)GetColumnValue(QuasalixSupervisingOfficeUserIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// This property gets the column object for the CountryID.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryIDColumn {
            // Same column that SetCountryImpl writes, so the Country relation and CountryID share
            // one stored value.
            get { return TypedTable.CountryIDColumn; }
        }

		/// <summary>
		/// The first flag is true here, and the same holds for every column that its Impl getter
		/// reads with the nullable argument set to true. Throughout this class, the first flag and
		/// that argument always agree.
		/// </summary>
		public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "CountryID", typeof(System.Guid), true, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the CountryID.
        /// </summary>
		[DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CountryID {
            // Writing here changes the Country relation as well, because both go through
            // CountryIDColumn.
            get {
                System.Nullable<System.Guid> s;
                if (GetInterceptor<System.Nullable<System.Guid>>("CountryID", GetCountryIDImpl, out s)) {
                    return s;
                }
                return GetCountryIDImpl();
            }
            set {
                if (!SetInterceptor<System.Nullable<System.Guid>>("CountryID", value, SetCountryIDImpl)) {
                    SetCountryIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetCountryIDImpl() {
            // Passes typeof(Guid), not Guid?, as the column type and casts the result to Guid?.
            // The ModifiedBy and ModifiedOn readers follow the same pattern.
            return (System.Nullable<System.Guid>)GetColumnValue(CountryIDColumn, typeof(System.Guid), true);
        }

        private void SetCountryIDImpl(System.Nullable<System.Guid> value) {
            // Stores the value with no PropertyChanged notification, for either CountryID or
            // Country.
            SetColumnValue(CountryIDColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the Name.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NameColumn {
            get { return TypedTable.NameColumn; }
        }

		/// <summary>
		/// Name, Street, City, PostCode and SearchHash share one shape: string columns flagged as
		/// nullable and marked MaxTextLength(50).
		/// </summary>
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "Name", typeof(string), true, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the Name.
        /// </summary>
		[MaxTextLength(50)]
		[DBDataTypeAttribute(typeof(string))]
        public virtual string Name {
            // The setter passes the value to SetColumnValue unchanged. The 50-character limit is
            // declared by the attribute only and is not checked anywhere in this class.
            get {
                string s;
                if (GetInterceptor<string>("Name", GetNameImpl, out s)) {
                    return s;
                }
                return GetNameImpl();
            }
            set {
                if (!SetInterceptor<string>("Name", value, SetNameImpl)) {
                    SetNameImpl(value);
                }
            }
        }

        private string GetNameImpl() {
            // The string cast accepts null as well as a string value, matching the nullable read.
            return (string)GetColumnValue(NameColumn, typeof(string), true);
        }

        private void SetNameImpl(string value) {
            SetColumnValue(NameColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the Street.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn StreetColumn {
            get { return TypedTable.StreetColumn; }
        }

		/// <summary>
		/// Same nullable string layout as Name.
		/// </summary>
		public static readonly EntityColumn StreetEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "Street", typeof(string), true, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the Street.
        /// </summary>
		[MaxTextLength(50)]
		[DBDataTypeAttribute(typeof(string))]
        public virtual string Street {
            // Interceptor-first get and set, identical in shape to Name.
            get {
                string s;
                if (GetInterceptor<string>("Street", GetStreetImpl, out s)) {
                    return s;
                }
                return GetStreetImpl();
            }
            set {
                if (!SetInterceptor<string>("Street", value, SetStreetImpl)) {
                    SetStreetImpl(value);
                }
            }
        }

        private string GetStreetImpl() {
            // Nullable read; a string cast of a null result passes through without error.
            return (string)GetColumnValue(StreetColumn, typeof(string), true);
        }

        private void SetStreetImpl(string value) {
            SetColumnValue(StreetColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the City.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CityColumn {
            get { return TypedTable.CityColumn; }
        }

		/// <summary>
		/// Same nullable string layout as Name and Street.
		/// </summary>
		public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "City", typeof(string), true, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the City.
        /// </summary>
		[MaxTextLength(50)]
		[DBDataTypeAttribute(typeof(string))]
        public virtual string City {
            // Interceptor-first get and set, identical in shape to Name.
            get {
                string s;
                if (GetInterceptor<string>("City", GetCityImpl, out s)) {
                    return s;
                }
                return GetCityImpl();
            }
            set {
                if (!SetInterceptor<string>("City", value, SetCityImpl)) {
                    SetCityImpl(value);
                }
            }
        }

        private string GetCityImpl() {
            // Nullable read, as for the other address fields.
            return (string)GetColumnValue(CityColumn, typeof(string), true);
        }

        private void SetCityImpl(string value) {
            SetColumnValue(CityColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the PostCode.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PostCodeColumn {
            get { return TypedTable.PostCodeColumn; }
        }

		/// <summary>
		/// Stored as a string column like the other address parts, not as a number.
		/// </summary>
		public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "PostCode", typeof(string), true, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the PostCode.
        /// </summary>
		[MaxTextLength(50)]
		[DBDataTypeAttribute(typeof(string))]
        public virtual string PostCode {
            // Interceptor-first get and set, identical in shape to Name.
            get {
                string s;
                if (GetInterceptor<string>("PostCode", GetPostCodeImpl, out s)) {
                    return s;
                }
                return GetPostCodeImpl();
            }
            set {
                if (!SetInterceptor<string>("PostCode", value, SetPostCodeImpl)) {
                    SetPostCodeImpl(value);
                }
            }
        }

        private string GetPostCodeImpl() {
            // Nullable read, as for the other address fields.
            return (string)GetColumnValue(PostCodeColumn, typeof(string), true);
        }

        private void SetPostCodeImpl(string value) {
            SetColumnValue(PostCodeColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the CreatedOn.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn {
            get { return TypedTable.CreatedOnColumn; }
        }

		/// <summary>
		/// CreatedOn and CreatedBy both carry a false first flag and are read as non-nullable,
		/// unlike the ModifiedOn and ModifiedBy pair below.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "CreatedOn", typeof(System.DateTime), false, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the CreatedOn.
        /// </summary>
		[DBDataTypeAttribute(typeof(DateTime))]
        public virtual System.DateTime CreatedOn {
            // Exposed as a plain DateTime, so this property cannot represent an absent creation
            // time.
            get {
                System.DateTime s;
                if (GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out s)) {
                    return s;
                }
                return GetCreatedOnImpl();
            }
            set {
                if (!SetInterceptor<System.DateTime>("CreatedOn", value, SetCreatedOnImpl)) {
                    SetCreatedOnImpl(value);
                }
            }
        }

        private System.DateTime GetCreatedOnImpl() {
            // Read as non-nullable and unboxed directly to DateTime.
            return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
        }

        private void SetCreatedOnImpl(System.DateTime value) {
            // Stores the given value as-is; nothing in this class fills in a creation time for new
            // rows.
            SetColumnValue(CreatedOnColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the CreatedBy.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedByColumn {
            get { return TypedTable.CreatedByColumn; }
        }

		/// <summary>
		/// CreatedBy is a non-nullable Guid, while its ModifiedBy counterpart below is Guid?.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "CreatedBy", typeof(System.Guid), false, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the CreatedBy.
        /// </summary>
		[DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid CreatedBy {
            // Interceptor-first get and set, as for the other audit columns.
            get {
                System.Guid s;
                if (GetInterceptor<System.Guid>("CreatedBy", GetCreatedByImpl, out s)) {
                    return s;
                }
                return GetCreatedByImpl();
            }
            set {
                if (!SetInterceptor<System.Guid>("CreatedBy", value, SetCreatedByImpl)) {
                    SetCreatedByImpl(value);
                }
            }
        }

        private System.Guid GetCreatedByImpl() {
            // Read as non-nullable and unboxed directly to Guid.
            return (System.Guid)GetColumnValue(CreatedByColumn, typeof(System.Guid), false);
        }

        private void SetCreatedByImpl(System.Guid value) {
            SetColumnValue(CreatedByColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the ModifiedBy.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedByColumn {
            get { return TypedTable.ModifiedByColumn; }
        }

		/// <summary>
		/// Nullable counterpart of CreatedBy; its first flag matches the nullable read in
		/// GetModifiedByImpl.
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "ModifiedBy", typeof(System.Guid), true, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the ModifiedBy.
        /// </summary>
		[DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> ModifiedBy {
            // Exposed as Guid?, so unlike CreatedBy it can report that no modifier is recorded.
            get {
                System.Nullable<System.Guid> s;
                if (GetInterceptor<System.Nullable<System.Guid>>("ModifiedBy", GetModifiedByImpl, out s)) {
                    return s;
                }
                return GetModifiedByImpl();
            }
            set {
                if (!SetInterceptor<System.Nullable<System.Guid>>("ModifiedBy", value, SetModifiedByImpl)) {
                    SetModifiedByImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetModifiedByImpl() {
            // The column type is given as Guid and the boxed result is cast to Guid?.
            return (System.Nullable<System.Guid>)GetColumnValue(ModifiedByColumn, typeof(System.Guid), true);
        }

        private void SetModifiedByImpl(System.Nullable<System.Guid> value) {
            // Stores the value with no PropertyChanged notification; ModifiedOn is not updated
            // alongside it here.
            SetColumnValue(ModifiedByColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the ModifiedOn.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            get { return TypedTable.ModifiedOnColumn; }
        }

		/// <summary>
		/// Nullable counterpart of CreatedOn, flagged and read as nullable.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "ModifiedOn", typeof(System.DateTime), true, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the ModifiedOn.
        /// </summary>
		[DBDataTypeAttribute(typeof(DateTime))]
        public virtual System.Nullable<System.DateTime> ModifiedOn {
            // Exposed as DateTime?, so unlike CreatedOn it can report that no modification time is
            // recorded.
            get {
                System.Nullable<System.DateTime> s;
                if (GetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", GetModifiedOnImpl, out s)) {
                    return s;
                }
                return GetModifiedOnImpl();
            }
            set {
                if (!SetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", value, SetModifiedOnImpl)) {
                    SetModifiedOnImpl(value);
                }
            }
        }

        private System.Nullable<System.DateTime> GetModifiedOnImpl() {
            // The column type is given as DateTime and the result is cast to DateTime?.
            return (System.Nullable<System.DateTime>)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
        }

        private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
            SetColumnValue(ModifiedOnColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the SearchHash.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SearchHashColumn {
            get { return TypedTable.SearchHashColumn; }
        }

		/// <summary>
		/// SearchHash is stored as a nullable string like the address fields. Nothing in this class
		/// computes or refreshes it when Name or the address values change.
		/// </summary>
		public static readonly EntityColumn SearchHashEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "SearchHash", typeof(string), true, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the SearchHash.
        /// </summary>
		[MaxTextLength(50)]
		[DBDataTypeAttribute(typeof(string))]
        public virtual string SearchHash {
            // Interceptor-first get and set, identical in shape to the other string columns.
            get {
                string s;
                if (GetInterceptor<string>("SearchHash", GetSearchHashImpl, out s)) {
                    return s;
                }
                return GetSearchHashImpl();
            }
            set {
                if (!SetInterceptor<string>("SearchHash", value, SetSearchHashImpl)) {
                    SetSearchHashImpl(value);
                }
            }
        }

        private string GetSearchHashImpl() {
            // Nullable read, as for the other string columns.
            return (string)GetColumnValue(SearchHashColumn, typeof(string), true);
        }

        private void SetSearchHashImpl(string value) {
            SetColumnValue(SearchHashColumn, value);
        }

        /// <summary>
        /// This property gets the column object for the RowVersion.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn {
            get { return TypedTable.RowVersionColumn; }
        }

		/// <summary>
		/// RowVersion is a non-nullable int column, with a false first flag.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeUser), "RowVersion", typeof(int), false, false, false, 0);
		/// <summary>
        /// This property gets or sets the value for the RowVersion.
        /// </summary>
		[DBDataTypeAttribute(typeof(int))]
        public virtual int RowVersion {
            // Unlike the key, RowVersion has a public setter, so callers can overwrite the stored
            // value directly.
            get {
                int s;
                if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out s)) {
                    return s;
                }
                return GetRowVersionImpl();
            }
            set {
                if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) {
                    SetRowVersionImpl(value);
                }
            }
        }

        private int GetRowVersionImpl() {
            // Read as non-nullable and unboxed directly to int.
            return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        private void SetRowVersionImpl(int value) {
            // Stores the value as given; this class never increments the version itself.
            SetColumnValue(RowVersionColumn, value);
        }
    }
}
