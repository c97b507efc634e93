/*
 * Exposes one row of NctsPartyDataTable as a typed entity: scalar properties read and write the
 * row's columns, and relation properties look up the linked Account, Country and NctsPartyType
 * parents and several child entities through the persistence layer. Each data and relation
 * property getter first hands the call to GetInterceptor together with a delegate to its private
 * ...Impl method, and runs that Impl itself only when the interceptor reports it supplied nothing;
 * setters follow the same pattern through SetInterceptor. The Impl methods reach columns through
 * the ...Column properties, which resolve via TypedTable, so the row must sit in a
 * NctsPartyDataTable. A relation setter and its matching ID property share one foreign key column,
 * so writing either changes what the other returns. Static EntityColumn fields give each of the
 * eleven columns a name, type, flags and access mode for the NctsParty entity type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents a row of the <see cref="NctsPartyDataTable" />.
  /// </summary>
  /// <remarks>
  /// This class exposes the table's row properties.
  /// </remarks>
  [Serializable()]
  public abstract class NctsPartyDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Initializes a new instance of the NctsPartyDataRow class.
    /// </summary>
    protected NctsPartyDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
{}
 
    /// <summary>
    /// Gets the typed table to which this row belongs.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public NctsPartyDataTable TypedTable {
      // The cast throws InvalidCastException if the row belongs to a table of any other type, and
      // every ...Column property below depends on this getter.
      get { return (NctsPartyDataTable)Table; }
    }
    /// <summary>
    /// Gets the type of the typed table to which this row belongs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static, so callers can learn the table type without a row instance.
      return typeof(NctsPartyDataTable);
    }

    /// <summary>
    /// Gets the SQL WHERE clause to be used for queries over this entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        // Virtual so a derived row type can supply its own clause; this base supplies an empty
        // string.
        return "";
      }
    }

    /// <summary>
    /// Gets whether or not distinct queries should be performed over this entity.
    /// </summary>
    /// <remarks>
    /// Note that setting this value to true could adversely affect query performance.
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        // A derived row type can override this to return true; this base never requests distinct
        // queries.
        return false;
      }
    }

    /// <summary>
    /// The relation name in the attribute is the same one passed to GetChild in
    /// GetNctsArrivalPartyImpl, so the two must be renamed together.
    /// </summary>
    [RelationProperty("NctsParty_NctsArrivalParty", QueryDirection.ParentQuery)]
    internal virtual NctsArrivalParty NctsArrivalParty {
      get 
      {
        NctsArrivalParty returnValue;
        
        // The delegate lets the interceptor call the real lookup itself; when it returns true its
        // out value is the result and the direct lookup below is skipped.
        if (GetInterceptor<NctsArrivalParty>("NctsArrivalParty", new PropertyGetterCore<NctsArrivalParty>(GetNctsArrivalPartyImpl), out returnValue)) {
          return returnValue;
        }

        // Reached only when no interceptor handled the read, so the related entity is fetched
        // directly.
        return GetNctsArrivalPartyImpl();
      }
    }

    private NctsArrivalParty GetNctsArrivalPartyImpl() {
      // Looks up the related NctsArrivalParty through the NctsParty_NctsArrivalParty relation
      // under the persistence manager's default query strategy; this property is internal and has
      // no setter, so the link cannot be changed from here.
      return GetChild<NctsArrivalParty>(EntityRelations.NctsParty_NctsArrivalParty, PersistenceManager.DefaultQueryStrategy);
    }

    [RelationProperty("NctsParty_NctsDeclarationHeaderParty", QueryDirection.ParentQuery)]
    internal virtual NctsDeclarationHeaderParty NctsDeclarationHeaderParty {
      get 
      {
        NctsDeclarationHeaderParty returnValue;
        
        // Same interception pattern as NctsArrivalParty: a true result short-circuits the direct
        // lookup.
        if (GetInterceptor<NctsDeclarationHeaderParty>("NctsDeclarationHeaderParty", new PropertyGetterCore<NctsDeclarationHeaderParty>(GetNctsDeclarationHeaderPartyImpl), out returnValue)) {
          return returnValue;
        }

        return GetNctsDeclarationHeaderPartyImpl();
      }
    }

    private NctsDeclarationHeaderParty GetNctsDeclarationHeaderPartyImpl() {
      // Child lookup through the NctsParty_NctsDeclarationHeaderParty relation with the default
      // query strategy.
      return GetChild<NctsDeclarationHeaderParty>(EntityRelations.NctsParty_NctsDeclarationHeaderParty, PersistenceManager.DefaultQueryStrategy);
    }

    [RelationProperty("NctsParty_NctsDeclarationItemParty", QueryDirection.ParentQuery)]
    internal virtual NctsDeclarationItemParty NctsDeclarationItemParty {
      get 
      {
        NctsDeclarationItemParty returnValue;
        
        // A true return means the interceptor produced the value; otherwise the lookup below runs.
        if (GetInterceptor<NctsDeclarationItemParty>("NctsDeclarationItemParty", new PropertyGetterCore<NctsDeclarationItemParty>(GetNctsDeclarationItemPartyImpl), out returnValue)) {
          return returnValue;
        }

        return GetNctsDeclarationItemPartyImpl();
      }
    }

    private NctsDeclarationItemParty GetNctsDeclarationItemPartyImpl() {
      // Child lookup through the NctsParty_NctsDeclarationItemParty relation with the default
      // query strategy.
      return GetChild<NctsDeclarationItemParty>(EntityRelations.NctsParty_NctsDeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Unlike the three internal child properties above, this relation is public and writable, and
    /// it is stored in this row's own AccountID column.
    /// </summary>
    [RelationProperty("Account_NctsParty", QueryDirection.ParentQuery)]
    public virtual Account Account {
      get 
      {
        Account returnValue;
        
        // Returns the interceptor's value when it reports one; otherwise falls through to
        // GetAccountImpl.
        if (GetInterceptor<Account>("Account", new PropertyGetterCore<Account>(GetAccountImpl), out returnValue)) {
          return returnValue;
        }

        return GetAccountImpl();
      }
      set {
        // SetInterceptor returns true when it has handled the assignment itself, so SetAccountImpl
        // runs only when it returns false.
        if (!SetInterceptor<Account>("Account", value, new PropertySetterCore<Account>(SetAccountImpl))) {
          SetAccountImpl(value);
        }
      }
    }

    private Account GetAccountImpl() {
      // Resolves the parent Account through the Account_NctsParty relation; because SetAccountImpl
      // writes AccountIDColumn, the result follows whatever the AccountID property last stored.
      return GetParent<Account>(EntityRelations.Account_NctsParty, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAccountImpl(Account value) {
      // Clearing the relation stores null in AccountIDColumn, after which AccountID reads back as
      // a Guid? with no value.
      if (value == null) {
        SetNull(AccountIDColumn);
      }
      else {
        // Passes this row's column, the parent row and the parent's own AccountIDColumn together,
        // tying this row's foreign key to the parent's key column; for example, assigning an
        // Account whose key is K leaves AccountID reporting K.
        SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
      }

      // Raised after the column write in both branches, so listeners bound to "Account" see the
      // new parent; the plain AccountID setter below makes no such call itself.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
    }

    [RelationProperty("Country_NctsParty", QueryDirection.ParentQuery)]
    public virtual Country Country {
      get 
      {
        Country returnValue;
        
        // Same interception pattern as Account: a true return supplies the value without the
        // direct lookup.
        if (GetInterceptor<Country>("Country", new PropertyGetterCore<Country>(GetCountryImpl), out returnValue)) {
          return returnValue;
        }

        return GetCountryImpl();
      }
      set {
        // A false return from SetInterceptor means nothing handled the assignment, so the direct
        // write runs.
        if (!SetInterceptor<Country>("Country", value, new PropertySetterCore<Country>(SetCountryImpl))) {
          SetCountryImpl(value);
        }
      }
    }

    private Country GetCountryImpl() {
      // Resolves the parent Country through the Country_NctsParty relation; it shares
      // CountryIDColumn with the CountryID property.
      return GetParent<Country>(EntityRelations.Country_NctsParty, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetCountryImpl(Country value) {
      // A null Country clears CountryIDColumn, so CountryID then reads back as a Guid? with no
      // value.
      if (value == null) {
        SetNull(CountryIDColumn);
      }
      else {
        // Links this row's CountryIDColumn to the given Country's own CountryIDColumn, in the same
        // way SetAccountImpl does for accounts.
        SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
      }

      // Raised in both branches after the column changes, so bindings on "Country" refresh.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country"));
    }

    [RelationProperty("NctsPartyType_NctsParty", QueryDirection.ParentQuery)]
    public virtual NctsPartyType NctsPartyType {
      get 
      {
        NctsPartyType returnValue;
        
        // A true return from the interceptor supplies the party type; otherwise the direct lookup
        // below runs.
        if (GetInterceptor<NctsPartyType>("NctsPartyType", new PropertyGetterCore<NctsPartyType>(GetNctsPartyTypeImpl), out returnValue)) {
          return returnValue;
        }

        return GetNctsPartyTypeImpl();
      }
      set {
        // The direct write runs only when SetInterceptor returns false.
        if (!SetInterceptor<NctsPartyType>("NctsPartyType", value, new PropertySetterCore<NctsPartyType>(SetNctsPartyTypeImpl))) {
          SetNctsPartyTypeImpl(value);
        }
      }
    }

    private NctsPartyType GetNctsPartyTypeImpl() {
      // Resolves the parent through the NctsPartyType_NctsParty relation from the value in
      // NctsPartyTypeIDColumn, the same column the NctsPartyTypeID property reads.
      return GetParent<NctsPartyType>(EntityRelations.NctsPartyType_NctsParty, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetNctsPartyTypeImpl(NctsPartyType value) {
      // Passing null stores null in a column whose getter reads it as a non-nullable Guid, so
      // NctsPartyTypeID cannot report that state as null.
      if (value == null) {
        SetNull(NctsPartyTypeIDColumn);
      }
      else {
        // Links NctsPartyTypeIDColumn to the given party type's own key column.
        SetColumnValue(NctsPartyTypeIDColumn, value, value.NctsPartyTypeIDColumn);
      }

      // Raised after the column write so listeners on "NctsPartyType" see the change.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsPartyType"));
    }

    [RelationProperty("NctsParty_NctsUnloadingRemarksHeader", QueryDirection.ParentQuery)]
    public virtual NctsUnloadingRemarksHeader NctsUnloadingRemarksHeader {
      get 
      {
        NctsUnloadingRemarksHeader returnValue;
        
        // The interceptor may answer the read; otherwise the child lookup runs.
        if (GetInterceptor<NctsUnloadingRemarksHeader>("NctsUnloadingRemarksHeader", new PropertyGetterCore<NctsUnloadingRemarksHeader>(GetNctsUnloadingRemarksHeaderImpl), out returnValue)) {
          return returnValue;
        }

        return GetNctsUnloadingRemarksHeaderImpl();
      }
    }

    private NctsUnloadingRemarksHeader GetNctsUnloadingRemarksHeaderImpl() {
      // Child lookup through NctsParty_NctsUnloadingRemarksHeader; unlike the other child
      // relations this one is public, yet it still has no setter.
      return GetChild<NctsUnloadingRemarksHeader>(EntityRelations.NctsParty_NctsUnloadingRemarksHeader, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the NctsPartyID property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn NctsPartyIDColumn {
      // Virtual, and resolved through TypedTable, so it needs the row to be attached to a
      // NctsPartyDataTable.
      get { return TypedTable.NctsPartyIDColumn; }
    }

    /// <summary>
    /// NctsPartyID has only a getter, so callers cannot assign it through this class.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid NctsPartyID {
      get 
      {
        Guid returnValue;
        
        // Same interception pattern: a true return supplies the value, otherwise the column is
        // read directly.
        if (GetInterceptor<Guid>("NctsPartyID", new PropertyGetterCore<Guid>(GetNctsPartyIDImpl), out returnValue)) {
          return returnValue;
        }

        return GetNctsPartyIDImpl();
      }
    }

    private Guid GetNctsPartyIDImpl() {
      // The false argument marks this column as not nullable; the unboxing cast to Guid would
      // throw if a null value reached it.
      return (Guid)GetColumnValue(NctsPartyIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the NctsPartyTypeID property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn NctsPartyTypeIDColumn {
      get { return TypedTable.NctsPartyTypeIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid NctsPartyTypeID {
      get 
      {
        Guid returnValue;
        
        if (GetInterceptor<Guid>("NctsPartyTypeID", new PropertyGetterCore<Guid>(GetNctsPartyTypeIDImpl), out returnValue)) {
          return returnValue;
        }

        return GetNctsPartyTypeIDImpl();
      }
      set {
        // The interceptor may take over the write; when it returns false the column is written
        // directly.
        if (!SetInterceptor<Guid>("NctsPartyTypeID", value, new PropertySetterCore<Guid>(SetNctsPartyTypeIDImpl))) {
          SetNctsPartyTypeIDImpl(value);
        }
      }
    }

    private Guid GetNctsPartyTypeIDImpl() {
      // Read as non-nullable, the same way as NctsPartyID, because the cast target is plain Guid.
      return (Guid)GetColumnValue(NctsPartyTypeIDColumn, typeof(Guid), false);
    }

    private void SetNctsPartyTypeIDImpl(Guid value) {
      // Writes the raw key only; unlike SetNctsPartyTypeImpl there is no OnPropertyChanged call
      // here, and the NctsPartyType relation will then resolve from this new value.
      SetColumnValue(NctsPartyTypeIDColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the AccountID property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn AccountIDColumn {
      // The same column backs both the AccountID property and the Account relation.
      get { return TypedTable.AccountIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> AccountID {
      get 
      {
        Nullable<Guid> returnValue;
        
        // Typed as Guid? so a missing account can be reported as a value-less result rather than a
        // default Guid.
        if (GetInterceptor<Nullable<Guid>>("AccountID", new PropertyGetterCore<Nullable<Guid>>(GetAccountIDImpl), out returnValue)) {
          return returnValue;
        }

        return GetAccountIDImpl();
      }
      set {
        if (!SetInterceptor<Nullable<Guid>>("AccountID", value, new PropertySetterCore<Nullable<Guid>>(SetAccountIDImpl))) {
          SetAccountIDImpl(value);
        }
      }
    }

    private Nullable<Guid> GetAccountIDImpl() {
      // The true argument allows null; casting a null reference to Nullable<Guid> yields a Guid?
      // with no value instead of throwing.
      return (Nullable<Guid>)GetColumnValue(AccountIDColumn, typeof(Guid), true);
    }

    private void SetAccountIDImpl(Nullable<Guid> value) {
      // Stores the value as given, so a Guid? with no value clears the account link that the
      // Account getter reads.
      SetColumnValue(AccountIDColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the CountryID property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn CountryIDColumn {
      // Shared by the CountryID property and the Country relation.
      get { return TypedTable.CountryIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> CountryID {
      get 
      {
        Nullable<Guid> returnValue;
        
        // Falls back to GetCountryIDImpl when the interceptor returns false.
        if (GetInterceptor<Nullable<Guid>>("CountryID", new PropertyGetterCore<Nullable<Guid>>(GetCountryIDImpl), out returnValue)) {
          return returnValue;
        }

        return GetCountryIDImpl();
      }
      set {
        if (!SetInterceptor<Nullable<Guid>>("CountryID", value, new PropertySetterCore<Nullable<Guid>>(SetCountryIDImpl))) {
          SetCountryIDImpl(value);
        }
      }
    }

    private Nullable<Guid> GetCountryIDImpl() {
      // Nullable read: an empty column comes back as a Guid? with no value.
      return (Nullable<Guid>)GetColumnValue(CountryIDColumn, typeof(Guid), true);
    }

    private void SetCountryIDImpl(Nullable<Guid> value) {
      // Writing here changes which Country the Country getter resolves, without raising the
      // "Country" change event itself.
      SetColumnValue(CountryIDColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the TradersIdentityNumber property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn TradersIdentityNumberColumn {
      get { return TypedTable.TradersIdentityNumberColumn; }
    }

    /// <summary>
    /// The 17-character limit is only declared by this attribute; SetTradersIdentityNumberImpl
    /// passes the string through unchanged.
    /// </summary>
    [MaxTextLength(17)]
    [DBDataType(typeof(String))]
    public virtual String TradersIdentityNumber {
      get 
      {
        String returnValue;
        
        // The interceptor can answer the read; otherwise the column is read directly.
        if (GetInterceptor<String>("TradersIdentityNumber", new PropertyGetterCore<String>(GetTradersIdentityNumberImpl), out returnValue)) {
          return returnValue;
        }

        return GetTradersIdentityNumberImpl();
      }
      set {
        if (!SetInterceptor<String>("TradersIdentityNumber", value, new PropertySetterCore<String>(SetTradersIdentityNumberImpl))) {
          SetTradersIdentityNumberImpl(value);
        }
      }
    }

    private String GetTradersIdentityNumberImpl() {
      // Nullable read, so an empty column returns null rather than an empty string.
      return (String)GetColumnValue(TradersIdentityNumberColumn, typeof(String), true);
    }

    private void SetTradersIdentityNumberImpl(String value) {
      // A null value is passed on unchanged to SetColumnValue.
      SetColumnValue(TradersIdentityNumberColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the Name property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn NameColumn {
      get { return TypedTable.NameColumn; }
    }

    /// <summary>
    /// Declares a 35-character limit, the same as ShortCode, Street, City and PostCode.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String Name {
      get 
      {
        String returnValue;
        
        if (GetInterceptor<String>("Name", new PropertyGetterCore<String>(GetNameImpl), out returnValue)) {
          return returnValue;
        }

        return GetNameImpl();
      }
      set {
        if (!SetInterceptor<String>("Name", value, new PropertySetterCore<String>(SetNameImpl))) {
          SetNameImpl(value);
        }
      }
    }

    private String GetNameImpl() {
      // Nullable read: the result may be null.
      return (String)GetColumnValue(NameColumn, typeof(String), true);
    }

    private void SetNameImpl(String value) {
      // The value is written as given, with no trimming or length check in this method.
      SetColumnValue(NameColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the ShortCode property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ShortCodeColumn {
      get { return TypedTable.ShortCodeColumn; }
    }

    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String ShortCode {
      get 
      {
        String returnValue;
        
        if (GetInterceptor<String>("ShortCode", new PropertyGetterCore<String>(GetShortCodeImpl), out returnValue)) {
          return returnValue;
        }

        return GetShortCodeImpl();
      }
      set {
        if (!SetInterceptor<String>("ShortCode", value, new PropertySetterCore<String>(SetShortCodeImpl))) {
          SetShortCodeImpl(value);
        }
      }
    }

    private String GetShortCodeImpl() {
      // Nullable string read, like Name.
      return (String)GetColumnValue(ShortCodeColumn, typeof(String), true);
    }

    private void SetShortCodeImpl(String value) {
      SetColumnValue(ShortCodeColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the Street property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn StreetColumn {
      get { return TypedTable.StreetColumn; }
    }

    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String Street {
      get 
      {
        String returnValue;
        
        if (GetInterceptor<String>("Street", new PropertyGetterCore<String>(GetStreetImpl), out returnValue)) {
          return returnValue;
        }

        return GetStreetImpl();
      }
      set {
        if (!SetInterceptor<String>("Street", value, new PropertySetterCore<String>(SetStreetImpl))) {
          SetStreetImpl(value);
        }
      }
    }

    private String GetStreetImpl() {
      // Nullable string read; Street, City and PostCode follow the same pattern.
      return (String)GetColumnValue(StreetColumn, typeof(String), true);
    }

    private void SetStreetImpl(String value) {
      SetColumnValue(StreetColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the City property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn CityColumn {
      get { return TypedTable.CityColumn; }
    }

    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String City {
      get 
      {
        String returnValue;
        
        if (GetInterceptor<String>("City", new PropertyGetterCore<String>(GetCityImpl), out returnValue)) {
          return returnValue;
        }

        return GetCityImpl();
      }
      set {
        if (!SetInterceptor<String>("City", value, new PropertySetterCore<String>(SetCityImpl))) {
          SetCityImpl(value);
        }
      }
    }

    private String GetCityImpl() {
      // May return null when the column holds no value.
      return (String)GetColumnValue(CityColumn, typeof(String), true);
    }

    private void SetCityImpl(String value) {
      SetColumnValue(CityColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the PostCode property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn PostCodeColumn {
      get { return TypedTable.PostCodeColumn; }
    }

    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String PostCode {
      get 
      {
        String returnValue;
        
        if (GetInterceptor<String>("PostCode", new PropertyGetterCore<String>(GetPostCodeImpl), out returnValue)) {
          return returnValue;
        }

        return GetPostCodeImpl();
      }
      set {
        if (!SetInterceptor<String>("PostCode", value, new PropertySetterCore<String>(SetPostCodeImpl))) {
          SetPostCodeImpl(value);
        }
      }
    }

    private String GetPostCodeImpl() {
      // May return null when the column holds no value.
      return (String)GetColumnValue(PostCodeColumn, typeof(String), true);
    }

    private void SetPostCodeImpl(String value) {
      SetColumnValue(PostCodeColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn object that identifies the column associated with the RowVersion property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// An Int32 column read as non-nullable, like the Guid key columns.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      get 
      {
        Int32 returnValue;
        
        // A true return from the interceptor supplies the value; otherwise the column is read
        // directly.
        if (GetInterceptor<Int32>("RowVersion", new PropertyGetterCore<Int32>(GetRowVersionImpl), out returnValue)) {
          return returnValue;
        }

        return GetRowVersionImpl();
      }
      set {
        // Unlike NctsPartyID, this value is publicly writable, and the write goes through
        // SetInterceptor first.
        if (!SetInterceptor<Int32>("RowVersion", value, new PropertySetterCore<Int32>(SetRowVersionImpl))) {
          SetRowVersionImpl(value);
        }
      }
    }

    private Int32 GetRowVersionImpl() {
      // The false argument and the unboxing cast to Int32 both treat this column as never null.
      return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
    }

    private void SetRowVersionImpl(Int32 value) {
      // Stores the given number as is; this method does no increment or comparison.
      SetColumnValue(RowVersionColumn, value);
    }

    // EntityColumns

    /// <summary>
    /// EntityColumn for the <see cref="NctsPartyID"/> property.
    /// </summary>
    public readonly static EntityColumn NctsPartyIDEntityColumn = 
      new EntityColumn(typeof(NctsParty), "NctsPartyID", typeof(Guid),  
      /* flags       */ false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="NctsPartyTypeID"/> property.
    /// </summary>
    public readonly static EntityColumn NctsPartyTypeIDEntityColumn = 
      new EntityColumn(typeof(NctsParty), "NctsPartyTypeID", typeof(Guid),  
      /* flags       */ false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="AccountID"/> property.
    /// </summary>
    public readonly static EntityColumn AccountIDEntityColumn = 
      new EntityColumn(typeof(NctsParty), "AccountID", typeof(Guid),  
      /* flags       */ true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="CountryID"/> property.
    /// </summary>
    public readonly static EntityColumn CountryIDEntityColumn = 
      new EntityColumn(typeof(NctsParty), "CountryID", typeof(Guid),  
      /* flags       */ true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="TradersIdentityNumber"/> property.
    /// </summary>
    public readonly static EntityColumn TradersIdentityNumberEntityColumn = 
      new EntityColumn(typeof(NctsParty), "TradersIdentityNumber", typeof(String),  
      /* flags       */ true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="Name"/> property.
    /// </summary>
    public readonly static EntityColumn NameEntityColumn = 
      new EntityColumn(typeof(NctsParty), "Name", typeof(String),  
      /* flags       */ true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="ShortCode"/> property.
    /// </summary>
    public readonly static EntityColumn ShortCodeEntityColumn = 
      new EntityColumn(typeof(NctsParty), "ShortCode", typeof(String),  
      /* flags       */ true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="Street"/> property.
    /// </summary>
    public readonly static EntityColumn StreetEntityColumn = 
      new EntityColumn(typeof(NctsParty), "Street", typeof(String),  
      /* flags       */ true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="City"/> property.
    /// </summary>
    public readonly static EntityColumn CityEntityColumn = 
      new EntityColumn(typeof(NctsParty), "City", typeof(String),  
      /* flags       */ true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="PostCode"/> property.
    /// </summary>
    public readonly static EntityColumn PostCodeEntityColumn = 
      new EntityColumn(typeof(NctsParty), "PostCode", typeof(String),  
      /* flags       */ true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// EntityColumn for the <see cref="RowVersion"/> property.
    /// </summary>
    public readonly static EntityColumn RowVersionEntityColumn = 
      new EntityColumn(typeof(NctsParty), "RowVersion", typeof(Int32),  
      /* flags       */ false, false, false, DataSourceAccessType.ReadWrite);
  }
}
