/*
 * Exposes one consignee party row as a strongly typed entity: scalar properties read and write
 * columns of the row's ConsigneePartyDataTable, and relation properties fetch or link the Country,
 * PartyType, Account, SadHeaderParty and DeclarationItemParty entities. Each public getter first
 * offers the read to GetInterceptor and falls back to its private Impl method only when
 * GetInterceptor returns false. Each setter likewise calls its Impl only when SetInterceptor
 * returns false. Column objects are reached through TypedTable on every access, so a row must
 * belong to a ConsigneePartyDataTable. The static EntityColumn fields describe the same eleven
 * columns as metadata.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Data;
  using System.Data.SqlTypes;


  /// <summary>
  /// A prebuilt FensaFen.Persistence.Rdb.RdbEntity class used for querying and exposing a collection of ConsigneePartys rows.
  /// </summary>
  [Serializable()]
  public abstract class ConsigneePartyDataRow : DeclarationPartyBase, IRdbEntity {

    /// <summary>
    /// Protected because the class is abstract. The DataRowBuilder goes straight to the base class,
    /// which is how DataTable row creation, as in NewRowFromBuilder in the table classes, attaches
    /// a new row to its table.
    /// </summary>
    protected ConsigneePartyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {

    }

    /// <summary>
    /// Gets the source table for this strongly typed entity.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public ConsigneePartyDataTable TypedTable {
      // Casts the owning DataTable. If the row sits in a table of another type, the cast throws
      // InvalidCastException, and every ...Column property below depends on this cast.
      get { return (ConsigneePartyDataTable)Table; }
    }

    /// <summary>
    /// Lets callers find the matching table type without needing a row instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ConsigneePartyDataTable);
    }

    /// <summary>
    /// Queries for this entity are restricted to rows whose PartyTypeID equals one fixed value
    /// embedded in the SQL text. Setting PartyType changes that column, so a row given another
    /// PartyType would no longer match this filter.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {return "PartyTypeID = '0a932b03-bd0e-49eb-bd1e-9b9100df4f3c'"; }
    }

    /// <summary>
    /// Returns false, so queries for this entity are not forced to DISTINCT; a subclass may
    /// override it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual Boolean ForceSqlDistinct {
      get {return false; }
    }

    /// <summary>
    /// The getter returns the interceptor's value when GetInterceptor reports that it handled the
    /// read; otherwise the Country is loaded through GetCountryImpl.
    /// </summary>
    [RelationProperty("ConsigneeParty_Country", QueryDirection.ParentQuery)]
    public virtual Country Country {
      get { 
        Country value;
        if (GetInterceptor<Country>("Country",  new PropertyGetterCore<Country>(GetCountryImpl), out value))
          return value;
        return GetCountryImpl(); 
      }
      // SetCountryImpl runs only when SetInterceptor returns false, meaning no interceptor took
      // over the write.
      set { 
        if (!SetInterceptor<Country>("Country", value, new PropertySetterCore<Country>(SetCountryImpl)))
            SetCountryImpl(value); 
      }
    }

    /// <summary>
    /// Resolves the Country over the ConsigneeParty_Country relation with GetChild and the
    /// persistence manager's default query strategy.
    /// </summary>
    private Country GetCountryImpl() {
      return GetChild<Country>(EntityRelations.ConsigneeParty_Country, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Writes only the foreign key. A null value clears CountryIDColumn; otherwise the Country and
    /// its own CountryIDColumn are handed to SetColumnValue to fill this row's CountryIDColumn.
    /// </summary>
    private void SetCountryImpl(Country value) {
      if (value == null)
        SetNull(CountryIDColumn);
      else 
        SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);

      // Raised on both branches, so bound clients refresh Country after a link or an unlink. The
      // CountryID setter writes the same column without raising this event.
      OnPropertyChanged(new PropertyChangedEventArgs("Country")); 
    }

    /// <summary>
    /// Follows the same interceptor pattern as Country, over the ConsigneeParty_PartyType relation.
    /// </summary>
    [RelationProperty("ConsigneeParty_PartyType", QueryDirection.ParentQuery)]
    public virtual PartyType PartyType {
      get { 
        PartyType value;
        if (GetInterceptor<PartyType>("PartyType",  new PropertyGetterCore<PartyType>(GetPartyTypeImpl), out value))
          return value;
        return GetPartyTypeImpl(); 
      }
      set { 
        if (!SetInterceptor<PartyType>("PartyType", value, new PropertySetterCore<PartyType>(SetPartyTypeImpl)))
            SetPartyTypeImpl(value); 
      }
    }

    private PartyType GetPartyTypeImpl() {
      return GetChild<PartyType>(EntityRelations.ConsigneeParty_PartyType, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// A null value clears PartyTypeIDColumn; otherwise the PartyType's own PartyTypeIDColumn
    /// supplies the value. PartyTypeID has no setter of its own, so this is the only path in this
    /// class that changes that column.
    /// </summary>
    private void SetPartyTypeImpl(PartyType value) {
      if (value == null)
        SetNull(PartyTypeIDColumn);
      else 
        SetColumnValue(PartyTypeIDColumn, value, value.PartyTypeIDColumn);

      OnPropertyChanged(new PropertyChangedEventArgs("PartyType")); 
    }

    /// <summary>
    /// Follows the same interceptor pattern, but the load in GetAccountImpl uses GetParent rather
    /// than GetChild for the Account_ConsigneeParty relation.
    /// </summary>
    [RelationProperty("Account_ConsigneeParty", QueryDirection.ParentQuery)]
    public virtual Account Account {
      get { 
        Account value;
        if (GetInterceptor<Account>("Account",  new PropertyGetterCore<Account>(GetAccountImpl), out value))
          return value;
        return GetAccountImpl(); 
      }
      set { 
        if (!SetInterceptor<Account>("Account", value, new PropertySetterCore<Account>(SetAccountImpl)))
            SetAccountImpl(value); 
      }
    }

    private Account GetAccountImpl() {
      return GetParent<Account>(EntityRelations.Account_ConsigneeParty, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Mirrors SetCountryImpl for AccountIDColumn. The AccountID property writes the same column
    /// directly and raises no event.
    /// </summary>
    private void SetAccountImpl(Account value) {
      if (value == null)
        SetNull(AccountIDColumn);
      else 
        SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);

      OnPropertyChanged(new PropertyChangedEventArgs("Account")); 
    }

    /// <summary>
    /// Read-only: there is no setter, so this class offers no way to change the SadHeaderParty
    /// link.
    /// </summary>
    [RelationProperty("ConsigneeParty_SadHeaderParty", QueryDirection.ParentQuery)]
    public virtual SadHeaderParty SadHeaderParty {
      get { 
        SadHeaderParty value;
        if (GetInterceptor<SadHeaderParty>("SadHeaderParty",  new PropertyGetterCore<SadHeaderParty>(GetSadHeaderPartyImpl), out value))
          return value;
        return GetSadHeaderPartyImpl(); 
      }
    }

    private SadHeaderParty GetSadHeaderPartyImpl() {
      return GetChild<SadHeaderParty>(EntityRelations.ConsigneeParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Read-only. When the interceptor supplies no value, the entity is loaded through GetChild
    /// over ConsigneeParty_DeclarationItemParty with the default query strategy.
    /// </summary>
    [RelationProperty("ConsigneeParty_DeclarationItemParty", QueryDirection.ParentQuery)]
    public virtual DeclarationItemParty DeclarationItemParty {
      get { 
        DeclarationItemParty value;
        if (GetInterceptor<DeclarationItemParty>("DeclarationItemParty",  new PropertyGetterCore<DeclarationItemParty>(GetDeclarationItemPartyImpl), out value))
          return value;
        return GetDeclarationItemPartyImpl(); 
      }
    }

    private DeclarationItemParty GetDeclarationItemPartyImpl() {
      return GetChild<DeclarationItemParty>(EntityRelations.ConsigneeParty_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Each ...Column property delegates to TypedTable on every call rather than keeping its own
    /// copy.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PartyIDColumn {
      get { return TypedTable.PartyIDColumn; }
    }

    /// <summary>
    /// A read-only key value; no setter exists in this class.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid PartyID {
      get { 
        Guid value;
        if (GetInterceptor<Guid>("PartyID",  new PropertyGetterCore<Guid>(GetPartyIDImpl), out value))
          return value;
        return GetPartyIDImpl(); 
      }
    }

    /// <summary>
    /// Passes false as the last argument, as only RowVersion also does, and casts straight to the
    /// non-nullable Guid. The nullable properties pass true instead.
    /// </summary>
    private Guid GetPartyIDImpl() {
      return (Guid)GetColumnValue(PartyIDColumn, typeof(Guid), false);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PartyTypeIDColumn {
      get { return TypedTable.PartyTypeIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid? PartyTypeID {
      get { 
        Guid? value;
        if (GetInterceptor<Guid?>("PartyTypeID",  new PropertyGetterCore<Guid?>(GetPartyTypeIDImpl), out value))
          return value;
        return GetPartyTypeIDImpl(); 
      }
    }

    private Guid? GetPartyTypeIDImpl() {
      // Asks for typeof(Guid) but casts to Guid?, so a null result from GetColumnValue unboxes to
      // null instead of throwing.
      return (Guid?)GetColumnValue(PartyTypeIDColumn, typeof(Guid), true);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccountIDColumn {
      get { return TypedTable.AccountIDColumn; }
    }

    /// <summary>
    /// The setter writes AccountIDColumn as a raw Guid? without raising PropertyChanged. By
    /// contrast, the Account setter writes the same column from an Account entity and does raise
    /// it.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? AccountID {
      get { 
        Guid? value;
        if (GetInterceptor<Guid?>("AccountID",  new PropertyGetterCore<Guid?>(GetAccountIDImpl), out value))
          return value;
        return GetAccountIDImpl(); 
      }
      set { 
        if (!SetInterceptor<Guid?>("AccountID", value, new PropertySetterCore<Guid?>(SetAccountIDImpl)))
            SetAccountIDImpl(value); 
      }
    }

    private Guid? GetAccountIDImpl() {
      return (Guid?)GetColumnValue(AccountIDColumn, typeof(Guid), true);
    }

    private void SetAccountIDImpl(Guid? value) {
      SetColumnValue(AccountIDColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TradersIdentityNumberColumn {
      get { return TypedTable.TradersIdentityNumberColumn; }
    }

    /// <summary>
    /// MaxTextLength is declared as an attribute: 17 here, 35 for Name, ShortCode, Street and City,
    /// and 9 for PostCode. The setters shown pass values to SetColumnValue without checking the
    /// length themselves.
    /// </summary>
    [MaxTextLength(17)]
    [DBDataType(typeof(String))]
    public virtual String TradersIdentityNumber {
      get { 
        String value;
        if (GetInterceptor<String>("TradersIdentityNumber",  new PropertyGetterCore<String>(GetTradersIdentityNumberImpl), out value))
          return value;
        return GetTradersIdentityNumberImpl(); 
      }
      set { 
        if (!SetInterceptor<String>("TradersIdentityNumber", value, new PropertySetterCore<String>(SetTradersIdentityNumberImpl)))
            SetTradersIdentityNumberImpl(value); 
      }
    }

    private String GetTradersIdentityNumberImpl() {
      // A null result passes the String cast unchanged, so callers must expect null.
      return (String)GetColumnValue(TradersIdentityNumberColumn, typeof(String), true);
    }

    private void SetTradersIdentityNumberImpl(String value) {
      SetColumnValue(TradersIdentityNumberColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn {
      get { return TypedTable.NameColumn; }
    }

    /// <summary>
    /// Same getter and setter shape as TradersIdentityNumber, backed by NameColumn.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String Name {
      get { 
        String value;
        if (GetInterceptor<String>("Name",  new PropertyGetterCore<String>(GetNameImpl), out value))
          return value;
        return GetNameImpl(); 
      }
      set { 
        if (!SetInterceptor<String>("Name", value, new PropertySetterCore<String>(SetNameImpl)))
            SetNameImpl(value); 
      }
    }

    private String GetNameImpl() {
      return (String)GetColumnValue(NameColumn, typeof(String), true);
    }

    private void SetNameImpl(String value) {
      SetColumnValue(NameColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShortCodeColumn {
      get { return TypedTable.ShortCodeColumn; }
    }

    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String ShortCode {
      get { 
        String value;
        if (GetInterceptor<String>("ShortCode",  new PropertyGetterCore<String>(GetShortCodeImpl), out value))
          return value;
        return GetShortCodeImpl(); 
      }
      set { 
        if (!SetInterceptor<String>("ShortCode", value, new PropertySetterCore<String>(SetShortCodeImpl)))
            SetShortCodeImpl(value); 
      }
    }

    private String GetShortCodeImpl() {
      return (String)GetColumnValue(ShortCodeColumn, typeof(String), true);
    }

    private void SetShortCodeImpl(String value) {
      SetColumnValue(ShortCodeColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StreetColumn {
      get { return TypedTable.StreetColumn; }
    }

    /// <summary>
    /// Street, City and PostCode repeat this nullable-string pattern over their own columns.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String Street {
      get { 
        String value;
        if (GetInterceptor<String>("Street",  new PropertyGetterCore<String>(GetStreetImpl), out value))
          return value;
        return GetStreetImpl(); 
      }
      set { 
        if (!SetInterceptor<String>("Street", value, new PropertySetterCore<String>(SetStreetImpl)))
            SetStreetImpl(value); 
      }
    }

    private String GetStreetImpl() {
      return (String)GetColumnValue(StreetColumn, typeof(String), true);
    }

    private void SetStreetImpl(String value) {
      SetColumnValue(StreetColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CityColumn {
      get { return TypedTable.CityColumn; }
    }

    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String City {
      get { 
        String value;
        if (GetInterceptor<String>("City",  new PropertyGetterCore<String>(GetCityImpl), out value))
          return value;
        return GetCityImpl(); 
      }
      set { 
        if (!SetInterceptor<String>("City", value, new PropertySetterCore<String>(SetCityImpl)))
            SetCityImpl(value); 
      }
    }

    private String GetCityImpl() {
      return (String)GetColumnValue(CityColumn, typeof(String), true);
    }

    private void SetCityImpl(String value) {
      SetColumnValue(CityColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PostCodeColumn {
      get { return TypedTable.PostCodeColumn; }
    }

    [MaxTextLength(9)]
    [DBDataType(typeof(String))]
    public virtual String PostCode {
      get { 
        String value;
        if (GetInterceptor<String>("PostCode",  new PropertyGetterCore<String>(GetPostCodeImpl), out value))
          return value;
        return GetPostCodeImpl(); 
      }
      set { 
        if (!SetInterceptor<String>("PostCode", value, new PropertySetterCore<String>(SetPostCodeImpl)))
            SetPostCodeImpl(value); 
      }
    }

    private String GetPostCodeImpl() {
      return (String)GetColumnValue(PostCodeColumn, typeof(String), true);
    }

    private void SetPostCodeImpl(String value) {
      SetColumnValue(PostCodeColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn {
      get { return TypedTable.CountryIDColumn; }
    }

    /// <summary>
    /// Shares CountryIDColumn with the Country relation. This setter stores the raw Guid? and,
    /// unlike the Country setter, raises no PropertyChanged.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? CountryID {
      get { 
        Guid? value;
        if (GetInterceptor<Guid?>("CountryID",  new PropertyGetterCore<Guid?>(GetCountryIDImpl), out value))
          return value;
        return GetCountryIDImpl(); 
      }
      set { 
        if (!SetInterceptor<Guid?>("CountryID", value, new PropertySetterCore<Guid?>(SetCountryIDImpl)))
            SetCountryIDImpl(value); 
      }
    }

    private Guid? GetCountryIDImpl() {
      return (Guid?)GetColumnValue(CountryIDColumn, typeof(Guid), true);
    }

    private void SetCountryIDImpl(Guid? value) {
      SetColumnValue(CountryIDColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Read with false as the last argument, like PartyID, and cast directly to Int32. The public
    /// setter stores any value it is given; nothing in this class increments it.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      get { 
        Int32 value;
        if (GetInterceptor<Int32>("RowVersion",  new PropertyGetterCore<Int32>(GetRowVersionImpl), out value))
          return value;
        return GetRowVersionImpl(); 
      }
      set { 
        if (!SetInterceptor<Int32>("RowVersion", value, new PropertySetterCore<Int32>(SetRowVersionImpl)))
            SetRowVersionImpl(value); 
      }
    }

    private Int32 GetRowVersionImpl() {
      return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
    }

    private void SetRowVersionImpl(Int32 value) {
      SetColumnValue(RowVersionColumn, value);
    }

    /// <summary>
    /// Static metadata for the eleven mapped columns, one per data property, each tied to
    /// typeof(ConsigneeParty). The first flag is false only for PartyID and RowVersion, the two
    /// non-nullable properties, and the second flag is true only for PartyID. Every entry uses
    /// DataSourceAccessType.ReadWrite.
    /// </summary>
    public static readonly EntityColumn PartyIDEntityColumn = new EntityColumn(typeof(ConsigneeParty), "PartyID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PartyTypeIDEntityColumn = new EntityColumn(typeof(ConsigneeParty), "PartyTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(ConsigneeParty), "AccountID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TradersIdentityNumberEntityColumn = new EntityColumn(typeof(ConsigneeParty), "TradersIdentityNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ConsigneeParty), "Name", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ShortCodeEntityColumn = new EntityColumn(typeof(ConsigneeParty), "ShortCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn StreetEntityColumn = new EntityColumn(typeof(ConsigneeParty), "Street", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(ConsigneeParty), "City", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(ConsigneeParty), "PostCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(ConsigneeParty), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ConsigneeParty), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
