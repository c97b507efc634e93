/*
 * Defines the typed row for an Address record, which is one row of an AddressDataTable. Each
 * scalar property reads and writes one column through TypedTable and a private Impl method. The
 * public accessors first offer each read or write to GetInterceptor or SetInterceptor, passing a
 * delegate to that Impl, and call the Impl themselves only when the interceptor reports false.
 * Country and CountryID share CountryIDColumn, and assigning Country fills that column from the
 * parent row. Sites lists the related child rows. The static EntityColumn fields at the end
 * describe every column of the Address entity type, including its type and nullability.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
  using System.ComponentModel;
	using System.Data;
	
	using FensaFen.Util;
	using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
	
	/// <summary>
	/// Represents an DataRow of type 'Address'.
  /// </summary>
  [Serializable]
  public abstract class AddressDataRow : CYRETIXBusinessObject, IRdbEntity {
		
		#region ** constructor
		
		/// <summary>
    /// Initializes a new instance of the <see cref="AddressDataRow"/> class.
		/// </summary>
    protected AddressDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		#endregion
		
		#region ** public properties
		
		/// <summary>
		/// Gets the strongly-typed parent Table of type <see cref="AddressDataTable"/> for this row.
		/// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public AddressDataTable TypedTable {
			// Every column accessor in this class reaches its DataColumn through this cast. A row
			// whose Table is not an AddressDataTable therefore throws InvalidCastException on its
			// first column access, not when it is built.
			get {
        return (AddressDataTable) Table;
			}
		}
		
		/// <summary>
		/// Gets the <see cref="System.Type"/> of the associated <see cref="EntityTable"/> type.
		/// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
	    // This is static so the table type can be found without a row instance. It names the same
	    // class that TypedTable casts Table to.
	    return typeof(AddressDataTable);
	  }
	  
	  /// <summary>
	  /// Gets an additional SQL WHERE clause that is appended to any 
    /// SQL generated to fetch 'Address' entities. 
		/// Defaults to the empty string.
		/// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
		  // The text is virtual, so a subclass changes the extra fetch filter only by overriding
		  // this getter. No value is stored for it anywhere in this class.
		  get {
			  return "";
		  }
		}
		
		/// <summary>
		/// Gets whether an sql select distinct should be performed for this type.
		/// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
			// The answer is constant false here. An overriding subclass can switch distinct
			// selection on for its own entity type.
			get {
				return false;
			}
		}
		#endregion
		
		#region Country

    /// <summary>
    /// Gets the default <see cref="Country"/> for this <see cref="Address" />.
    /// </summary>
		[ RelationProperty("Country_Address", QueryDirection.ParentQuery)]
		
    public virtual CYRETIX.Sequoia.BusinessObjectModel.Country Country {
	    get {	        
					Country íValue;
					// GetInterceptor gets the property name and a delegate to the real read. When
					// it returns true, its out value is returned exactly as given. Only when it
					// returns false does the getter call GetCountryImpl itself. Every getter in
					// this class follows this two-step rule.
					if (GetInterceptor(
							"Country",
							delegate() { return GetCountryImpl(); }, 
							out íValue)) {
						return íValue;
					} else {
						return GetCountryImpl();
					}
		    }
			set {
				// When SetInterceptor returns true, the setter writes nothing of its own, so the
				// row changes only if the interceptor runs the passed delegate. A false result
				// sends the value straight to SetCountryImpl. Every setter in this class follows
				// this rule.
				if (!SetInterceptor(
						"Country",
						value,
						delegate(Country newValue) { SetCountryImpl(newValue); })) {
					SetCountryImpl(value);
				}
			}
		}
		
		private CYRETIX.Sequoia.BusinessObjectModel.Country GetCountryImpl() {
				// The row keeps no Country reference of its own. Each read asks GetParent again,
				// using the Country_Address relation and the persistence manager's default query
				// strategy.
				return GetParent<Country>(EntityRelations.Country_Address, PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetCountryImpl(Country value) {
		  	// A null Country clears the foreign key column instead of writing a value.
		  	if (value == null) {
				SetNull(CountryIDColumn);
			}
			else {
				// The parent and its own CountryIDColumn are handed to SetColumnValue, which
				// writes into this row's CountryIDColumn. CountryID reads that same column.
				SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
			}
			// The notification is raised on both branches and comes after the column write.
			// Listeners that re-read therefore see the updated key. This is the only explicit
			// PropertyChanged call in this class; the plain CountryID setter raises no 'Country'
			// notification itself.
			OnPropertyChanged(new PropertyChangedEventArgs("Country"));
		}
			
		#endregion
		#region Sites

    /// <summary>
    /// Gets a collection of all related <see cref="Site" />.
    /// </summary>
		[ RelationProperty("Address_Site", QueryDirection.ChildQuery)]
		
    public virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.Site> Sites {
	    get {
					FensaFen.Persistence.ReadOnlyEntityList<Site> íValue;
					// Sites has no setter. The list can only be read, and it is returned as a
					// ReadOnlyEntityList.
					if (GetInterceptor(
							"Sites",
							delegate() { return GetSitesImpl(); }, 
							out íValue)) {
						return íValue;
					} else {
						return GetSitesImpl();
					}
		  }
		}

    private FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.Site> GetSitesImpl() {
				// Unlike the Country lookup, no query strategy is passed; GetManagedChildren takes
				// only the Address_Site relation.
				return GetManagedChildren<Site>(EntityRelations.Address_Site);
		}
			
		#endregion
		#region AddressID

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'AddressID'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AddressIDColumn {
			get {
        // Each Column property forwards to the column of the same name on TypedTable. The Impl
        // methods go through these virtual properties rather than through TypedTable, so a
        // subclass that overrides one redirects both the read and the write for that field.
        return TypedTable.AddressIDColumn;
			}
		}
		///<summary>
		/// The 'AddressID' property. 
		/// Allows nulls: False
		/// <para>
		/// Max length: 16
		///   </para>
		/// </summary>
		[DBDataType(typeof(Guid))]
		
    public virtual System.Guid AddressID {
		  // AddressID has no setter, and no method in this class writes AddressIDColumn. The key
		  // cannot be changed through this row's properties.
		  get {
		  		Guid íValue;
					if (GetInterceptor(
							"AddressID",
							delegate() { return GetAddressIDImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetAddressIDImpl();
					}
			}
		}

    private Guid GetAddressIDImpl() {
		    // The false flag matches the non-null Guid return type. The unboxing cast needs a
		    // boxed Guid, and a null or a boxed value of any other type would throw.
		    return (Guid)GetColumnValue(AddressIDColumn, typeof(Guid), false);
		}
						
		#endregion
		#region IsActive

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'IsActive'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn {
			get {
        return TypedTable.IsActiveColumn;
			}
		}
		///<summary>
		/// The 'IsActive' property. 
		/// Allows nulls: False
		/// </summary>
		[DBDataType(typeof(Boolean))]
		
    public virtual bool IsActive {
		  get {
		  		bool íValue;
					if (GetInterceptor(
							"IsActive",
							delegate() { return GetIsActiveImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetIsActiveImpl();
					}
			}
		  set {
					// The interceptor sees the raw bool before it reaches the column, as with
					// every other setter here.
					if (!SetInterceptor(
							"IsActive",
							value,
							delegate(bool newValue) { SetIsActiveImpl(newValue); })) {
						SetIsActiveImpl(value);
					}
			}
		}

    private bool GetIsActiveImpl() {
		    // This is a non-nullable read, as with AddressID. The cast to bool needs a boxed bool.
		    return (bool)GetColumnValue(IsActiveColumn, typeof(bool), false);
		}
		
		private void SetIsActiveImpl(bool value) {
			// A plain column write like this one raises no PropertyChanged in this class. Only the
			// Country relation setter raises one explicitly.
			SetColumnValue(IsActiveColumn, value);
		}
						
		#endregion
		#region Description

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'Description'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn {
			get {
        return TypedTable.DescriptionColumn;
			}
		}
    /// <summary>
		/// The 'Description' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 200
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(200)]
    
    public virtual string Description {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"Description",
							delegate() { return GetDescriptionImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetDescriptionImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"Description",
							value,
							delegate(string newValue) { SetDescriptionImpl(newValue); })) {
						SetDescriptionImpl(value);
					}
			}
		}

    private string GetDescriptionImpl() {
		    // True lets this column be read as null. The cast to string passes a null through
		    // unchanged, unlike the value-type casts used for IsActive or CreatedOn.
		    return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
		}
		
		private void SetDescriptionImpl(string value) {
			// MaxTextLength(200) is only an attribute on the property. This write path does no
			// length check, so a longer string reaches SetColumnValue as it is.
			SetColumnValue(DescriptionColumn, value);
		}
						
		#endregion
		#region Street1

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'Street1'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street1Column {
			get {
        return TypedTable.Street1Column;
			}
		}
    /// <summary>
		/// The 'Street1' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 50
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(50)]
    
		
    public virtual string Street1 {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"Street1",
							delegate() { return GetStreet1Impl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetStreet1Impl();
					}
			}
		  set {
					if (!SetInterceptor(
							"Street1",
							value,
							delegate(string newValue) { SetStreet1Impl(newValue); })) {
						SetStreet1Impl(value);
					}
			}
		}

    private string GetStreet1Impl() {
		    // This is the same nullable string read as Description. Only the column and the
		    // declared 50-character limit differ.
		    return (string)GetColumnValue(Street1Column, typeof(string), true);
		}
		
		private void SetStreet1Impl(string value) {
			// No trimming or length check is done before the write.
			SetColumnValue(Street1Column, value);
		}
						
		#endregion
		#region Street2

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'Street2'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street2Column {
			get {
        return TypedTable.Street2Column;
			}
		}
    /// <summary>
		/// The 'Street2' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 50
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(50)]
    
		
    public virtual string Street2 {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"Street2",
							delegate() { return GetStreet2Impl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetStreet2Impl();
					}
			}
		  set {
					if (!SetInterceptor(
							"Street2",
							value,
							delegate(string newValue) { SetStreet2Impl(newValue); })) {
						SetStreet2Impl(value);
					}
			}
		}

    private string GetStreet2Impl() {
		    // A null stored value comes back as a null string.
		    return (string)GetColumnValue(Street2Column, typeof(string), true);
		}
		
		private void SetStreet2Impl(string value) {
			SetColumnValue(Street2Column, value);
		}
						
		#endregion
		#region Street3

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'Street3'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street3Column {
			get {
        return TypedTable.Street3Column;
			}
		}
    /// <summary>
		/// The 'Street3' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 50
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(50)]
    
		
    public virtual string Street3 {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"Street3",
							delegate() { return GetStreet3Impl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetStreet3Impl();
					}
			}
		  set {
					if (!SetInterceptor(
							"Street3",
							value,
							delegate(string newValue) { SetStreet3Impl(newValue); })) {
						SetStreet3Impl(value);
					}
			}
		}

    private string GetStreet3Impl() {
		    // This follows Street1 and Street2 exactly. The three street lines are independent
		    // columns, and none of them is filled from another.
		    return (string)GetColumnValue(Street3Column, typeof(string), true);
		}
		
		private void SetStreet3Impl(string value) {
			SetColumnValue(Street3Column, value);
		}
						
		#endregion
		#region City

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'City'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CityColumn {
			get {
        return TypedTable.CityColumn;
			}
		}
    /// <summary>
		/// The 'City' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 50
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(50)]
    
		
    public virtual string City {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"City",
							delegate() { return GetCityImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetCityImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"City",
							value,
							delegate(string newValue) { SetCityImpl(newValue); })) {
						SetCityImpl(value);
					}
			}
		}

    private string GetCityImpl() {
		    // This is a nullable string read on CityColumn.
		    return (string)GetColumnValue(CityColumn, typeof(string), true);
		}
		
		private void SetCityImpl(string value) {
			SetColumnValue(CityColumn, value);
		}
						
		#endregion
		#region State

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'State'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StateColumn {
			get {
        return TypedTable.StateColumn;
			}
		}
    /// <summary>
		/// The 'State' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 50
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(50)]
    
		
    public virtual string State {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"State",
							delegate() { return GetStateImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetStateImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"State",
							value,
							delegate(string newValue) { SetStateImpl(newValue); })) {
						SetStateImpl(value);
					}
			}
		}

    private string GetStateImpl() {
		    // This is a nullable string read, declared with the same 50-character limit as the
		    // street and city columns.
		    return (string)GetColumnValue(StateColumn, typeof(string), true);
		}
		
		private void SetStateImpl(string value) {
			SetColumnValue(StateColumn, value);
		}
						
		#endregion
		#region PostCode

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'PostCode'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PostCodeColumn {
			get {
        return TypedTable.PostCodeColumn;
			}
		}
    /// <summary>
		/// The 'PostCode' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 20
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(20)]
    
		
    public virtual string PostCode {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"PostCode",
							delegate() { return GetPostCodeImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetPostCodeImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"PostCode",
							value,
							delegate(string newValue) { SetPostCodeImpl(newValue); })) {
						SetPostCodeImpl(value);
					}
			}
		}

    private string GetPostCodeImpl() {
		    // PostCode declares a 20-character limit, but like the others nothing here enforces
		    // it.
		    return (string)GetColumnValue(PostCodeColumn, typeof(string), true);
		}
		
		private void SetPostCodeImpl(string value) {
			SetColumnValue(PostCodeColumn, value);
		}
						
		#endregion
		#region CountryID

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'CountryID'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn {
			get {
        return TypedTable.CountryIDColumn;
			}
		}
		///<summary>
		/// The 'CountryID' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 16
		///   </para>
		/// </summary>
		[DBDataType(typeof(Guid))]
		
    public virtual System.Nullable<System.Guid> CountryID {
		  get {
		  		Guid? íValue;
					if (GetInterceptor(
							"CountryID",
							delegate() { return GetCountryIDImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetCountryIDImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"CountryID",
							value,
							delegate(Guid? newValue) { SetCountryIDImpl(newValue); })) {
						SetCountryIDImpl(value);
					}
			}
		}

    private Guid? GetCountryIDImpl() {
		    // The requested type is typeof(Guid) while the cast is to Guid?. A stored Guid unboxes
		    // into a Guid? that has a value, and a null becomes an empty Guid?.
		    return (Guid?)GetColumnValue(CountryIDColumn, typeof(Guid), true);
		}
		
		private void SetCountryIDImpl(Guid? value) {
			// This writes the same CountryIDColumn that SetCountryImpl fills. Changing CountryID
			// here raises no 'Country' notification of its own.
			SetColumnValue(CountryIDColumn, value);
		}
						
		#endregion
		#region Telephone

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'Telephone'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TelephoneColumn {
			get {
        return TypedTable.TelephoneColumn;
			}
		}
    /// <summary>
		/// The 'Telephone' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 50
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(50)]
    
		
    public virtual string Telephone {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"Telephone",
							delegate() { return GetTelephoneImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetTelephoneImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"Telephone",
							value,
							delegate(string newValue) { SetTelephoneImpl(newValue); })) {
						SetTelephoneImpl(value);
					}
			}
		}

    private string GetTelephoneImpl() {
		    // This is a nullable string read with a declared limit of 50.
		    return (string)GetColumnValue(TelephoneColumn, typeof(string), true);
		}
		
		private void SetTelephoneImpl(string value) {
			SetColumnValue(TelephoneColumn, value);
		}
						
		#endregion
		#region Fax

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'Fax'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FaxColumn {
			get {
        return TypedTable.FaxColumn;
			}
		}
    /// <summary>
		/// The 'Fax' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 50
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(50)]
    
		
    public virtual string Fax {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"Fax",
							delegate() { return GetFaxImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetFaxImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"Fax",
							value,
							delegate(string newValue) { SetFaxImpl(newValue); })) {
						SetFaxImpl(value);
					}
			}
		}

    private string GetFaxImpl() {
		    // The Fax read and write mirror Telephone on their own column.
		    return (string)GetColumnValue(FaxColumn, typeof(string), true);
		}
		
		private void SetFaxImpl(string value) {
			SetColumnValue(FaxColumn, value);
		}
						
		#endregion
		#region Notes

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'Notes'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NotesColumn {
			get {
        return TypedTable.NotesColumn;
			}
		}
    /// <summary>
		/// The 'Notes' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 1073741823
		///   </para>
		/// </summary>
    [DBDataType(typeof(string)), MaxTextLength(1073741823)]
    
		
    public virtual string Notes {
		  get {
		  		string íValue;
					if (GetInterceptor(
							"Notes",
							delegate() { return GetNotesImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetNotesImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"Notes",
							value,
							delegate(string newValue) { SetNotesImpl(newValue); })) {
						SetNotesImpl(value);
					}
			}
		}

    private string GetNotesImpl() {
		    // This is a nullable string read. The large MaxTextLength on the property plays no
		    // part in the read.
		    return (string)GetColumnValue(NotesColumn, typeof(string), true);
		}
		
		private void SetNotesImpl(string value) {
			// The value goes to SetColumnValue unchanged, whatever its length.
			SetColumnValue(NotesColumn, value);
		}
						
		#endregion
		#region CreatedOn

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'CreatedOn'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
			get {
        return TypedTable.CreatedOnColumn;
			}
		}
		///<summary>
		/// The 'CreatedOn' property. 
		/// Allows nulls: False
		/// </summary>
		[DBDataType(typeof(DateTime))]
		
    public virtual System.DateTime CreatedOn {
		  get {
		  		DateTime íValue;
					if (GetInterceptor(
							"CreatedOn",
							delegate() { return GetCreatedOnImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetCreatedOnImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"CreatedOn",
							value,
							delegate(DateTime newValue) { SetCreatedOnImpl(newValue); })) {
						SetCreatedOnImpl(value);
					}
			}
		}

    private DateTime GetCreatedOnImpl() {
		    // False here matches the non-nullable DateTime property. The cast needs a boxed
		    // DateTime, so a null would throw on unboxing.
		    return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}
		
		private void SetCreatedOnImpl(DateTime value) {
			// CreatedOn is writable like any other column. Nothing in this class sets it
			// automatically.
			SetColumnValue(CreatedOnColumn, value);
		}
						
		#endregion
		#region CreatedBy

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'CreatedBy'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn {
			get {
        return TypedTable.CreatedByColumn;
			}
		}
		///<summary>
		/// The 'CreatedBy' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 16
		///   </para>
		/// </summary>
		[DBDataType(typeof(Guid))]
		
    public virtual System.Nullable<System.Guid> CreatedBy {
		  get {
		  		Guid? íValue;
					if (GetInterceptor(
							"CreatedBy",
							delegate() { return GetCreatedByImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetCreatedByImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"CreatedBy",
							value,
							delegate(Guid? newValue) { SetCreatedByImpl(newValue); })) {
						SetCreatedByImpl(value);
					}
			}
		}

    private Guid? GetCreatedByImpl() {
		    // CreatedBy is nullable, so it uses the Guid? cast like CountryID.
		    return (Guid?)GetColumnValue(CreatedByColumn, typeof(Guid), true);
		}
		
		private void SetCreatedByImpl(Guid? value) {
			SetColumnValue(CreatedByColumn, value);
		}
						
		#endregion
		#region ModifiedOn

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'ModifiedOn'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
			get {
        return TypedTable.ModifiedOnColumn;
			}
		}
		///<summary>
		/// The 'ModifiedOn' property. 
		/// Allows nulls: True
		/// </summary>
		[DBDataType(typeof(DateTime))]
		
    public virtual System.Nullable<System.DateTime> ModifiedOn {
		  get {
		  		DateTime? íValue;
					if (GetInterceptor(
							"ModifiedOn",
							delegate() { return GetModifiedOnImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetModifiedOnImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"ModifiedOn",
							value,
							delegate(DateTime? newValue) { SetModifiedOnImpl(newValue); })) {
						SetModifiedOnImpl(value);
					}
			}
		}

    private DateTime? GetModifiedOnImpl() {
		    // A null ModifiedOn comes back as an empty DateTime?, while CreatedOn can never be
		    // read as null.
		    return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}
		
		private void SetModifiedOnImpl(DateTime? value) {
			SetColumnValue(ModifiedOnColumn, value);
		}
						
		#endregion
		#region ModifiedBy

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'ModifiedBy'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn {
			get {
        return TypedTable.ModifiedByColumn;
			}
		}
		///<summary>
		/// The 'ModifiedBy' property. 
		/// Allows nulls: True
		/// <para>
		/// Max length: 16
		///   </para>
		/// </summary>
		[DBDataType(typeof(Guid))]
		
    public virtual System.Nullable<System.Guid> ModifiedBy {
		  get {
		  		Guid? íValue;
					if (GetInterceptor(
							"ModifiedBy",
							delegate() { return GetModifiedByImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetModifiedByImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"ModifiedBy",
							value,
							delegate(Guid? newValue) { SetModifiedByImpl(newValue); })) {
						SetModifiedByImpl(value);
					}
			}
		}

    private Guid? GetModifiedByImpl() {
		    // This reads a nullable Guid, in the same form as CreatedBy.
		    return (Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true);
		}
		
		private void SetModifiedByImpl(Guid? value) {
			SetColumnValue(ModifiedByColumn, value);
		}
						
		#endregion
		#region RowVersion

    /// <summary>
    /// Gets the <see cref="DataColumn"/> named 'RowVersion'.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
			get {
        return TypedTable.RowVersionColumn;
			}
		}
		///<summary>
		/// The 'RowVersion' property. 
		/// Allows nulls: False
		/// </summary>
		[DBDataType(typeof(Int32))]
		
    public virtual int RowVersion {
		  get {
		  		int íValue;
					if (GetInterceptor(
							"RowVersion",
							delegate() { return GetRowVersionImpl(); }, 
							out íValue)) {
 						return íValue;
					} else {
						return GetRowVersionImpl();
					}
			}
		  set {
					if (!SetInterceptor(
							"RowVersion",
							value,
							delegate(int newValue) { SetRowVersionImpl(newValue); })) {
						SetRowVersionImpl(value);
					}
			}
		}

    private int GetRowVersionImpl() {
		    // typeof(Int32) is requested because the cast unboxes to exactly int. A boxed long or
		    // short would throw InvalidCastException even when its value fits.
		    return (int)GetColumnValue(RowVersionColumn, typeof(Int32), false);
		}
		
		private void SetRowVersionImpl(int value) {
			// RowVersion is written exactly as given. Nothing in this class increments it or
			// compares it.
			SetColumnValue(RowVersionColumn, value);
		}
						
		#endregion
		#region Static Fields

    /// <summary>
    /// The descriptors are typed to Address, not to this abstract row class. The second flag is
    /// true only on this descriptor, for AddressID, which is also the one scalar property without a
    /// setter.
    /// </summary>
    public static readonly EntityColumn AddressIDEntityColumn
      = new EntityColumn(typeof(Address), "AddressID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The first flag matches the nullable argument that the Impl method passes to GetColumnValue.
    /// It is false here, as in GetIsActiveImpl, and the same holds for every descriptor in this
    /// list.
    /// </summary>
    public static readonly EntityColumn IsActiveEntityColumn
      = new EntityColumn(typeof(Address), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn
      = new EntityColumn(typeof(Address), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street1EntityColumn
      = new EntityColumn(typeof(Address), "Street1", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street2EntityColumn
      = new EntityColumn(typeof(Address), "Street2", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street3EntityColumn
      = new EntityColumn(typeof(Address), "Street3", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CityEntityColumn
      = new EntityColumn(typeof(Address), "City", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn StateEntityColumn
      = new EntityColumn(typeof(Address), "State", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PostCodeEntityColumn
      = new EntityColumn(typeof(Address), "PostCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The flag is true here, in line with the Guid? property and the true passed in
    /// GetCountryIDImpl.
    /// </summary>
    public static readonly EntityColumn CountryIDEntityColumn
      = new EntityColumn(typeof(Address), "CountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TelephoneEntityColumn
      = new EntityColumn(typeof(Address), "Telephone", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FaxEntityColumn
      = new EntityColumn(typeof(Address), "Fax", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NotesEntityColumn
      = new EntityColumn(typeof(Address), "Notes", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// CreatedOn is one of the four descriptors whose first flag is false, with AddressID, IsActive
    /// and RowVersion.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn
      = new EntityColumn(typeof(Address), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn
      = new EntityColumn(typeof(Address), "CreatedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn
      = new EntityColumn(typeof(Address), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn
      = new EntityColumn(typeof(Address), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Every descriptor in this list uses ReadWrite access and sets its third flag to false.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn
      = new EntityColumn(typeof(Address), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
	}
}
