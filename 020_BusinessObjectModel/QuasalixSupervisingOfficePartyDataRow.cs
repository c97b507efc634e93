/*
 * Maps one row of the party table onto typed properties. Each value property reads or writes its
 * own DataColumn, which it finds through TypedTable, and each relation property fetches a parent
 * or child entity through a named EntityRelations entry using
 * PersistenceManager.DefaultQueryStrategy. Every public getter first offers the read to
 * GetInterceptor, passing a delegate to its private Impl method, and calls that Impl itself only
 * when the interceptor returns false; setters do the same with SetInterceptor. The Account,
 * Country and PartyType setters write the related entity's key into AccountID, CountryID and
 * PartyTypeID, so each relation shares its column with a scalar property. SqlWhereClause pins this
 * entity to one fixed PartyTypeID, and the static EntityColumn fields describe each column's type
 * and flags.
 */
using System;
using System.ComponentModel;
using System.Data;

// WARNING: This file is generated. Do not modify directly.

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// The representation of a row of data in the QuasalixSupervisingOfficePartyDataTable.
  /// Use this class as the base class for custom entity types.
  /// </summary>

  [Serializable]
  public abstract class QuasalixSupervisingOfficePartyDataRow : DeclarationPartyBase, FensaFen.Persistence.Rdb.IRdbEntity {

    #region Constructors

    // This constructor is invoked by the framework. It should not be invoked directly.

    protected QuasalixSupervisingOfficePartyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}



    #endregion

    #region Public Members

    /// <summary>
    /// Every *Column property below resolves through this getter, so each column lookup depends on
    /// the row belonging to a QuasalixSupervisingOfficePartyDataTable. The explicit cast throws
    /// InvalidCastException when the row's table is of another type.
    /// </summary>
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public QuasalixSupervisingOfficePartyDataTable TypedTable {
      get {
        // Casting this to DataRow first binds the call to DataRow.Table itself, so a Table member
        // declared lower in the hierarchy cannot be picked up instead.
        return (QuasalixSupervisingOfficePartyDataTable)((DataRow)this).Table;
      }
    }

    /// <summary>
    /// Static, so a caller can get the table type from the row type alone without an instance. It
    /// returns the same type that TypedTable casts to, so the two must be kept in step.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(QuasalixSupervisingOfficePartyDataTable);
    }

    /// <summary>
    /// A fixed SQL filter that limits this entity to rows whose PartyTypeID equals one constant
    /// GUID. Because it is virtual, a subclass may return a different clause. PartyType and
    /// PartyTypeID below are both writable, so a row whose type is changed to another GUID no
    /// longer satisfies this clause.
    /// </summary>
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "PartyTypeID = '3284EF97-3441-4B0F-8DEA-9B9100E0F582'";
      }
    }

    /// <summary>
    /// Returns a constant false. Because it is virtual, a subclass can return true instead without
    /// changing any other member here.
    /// </summary>
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    #endregion

    #region Relations

    /// <summary>
    /// Gets the DeclarationItemParty instance that is related to this entity through the QuasalixSupervisingOfficeParty_DeclarationItemParty relation.
    /// </summary>
    [global::FensaFen.Persistence.RelationProperty("QuasalixSupervisingOfficeParty_DeclarationItemParty", global::FensaFen.Persistence.QueryDirection.ChildQuery)]
    public virtual DeclarationItemParty DeclarationItemParty {
      // Read-only child relation. If GetInterceptor returns true, its out value is returned as is,
      // even when that value is null. Only on false does the getter run the child query itself
      // through GetDeclarationItemPartyImpl.
      get {
        DeclarationItemParty value;
        if (this.GetInterceptor<DeclarationItemParty>("DeclarationItemParty", delegate { return this.GetDeclarationItemPartyImpl(); }, out value)) {
          return value;
        }
        return GetDeclarationItemPartyImpl();
      }
    }

    /// <summary>
    /// GetChild is typed to a single DeclarationItemParty, so this relation yields one related
    /// entity rather than a list. It always uses the default query strategy, with no way to pass
    /// another one.
    /// </summary>
    private DeclarationItemParty GetDeclarationItemPartyImpl() {
      return this.GetChild<DeclarationItemParty>(EntityRelations.QuasalixSupervisingOfficeParty_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Gets the SadHeaderParty instance that is related to this entity through the QuasalixSupervisingOfficeParty_SadHeaderParty relation.
    /// </summary>
    [global::FensaFen.Persistence.RelationProperty("QuasalixSupervisingOfficeParty_SadHeaderParty", global::FensaFen.Persistence.QueryDirection.ChildQuery)]
    public virtual SadHeaderParty SadHeaderParty {
      // Same interceptor-then-fallback shape as DeclarationItemParty. There is no setter, so this
      // link can only be read from this side.
      get {
        SadHeaderParty value;
        if (this.GetInterceptor<SadHeaderParty>("SadHeaderParty", delegate { return this.GetSadHeaderPartyImpl(); }, out value)) {
          return value;
        }
        return GetSadHeaderPartyImpl();
      }
    }

    /// <summary>
    /// Follows QuasalixSupervisingOfficeParty_SadHeaderParty downward with GetChild and the default
    /// query strategy, returning a single SadHeaderParty.
    /// </summary>
    private SadHeaderParty GetSadHeaderPartyImpl() {
      return this.GetChild<SadHeaderParty>(EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Gets/sets the Account instance that is related to this entity through the Account_QuasalixSupervisingOfficeParty relation.
    /// </summary>
    [global::FensaFen.Persistence.RelationProperty("Account_QuasalixSupervisingOfficeParty", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
    public virtual Account Account {
      // Reads follow Account_QuasalixSupervisingOfficeParty upward with GetParent, while writes
      // change AccountIDColumn. The relation property and the AccountID property therefore meet in
      // that one column.
      get {
        global::CYRETIX.Sequoia.BusinessObjectModel.Account value = null;
        if (this.GetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.Account>("Account", delegate { return this.GetAccountImpl(); }, out value)) {
          return value;
        }
        return GetAccountImpl();
      }
      // When SetInterceptor returns true, the direct SetAccountImpl call is skipped, so the column
      // changes only if the interceptor runs the delegate it was given. When it returns false, the
      // write happens here.
      set {
        if (!this.SetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.Account>("Account", value, delegate { SetAccountImpl(value); })) {
          SetAccountImpl(value);
        }
      }
    }

    private Account GetAccountImpl() {
      return this.GetParent<Account>(EntityRelations.Account_QuasalixSupervisingOfficeParty, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// A null value clears AccountID with SetNull. Otherwise SetColumnValue receives this row's
    /// AccountIDColumn, the related Account and that Account's own AccountIDColumn, so the key is
    /// taken from the parent row. PropertyChanged for "Account" is raised in both branches, after
    /// the column write.
    /// </summary>
    private void SetAccountImpl(global::CYRETIX.Sequoia.BusinessObjectModel.Account value) {
      if (value == null) {
        SetNull(AccountIDColumn);
      } else {
        SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
    }

    /// <summary>
    /// Gets/sets the Country instance that is related to this entity through the Country_QuasalixSupervisingOfficeParty relation.
    /// </summary>
    [global::FensaFen.Persistence.RelationProperty("Country_QuasalixSupervisingOfficeParty", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
    public virtual Country Country {
      // Same pattern as Account: the value is found with GetParent over
      // Country_QuasalixSupervisingOfficeParty unless the interceptor supplies it first.
      get {
        global::CYRETIX.Sequoia.BusinessObjectModel.Country value = null;
        if (this.GetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.Country>("Country", delegate { return this.GetCountryImpl(); }, out value)) {
          return value;
        }
        return GetCountryImpl();
      }
      // The direct SetCountryImpl call runs only when SetInterceptor returns false.
      set {
        if (!this.SetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.Country>("Country", value, delegate { SetCountryImpl(value); })) {
          SetCountryImpl(value);
        }
      }
    }

    private Country GetCountryImpl() {
      return this.GetParent<Country>(EntityRelations.Country_QuasalixSupervisingOfficeParty, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Null clears CountryIDColumn. Otherwise the key is copied from the Country's own
    /// CountryIDColumn. Either way, PropertyChanged for "Country" follows the write.
    /// </summary>
    private void SetCountryImpl(global::CYRETIX.Sequoia.BusinessObjectModel.Country value) {
      if (value == null) {
        SetNull(CountryIDColumn);
      } else {
        SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country"));
    }

    /// <summary>
    /// Gets/sets the PartyType instance that is related to this entity through the PartyType_QuasalixSupervisingOfficeParty relation.
    /// </summary>
    [global::FensaFen.Persistence.RelationProperty("PartyType_QuasalixSupervisingOfficeParty", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
    public virtual PartyType PartyType {
      // Parent lookup over PartyType_QuasalixSupervisingOfficeParty, guarded by the same
      // interceptor check as the other relations.
      get {
        global::CYRETIX.Sequoia.BusinessObjectModel.PartyType value = null;
        if (this.GetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.PartyType>("PartyType", delegate { return this.GetPartyTypeImpl(); }, out value)) {
          return value;
        }
        return GetPartyTypeImpl();
      }
      // Setting PartyType rewrites PartyTypeIDColumn, the column that SqlWhereClause filters on.
      // Assigning a PartyType whose key differs from the constant in that clause leaves a row that
      // the filtered query would not return.
      set {
        if (!this.SetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.PartyType>("PartyType", value, delegate { SetPartyTypeImpl(value); })) {
          SetPartyTypeImpl(value);
        }
      }
    }

    private PartyType GetPartyTypeImpl() {
      return this.GetParent<PartyType>(EntityRelations.PartyType_QuasalixSupervisingOfficeParty, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Null clears PartyTypeIDColumn. Otherwise the key is taken from the PartyType's
    /// PartyTypeIDColumn. PropertyChanged for "PartyType" is raised after either branch.
    /// </summary>
    private void SetPartyTypeImpl(global::CYRETIX.Sequoia.BusinessObjectModel.PartyType value) {
      if (value == null) {
        SetNull(PartyTypeIDColumn);
      } else {
        SetColumnValue(PartyTypeIDColumn, value, value.PartyTypeIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PartyType"));
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// PartyID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn PartyIDColumn {
      // Virtual, so a subclass can bind PartyID to another column. GetPartyIDImpl reads through
      // this property, not through TypedTable directly, so an override changes the read too.
      get { return TypedTable.PartyIDColumn; }
    }

    /// <summary>
    /// Gets the value for the PartyID property.
    /// </summary>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid PartyID {
      // PartyID has a getter only. It is the one value property here with no setter, and the only
      // column whose EntityColumn below has true in the fifth argument.
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("PartyID", delegate { return this.GetPartyIDImpl(); }, out value)) {
          return value;
        }
        return GetPartyIDImpl();
      }
    }

    /// <summary>
    /// Passes false as the third argument and unboxes to Guid, so the column must hold a Guid.
    /// Unboxing a null result to Guid would throw NullReferenceException.
    /// </summary>
    private System.Guid GetPartyIDImpl() {
      return (System.Guid) GetColumnValue(PartyIDColumn, typeof(System.Guid), false);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// PartyTypeID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn PartyTypeIDColumn {
      get { return TypedTable.PartyTypeIDColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the PartyTypeID property.
    /// </summary>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> PartyTypeID {
      // Nullable counterpart of PartyID. The interceptor may supply the value; otherwise it is
      // read from the column.
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("PartyTypeID", delegate { return this.GetPartyTypeIDImpl(); }, out value)) {
          return value;
        }
        return GetPartyTypeIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("PartyTypeID", value, delegate { SetPartyTypeIDImpl(value); })) {
          SetPartyTypeIDImpl(value);
        }
      }
    }

    /// <summary>
    /// Passes true and casts to Guid?, so a boxed Guid becomes a value and a null result becomes an
    /// empty Guid? instead of throwing.
    /// </summary>
    private System.Nullable<System.Guid> GetPartyTypeIDImpl() {
      return (System.Nullable<System.Guid>) GetColumnValue(PartyTypeIDColumn, typeof(System.Guid), true);
    }

    /// <summary>
    /// Writes the nullable value straight to the column. Unlike SetPartyTypeImpl, it raises no
    /// PropertyChanged event for PartyType, although both change the same column.
    /// </summary>
    private void SetPartyTypeIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(PartyTypeIDColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// AccountID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn AccountIDColumn {
      get { return TypedTable.AccountIDColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the AccountID property.
    /// </summary>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> AccountID {
      // Reads the raw foreign-key value that the Account relation writes. The interceptor is
      // consulted first, as for every property here.
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("AccountID", delegate { return this.GetAccountIDImpl(); }, out value)) {
          return value;
        }
        return GetAccountIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("AccountID", value, delegate { SetAccountIDImpl(value); })) {
          SetAccountIDImpl(value);
        }
      }
    }

    /// <summary>
    /// Like the other nullable Guid reads, this passes true and casts to Guid?, so an empty column
    /// is tolerated.
    /// </summary>
    private System.Nullable<System.Guid> GetAccountIDImpl() {
      return (System.Nullable<System.Guid>) GetColumnValue(AccountIDColumn, typeof(System.Guid), true);
    }

    /// <summary>
    /// A direct key write that does not raise the "Account" notification. Code that listens for the
    /// relation property will not see this change through it.
    /// </summary>
    private void SetAccountIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(AccountIDColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// CountryID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn CountryIDColumn {
      get { return TypedTable.CountryIDColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the CountryID property.
    /// </summary>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> CountryID {
      // Raw CountryID value shared with the Country relation property above.
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("CountryID", delegate { return this.GetCountryIDImpl(); }, out value)) {
          return value;
        }
        return GetCountryIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("CountryID", value, delegate { SetCountryIDImpl(value); })) {
          SetCountryIDImpl(value);
        }
      }
    }

    /// <summary>
    /// Nullable read: passes true, and the Guid? cast accepts a null result.
    /// </summary>
    private System.Nullable<System.Guid> GetCountryIDImpl() {
      return (System.Nullable<System.Guid>) GetColumnValue(CountryIDColumn, typeof(System.Guid), true);
    }

    /// <summary>
    /// Writes only the column. No PropertyChanged event for "Country" is raised from here.
    /// </summary>
    private void SetCountryIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(CountryIDColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// TradersIdentityNumber property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn TradersIdentityNumberColumn {
      // String column. The reading and writing pattern matches the other nullable columns, passing
      // true on read.
      get { return TypedTable.TradersIdentityNumberColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the TradersIdentityNumber property.
    /// </summary>
    [global::FensaFen.Util.MaxTextLengthAttribute(17)]
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.String))]
    public virtual string TradersIdentityNumber {
      // MaxTextLength 17 is metadata on the property. The setter hands the string to
      // SetColumnValue without checking its length here, so a longer value passes this class
      // unchecked.
      get {
        string value;
        if (this.GetInterceptor<string>("TradersIdentityNumber", delegate { return this.GetTradersIdentityNumberImpl(); }, out value)) {
          return value;
        }
        return GetTradersIdentityNumberImpl();
      }
      set {
        if (!this.SetInterceptor<string>("TradersIdentityNumber", value, delegate { SetTradersIdentityNumberImpl(value); })) {
          SetTradersIdentityNumberImpl(value);
        }
      }
    }

    /// <summary>
    /// Passes true, as for the other nullable columns, and the string cast accepts a null result
    /// unchanged.
    /// </summary>
    private string GetTradersIdentityNumberImpl() {
      return (string) GetColumnValue(TradersIdentityNumberColumn, typeof(System.String), true);
    }

    private void SetTradersIdentityNumberImpl(string value) {
      SetColumnValue(TradersIdentityNumberColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// Name property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn NameColumn {
      get { return TypedTable.NameColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the Name property.
    /// </summary>
    [global::FensaFen.Util.MaxTextLengthAttribute(35)]
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.String))]
    public virtual string Name {
      // Name, ShortCode, Street and City all carry MaxTextLength 35, and PostCode carries 9. None
      // of their setters checks the length in this class.
      get {
        string value;
        if (this.GetInterceptor<string>("Name", delegate { return this.GetNameImpl(); }, out value)) {
          return value;
        }
        return GetNameImpl();
      }
      set {
        if (!this.SetInterceptor<string>("Name", value, delegate { SetNameImpl(value); })) {
          SetNameImpl(value);
        }
      }
    }

    /// <summary>
    /// Same nullable string read as TradersIdentityNumber, with true as the third argument.
    /// </summary>
    private string GetNameImpl() {
      return (string) GetColumnValue(NameColumn, typeof(System.String), true);
    }

    private void SetNameImpl(string value) {
      SetColumnValue(NameColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// ShortCode property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn ShortCodeColumn {
      get { return TypedTable.ShortCodeColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the ShortCode property.
    /// </summary>
    [global::FensaFen.Util.MaxTextLengthAttribute(35)]
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.String))]
    public virtual string ShortCode {
      get {
        string value;
        if (this.GetInterceptor<string>("ShortCode", delegate { return this.GetShortCodeImpl(); }, out value)) {
          return value;
        }
        return GetShortCodeImpl();
      }
      set {
        if (!this.SetInterceptor<string>("ShortCode", value, delegate { SetShortCodeImpl(value); })) {
          SetShortCodeImpl(value);
        }
      }
    }

    private string GetShortCodeImpl() {
      return (string) GetColumnValue(ShortCodeColumn, typeof(System.String), true);
    }

    private void SetShortCodeImpl(string value) {
      SetColumnValue(ShortCodeColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// Street property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn StreetColumn {
      get { return TypedTable.StreetColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the Street property.
    /// </summary>
    [global::FensaFen.Util.MaxTextLengthAttribute(35)]
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.String))]
    public virtual string Street {
      get {
        string value;
        if (this.GetInterceptor<string>("Street", delegate { return this.GetStreetImpl(); }, out value)) {
          return value;
        }
        return GetStreetImpl();
      }
      set {
        if (!this.SetInterceptor<string>("Street", value, delegate { SetStreetImpl(value); })) {
          SetStreetImpl(value);
        }
      }
    }

    private string GetStreetImpl() {
      return (string) GetColumnValue(StreetColumn, typeof(System.String), true);
    }

    private void SetStreetImpl(string value) {
      SetColumnValue(StreetColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// City property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn CityColumn {
      get { return TypedTable.CityColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the City property.
    /// </summary>
    [global::FensaFen.Util.MaxTextLengthAttribute(35)]
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.String))]
    public virtual string City {
      get {
        string value;
        if (this.GetInterceptor<string>("City", delegate { return this.GetCityImpl(); }, out value)) {
          return value;
        }
        return GetCityImpl();
      }
      set {
        if (!this.SetInterceptor<string>("City", value, delegate { SetCityImpl(value); })) {
          SetCityImpl(value);
        }
      }
    }

    private string GetCityImpl() {
      return (string) GetColumnValue(CityColumn, typeof(System.String), true);
    }

    private void SetCityImpl(string value) {
      SetColumnValue(CityColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// PostCode property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn PostCodeColumn {
      get { return TypedTable.PostCodeColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the PostCode property.
    /// </summary>
    [global::FensaFen.Util.MaxTextLengthAttribute(9)]
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.String))]
    public virtual string PostCode {
      // PostCode has the tightest text limit of the string properties, 9, held only as attribute
      // metadata on this property.
      get {
        string value;
        if (this.GetInterceptor<string>("PostCode", delegate { return this.GetPostCodeImpl(); }, out value)) {
          return value;
        }
        return GetPostCodeImpl();
      }
      set {
        if (!this.SetInterceptor<string>("PostCode", value, delegate { SetPostCodeImpl(value); })) {
          SetPostCodeImpl(value);
        }
      }
    }

    private string GetPostCodeImpl() {
      return (string) GetColumnValue(PostCodeColumn, typeof(System.String), true);
    }

    private void SetPostCodeImpl(string value) {
      SetColumnValue(PostCodeColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that corresponds to (i.e. is bound to) the
    /// RowVersion property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Gets/sets the value for the RowVersion property.
    /// </summary>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Int32))]
    public virtual int RowVersion {
      // Non-nullable int, read with false like PartyID. Unlike PartyID, it has a public setter, so
      // callers can overwrite the stored value.
      get {
        int value;
        if (this.GetInterceptor<int>("RowVersion", delegate { return this.GetRowVersionImpl(); }, out value)) {
          return value;
        }
        return GetRowVersionImpl();
      }
      set {
        if (!this.SetInterceptor<int>("RowVersion", value, delegate { SetRowVersionImpl(value); })) {
          SetRowVersionImpl(value);
        }
      }
    }

    /// <summary>
    /// Unboxes to int, so a null from GetColumnValue would throw NullReferenceException here. The
    /// column must always hold a value.
    /// </summary>
    private int GetRowVersionImpl() {
      return (int) GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
    }

    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }

    #endregion

    #region Public Static Members

    #region EntityColumns

    /// <summary>
    /// Static descriptors, one for each value property, all naming QuasalixSupervisingOfficeParty
    /// as owner and ReadWrite as access. The fourth argument is false only for PartyID and
    /// RowVersion, the two columns read with false in their Impl getters, and true for the others.
    /// Only PartyID has true in the fifth argument.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn PartyIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "PartyID", typeof(System.Guid), false, true, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly global::FensaFen.Persistence.EntityColumn PartyTypeIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "PartyTypeID", typeof(System.Guid), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly global::FensaFen.Persistence.EntityColumn AccountIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "AccountID", typeof(System.Guid), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly global::FensaFen.Persistence.EntityColumn CountryIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "CountryID", typeof(System.Guid), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The string descriptors carry only the type. The length limits stay in the MaxTextLength
    /// attributes on the properties.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn TradersIdentityNumberEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "TradersIdentityNumber", typeof(System.String), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly global::FensaFen.Persistence.EntityColumn NameEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "Name", typeof(System.String), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly global::FensaFen.Persistence.EntityColumn ShortCodeEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "ShortCode", typeof(System.String), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly global::FensaFen.Persistence.EntityColumn StreetEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "Street", typeof(System.String), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly global::FensaFen.Persistence.EntityColumn CityEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "City", typeof(System.String), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly global::FensaFen.Persistence.EntityColumn PostCodeEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "PostCode", typeof(System.String), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    /// <summary>
    /// RowVersion is described as Int32 with false in the fourth argument, matching the int
    /// property and its non-null read. A change to the type or nullability on one side must be
    /// mirrored on the other.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(QuasalixSupervisingOfficeParty), "RowVersion", typeof(System.Int32), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    #endregion EntityColumns

    #endregion Public Static Members

  }
}
