/*
 * Abstract typed row for supervising-office records: each scalar property is backed by one
 * DataColumn of the owning QuasalixSupervisingOfficeDataTable, reached through TypedTable, and one
 * relation property resolves the parent Country. Every public getter first offers the read to
 * GetInterceptor together with a delegate to its private Impl method, and calls that Impl itself
 * only when the interceptor reports the read unhandled; setters likewise go to SetInterceptor and
 * call their Impl only when it returns false. Impl getters read through GetColumnValue and cast to
 * the property type, while Impl setters write through SetColumnValue. The Country relation and the
 * CountryID property share CountryIDColumn, so writing either changes the column the other reads.
 * Static EntityColumn descriptors at the end describe each column by owning type, name, CLR type
 * and three flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel{
	/// <summary>
	/// A generated base class for the QuasalixSupervisingOffice business object.
	/// This class cannot be instantiated.
	/// </summary>
	[global::System.Serializable()]
	public abstract class QuasalixSupervisingOfficeDataRow : CYRETIXBusinessObject, IRdbEntity {
		
		#region Constructor(DataRowBuilder)
		
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		protected QuasalixSupervisingOfficeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		
		#endregion
		#region TypedTable
		
		/// <summary>
		/// Gets the typed table which contains the QuasalixSupervisingOffice objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public QuasalixSupervisingOfficeDataTable TypedTable {
			// Every column property below goes through this cast, so the row must belong to a
			// QuasalixSupervisingOfficeDataTable. An explicit reference cast to an incompatible
			// table type throws InvalidCastException. A null Table passes the cast, but the column
			// access that follows then throws.
			get { return (QuasalixSupervisingOfficeDataTable) base.Table; }
		}
		
		#endregion
		#region GetTableType
		
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new System.Type GetTableType() {
			// Declared static and new, so it hides a same-named static on the base type rather
			// than overriding it. Callers get this result only when they bind to this class at
			// compile time.
			return typeof(QuasalixSupervisingOfficeDataTable);
		}
		
		#endregion
		#region SqlWhereClause
		
		/// <summary>
		/// EditorBrowsable Advanced keeps the member out of the default member list in editors that
		/// honour that attribute.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			// Virtual hook: this base returns an empty string, and a subclass may override it to
			// return its own clause text.
			get { return ""; }
		}
		
		#endregion
		#region ForceSqlDistinct
		
		/// <summary>
		/// Carries the same two attributes as SqlWhereClause above.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// Virtual hook that this base leaves off by returning false; an override can return
			// true.
			get { return false; }
		}
		
		#endregion
		#region Country
		
		/// <summary>
		/// Gets or sets the Country related object.
		/// </summary>
		[global::FensaFen.Persistence.RelationPropertyAttribute("Country_QuasalixSupervisingOffice", FensaFen.Persistence.QueryDirection.ParentQuery)]
		public virtual Country Country {
			// Same get/set interception pattern as every other property in this class, applied
			// here to a related object instead of a column value.
			get {
				Country pValue;
				// The delegate gives the interceptor the same Impl read that the fallback uses. A
				// handler that consults it therefore sees exactly what an unintercepted read would
				// return.
				bool handled = this.GetInterceptor<Country>("Country", delegate { return GetCountryImpl(); }, out pValue);
				
				// When handled is false, pValue is ignored and GetCountryImpl runs directly.
				return handled ? pValue : GetCountryImpl();
			}
			set {
				// SetInterceptor receives SetCountryImpl as its callback, and the direct call
				// below runs only when it returns false. A handled set is therefore left entirely
				// to the interceptor, including whether the column changes and whether
				// PropertyChanged fires.
				if (!this.SetInterceptor<Country>("Country", value, SetCountryImpl)) {
					SetCountryImpl(value);
				}
			}
		}
		/// <summary>
		/// Resolves the parent through Country_QuasalixSupervisingOffice, the same relation name
		/// the RelationProperty attribute declares with ParentQuery direction. It uses the
		/// persistence manager's current default query strategy. This class caches nothing, so each
		/// read of Country repeats the GetParent call.
		/// </summary>
		private Country GetCountryImpl() {
			return this.GetParent<Country>(EntityRelations.Country_QuasalixSupervisingOffice, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetCountryImpl(Country value) {
			// Null and non-null take different paths: null clears the foreign key, while a real
			// Country is written through the three-argument overload.
			if ((value == null)) {
				// Clears CountryIDColumn itself, the same column the CountryID property reads, so
				// CountryID reflects the change without being set separately.
				base.SetNull(CountryIDColumn);
			}
			else {
				// Unlike the scalar setters, this overload receives no Guid. It gets the parent
				// object and the parent's own CountryIDColumn alongside this row's column, so
				// SetColumnValue has both sides of the key pair.
				this.SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
			}
			// Raised on both branches after the column write, and only under the name Country.
			// This method raises no notification for CountryID, even though it changed CountryID's
			// column.
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country"));
		}
		
		#endregion
		#region QuasalixSupervisingOfficeIDColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the QuasalixSupervisingOfficeID objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn QuasalixSupervisingOfficeIDColumn {
			// Resolved through TypedTable on every access rather than stored in a field, so the
			// row uses the column object of the table it belongs to at the time of the call.
			get { return this.TypedTable.QuasalixSupervisingOfficeIDColumn; }
		}
		#endregion
		#region QuasalixSupervisingOfficeID
		
		/// <summary>
		/// Gets or sets the QuasalixSupervisingOfficeID.
		/// </summary>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
		public virtual global::System.Guid QuasalixSupervisingOfficeID {
			// The primary key is exposed as a non-nullable Guid, unlike the other Guid-typed
			// properties here.
			get {
				global::System.Guid pValue;
				bool handled = this.GetInterceptor<global::System.Guid>("QuasalixSupervisingOfficeID", delegate { return GetQuasalixSupervisingOfficeIDImpl(); }, out pValue);
				
				return handled ? pValue : GetQuasalixSupervisingOfficeIDImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.Guid>("QuasalixSupervisingOfficeID", value, SetQuasalixSupervisingOfficeIDImpl)) {
					SetQuasalixSupervisingOfficeIDImpl(value);
				}
			}
		}
		/// <summary>
		/// Counterpart of the fallback read in the getter above, and the delegate handed to the
		/// interceptor.
		/// </summary>
		private global::System.Guid GetQuasalixSupervisingOfficeIDImpl() {
			// Passes false as the third argument, as only RowVersion also does; every nullable or
			// string property passes true. The unboxing cast to Guid needs a boxed Guid back, so
			// any other result, such as null, makes the cast throw instead of yielding Guid.Empty.
			return (global::System.Guid)this.GetColumnValue(this.QuasalixSupervisingOfficeIDColumn, typeof(global::System.Guid), false);
		}
		
		private void SetQuasalixSupervisingOfficeIDImpl(global::System.Guid value) {
			// Writes the key column directly. This method makes no check against Guid.Empty or
			// against other rows, and raises no PropertyChanged.
			this.SetColumnValue(this.QuasalixSupervisingOfficeIDColumn, value);
		}
		#endregion
		#region IsDefaultColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the IsDefault objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn IsDefaultColumn {
			// Like every column accessor here, this resolves through TypedTable on each access.
			get { return this.TypedTable.IsDefaultColumn; }
		}
		#endregion
		#region IsDefault
		
		/// <summary>
		/// Gets or sets the IsDefault.
		/// </summary>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Int32))]
		public virtual global::System.Nullable<global::System.Int32> IsDefault {
			get {
				global::System.Nullable<global::System.Int32> pValue;
				bool handled = this.GetInterceptor<global::System.Nullable<global::System.Int32>>("IsDefault", delegate { return GetIsDefaultImpl(); }, out pValue);
				
				// The fallback path is identical in shape to the Country getter, but ends in a
				// column read rather than a relation lookup.
				return handled ? pValue : GetIsDefaultImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.Nullable<global::System.Int32>>("IsDefault", value, SetIsDefaultImpl)) {
					SetIsDefaultImpl(value);
				}
			}
		}
		private global::System.Nullable<global::System.Int32> GetIsDefaultImpl() {
			// The cast to int? accepts either a boxed int or null. For example, a stored 1 returns
			// 1, and a null result returns an int? with HasValue false.
			return (global::System.Nullable<global::System.Int32>)this.GetColumnValue(this.IsDefaultColumn, typeof(global::System.Int32), true);
		}
		
		private void SetIsDefaultImpl(global::System.Nullable<global::System.Int32> value) {
			// A null int? is passed to SetColumnValue as given; this method performs no conversion
			// of its own.
			this.SetColumnValue(this.IsDefaultColumn, value);
		}
		#endregion
		#region CountryIDColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the CountryID objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn CountryIDColumn {
			// The column Country and CountryID both use, so this accessor serves the relation
			// property as well as the scalar one.
			get { return this.TypedTable.CountryIDColumn; }
		}
		#endregion
		#region CountryID
		
		/// <summary>
		/// Gets or sets the CountryID.
		/// </summary>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
		public virtual global::System.Nullable<global::System.Guid> CountryID {
			get {
				global::System.Nullable<global::System.Guid> pValue;
				bool handled = this.GetInterceptor<global::System.Nullable<global::System.Guid>>("CountryID", delegate { return GetCountryIDImpl(); }, out pValue);
				
				// Returns the raw foreign key without loading the parent; read Country when the
				// related object itself is needed.
				return handled ? pValue : GetCountryIDImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.Nullable<global::System.Guid>>("CountryID", value, SetCountryIDImpl)) {
					SetCountryIDImpl(value);
				}
			}
		}
		private global::System.Nullable<global::System.Guid> GetCountryIDImpl() {
			// Asks GetColumnValue for a nullable Guid, so a row with no parent can be represented
			// here. It reads the same column SetCountryImpl writes.
			return (global::System.Nullable<global::System.Guid>)this.GetColumnValue(this.CountryIDColumn, typeof(global::System.Guid), true);
		}
		
		private void SetCountryIDImpl(global::System.Nullable<global::System.Guid> value) {
			// Writes the foreign key without going through SetCountryImpl. No Country
			// PropertyChanged is raised here, even though this is the column the Country relation
			// uses.
			this.SetColumnValue(this.CountryIDColumn, value);
		}
		#endregion
		#region NameColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the Name objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn NameColumn {
			// Backs the Name property; like the others, it is non-browsable for binding.
			get { return this.TypedTable.NameColumn; }
		}
		#endregion
		#region Name
		
		/// <summary>
		/// Gets or sets the Name.
		/// </summary>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.String))]
		public virtual global::System.String Name {
			get {
				global::System.String pValue;
				// The literal "Name" is the key the interceptors receive. Renaming the property
				// without updating this string and the one in the setter would leave interceptors
				// keyed by the old name.
				bool handled = this.GetInterceptor<global::System.String>("Name", delegate { return GetNameImpl(); }, out pValue);
				
				return handled ? pValue : GetNameImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.String>("Name", value, SetNameImpl)) {
					SetNameImpl(value);
				}
			}
		}
		private global::System.String GetNameImpl() {
			// String properties pass true, as the nullable value types do, and a cast to string
			// accepts a null result.
			return (global::System.String)this.GetColumnValue(this.NameColumn, typeof(global::System.String), true);
		}
		
		private void SetNameImpl(global::System.String value) {
			// MaxTextLength(50) is only declared on the property. Neither this method nor the
			// getter checks the length, so enforcing it is up to whatever reads the attribute.
			this.SetColumnValue(this.NameColumn, value);
		}
		#endregion
		#region StreetColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the Street objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn StreetColumn {
			// Backs Street, one of four string columns declared with a 50-character maximum.
			get { return this.TypedTable.StreetColumn; }
		}
		#endregion
		#region Street
		
		/// <summary>
		/// Gets or sets the Street.
		/// </summary>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.String))]
		public virtual global::System.String Street {
			get {
				global::System.String pValue;
				bool handled = this.GetInterceptor<global::System.String>("Street", delegate { return GetStreetImpl(); }, out pValue);
				
				// The interceptor key here is "Street"; each property passes its own name as the
				// first argument.
				return handled ? pValue : GetStreetImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.String>("Street", value, SetStreetImpl)) {
					SetStreetImpl(value);
				}
			}
		}
		private global::System.String GetStreetImpl() {
			// Each string getter calls GetColumnValue afresh; no value is kept in a field on the
			// row object.
			return (global::System.String)this.GetColumnValue(this.StreetColumn, typeof(global::System.String), true);
		}
		
		private void SetStreetImpl(global::System.String value) {
			// The value, including null, is passed on exactly as given.
			this.SetColumnValue(this.StreetColumn, value);
		}
		#endregion
		#region CityColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the City objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn CityColumn {
			// Backs City, a 50-character string column read with the nullable flag true.
			get { return this.TypedTable.CityColumn; }
		}
		#endregion
		#region City
		
		/// <summary>
		/// Gets or sets the City.
		/// </summary>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.String))]
		public virtual global::System.String City {
			get {
				global::System.String pValue;
				bool handled = this.GetInterceptor<global::System.String>("City", delegate { return GetCityImpl(); }, out pValue);
				
				// When handled is true, the interceptor's value is returned as is, even if it
				// differs from the column.
				return handled ? pValue : GetCityImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.String>("City", value, SetCityImpl)) {
					SetCityImpl(value);
				}
			}
		}
		private global::System.String GetCityImpl() {
			// Same read as Name and Street, differing only in the column passed.
			return (global::System.String)this.GetColumnValue(this.CityColumn, typeof(global::System.String), true);
		}
		
		private void SetCityImpl(global::System.String value) {
			// Neither this method nor the property setter trims or validates the text.
			this.SetColumnValue(this.CityColumn, value);
		}
		#endregion
		#region PostCodeColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the PostCode objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn PostCodeColumn {
			// Backs PostCode, treated here as free text of up to 50 characters rather than a
			// number.
			get { return this.TypedTable.PostCodeColumn; }
		}
		#endregion
		#region PostCode
		
		/// <summary>
		/// Gets or sets the PostCode.
		/// </summary>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.String))]
		public virtual global::System.String PostCode {
			get {
				global::System.String pValue;
				bool handled = this.GetInterceptor<global::System.String>("PostCode", delegate { return GetPostCodeImpl(); }, out pValue);
				
				// Follows the same handled-or-fallback choice as every other getter in this class.
				return handled ? pValue : GetPostCodeImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.String>("PostCode", value, SetPostCodeImpl)) {
					SetPostCodeImpl(value);
				}
			}
		}
		private global::System.String GetPostCodeImpl() {
			// Returns string, so a postcode keeps leading zeros and letters as stored.
			return (global::System.String)this.GetColumnValue(this.PostCodeColumn, typeof(global::System.String), true);
		}
		
		private void SetPostCodeImpl(global::System.String value) {
			// No format check happens in this method; any string is accepted.
			this.SetColumnValue(this.PostCodeColumn, value);
		}
		#endregion
		#region ModifiedOnColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the ModifiedOn objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			// Backs ModifiedOn; this class never reads this column implicitly.
			get { return this.TypedTable.ModifiedOnColumn; }
		}
		#endregion
		#region ModifiedOn
		
		/// <summary>
		/// Gets or sets the ModifiedOn.
		/// </summary>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.DateTime))]
		public virtual global::System.Nullable<global::System.DateTime> ModifiedOn {
			get {
				global::System.Nullable<global::System.DateTime> pValue;
				bool handled = this.GetInterceptor<global::System.Nullable<global::System.DateTime>>("ModifiedOn", delegate { return GetModifiedOnImpl(); }, out pValue);
				
				// Read like the other nullable columns, through interception first.
				return handled ? pValue : GetModifiedOnImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.Nullable<global::System.DateTime>>("ModifiedOn", value, SetModifiedOnImpl)) {
					SetModifiedOnImpl(value);
				}
			}
		}
		private global::System.Nullable<global::System.DateTime> GetModifiedOnImpl() {
			// The cast to DateTime? yields either the stored DateTime or a value with HasValue
			// false.
			return (global::System.Nullable<global::System.DateTime>)this.GetColumnValue(this.ModifiedOnColumn, typeof(global::System.DateTime), true);
		}
		
		private void SetModifiedOnImpl(global::System.Nullable<global::System.DateTime> value) {
			// The value is stored as given, so its Kind and time zone are whatever the caller set.
			// This class does not stamp the time on writes to other columns.
			this.SetColumnValue(this.ModifiedOnColumn, value);
		}
		#endregion
		#region ModifiedByColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the ModifiedBy objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			// Backs ModifiedBy, a nullable Guid column.
			get { return this.TypedTable.ModifiedByColumn; }
		}
		#endregion
		#region ModifiedBy
		
		/// <summary>
		/// Gets or sets the ModifiedBy.
		/// </summary>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
		public virtual global::System.Nullable<global::System.Guid> ModifiedBy {
			get {
				global::System.Nullable<global::System.Guid> pValue;
				bool handled = this.GetInterceptor<global::System.Nullable<global::System.Guid>>("ModifiedBy", delegate { return GetModifiedByImpl(); }, out pValue);
				
				// Like ModifiedOn, this is exposed as an ordinary readable property.
				return handled ? pValue : GetModifiedByImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.Nullable<global::System.Guid>>("ModifiedBy", value, SetModifiedByImpl)) {
					SetModifiedByImpl(value);
				}
			}
		}
		private global::System.Nullable<global::System.Guid> GetModifiedByImpl() {
			// Nullable Guid read, the same shape as CountryID but with no relation property
			// attached.
			return (global::System.Nullable<global::System.Guid>)this.GetColumnValue(this.ModifiedByColumn, typeof(global::System.Guid), true);
		}
		
		private void SetModifiedByImpl(global::System.Nullable<global::System.Guid> value) {
			// This class does not fill this column automatically when other columns change.
			this.SetColumnValue(this.ModifiedByColumn, value);
		}
		#endregion
		#region CreatedOnColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the CreatedOn objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			// Backs CreatedOn, a nullable DateTime column.
			get { return this.TypedTable.CreatedOnColumn; }
		}
		#endregion
		#region CreatedOn
		
		/// <summary>
		/// Gets or sets the CreatedOn.
		/// </summary>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.DateTime))]
		public virtual global::System.Nullable<global::System.DateTime> CreatedOn {
			get {
				global::System.Nullable<global::System.DateTime> pValue;
				bool handled = this.GetInterceptor<global::System.Nullable<global::System.DateTime>>("CreatedOn", delegate { return GetCreatedOnImpl(); }, out pValue);
				
				// The interceptor may substitute the value on read, as for any other property.
				return handled ? pValue : GetCreatedOnImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.Nullable<global::System.DateTime>>("CreatedOn", value, SetCreatedOnImpl)) {
					SetCreatedOnImpl(value);
				}
			}
		}
		private global::System.Nullable<global::System.DateTime> GetCreatedOnImpl() {
			// Same nullable DateTime read as ModifiedOn.
			return (global::System.Nullable<global::System.DateTime>)this.GetColumnValue(this.CreatedOnColumn, typeof(global::System.DateTime), true);
		}
		
		private void SetCreatedOnImpl(global::System.Nullable<global::System.DateTime> value) {
			// Set like any other column; this class applies no write-once rule to CreatedOn.
			this.SetColumnValue(this.CreatedOnColumn, value);
		}
		#endregion
		#region CreatedByColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the CreatedBy objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			// Backs CreatedBy, a nullable Guid column.
			get { return this.TypedTable.CreatedByColumn; }
		}
		#endregion
		#region CreatedBy
		
		/// <summary>
		/// Gets or sets the CreatedBy.
		/// </summary>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
		public virtual global::System.Nullable<global::System.Guid> CreatedBy {
			get {
				global::System.Nullable<global::System.Guid> pValue;
				bool handled = this.GetInterceptor<global::System.Nullable<global::System.Guid>>("CreatedBy", delegate { return GetCreatedByImpl(); }, out pValue);
				
				// Follows the same handled-or-fallback choice as the ModifiedBy getter.
				return handled ? pValue : GetCreatedByImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.Nullable<global::System.Guid>>("CreatedBy", value, SetCreatedByImpl)) {
					SetCreatedByImpl(value);
				}
			}
		}
		private global::System.Nullable<global::System.Guid> GetCreatedByImpl() {
			// Same nullable Guid read as ModifiedBy.
			return (global::System.Nullable<global::System.Guid>)this.GetColumnValue(this.CreatedByColumn, typeof(global::System.Guid), true);
		}
		
		private void SetCreatedByImpl(global::System.Nullable<global::System.Guid> value) {
			// As with CreatedOn, this class applies no write-once rule to CreatedBy.
			this.SetColumnValue(this.CreatedByColumn, value);
		}
		#endregion
		#region SearchHashColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the SearchHash objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn SearchHashColumn {
			// Backs SearchHash, a string column with a declared 50-character maximum.
			get { return this.TypedTable.SearchHashColumn; }
		}
		#endregion
		#region SearchHash
		
		/// <summary>
		/// Gets or sets the SearchHash.
		/// </summary>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.String))]
		public virtual global::System.String SearchHash {
			get {
				global::System.String pValue;
				bool handled = this.GetInterceptor<global::System.String>("SearchHash", delegate { return GetSearchHashImpl(); }, out pValue);
				
				// The interceptor key here is "SearchHash", matching the property name.
				return handled ? pValue : GetSearchHashImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.String>("SearchHash", value, SetSearchHashImpl)) {
					SetSearchHashImpl(value);
				}
			}
		}
		private global::System.String GetSearchHashImpl() {
			// Read as a plain stored string; this class does not derive it from Name, Street, City
			// or PostCode.
			return (global::System.String)this.GetColumnValue(this.SearchHashColumn, typeof(global::System.String), true);
		}
		
		private void SetSearchHashImpl(global::System.String value) {
			// Whatever the caller passes is written; this class does not recompute it when the
			// address fields change.
			this.SetColumnValue(this.SearchHashColumn, value);
		}
		#endregion
		#region RowVersionColumn
		
		/// <summary>
		/// Gets the <c>DataColumn</c> which contains the RowVersion objects.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			// Backs RowVersion, one of the two non-nullable columns.
			get { return this.TypedTable.RowVersionColumn; }
		}
		#endregion
		#region RowVersion
		
		/// <summary>
		/// Gets or sets the RowVersion.
		/// </summary>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Int32))]
		public virtual global::System.Int32 RowVersion {
			get {
				global::System.Int32 pValue;
				bool handled = this.GetInterceptor<global::System.Int32>("RowVersion", delegate { return GetRowVersionImpl(); }, out pValue);
				
				// RowVersion goes through the same interception as every other property here.
				return handled ? pValue : GetRowVersionImpl();
			}
			set {
				if (!this.SetInterceptor<global::System.Int32>("RowVersion", value, SetRowVersionImpl)) {
					SetRowVersionImpl(value);
				}
			}
		}
		private global::System.Int32 GetRowVersionImpl() {
			// Read with false and cast to a non-nullable int, as the key is. The EntityColumn
			// descriptors below likewise give false as their first flag for exactly these two
			// columns, ID and RowVersion, and true for every other column.
			return (global::System.Int32)this.GetColumnValue(this.RowVersionColumn, typeof(global::System.Int32), false);
		}
		
		private void SetRowVersionImpl(global::System.Int32 value) {
			// No increment happens in this class; the value written is the value passed, and the
			// setter is public like every other one.
			this.SetColumnValue(this.RowVersionColumn, value);
		}
		#endregion
		#region EntityColumns
		
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn QuasalixSupervisingOfficeIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "QuasalixSupervisingOfficeID", typeof(global::System.Guid), false, true, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn IsDefaultEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "IsDefault", typeof(global::System.Int32), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "CountryID", typeof(global::System.Guid), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "Name", typeof(global::System.String), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn StreetEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "Street", typeof(global::System.String), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "City", typeof(global::System.String), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "PostCode", typeof(global::System.String), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "ModifiedOn", typeof(global::System.DateTime), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "ModifiedBy", typeof(global::System.Guid), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "CreatedOn", typeof(global::System.DateTime), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "CreatedBy", typeof(global::System.Guid), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn SearchHashEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "SearchHash", typeof(global::System.String), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		/// <summary>
		/// Intended for internal use by the FensaFen primary runtime assembly.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOffice), "RowVersion", typeof(global::System.Int32), false, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
		
		#endregion
	}
}
