/*
 * Wraps one account row in typed properties. Each scalar property's getter and setter first hand
 * the call, by property name, to an interceptor. If that declines, a private Impl method reads or
 * writes the row's DataColumn. Column objects are always reached by casting the row's table to
 * AccountDataTable, so every scalar property depends on the row living in such a table. Static
 * EntityColumn fields describe each column to the persistence layer. Relation properties load
 * related entities through named EntityRelations entries: lists through GetManagedChildren, single
 * entities through GetParent or GetChild. Relation setters write or clear a key column and then
 * raise PropertyChanged under the relation's name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Xml.Serialization;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Abstract and serializable, this class adds IRdbEntity on top of CYRETIXBusinessObject. It
  /// declares no instance fields, only static readonly descriptors. All per-row state therefore
  /// lives in the row's columns and is reached through the base class's GetColumnValue,
  /// SetColumnValue and SetNull.
  /// </summary>
  [Serializable]
  public abstract class AccountDataRow: CYRETIXBusinessObject, IRdbEntity {
    
    #region Constructor

    /// <summary>
    /// Protected, so rows are not created directly with new from outside the hierarchy. The
    /// DataRowBuilder is passed unchanged to the base constructor, as System.Data does for typed
    /// DataRow subclasses. This constructor sets no column values of its own.
    /// </summary>
    protected AccountDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion

    #region TypedTable

    /// <summary>
    /// Every XxxColumn property below goes through this downcast of the base Table, so the cast
    /// runs on each column access rather than once. If the row sits in a table of another type, the
    /// explicit cast throws InvalidCastException. If Table is null, the cast yields null and the
    /// following column access throws NullReferenceException.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public AccountDataTable TypedTable {
      get {
        return (AccountDataTable) this.Table;
      }
    }

    /// <summary>
    /// Static, so callers can learn the typed table class without holding a row. The type it
    /// returns has to stay the same as the one TypedTable casts to, or the two would disagree about
    /// which table this row belongs to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(AccountDataTable);
    }

    #endregion

    #region AccountID property

    /// <summary>
    /// Descriptor arguments are the owner type, the column name, the CLR type, three flags and an
    /// access mode. The owner passed is typeof(Account), not this abstract class. AccountID is the
    /// only descriptor here whose fifth argument is true. Its fourth argument is false, matching
    /// the non-nullable Guid property and the false passed to GetColumnValue below.
    /// </summary>
    public static readonly EntityColumn AccountIDEntityColumn = 
        new EntityColumn(typeof(Account), "AccountID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Virtual and looked up through TypedTable on each access rather than cached. The Impl method
    /// reads the column through this property, so an override here redirects where AccountID is
    /// read from.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AccountIDColumn{
      get {
        return this.TypedTable.AccountIDColumn;
      }
    }

    /// <summary>
    /// Read-only: unlike every other scalar property in this class it has no setter. Callers can
    /// therefore not assign AccountID through this property or its interceptor. DBDataType records
    /// System.Guid as the column's data type.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountID {
      get { 
        System.Guid result;
        // The interceptor gets the property name and a delegate to GetAccountIDImpl. When it
        // returns true, its out value is returned as is and the Impl is not called from here.
        // Example: an interceptor that returns true with some Guid g makes AccountID read g,
        // whatever the column holds.
        if (GetInterceptor<System.Guid>("AccountID", new PropertyGetterCore<System.Guid>(this.GetAccountIDImpl), out result)) {
          return result;
        }
        // Reached only when the interceptor returned false; the value then comes straight from the
        // row's AccountID column.
        return this.GetAccountIDImpl(); 
      }
    }
    private System.Guid GetAccountIDImpl () {
      // The third argument, false, matches the descriptor's fourth argument; that pairing holds
      // for every column in this class. The result is unboxed to a plain Guid, so a null coming
      // back would make this cast throw NullReferenceException. The Guid? properties below cast to
      // the nullable type, which turns null into a null value instead.
      return (System.Guid) this.GetColumnValue(this.AccountIDColumn, typeof(System.Guid), false);
    }

    #endregion

    #region SiteID property

    /// <summary>
    /// SiteID is a non-nullable Guid column. SetSiteImpl further down writes this same column from
    /// a Site's SiteIDColumn, so the SiteID and Site properties both change it.
    /// </summary>
    public static readonly EntityColumn SiteIDEntityColumn = 
        new EntityColumn(typeof(Account), "SiteID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn SiteIDColumn{
      // Resolved through TypedTable on every read, so GetSiteIDImpl and SetSiteIDImpl always use
      // the column of the table the row currently belongs to.
      get {
        return this.TypedTable.SiteIDColumn;
      }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid SiteID {
      get { 
        System.Guid result;
        // Same interceptor-first read as AccountID: a true result short-circuits, and a false
        // result falls through to GetSiteIDImpl.
        if (GetInterceptor<System.Guid>("SiteID", new PropertyGetterCore<System.Guid>(this.GetSiteIDImpl), out result)) {
          return result;
        }
        return this.GetSiteIDImpl(); 
      }
      set {
        // The setter mirrors the getter: the interceptor gets the name, the new value and a
        // delegate to SetSiteIDImpl. A true result ends the set here, so SetColumnValue is not
        // called from this path. A false result falls through and writes the column.
        if (SetInterceptor<System.Guid>("SiteID", value, new PropertySetterCore<System.Guid>(this.SetSiteIDImpl))) {
          return;
        }
        this.SetSiteIDImpl(value);
      }
    }
    private System.Guid GetSiteIDImpl () {
      // Plain unboxing cast to Guid, paired with false for the non-nullable column, exactly as for
      // AccountID.
      return (System.Guid) this.GetColumnValue(this.SiteIDColumn, typeof(System.Guid), false);
    }
    private void SetSiteIDImpl (System.Guid value) {
      // The Guid is written as given; this class does no range or existence check on the key.
      this.SetColumnValue(this.SiteIDColumn, value);
    }

    #endregion

    #region CountryID property

    /// <summary>
    /// CountryID's fourth argument is true. The same flag is true on every descriptor whose
    /// property is Guid?, bool?, DateTime? or a string read with true, so the flag and the
    /// GetColumnValue argument always agree.
    /// </summary>
    public static readonly EntityColumn CountryIDEntityColumn = 
        new EntityColumn(typeof(Account), "CountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CountryIDColumn{
      get {
        return this.TypedTable.CountryIDColumn;
      }
    }

    /// <summary>
    /// Exposed as Guid? so a row can hold no country. Assigning null to the Country property clears
    /// this same column through SetNull.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? CountryID {
      get { 
        System.Guid? result;
        // Nullable getters follow the same pattern as the plain ones. The only difference is that
        // result is a Guid?, so an interceptor can also hand back null.
        if (GetInterceptor<System.Guid?>("CountryID", new PropertyGetterCore<System.Guid?>(this.GetCountryIDImpl), out result)) {
          return result;
        }
        return this.GetCountryIDImpl(); 
      }
      set {
        if (SetInterceptor<System.Guid?>("CountryID", value, new PropertySetterCore<System.Guid?>(this.SetCountryIDImpl))) {
          return;
        }
        this.SetCountryIDImpl(value);
      }
    }
    private System.Guid? GetCountryIDImpl () {
      // Passes true for the nullable column and casts to Guid?, so a null result becomes a Guid?
      // with HasValue false rather than throwing. The type argument is still typeof(System.Guid),
      // the underlying type, not the nullable one.
      return (System.Guid?) this.GetColumnValue(this.CountryIDColumn, typeof(System.Guid), true);
    }
    private void SetCountryIDImpl (System.Guid? value) {
      // A null Guid? is handed to SetColumnValue as is, and how it is stored is left to that
      // method. SetCountryImpl, by contrast, calls SetNull explicitly when given a null Country.
      this.SetColumnValue(this.CountryIDColumn, value);
    }

    #endregion

    #region ShortCode property

    /// <summary>
    /// ShortCode and Name are the only string descriptors whose fourth argument is false. Every
    /// other string column in this class is flagged nullable.
    /// </summary>
    public static readonly EntityColumn ShortCodeEntityColumn = 
        new EntityColumn(typeof(Account), "ShortCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ShortCodeColumn{
      get {
        return this.TypedTable.ShortCodeColumn;
      }
    }

    /// <summary>
    /// MaxTextLength records a 20-character limit, but SetShortCodeImpl passes the value to
    /// SetColumnValue without checking it. Any enforcement therefore happens outside this class.
    /// Example: a 25-character code reaches the column unchanged from here.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(20)]
    public virtual System.String ShortCode {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("ShortCode", new PropertyGetterCore<System.String>(this.GetShortCodeImpl), out result)) {
          return result;
        }
        return this.GetShortCodeImpl(); 
      }
      set {
        // A true result from the interceptor means the row's ShortCode column is left untouched by
        // this setter, even though the caller assigned a new value.
        if (SetInterceptor<System.String>("ShortCode", value, new PropertySetterCore<System.String>(this.SetShortCodeImpl))) {
          return;
        }
        this.SetShortCodeImpl(value);
      }
    }
    private System.String GetShortCodeImpl () {
      // Reads with false for the non-nullable column. A cast of null to string yields null, so
      // unlike the Guid cast this one cannot throw on a null result.
      return (System.String) this.GetColumnValue(this.ShortCodeColumn, typeof(System.String), false);
    }
    private void SetShortCodeImpl (System.String value) {
      this.SetColumnValue(this.ShortCodeColumn, value);
    }

    #endregion

    #region Name property

    /// <summary>
    /// Second non-nullable string column, with the same 200-character limit as Website and
    /// UnpunctuatedName.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn = 
        new EntityColumn(typeof(Account), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NameColumn{
      get {
        return this.TypedTable.NameColumn;
      }
    }

    [DBDataType(typeof(System.String))]
    [MaxTextLength(200)]
    public virtual System.String Name {
      get { 
        System.String result;
        // Example: reading Name when the interceptor returns false calls GetNameImpl, which
        // fetches NameColumn through TypedTable and casts the stored object to string.
        if (GetInterceptor<System.String>("Name", new PropertyGetterCore<System.String>(this.GetNameImpl), out result)) {
          return result;
        }
        return this.GetNameImpl(); 
      }
      set {
        // Example: setting Name to "North Depot" first calls SetInterceptor("Name", "North Depot",
        // delegate). Only if that returns false does SetNameImpl write "North Depot" into
        // NameColumn.
        if (SetInterceptor<System.String>("Name", value, new PropertySetterCore<System.String>(this.SetNameImpl))) {
          return;
        }
        this.SetNameImpl(value);
      }
    }
    private System.String GetNameImpl () {
      return (System.String) this.GetColumnValue(this.NameColumn, typeof(System.String), false);
    }
    private void SetNameImpl (System.String value) {
      // Only NameColumn is written. Nothing in this class updates the separate UnpunctuatedName
      // column when Name changes.
      this.SetColumnValue(this.NameColumn, value);
    }

    #endregion

    #region AccountNumber property

    /// <summary>
    /// Nullable string column; its 18-character limit is recorded on the property below, not in the
    /// descriptor.
    /// </summary>
    public static readonly EntityColumn AccountNumberEntityColumn = 
        new EntityColumn(typeof(Account), "AccountNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AccountNumberColumn{
      get {
        return this.TypedTable.AccountNumberColumn;
      }
    }

    /// <summary>
    /// Like every MaxTextLength in this class, the 18-character limit is metadata on the property,
    /// and the setter below writes whatever string it is given.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(18)]
    public virtual System.String AccountNumber {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("AccountNumber", new PropertyGetterCore<System.String>(this.GetAccountNumberImpl), out result)) {
          return result;
        }
        return this.GetAccountNumberImpl(); 
      }
      set {
        if (SetInterceptor<System.String>("AccountNumber", value, new PropertySetterCore<System.String>(this.SetAccountNumberImpl))) {
          return;
        }
        this.SetAccountNumberImpl(value);
      }
    }
    private System.String GetAccountNumberImpl () {
      // Reads with true because the column allows null; an empty column reads back as a null
      // string, not an exception.
      return (System.String) this.GetColumnValue(this.AccountNumberColumn, typeof(System.String), true);
    }
    private void SetAccountNumberImpl (System.String value) {
      this.SetColumnValue(this.AccountNumberColumn, value);
    }

    #endregion

    #region Eori property

    /// <summary>
    /// Eori and SecondaryEori share the same settings: nullable string, a 17-character limit and
    /// ReadWrite access.
    /// </summary>
    public static readonly EntityColumn EoriEntityColumn = 
        new EntityColumn(typeof(Account), "Eori", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn EoriColumn{
      get {
        return this.TypedTable.EoriColumn;
      }
    }

    [DBDataType(typeof(System.String))]
    [MaxTextLength(17)]
    public virtual System.String Eori {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("Eori", new PropertyGetterCore<System.String>(this.GetEoriImpl), out result)) {
          return result;
        }
        return this.GetEoriImpl(); 
      }
      set {
        // A rejected or handled Eori assignment ends here when the interceptor returns true;
        // otherwise SetEoriImpl writes the column.
        if (SetInterceptor<System.String>("Eori", value, new PropertySetterCore<System.String>(this.SetEoriImpl))) {
          return;
        }
        this.SetEoriImpl(value);
      }
    }
    private System.String GetEoriImpl () {
      // Nullable read paired with the descriptor's true flag, so a row with no Eori gives null.
      return (System.String) this.GetColumnValue(this.EoriColumn, typeof(System.String), true);
    }
    private void SetEoriImpl (System.String value) {
      this.SetColumnValue(this.EoriColumn, value);
    }

    #endregion

    #region MainPhone property

    /// <summary>
    /// MainPhone and Fax are both nullable strings with a 50-character limit.
    /// </summary>
    public static readonly EntityColumn MainPhoneEntityColumn = 
        new EntityColumn(typeof(Account), "MainPhone", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn MainPhoneColumn{
      get {
        return this.TypedTable.MainPhoneColumn;
      }
    }

    [DBDataType(typeof(System.String))]
    [MaxTextLength(50)]
    public virtual System.String MainPhone {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("MainPhone", new PropertyGetterCore<System.String>(this.GetMainPhoneImpl), out result)) {
          return result;
        }
        return this.GetMainPhoneImpl(); 
      }
      set {
        if (SetInterceptor<System.String>("MainPhone", value, new PropertySetterCore<System.String>(this.SetMainPhoneImpl))) {
          return;
        }
        this.SetMainPhoneImpl(value);
      }
    }
    private System.String GetMainPhoneImpl () {
      // Same nullable string read as Eori; a missing phone number comes back as null.
      return (System.String) this.GetColumnValue(this.MainPhoneColumn, typeof(System.String), true);
    }
    private void SetMainPhoneImpl (System.String value) {
      this.SetColumnValue(this.MainPhoneColumn, value);
    }

    #endregion

    #region Fax property

    /// <summary>
    /// Nullable string descriptor with the same settings as MainPhone.
    /// </summary>
    public static readonly EntityColumn FaxEntityColumn = 
        new EntityColumn(typeof(Account), "Fax", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn FaxColumn{
      get {
        return this.TypedTable.FaxColumn;
      }
    }

    [DBDataType(typeof(System.String))]
    [MaxTextLength(50)]
    public virtual System.String Fax {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("Fax", new PropertyGetterCore<System.String>(this.GetFaxImpl), out result)) {
          return result;
        }
        return this.GetFaxImpl(); 
      }
      set {
        if (SetInterceptor<System.String>("Fax", value, new PropertySetterCore<System.String>(this.SetFaxImpl))) {
          return;
        }
        this.SetFaxImpl(value);
      }
    }
    private System.String GetFaxImpl () {
      // Reads FaxColumn with true for the nullable column.
      return (System.String) this.GetColumnValue(this.FaxColumn, typeof(System.String), true);
    }
    private void SetFaxImpl (System.String value) {
      this.SetColumnValue(this.FaxColumn, value);
    }

    #endregion

    #region Website property

    /// <summary>
    /// Nullable string descriptor; its 200-character limit matches Name.
    /// </summary>
    public static readonly EntityColumn WebsiteEntityColumn = 
        new EntityColumn(typeof(Account), "Website", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn WebsiteColumn{
      get {
        return this.TypedTable.WebsiteColumn;
      }
    }

    [DBDataType(typeof(System.String))]
    [MaxTextLength(200)]
    public virtual System.String Website {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("Website", new PropertyGetterCore<System.String>(this.GetWebsiteImpl), out result)) {
          return result;
        }
        return this.GetWebsiteImpl(); 
      }
      set {
        if (SetInterceptor<System.String>("Website", value, new PropertySetterCore<System.String>(this.SetWebsiteImpl))) {
          return;
        }
        this.SetWebsiteImpl(value);
      }
    }
    private System.String GetWebsiteImpl () {
      // Nullable read; the value is returned as stored, with no trimming or formatting in this
      // class.
      return (System.String) this.GetColumnValue(this.WebsiteColumn, typeof(System.String), true);
    }
    private void SetWebsiteImpl (System.String value) {
      this.SetColumnValue(this.WebsiteColumn, value);
    }

    #endregion

    #region IsCustomer property

    /// <summary>
    /// Stored as bool but flagged nullable, so the property is bool?. IsCustomer, IsProspect and
    /// IsSupplier are nullable, while IsActive, IsSingleUse and IsInvoicee are plain bool.
    /// </summary>
    public static readonly EntityColumn IsCustomerEntityColumn = 
        new EntityColumn(typeof(Account), "IsCustomer", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsCustomerColumn{
      get {
        return this.TypedTable.IsCustomerColumn;
      }
    }

    /// <summary>
    /// Callers have to tell null apart from false. For example, row.IsCustomer == true is false
    /// both for a stored false and for an empty column.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean? IsCustomer {
      get { 
        System.Boolean? result;
        if (GetInterceptor<System.Boolean?>("IsCustomer", new PropertyGetterCore<System.Boolean?>(this.GetIsCustomerImpl), out result)) {
          return result;
        }
        return this.GetIsCustomerImpl(); 
      }
      set {
        // The interceptor receives a bool?, so it sees null assignments as well as true and false.
        if (SetInterceptor<System.Boolean?>("IsCustomer", value, new PropertySetterCore<System.Boolean?>(this.SetIsCustomerImpl))) {
          return;
        }
        this.SetIsCustomerImpl(value);
      }
    }
    private System.Boolean? GetIsCustomerImpl () {
      // The cast to bool? lets a null result come back as null; typeof(System.Boolean) names the
      // underlying column type.
      return (System.Boolean?) this.GetColumnValue(this.IsCustomerColumn, typeof(System.Boolean), true);
    }
    private void SetIsCustomerImpl (System.Boolean? value) {
      this.SetColumnValue(this.IsCustomerColumn, value);
    }

    #endregion

    #region IsProspect property

    /// <summary>
    /// Nullable flag column with the same settings as IsCustomer and IsSupplier.
    /// </summary>
    public static readonly EntityColumn IsProspectEntityColumn = 
        new EntityColumn(typeof(Account), "IsProspect", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsProspectColumn{
      get {
        return this.TypedTable.IsProspectColumn;
      }
    }

    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean? IsProspect {
      get { 
        System.Boolean? result;
        if (GetInterceptor<System.Boolean?>("IsProspect", new PropertyGetterCore<System.Boolean?>(this.GetIsProspectImpl), out result)) {
          return result;
        }
        return this.GetIsProspectImpl(); 
      }
      set {
        if (SetInterceptor<System.Boolean?>("IsProspect", value, new PropertySetterCore<System.Boolean?>(this.SetIsProspectImpl))) {
          return;
        }
        this.SetIsProspectImpl(value);
      }
    }
    private System.Boolean? GetIsProspectImpl () {
      // Same nullable read as IsCustomer; three states are possible: true, false or null.
      return (System.Boolean?) this.GetColumnValue(this.IsProspectColumn, typeof(System.Boolean), true);
    }
    private void SetIsProspectImpl (System.Boolean? value) {
      this.SetColumnValue(this.IsProspectColumn, value);
    }

    #endregion

    #region IsSupplier property

    /// <summary>
    /// Third nullable flag. Nothing in this class ties IsSupplier to IsCustomer or IsProspect, so
    /// any combination can be stored.
    /// </summary>
    public static readonly EntityColumn IsSupplierEntityColumn = 
        new EntityColumn(typeof(Account), "IsSupplier", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsSupplierColumn{
      get {
        return this.TypedTable.IsSupplierColumn;
      }
    }

    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean? IsSupplier {
      get { 
        System.Boolean? result;
        if (GetInterceptor<System.Boolean?>("IsSupplier", new PropertyGetterCore<System.Boolean?>(this.GetIsSupplierImpl), out result)) {
          return result;
        }
        return this.GetIsSupplierImpl(); 
      }
      set {
        if (SetInterceptor<System.Boolean?>("IsSupplier", value, new PropertySetterCore<System.Boolean?>(this.SetIsSupplierImpl))) {
          return;
        }
        this.SetIsSupplierImpl(value);
      }
    }
    private System.Boolean? GetIsSupplierImpl () {
      // Nullable bool read, paired with the descriptor's true flag.
      return (System.Boolean?) this.GetColumnValue(this.IsSupplierColumn, typeof(System.Boolean), true);
    }
    private void SetIsSupplierImpl (System.Boolean? value) {
      this.SetColumnValue(this.IsSupplierColumn, value);
    }

    #endregion

    #region IsActive property

    /// <summary>
    /// Non-nullable bool descriptor; the property is plain bool, so an unset value cannot be
    /// represented through it.
    /// </summary>
    public static readonly EntityColumn IsActiveEntityColumn = 
        new EntityColumn(typeof(Account), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsActiveColumn{
      get {
        return this.TypedTable.IsActiveColumn;
      }
    }

    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get { 
        System.Boolean result;
        if (GetInterceptor<System.Boolean>("IsActive", new PropertyGetterCore<System.Boolean>(this.GetIsActiveImpl), out result)) {
          return result;
        }
        return this.GetIsActiveImpl(); 
      }
      set {
        if (SetInterceptor<System.Boolean>("IsActive", value, new PropertySetterCore<System.Boolean>(this.SetIsActiveImpl))) {
          return;
        }
        this.SetIsActiveImpl(value);
      }
    }
    private System.Boolean GetIsActiveImpl () {
      // Unboxed to a plain bool, so a null coming back from GetColumnValue would throw
      // NullReferenceException at this cast.
      return (System.Boolean) this.GetColumnValue(this.IsActiveColumn, typeof(System.Boolean), false);
    }
    private void SetIsActiveImpl (System.Boolean value) {
      this.SetColumnValue(this.IsActiveColumn, value);
    }

    #endregion

    #region IsSingleUse property

    /// <summary>
    /// Non-nullable bool descriptor, set up the same way as IsActive and IsInvoicee.
    /// </summary>
    public static readonly EntityColumn IsSingleUseEntityColumn = 
        new EntityColumn(typeof(Account), "IsSingleUse", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsSingleUseColumn{
      get {
        return this.TypedTable.IsSingleUseColumn;
      }
    }

    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsSingleUse {
      get { 
        System.Boolean result;
        if (GetInterceptor<System.Boolean>("IsSingleUse", new PropertyGetterCore<System.Boolean>(this.GetIsSingleUseImpl), out result)) {
          return result;
        }
        return this.GetIsSingleUseImpl(); 
      }
      set {
        if (SetInterceptor<System.Boolean>("IsSingleUse", value, new PropertySetterCore<System.Boolean>(this.SetIsSingleUseImpl))) {
          return;
        }
        this.SetIsSingleUseImpl(value);
      }
    }
    private System.Boolean GetIsSingleUseImpl () {
      // Plain bool read paired with false, the same as IsActive.
      return (System.Boolean) this.GetColumnValue(this.IsSingleUseColumn, typeof(System.Boolean), false);
    }
    private void SetIsSingleUseImpl (System.Boolean value) {
      this.SetColumnValue(this.IsSingleUseColumn, value);
    }

    #endregion

    #region Notes property

    /// <summary>
    /// Nullable string descriptor for the column with the largest text limit in this class.
    /// </summary>
    public static readonly EntityColumn NotesEntityColumn = 
        new EntityColumn(typeof(Account), "Notes", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NotesColumn{
      get {
        return this.TypedTable.NotesColumn;
      }
    }

    /// <summary>
    /// The recorded limit here is far larger than any other in the class, and as elsewhere the
    /// setter does not check it.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(1073741823)]
    public virtual System.String Notes {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("Notes", new PropertyGetterCore<System.String>(this.GetNotesImpl), out result)) {
          return result;
        }
        return this.GetNotesImpl(); 
      }
      set {
        if (SetInterceptor<System.String>("Notes", value, new PropertySetterCore<System.String>(this.SetNotesImpl))) {
          return;
        }
        this.SetNotesImpl(value);
      }
    }
    private System.String GetNotesImpl () {
      // Reads with true, so an account without notes yields null rather than an empty string.
      return (System.String) this.GetColumnValue(this.NotesColumn, typeof(System.String), true);
    }
    private void SetNotesImpl (System.String value) {
      this.SetColumnValue(this.NotesColumn, value);
    }

    #endregion

    #region CreatedBy property

    /// <summary>
    /// Non-nullable Guid. Besides its own setter, SetUserCreatedImpl writes this column from a
    /// User's UserIDColumn.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = 
        new EntityColumn(typeof(Account), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn{
      get {
        return this.TypedTable.CreatedByColumn;
      }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CreatedBy {
      get { 
        System.Guid result;
        if (GetInterceptor<System.Guid>("CreatedBy", new PropertyGetterCore<System.Guid>(this.GetCreatedByImpl), out result)) {
          return result;
        }
        return this.GetCreatedByImpl(); 
      }
      set {
        if (SetInterceptor<System.Guid>("CreatedBy", value, new PropertySetterCore<System.Guid>(this.SetCreatedByImpl))) {
          return;
        }
        this.SetCreatedByImpl(value);
      }
    }
    private System.Guid GetCreatedByImpl () {
      // Unboxed to a plain Guid, paired with false like the other non-nullable keys.
      return (System.Guid) this.GetColumnValue(this.CreatedByColumn, typeof(System.Guid), false);
    }
    private void SetCreatedByImpl (System.Guid value) {
      this.SetColumnValue(this.CreatedByColumn, value);
    }

    #endregion

    #region CreatedOn property

    /// <summary>
    /// Non-nullable DateTime. Nothing in this class stamps it automatically, so the value is
    /// whatever a caller or interceptor assigns.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = 
        new EntityColumn(typeof(Account), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn{
      get {
        return this.TypedTable.CreatedOnColumn;
      }
    }

    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get { 
        System.DateTime result;
        if (GetInterceptor<System.DateTime>("CreatedOn", new PropertyGetterCore<System.DateTime>(this.GetCreatedOnImpl), out result)) {
          return result;
        }
        return this.GetCreatedOnImpl(); 
      }
      set {
        if (SetInterceptor<System.DateTime>("CreatedOn", value, new PropertySetterCore<System.DateTime>(this.SetCreatedOnImpl))) {
          return;
        }
        this.SetCreatedOnImpl(value);
      }
    }
    private System.DateTime GetCreatedOnImpl () {
      // Unboxed to DateTime with no conversion here, so the value's Kind is whatever the stored
      // value carries.
      return (System.DateTime) this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false);
    }
    private void SetCreatedOnImpl (System.DateTime value) {
      this.SetColumnValue(this.CreatedOnColumn, value);
    }

    #endregion

    #region ModifiedBy property

    /// <summary>
    /// ModifiedBy and ModifiedOn are the nullable counterparts of CreatedBy and CreatedOn. Neither
    /// is updated by this class when other properties change.
    /// </summary>
    public static readonly EntityColumn ModifiedByEntityColumn = 
        new EntityColumn(typeof(Account), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedByColumn{
      get {
        return this.TypedTable.ModifiedByColumn;
      }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? ModifiedBy {
      get { 
        System.Guid? result;
        if (GetInterceptor<System.Guid?>("ModifiedBy", new PropertyGetterCore<System.Guid?>(this.GetModifiedByImpl), out result)) {
          return result;
        }
        return this.GetModifiedByImpl(); 
      }
      set {
        if (SetInterceptor<System.Guid?>("ModifiedBy", value, new PropertySetterCore<System.Guid?>(this.SetModifiedByImpl))) {
          return;
        }
        this.SetModifiedByImpl(value);
      }
    }
    private System.Guid? GetModifiedByImpl () {
      // Nullable Guid read. SetUserModifiedImpl writes this same column from a User's
      // UserIDColumn.
      return (System.Guid?) this.GetColumnValue(this.ModifiedByColumn, typeof(System.Guid), true);
    }
    private void SetModifiedByImpl (System.Guid? value) {
      this.SetColumnValue(this.ModifiedByColumn, value);
    }

    #endregion

    #region ModifiedOn property

    /// <summary>
    /// Nullable DateTime descriptor, so a row that was never modified can hold no value.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = 
        new EntityColumn(typeof(Account), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn{
      get {
        return this.TypedTable.ModifiedOnColumn;
      }
    }

    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime? ModifiedOn {
      get { 
        System.DateTime? result;
        if (GetInterceptor<System.DateTime?>("ModifiedOn", new PropertyGetterCore<System.DateTime?>(this.GetModifiedOnImpl), out result)) {
          return result;
        }
        return this.GetModifiedOnImpl(); 
      }
      set {
        if (SetInterceptor<System.DateTime?>("ModifiedOn", value, new PropertySetterCore<System.DateTime?>(this.SetModifiedOnImpl))) {
          return;
        }
        this.SetModifiedOnImpl(value);
      }
    }
    private System.DateTime? GetModifiedOnImpl () {
      // The cast to DateTime? turns a null result into a DateTime? with HasValue false.
      return (System.DateTime?) this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
    }
    private void SetModifiedOnImpl (System.DateTime? value) {
      this.SetColumnValue(this.ModifiedOnColumn, value);
    }

    #endregion

    #region UnpunctuatedName property

    /// <summary>
    /// Nullable string column with a 200-character limit. It is kept apart from Name, and nothing
    /// here derives one from the other.
    /// </summary>
    public static readonly EntityColumn UnpunctuatedNameEntityColumn = 
        new EntityColumn(typeof(Account), "UnpunctuatedName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn UnpunctuatedNameColumn{
      get {
        return this.TypedTable.UnpunctuatedNameColumn;
      }
    }

    [DBDataType(typeof(System.String))]
    [MaxTextLength(200)]
    public virtual System.String UnpunctuatedName {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("UnpunctuatedName", new PropertyGetterCore<System.String>(this.GetUnpunctuatedNameImpl), out result)) {
          return result;
        }
        return this.GetUnpunctuatedNameImpl(); 
      }
      set {
        if (SetInterceptor<System.String>("UnpunctuatedName", value, new PropertySetterCore<System.String>(this.SetUnpunctuatedNameImpl))) {
          return;
        }
        this.SetUnpunctuatedNameImpl(value);
      }
    }
    private System.String GetUnpunctuatedNameImpl () {
      return (System.String) this.GetColumnValue(this.UnpunctuatedNameColumn, typeof(System.String), true);
    }
    private void SetUnpunctuatedNameImpl (System.String value) {
      // Writes only UnpunctuatedNameColumn; callers setting Name have to set this property
      // themselves if both should agree.
      this.SetColumnValue(this.UnpunctuatedNameColumn, value);
    }

    #endregion

    #region ExternalId property

    /// <summary>
    /// Nullable string descriptor with a 20-character limit, the same limit as ShortCode.
    /// </summary>
    public static readonly EntityColumn ExternalIdEntityColumn = 
        new EntityColumn(typeof(Account), "ExternalId", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ExternalIdColumn{
      get {
        return this.TypedTable.ExternalIdColumn;
      }
    }

    [DBDataType(typeof(System.String))]
    [MaxTextLength(20)]
    public virtual System.String ExternalId {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("ExternalId", new PropertyGetterCore<System.String>(this.GetExternalIdImpl), out result)) {
          return result;
        }
        return this.GetExternalIdImpl(); 
      }
      set {
        if (SetInterceptor<System.String>("ExternalId", value, new PropertySetterCore<System.String>(this.SetExternalIdImpl))) {
          return;
        }
        this.SetExternalIdImpl(value);
      }
    }
    private System.String GetExternalIdImpl () {
      // Nullable read; a row with no external identifier returns null.
      return (System.String) this.GetColumnValue(this.ExternalIdColumn, typeof(System.String), true);
    }
    private void SetExternalIdImpl (System.String value) {
      this.SetColumnValue(this.ExternalIdColumn, value);
    }

    #endregion

    #region IsInvoicee property

    /// <summary>
    /// Non-nullable bool, unlike the three nullable role flags above.
    /// </summary>
    public static readonly EntityColumn IsInvoiceeEntityColumn = 
        new EntityColumn(typeof(Account), "IsInvoicee", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsInvoiceeColumn{
      get {
        return this.TypedTable.IsInvoiceeColumn;
      }
    }

    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsInvoicee {
      get { 
        System.Boolean result;
        if (GetInterceptor<System.Boolean>("IsInvoicee", new PropertyGetterCore<System.Boolean>(this.GetIsInvoiceeImpl), out result)) {
          return result;
        }
        return this.GetIsInvoiceeImpl(); 
      }
      set {
        if (SetInterceptor<System.Boolean>("IsInvoicee", value, new PropertySetterCore<System.Boolean>(this.SetIsInvoiceeImpl))) {
          return;
        }
        this.SetIsInvoiceeImpl(value);
      }
    }
    private System.Boolean GetIsInvoiceeImpl () {
      // Plain bool read paired with false.
      return (System.Boolean) this.GetColumnValue(this.IsInvoiceeColumn, typeof(System.Boolean), false);
    }
    private void SetIsInvoiceeImpl (System.Boolean value) {
      this.SetColumnValue(this.IsInvoiceeColumn, value);
    }

    #endregion

    #region RowVersion property

    /// <summary>
    /// Non-nullable Int32 with ReadWrite access and a public setter. Nothing in this class
    /// increments it, so its value changes only through assignment.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = 
        new EntityColumn(typeof(Account), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn{
      get {
        return this.TypedTable.RowVersionColumn;
      }
    }

    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { 
        System.Int32 result;
        if (GetInterceptor<System.Int32>("RowVersion", new PropertyGetterCore<System.Int32>(this.GetRowVersionImpl), out result)) {
          return result;
        }
        return this.GetRowVersionImpl(); 
      }
      set {
        // An assignment goes through the interceptor first. If that returns false, the given
        // number is written as is, with no comparison against the current value.
        if (SetInterceptor<System.Int32>("RowVersion", value, new PropertySetterCore<System.Int32>(this.SetRowVersionImpl))) {
          return;
        }
        this.SetRowVersionImpl(value);
      }
    }
    private System.Int32 GetRowVersionImpl () {
      // Unboxed to a plain int, so a null result would throw NullReferenceException here.
      return (System.Int32) this.GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false);
    }
    private void SetRowVersionImpl (System.Int32 value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }

    #endregion

    #region CurrencyID property

    /// <summary>
    /// Nullable Guid key. SetCurrencyImpl writes or clears this same column.
    /// </summary>
    public static readonly EntityColumn CurrencyIDEntityColumn = 
        new EntityColumn(typeof(Account), "CurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CurrencyIDColumn{
      get {
        return this.TypedTable.CurrencyIDColumn;
      }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? CurrencyID {
      get { 
        System.Guid? result;
        if (GetInterceptor<System.Guid?>("CurrencyID", new PropertyGetterCore<System.Guid?>(this.GetCurrencyIDImpl), out result)) {
          return result;
        }
        return this.GetCurrencyIDImpl(); 
      }
      set {
        if (SetInterceptor<System.Guid?>("CurrencyID", value, new PropertySetterCore<System.Guid?>(this.SetCurrencyIDImpl))) {
          return;
        }
        this.SetCurrencyIDImpl(value);
      }
    }
    private System.Guid? GetCurrencyIDImpl () {
      // Nullable Guid read, the same as CountryID.
      return (System.Guid?) this.GetColumnValue(this.CurrencyIDColumn, typeof(System.Guid), true);
    }
    private void SetCurrencyIDImpl (System.Guid? value) {
      this.SetColumnValue(this.CurrencyIDColumn, value);
    }

    #endregion

    #region VatNumber property

    /// <summary>
    /// Nullable string with the smallest text limit in the class, 9 characters.
    /// </summary>
    public static readonly EntityColumn VatNumberEntityColumn = 
        new EntityColumn(typeof(Account), "VatNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn VatNumberColumn{
      get {
        return this.TypedTable.VatNumberColumn;
      }
    }

    /// <summary>
    /// Example: a 12-character value assigned here reaches VatNumberColumn unchanged from this
    /// class, since the 9-character limit is only recorded as an attribute.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(9)]
    public virtual System.String VatNumber {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("VatNumber", new PropertyGetterCore<System.String>(this.GetVatNumberImpl), out result)) {
          return result;
        }
        return this.GetVatNumberImpl(); 
      }
      set {
        if (SetInterceptor<System.String>("VatNumber", value, new PropertySetterCore<System.String>(this.SetVatNumberImpl))) {
          return;
        }
        this.SetVatNumberImpl(value);
      }
    }
    private System.String GetVatNumberImpl () {
      return (System.String) this.GetColumnValue(this.VatNumberColumn, typeof(System.String), true);
    }
    private void SetVatNumberImpl (System.String value) {
      this.SetColumnValue(this.VatNumberColumn, value);
    }

    #endregion

    #region SecondaryEori property

    /// <summary>
    /// Nullable string with the same 17-character limit as Eori; the two columns are independent.
    /// </summary>
    public static readonly EntityColumn SecondaryEoriEntityColumn = 
        new EntityColumn(typeof(Account), "SecondaryEori", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn SecondaryEoriColumn{
      get {
        return this.TypedTable.SecondaryEoriColumn;
      }
    }

    [DBDataType(typeof(System.String))]
    [MaxTextLength(17)]
    public virtual System.String SecondaryEori {
      get { 
        System.String result;
        if (GetInterceptor<System.String>("SecondaryEori", new PropertyGetterCore<System.String>(this.GetSecondaryEoriImpl), out result)) {
          return result;
        }
        return this.GetSecondaryEoriImpl(); 
      }
      set {
        if (SetInterceptor<System.String>("SecondaryEori", value, new PropertySetterCore<System.String>(this.SetSecondaryEoriImpl))) {
          return;
        }
        this.SetSecondaryEoriImpl(value);
      }
    }
    private System.String GetSecondaryEoriImpl () {
      // Nullable read of the second Eori column.
      return (System.String) this.GetColumnValue(this.SecondaryEoriColumn, typeof(System.String), true);
    }
    private void SetSecondaryEoriImpl (System.String value) {
      this.SetColumnValue(this.SecondaryEoriColumn, value);
    }

    #endregion

    #region SqlWhereClause expression

    /// <summary>
    /// Virtual and constant here: this class returns an empty string and builds nothing from its
    /// own columns. A subclass overrides it to supply different text.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    #endregion

    #region ForceSqlDistinct expression

    /// <summary>
    /// Virtual constant false; a subclass overrides it to return true.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion

    #region Addresses collection

    /// <summary>
    /// Returns a list of AccountAddress objects that are related to the current Account based on the CRM_Account_AccountAddress foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing AccountAddress entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the Acccount_AccountAddress table/entity.
    /// </remarks>
    [RelationProperty("Account_AccountAddress", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccountAddress> Addresses {
      // Same interceptor-first pattern as the scalar getters. The fallback loads children through
      // GetManagedChildren, and there is no setter, so the returned list itself cannot be replaced
      // through this property.
      get {
        ReadOnlyEntityList<AccountAddress> result;
        if (this.GetInterceptor<ReadOnlyEntityList<AccountAddress>>("Addresses", new PropertyGetterCore<ReadOnlyEntityList<AccountAddress>>(this.GetAddressesImpl), out result)) {
          return result;
        }
        return this.GetAddressesImpl();
      }
    }
    private ReadOnlyEntityList<AccountAddress> GetAddressesImpl () {
      // Passes only the relation entry. Unlike the single-entity loaders, it gives no
      // PersistenceManager.DefaultQueryStrategy.
      return this.GetManagedChildren<AccountAddress>(EntityRelations.Account_AccountAddress);
    }

    #endregion

    #region Contacts collection

    /// <summary>
    /// Returns a list of Contact objects that are related to the current Account based on the CRM_Account_Contact foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing Contact entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the ContactT table/entity.
    /// </remarks>
    [RelationProperty("Account_Contact", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Contact> Contacts {
      get {
        ReadOnlyEntityList<Contact> result;
        // An interceptor returning true can supply its own contact list, and GetContactsImpl is
        // then not called from here.
        if (this.GetInterceptor<ReadOnlyEntityList<Contact>>("Contacts", new PropertyGetterCore<ReadOnlyEntityList<Contact>>(this.GetContactsImpl), out result)) {
          return result;
        }
        return this.GetContactsImpl();
      }
    }
    private ReadOnlyEntityList<Contact> GetContactsImpl () {
      // Each fallback read calls GetManagedChildren again; this class keeps no cached list of its
      // own.
      return this.GetManagedChildren<Contact>(EntityRelations.Account_Contact);
    }

    #endregion

    #region AccountTypes collection

    /// <summary>
    /// Returns a list of AccountTypeMembership objects that are related to the current Account based on the CRM_Account_AccountTypeMembership foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing AccountTypeMembership entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_AccountType_Join table/entity.
    /// </remarks>
    [RelationProperty("Account_AccountTypeMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccountTypeMembership> AccountTypes {
      get {
        ReadOnlyEntityList<AccountTypeMembership> result;
        // Interceptor first, then the AccountTypeMembership children of the
        // Account_AccountTypeMembership relation.
        if (this.GetInterceptor<ReadOnlyEntityList<AccountTypeMembership>>("AccountTypes", new PropertyGetterCore<ReadOnlyEntityList<AccountTypeMembership>>(this.GetAccountTypesImpl), out result)) {
          return result;
        }
        return this.GetAccountTypesImpl();
      }
    }
    private ReadOnlyEntityList<AccountTypeMembership> GetAccountTypesImpl () {
      // Loads membership rows, not the account types themselves; the list is typed as
      // AccountTypeMembership.
      return this.GetManagedChildren<AccountTypeMembership>(EntityRelations.Account_AccountTypeMembership);
    }

    #endregion

    #region Country parent property

    /// <summary>
    /// Gets or sets the Country that owns this Account, based on the CRM_Country_Account foreign key relation.
    /// </summary>
    /// <value>
    /// A Country entity.
    /// </value>
    /// <remarks>
    /// This relationship is a many-to-one/one-to-one relationship. The foreign key is on the CRM_Account table/entity.
    /// </remarks>
    [RelationProperty("Country_Account", QueryDirection.ParentQuery)]
    public virtual Country Country {
      // Loads the single related Country through GetParent, using the Country_Account relation and
      // the default query strategy. PersistenceManager is read again at every call.
      get {
        Country result;
        if (this.GetInterceptor<Country>("Country", new PropertyGetterCore<Country>(this.GetCountryImpl), out result)) {
          return result;
        }
        return this.GetCountryImpl();
      }
      set {
        // The relation setter uses the same interceptor hook as the scalar setters, keyed by
        // "Country". A true result skips both the key write and the PropertyChanged event below.
        if (this.SetInterceptor<Country>("Country", value, new PropertySetterCore<Country>(this.SetCountryImpl))) {
          return;
        }
        this.SetCountryImpl(value);
      }
    }
    private Country GetCountryImpl () {
      return this.GetParent<Country>(EntityRelations.Country_Account, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetCountryImpl (Country value) {
      // A null Country clears CountryIDColumn through SetNull instead of passing a null value to
      // SetColumnValue.
      if ((value == null)) {
        this.SetNull(this.CountryIDColumn);
      }
      else {
        // The three-argument SetColumnValue is given the Country and its CountryIDColumn as the
        // source for this row's CountryIDColumn, the same column the CountryID property exposes.
        this.SetColumnValue(this.CountryIDColumn, value, value.CountryIDColumn);
      }
      // Raised in both branches and named after the relation property, not CountryID. It is not
      // raised when SetInterceptor handles the set, because this Impl is then not called from the
      // setter.
      OnPropertyChanged(new PropertyChangedEventArgs("Country"));
    }

    #endregion

    #region Templates collection

    /// <summary>
    /// Returns a list of Template objects that are related to the current Account based on the CRM_Account_Template foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing Template entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the AccountTemplate table/entity.
    /// </remarks>
    [RelationProperty("Account_Template", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Template> Templates {
      get {
        ReadOnlyEntityList<Template> result;
        // Interceptor first; otherwise the Template children of the Account_Template relation.
        if (this.GetInterceptor<ReadOnlyEntityList<Template>>("Templates", new PropertyGetterCore<ReadOnlyEntityList<Template>>(this.GetTemplatesImpl), out result)) {
          return result;
        }
        return this.GetTemplatesImpl();
      }
    }
    private ReadOnlyEntityList<Template> GetTemplatesImpl () {
      // No query strategy is passed, as with every GetManagedChildren call in this class.
      return this.GetManagedChildren<Template>(EntityRelations.Account_Template);
    }

    #endregion

    #region CrmAiStatements collection

    /// <summary>
    /// Returns a list of CrmAiStatement objects that are related to the current Account based on the CRM_Account_CrmAiStatement foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing CrmAiStatement entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_AiStatement table/entity.
    /// </remarks>
    [RelationProperty("Account_CrmAiStatement", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CrmAiStatement> CrmAiStatements {
      get {
        ReadOnlyEntityList<CrmAiStatement> result;
        // Interceptor first, then the CrmAiStatement children of Account_CrmAiStatement.
        if (this.GetInterceptor<ReadOnlyEntityList<CrmAiStatement>>("CrmAiStatements", new PropertyGetterCore<ReadOnlyEntityList<CrmAiStatement>>(this.GetCrmAiStatementsImpl), out result)) {
          return result;
        }
        return this.GetCrmAiStatementsImpl();
      }
    }
    private ReadOnlyEntityList<CrmAiStatement> GetCrmAiStatementsImpl () {
      // Each read goes back to GetManagedChildren for this relation.
      return this.GetManagedChildren<CrmAiStatement>(EntityRelations.Account_CrmAiStatement);
    }

    #endregion

    #region CrmDocuments collection

    /// <summary>
    /// Returns a list of CrmDocument objects that are related to the current Account based on the CRM_Account_CrmDocument foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing CrmDocument entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_Document table/entity.
    /// </remarks>
    [RelationProperty("Account_CrmDocument", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CrmDocument> CrmDocuments {
      get {
        ReadOnlyEntityList<CrmDocument> result;
        // Interceptor first, then the CrmDocument children of Account_CrmDocument.
        if (this.GetInterceptor<ReadOnlyEntityList<CrmDocument>>("CrmDocuments", new PropertyGetterCore<ReadOnlyEntityList<CrmDocument>>(this.GetCrmDocumentsImpl), out result)) {
          return result;
        }
        return this.GetCrmDocumentsImpl();
      }
    }
    private ReadOnlyEntityList<CrmDocument> GetCrmDocumentsImpl () {
      // Loads documents through the Account_CrmDocument relation entry.
      return this.GetManagedChildren<CrmDocument>(EntityRelations.Account_CrmDocument);
    }

    #endregion

    #region Site parent property

    /// <summary>
    /// Gets or sets the Site that owns this Account, based on the CS_Site_Account foreign key relation.
    /// </summary>
    /// <value>
    /// A Site entity.
    /// </value>
    /// <remarks>
    /// This relationship is a many-to-one/one-to-one relationship. The foreign key is on the CRM_Account table/entity.
    /// </remarks>
    [RelationProperty("Site_Account", QueryDirection.ParentQuery)]
    public virtual Site Site {
      // Loads the owning Site through GetParent with Site_Account and the default query strategy.
      // Its key lives in SiteIDColumn, the column behind SiteID.
      get {
        Site result;
        if (this.GetInterceptor<Site>("Site", new PropertyGetterCore<Site>(this.GetSiteImpl), out result)) {
          return result;
        }
        return this.GetSiteImpl();
      }
      set {
        // A true result from the interceptor skips the key write and the "Site" notification.
        if (this.SetInterceptor<Site>("Site", value, new PropertySetterCore<Site>(this.SetSiteImpl))) {
          return;
        }
        this.SetSiteImpl(value);
      }
    }
    private Site GetSiteImpl () {
      return this.GetParent<Site>(EntityRelations.Site_Account, this.PersistenceManager.DefaultQueryStrategy);
    }
    /// <summary>
    /// Same shape as SetCountryImpl, but aimed at SiteIDColumn, so Site and SiteID are two views of
    /// one column: null calls SetNull, otherwise the Site and its SiteIDColumn are handed to
    /// SetColumnValue.
    /// </summary>
    private void SetSiteImpl (Site value) {
      if ((value == null)) {
        this.SetNull(this.SiteIDColumn);
      }
      else {
        this.SetColumnValue(this.SiteIDColumn, value, value.SiteIDColumn);
      }
      // The notification is named "Site" in both branches.
      OnPropertyChanged(new PropertyChangedEventArgs("Site"));
    }

    #endregion

    #region DeclarationDefaults parent property

    /// <summary>
    /// Gets or sets the DeclarationDefault that owns this Account, based on the CRM_Account_CrmDeclarationDefault foreign key relation.
    /// </summary>
    /// <value>
    /// A DeclarationDefault entity.
    /// </value>
    /// <remarks>
    /// This relationship is a many-to-one/one-to-one relationship. The foreign key is on the CRM_DeclarationDefault table/entity.
    /// </remarks>
    [RelationProperty("Account_CrmDeclarationDefault", QueryDirection.ParentQuery)]
    public virtual CrmDeclarationDefault DeclarationDefaults {
      // Get-only: there is no setter, so this class offers no way to assign it. The fallback uses
      // GetChild rather than GetParent.
      get {
        CrmDeclarationDefault result;
        if (this.GetInterceptor<CrmDeclarationDefault>("DeclarationDefaults", new PropertyGetterCore<CrmDeclarationDefault>(this.GetDeclarationDefaultsImpl), out result)) {
          return result;
        }
        return this.GetDeclarationDefaultsImpl();
      }
    }
    private CrmDeclarationDefault GetDeclarationDefaultsImpl () {
      // Single-entity load through GetChild with Account_CrmDeclarationDefault and the default
      // query strategy.
      return this.GetChild<CrmDeclarationDefault>(EntityRelations.Account_CrmDeclarationDefault, this.PersistenceManager.DefaultQueryStrategy);
    }

    #endregion

    #region NctsMovements collection

    /// <summary>
    /// Returns a list of NctsMovement objects that are related to the current Account based on the CT_Account_NctsMovement foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing NctsMovement entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CT_Movement table/entity.
    /// </remarks>
    [RelationProperty("Account_NctsMovement", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsMovement> NctsMovements {
      // First of two NctsMovement lists; this one follows the Account_NctsMovement relation.
      get {
        ReadOnlyEntityList<NctsMovement> result;
        if (this.GetInterceptor<ReadOnlyEntityList<NctsMovement>>("NctsMovements", new PropertyGetterCore<ReadOnlyEntityList<NctsMovement>>(this.GetNctsMovementsImpl), out result)) {
          return result;
        }
        return this.GetNctsMovementsImpl();
      }
    }
    private ReadOnlyEntityList<NctsMovement> GetNctsMovementsImpl () {
      // Loads through Account_NctsMovement. Swapping this entry with Account_NctsMovement_1 would
      // swap the contents of the two lists.
      return this.GetManagedChildren<NctsMovement>(EntityRelations.Account_NctsMovement);
    }

    #endregion

    #region NctsMovements_1 collection

    /// <summary>
    /// Returns a list of NctsMovement objects that are related to the current Account based on the CT_Account_NctsMovement_1 foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing NctsMovement entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CT_Movement table/entity.
    /// </remarks>
    [RelationProperty("Account_NctsMovement_1", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsMovement> NctsMovements_1 {
      // Same child type as NctsMovements but a different relation entry, so the two properties can
      // return different movements for one account.
      get {
        ReadOnlyEntityList<NctsMovement> result;
        if (this.GetInterceptor<ReadOnlyEntityList<NctsMovement>>("NctsMovements_1", new PropertyGetterCore<ReadOnlyEntityList<NctsMovement>>(this.GetNctsMovements_1Impl), out result)) {
          return result;
        }
        return this.GetNctsMovements_1Impl();
      }
    }
    private ReadOnlyEntityList<NctsMovement> GetNctsMovements_1Impl () {
      // Loads through Account_NctsMovement_1.
      return this.GetManagedChildren<NctsMovement>(EntityRelations.Account_NctsMovement_1);
    }

    #endregion

    #region CrmNctsDefault parent property

    /// <summary>
    /// Gets or sets the CrmNctsDefault that owns this Account, based on the CRM_Account_CrmNctsDefault foreign key relation.
    /// </summary>
    /// <value>
    /// A CrmNctsDefault entity.
    /// </value>
    /// <remarks>
    /// This relationship is a many-to-one/one-to-one relationship. The foreign key is on the CRM_NctsDefault table/entity.
    /// </remarks>
    [RelationProperty("Account_CrmNctsDefault", QueryDirection.ParentQuery)]
    public virtual CrmNctsDefault CrmNctsDefault {
      // Get-only, like DeclarationDefaults, and loaded through GetChild rather than GetParent.
      get {
        CrmNctsDefault result;
        if (this.GetInterceptor<CrmNctsDefault>("CrmNctsDefault", new PropertyGetterCore<CrmNctsDefault>(this.GetCrmNctsDefaultImpl), out result)) {
          return result;
        }
        return this.GetCrmNctsDefaultImpl();
      }
    }
    private CrmNctsDefault GetCrmNctsDefaultImpl () {
      // GetChild with Account_CrmNctsDefault and the default query strategy.
      return this.GetChild<CrmNctsDefault>(EntityRelations.Account_CrmNctsDefault, this.PersistenceManager.DefaultQueryStrategy);
    }

    #endregion

    #region UserCreated parent property

    /// <summary>
    /// Gets or sets the User that owns this Account, based on the CRM_Account_CreatedBy foreign key relation.
    /// </summary>
    /// <value>
    /// A User entity.
    /// </value>
    /// <remarks>
    /// This relationship is a many-to-one optional/one-to-one optional relationship. The foreign key is on the Account table/entity.
    /// </remarks>
    [RelationProperty("Account_CreatedBy", QueryDirection.ParentQuery)]
    public virtual User UserCreated {
      // Reads through GetChild with Account_CreatedBy, while the setter writes CreatedByColumn,
      // the column behind CreatedBy.
      get {
        User result;
        if (this.GetInterceptor<User>("UserCreated", new PropertyGetterCore<User>(this.GetUserCreatedImpl), out result)) {
          return result;
        }
        return this.GetUserCreatedImpl();
      }
      set {
        if (this.SetInterceptor<User>("UserCreated", value, new PropertySetterCore<User>(this.SetUserCreatedImpl))) {
          return;
        }
        this.SetUserCreatedImpl(value);
      }
    }
    private User GetUserCreatedImpl () {
      return this.GetChild<User>(EntityRelations.Account_CreatedBy, this.PersistenceManager.DefaultQueryStrategy);
    }
    /// <summary>
    /// A null User calls SetNull on CreatedByColumn. Otherwise the User and its UserIDColumn are
    /// handed to SetColumnValue for CreatedByColumn.
    /// </summary>
    private void SetUserCreatedImpl (User value) {
      if ((value == null)) {
        this.SetNull(this.CreatedByColumn);
      }
      else {
        this.SetColumnValue(this.CreatedByColumn, value, value.UserIDColumn);
      }
      // The notification names UserCreated, not CreatedBy.
      OnPropertyChanged(new PropertyChangedEventArgs("UserCreated"));
    }

    #endregion

    #region UserModified parent property

    /// <summary>
    /// Gets or sets the User that owns this Account, based on the CRM_Account_ModifiedBy foreign key relation.
    /// </summary>
    /// <value>
    /// A User entity.
    /// </value>
    /// <remarks>
    /// This relationship is a one to one optional/many-to-one optional relationship. The foreign key is on the CRM_User table/entity.
    /// </remarks>
    [RelationProperty("Account_ModifiedBy", QueryDirection.ParentQuery)]
    public virtual User UserModified {
      // Reads through GetChild with Account_ModifiedBy. The setter writes ModifiedByColumn, whose
      // ModifiedBy property is Guid?.
      get {
        User result;
        if (this.GetInterceptor<User>("UserModified", new PropertyGetterCore<User>(this.GetUserModifiedImpl), out result)) {
          return result;
        }
        return this.GetUserModifiedImpl();
      }
      set {
        if (this.SetInterceptor<User>("UserModified", value, new PropertySetterCore<User>(this.SetUserModifiedImpl))) {
          return;
        }
        this.SetUserModifiedImpl(value);
      }
    }
    private User GetUserModifiedImpl () {
      return this.GetChild<User>(EntityRelations.Account_ModifiedBy, this.PersistenceManager.DefaultQueryStrategy);
    }
    /// <summary>
    /// A null User clears ModifiedByColumn through SetNull, which fits the nullable ModifiedBy
    /// column. Otherwise the key comes from the User's UserIDColumn.
    /// </summary>
    private void SetUserModifiedImpl (User value) {
      if ((value == null)) {
        this.SetNull(this.ModifiedByColumn);
      }
      else {
        this.SetColumnValue(this.ModifiedByColumn, value, value.UserIDColumn);
      }
      // Raised for UserModified in both branches, but only when the interceptor let the set
      // through.
      OnPropertyChanged(new PropertyChangedEventArgs("UserModified"));
    }

    #endregion

    #region NctsParties collection

    /// <summary>
    /// Returns a list of NctsParty objects that are related to the current Account based on the CT_Account_NctsParty foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing NctsParty entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CT_Party table/entity.
    /// </remarks>
    [RelationProperty("Account_NctsParty", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsParty> NctsParties {
      get {
        ReadOnlyEntityList<NctsParty> result;
        // Interceptor first, then the NctsParty children of Account_NctsParty.
        if (this.GetInterceptor<ReadOnlyEntityList<NctsParty>>("NctsParties", new PropertyGetterCore<ReadOnlyEntityList<NctsParty>>(this.GetNctsPartiesImpl), out result)) {
          return result;
        }
        return this.GetNctsPartiesImpl();
      }
    }
    private ReadOnlyEntityList<NctsParty> GetNctsPartiesImpl () {
      // Loads parties through Account_NctsParty, with no query strategy argument.
      return this.GetManagedChildren<NctsParty>(EntityRelations.Account_NctsParty);
    }

    #endregion

    #region LookupNctsAccount parent property

    /// <summary>
    /// Gets or sets the LookupNctsAccount that owns this Account, based on the CT_LookupNctsAccount_Account foreign key relation.
    /// </summary>
    /// <value>
    /// A LookupNctsAccount entity.
    /// </value>
    /// <remarks>
    /// This relationship is a many-to-one/one-to-one relationship. The foreign key is on the CRM_Account table/entity.
    /// </remarks>
    [RelationProperty("LookupNctsAccount_Account", QueryDirection.ParentQuery)]
    public virtual LookupNctsAccount LookupNctsAccount {
      // Loaded through GetParent with LookupNctsAccount_Account and the default query strategy.
      get {
        LookupNctsAccount result;
        if (this.GetInterceptor<LookupNctsAccount>("LookupNctsAccount", new PropertyGetterCore<LookupNctsAccount>(this.GetLookupNctsAccountImpl), out result)) {
          return result;
        }
        return this.GetLookupNctsAccountImpl();
      }
      set {
        if (this.SetInterceptor<LookupNctsAccount>("LookupNctsAccount", value, new PropertySetterCore<LookupNctsAccount>(this.SetLookupNctsAccountImpl))) {
          return;
        }
        this.SetLookupNctsAccountImpl(value);
      }
    }
    private LookupNctsAccount GetLookupNctsAccountImpl () {
      return this.GetParent<LookupNctsAccount>(EntityRelations.LookupNctsAccount_Account, this.PersistenceManager.DefaultQueryStrategy);
    }
    /// <summary>
    /// A null value calls SetNull on AccountIDColumn. Otherwise AccountIDColumn is handed to
    /// SetColumnValue with the LookupNctsAccount and its AccountIDColumn. The AccountID property
    /// itself has no setter.
    /// </summary>
    private void SetLookupNctsAccountImpl (LookupNctsAccount value) {
      if ((value == null)) {
        this.SetNull(this.AccountIDColumn);
      }
      else {
        this.SetColumnValue(this.AccountIDColumn, value, value.AccountIDColumn);
      }
      // Named LookupNctsAccount, the relation property, in both branches.
      OnPropertyChanged(new PropertyChangedEventArgs("LookupNctsAccount"));
    }

    #endregion

    #region AccountNotes collection

    /// <summary>
    /// Returns a list of AccountNote objects that are related to the current Account based on the CRM_Account_AccountNote foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing AccountNote entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_AccountNote table/entity.
    /// </remarks>
    [RelationProperty("Account_AccountNote", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccountNote> AccountNotes {
      get {
        ReadOnlyEntityList<AccountNote> result;
        // Interceptor first, then the AccountNote children of Account_AccountNote.
        if (this.GetInterceptor<ReadOnlyEntityList<AccountNote>>("AccountNotes", new PropertyGetterCore<ReadOnlyEntityList<AccountNote>>(this.GetAccountNotesImpl), out result)) {
          return result;
        }
        return this.GetAccountNotesImpl();
      }
    }
    private ReadOnlyEntityList<AccountNote> GetAccountNotesImpl () {
      // These are related AccountNote rows and are separate from the Notes text column.
      return this.GetManagedChildren<AccountNote>(EntityRelations.Account_AccountNote);
    }

    #endregion

    #region CrmCpcDefaults collection

    /// <summary>
    /// Returns a list of CrmCpcDefault objects that are related to the current Account based on the CRM_Account_CrmCpcDefault foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing CrmCpcDefault entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_CpcDefault table/entity.
    /// </remarks>
    [RelationProperty("Account_CrmCpcDefault", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CrmCpcDefault> CrmCpcDefaults {
      get {
        ReadOnlyEntityList<CrmCpcDefault> result;
        // Interceptor first, then the CrmCpcDefault children of Account_CrmCpcDefault.
        if (this.GetInterceptor<ReadOnlyEntityList<CrmCpcDefault>>("CrmCpcDefaults", new PropertyGetterCore<ReadOnlyEntityList<CrmCpcDefault>>(this.GetCrmCpcDefaultsImpl), out result)) {
          return result;
        }
        return this.GetCrmCpcDefaultsImpl();
      }
    }
    private ReadOnlyEntityList<CrmCpcDefault> GetCrmCpcDefaultsImpl () {
      // Loads through Account_CrmCpcDefault with no query strategy argument.
      return this.GetManagedChildren<CrmCpcDefault>(EntityRelations.Account_CrmCpcDefault);
    }

    #endregion

    #region Account parent property

    /// <summary>
    /// Gets or sets the Account that owns this Account, based on the CRM_Account_Account foreign key relation.
    /// </summary>
    /// <value>
    /// A Account entity.
    /// </value>
    /// <remarks>
    /// This relationship is a many-to-one/one-to-one-optional relationship. The foreign key is on the CRM_Account table/entity.
    /// </remarks>
    [RelationProperty("Account_Account", QueryDirection.ParentQuery)]
    public virtual Account Account {
      // Follows the Account_Account relation in the parent direction. The Accounts collection
      // below uses the same EntityRelations entry with GetManagedChildren for the child direction.
      get {
        Account result;
        if (this.GetInterceptor<Account>("Account", new PropertyGetterCore<Account>(this.GetAccountImpl), out result)) {
          return result;
        }
        return this.GetAccountImpl();
      }
      set {
        if (this.SetInterceptor<Account>("Account", value, new PropertySetterCore<Account>(this.SetAccountImpl))) {
          return;
        }
        this.SetAccountImpl(value);
      }
    }
    private Account GetAccountImpl () {
      // GetParent with Account_Account and the default query strategy.
      return this.GetParent<Account>(EntityRelations.Account_Account, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetAccountImpl (Account value) {
      if ((value == null)) {
        this.SetNull(this.AccountIDColumn);
      }
      else {
        this.SetColumnValue(this.AccountIDColumn, value, value.AccountIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Account"));
    }

    #endregion

    #region Accounts collection

    /// <summary>
    /// Returns a list of Account objects that are related to the current Account based on the CRM_Account_Account foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing Account entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_Account table/entity.
    /// </remarks>
    [RelationProperty("Account_Account", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Account> Accounts {
      // Child side of Account_Account: the accounts that list this account through that relation.
      get {
        ReadOnlyEntityList<Account> result;
        if (this.GetInterceptor<ReadOnlyEntityList<Account>>("Accounts", new PropertyGetterCore<ReadOnlyEntityList<Account>>(this.GetAccountsImpl), out result)) {
          return result;
        }
        return this.GetAccountsImpl();
      }
    }
    private ReadOnlyEntityList<Account> GetAccountsImpl () {
      // Uses the same relation entry as GetAccountImpl, only through GetManagedChildren instead of
      // GetParent.
      return this.GetManagedChildren<Account>(EntityRelations.Account_Account);
    }

    #endregion

    #region CollectionNotes collection

    /// <summary>
    /// Returns a list of CollectionNote objects that are related to the current Account based on the CRM_Account_CollectionNote foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing CollectionNote entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_CollectionNote table/entity.
    /// </remarks>
    [RelationProperty("Account_CollectionNote", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CollectionNote> CollectionNotes {
      // First of two CollectionNote lists; this one follows Account_CollectionNote.
      get {
        ReadOnlyEntityList<CollectionNote> result;
        if (this.GetInterceptor<ReadOnlyEntityList<CollectionNote>>("CollectionNotes", new PropertyGetterCore<ReadOnlyEntityList<CollectionNote>>(this.GetCollectionNotesImpl), out result)) {
          return result;
        }
        return this.GetCollectionNotesImpl();
      }
    }
    private ReadOnlyEntityList<CollectionNote> GetCollectionNotesImpl () {
      // Loads through Account_CollectionNote.
      return this.GetManagedChildren<CollectionNote>(EntityRelations.Account_CollectionNote);
    }

    #endregion

    #region CollectionNotes_1 collection

    /// <summary>
    /// Returns a list of CollectionNote objects that are related to the current Account based on the CRM_Account_CollectionNote_1 foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing CollectionNote entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_CollectionNote table/entity.
    /// </remarks>
    [RelationProperty("Account_CollectionNote_1", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CollectionNote> CollectionNotes_1 {
      // Same child type as CollectionNotes, but reached through Account_CollectionNote_1, so the
      // two lists can differ.
      get {
        ReadOnlyEntityList<CollectionNote> result;
        if (this.GetInterceptor<ReadOnlyEntityList<CollectionNote>>("CollectionNotes_1", new PropertyGetterCore<ReadOnlyEntityList<CollectionNote>>(this.GetCollectionNotes_1Impl), out result)) {
          return result;
        }
        return this.GetCollectionNotes_1Impl();
      }
    }
    private ReadOnlyEntityList<CollectionNote> GetCollectionNotes_1Impl () {
      // Loads through Account_CollectionNote_1.
      return this.GetManagedChildren<CollectionNote>(EntityRelations.Account_CollectionNote_1);
    }

    #endregion

    #region DeliveryNotes collection

    /// <summary>
    /// Returns a list of DeliveryNote objects that are related to the current Account based on the CRM_Account_DeliveryNote foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing DeliveryNote entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_DeliveryNote table/entity.
    /// </remarks>
    [RelationProperty("Account_DeliveryNote", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<DeliveryNote> DeliveryNotes {
      // First of two DeliveryNote lists; this one follows Account_DeliveryNote.
      get {
        ReadOnlyEntityList<DeliveryNote> result;
        if (this.GetInterceptor<ReadOnlyEntityList<DeliveryNote>>("DeliveryNotes", new PropertyGetterCore<ReadOnlyEntityList<DeliveryNote>>(this.GetDeliveryNotesImpl), out result)) {
          return result;
        }
        return this.GetDeliveryNotesImpl();
      }
    }
    private ReadOnlyEntityList<DeliveryNote> GetDeliveryNotesImpl () {
      // Loads through Account_DeliveryNote.
      return this.GetManagedChildren<DeliveryNote>(EntityRelations.Account_DeliveryNote);
    }

    #endregion

    #region DeliveryNotes_1 collection

    /// <summary>
    /// Returns a list of DeliveryNote objects that are related to the current Account based on the CRM_Account_DeliveryNote_1 foreign key relation.
    /// </summary>
    /// <value>
    /// An EntityList containing DeliveryNote entities.
    /// </value>
    /// <remarks>
    /// This relationship is a one to many-to-one relationship. The foreign key is on the CRM_DeliveryNote table/entity.
    /// </remarks>
    [RelationProperty("Account_DeliveryNote_1", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<DeliveryNote> DeliveryNotes_1 {
      // Same child type as DeliveryNotes, but reached through Account_DeliveryNote_1.
      get {
        ReadOnlyEntityList<DeliveryNote> result;
        if (this.GetInterceptor<ReadOnlyEntityList<DeliveryNote>>("DeliveryNotes_1", new PropertyGetterCore<ReadOnlyEntityList<DeliveryNote>>(this.GetDeliveryNotes_1Impl), out result)) {
          return result;
        }
        return this.GetDeliveryNotes_1Impl();
      }
    }
    private ReadOnlyEntityList<DeliveryNote> GetDeliveryNotes_1Impl () {
      // Loads through Account_DeliveryNote_1.
      return this.GetManagedChildren<DeliveryNote>(EntityRelations.Account_DeliveryNote_1);
    }

    #endregion

    #region Currency parent property

    /// <summary>
    /// Gets or sets the Currency that owns this Account, based on the CS_Currency_Account foreign key relation.
    /// </summary>
    /// <value>
    /// A Currency entity.
    /// </value>
    /// <remarks>
    /// This relationship is a many-to-one/one-to-one relationship. The foreign key is on the CRM_Account table/entity.
    /// </remarks>
    [RelationProperty("Currency_Account", QueryDirection.ParentQuery)]
    public virtual Currency Currency {
      // Loaded through GetParent with Currency_Account and the default query strategy; its key
      // lives in CurrencyIDColumn.
      get {
        Currency result;
        if (this.GetInterceptor<Currency>("Currency", new PropertyGetterCore<Currency>(this.GetCurrencyImpl), out result)) {
          return result;
        }
        return this.GetCurrencyImpl();
      }
      set {
        // Interceptor first; a true result leaves CurrencyIDColumn untouched and raises no
        // notification from here.
        if (this.SetInterceptor<Currency>("Currency", value, new PropertySetterCore<Currency>(this.SetCurrencyImpl))) {
          return;
        }
        this.SetCurrencyImpl(value);
      }
    }
    private Currency GetCurrencyImpl () {
      return this.GetParent<Currency>(EntityRelations.Currency_Account, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetCurrencyImpl (Currency value) {
      // Clears or fills CurrencyIDColumn, the nullable column behind CurrencyID. A non-null
      // Currency supplies its CurrencyIDColumn as the source.
      if ((value == null)) {
        this.SetNull(this.CurrencyIDColumn);
      }
      else {
        this.SetColumnValue(this.CurrencyIDColumn, value, value.CurrencyIDColumn);
      }
      // Raised for "Currency" in both branches, after the key column has been written.
      OnPropertyChanged(new PropertyChangedEventArgs("Currency"));
    }

    #endregion

  }
}
