/*
 * Maps one row of a user table onto typed properties over the Entity base. Static EntityColumn
 * fields describe each column: its name, CLR type, three flags and access type. Per-row XColumn
 * properties fetch the live DataColumn from the owning SecureUserDataTable through TypedTable.
 * Each typed getter first offers the read to GetInterceptor under the property's name and
 * otherwise falls back to a private XImpl method that calls GetColumnValue; each setter does the
 * same through SetInterceptor and SetColumnValue. Two relation properties reach RoleMembership
 * children and the parent Site through inherited helpers, and GetTableType reports the table type
 * that holds these rows.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract, so rows only come from a subclass passing a DataRowBuilder up. The twenty-three
  /// static EntityColumn fields are each built with typeof(SecureUser), the column name, a CLR
  /// type, three booleans and ReadWrite access. The first boolean is true for exactly the eleven
  /// columns whose Impl getter passes true to GetColumnValue: TeamID, FullName, Password, Salt,
  /// DomainName, Extention, MobilePhone, EmailAddress, WindowsSID, ExternalId and
  /// UserPrincipalName. The second boolean is true only for UserID. Keep these flags, the getter
  /// arguments and the property types in step when adding or changing a column.
  /// </summary>
  [Serializable]
  public abstract class SecureUserDataRow : Entity, IRdbEntity {

    /// <summary>
    /// Only forwards the builder to Entity. In ADO.NET a DataRowBuilder is produced by the
    /// DataTable's row-creation path, so new rows are obtained through the table rather than by
    /// calling this constructor directly.
    /// </summary>
    protected SecureUserDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) { }
        
    /// <summary>
    /// TypedTable is the one route from this row to its strongly typed table; every XColumn
    /// accessor below reads its DataColumn through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public SecureUserDataTable TypedTable {
      // Casts on every access. If a row sits in a table that is not a SecureUserDataTable, this
      // throws InvalidCastException, and so does every column accessor and typed property that
      // depends on it.
      get { return (SecureUserDataTable)this.Table; }
    }

#region Typed Column fields
    /// <summary>
    /// Gets or sets the EntityColumn describing the "UserID"column and its associated data.
    /// </summary>
    public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof(SecureUser), "UserID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "OrganisationID"column and its associated data.
    /// </summary>
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(SecureUser), "OrganisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "TeamID"column and its associated data.
    /// </summary>
    public static readonly EntityColumn TeamIDEntityColumn = new EntityColumn(typeof(SecureUser), "TeamID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "SiteID"column and its associated data.
    /// </summary>
    public static readonly EntityColumn SiteIDEntityColumn = new EntityColumn(typeof(SecureUser), "SiteID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "UserName"column and its associated data.
    /// </summary>
    public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(SecureUser), "UserName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "FullName"column and its associated data.
    /// </summary>
    public static readonly EntityColumn FullNameEntityColumn = new EntityColumn(typeof(SecureUser), "FullName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "Password"column and its associated data.
    /// </summary>
    public static readonly EntityColumn PasswordEntityColumn = new EntityColumn(typeof(SecureUser), "Password", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "Salt"column and its associated data.
    /// </summary>
    public static readonly EntityColumn SaltEntityColumn = new EntityColumn(typeof(SecureUser), "Salt", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "IsActive"column and its associated data.
    /// </summary>
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(SecureUser), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "DomainName"column and its associated data.
    /// </summary>
    public static readonly EntityColumn DomainNameEntityColumn = new EntityColumn(typeof(SecureUser), "DomainName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "IsActiveDirectoryUser"column and its associated data.
    /// </summary>
    public static readonly EntityColumn IsActiveDirectoryUserEntityColumn = new EntityColumn(typeof(SecureUser), "IsActiveDirectoryUser", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "Extention"column and its associated data.
    /// </summary>
    public static readonly EntityColumn ExtentionEntityColumn = new EntityColumn(typeof(SecureUser), "Extention", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "MobilePhone"column and its associated data.
    /// </summary>
    public static readonly EntityColumn MobilePhoneEntityColumn = new EntityColumn(typeof(SecureUser), "MobilePhone", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "CreatedOn"column and its associated data.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(SecureUser), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "CreatedBy"column and its associated data.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(SecureUser), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "ModifiedOn"column and its associated data.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(SecureUser), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "ModifiedBy"column and its associated data.
    /// </summary>
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(SecureUser), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "EmailAddress"column and its associated data.
    /// </summary>
    public static readonly EntityColumn EmailAddressEntityColumn = new EntityColumn(typeof(SecureUser), "EmailAddress", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "WindowsSID"column and its associated data.
    /// </summary>
    public static readonly EntityColumn WindowsSIDEntityColumn = new EntityColumn(typeof(SecureUser), "WindowsSID", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "AllowImpersonation"column and its associated data.
    /// </summary>
    public static readonly EntityColumn AllowImpersonationEntityColumn = new EntityColumn(typeof(SecureUser), "AllowImpersonation", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "ExternalId"column and its associated data.
    /// </summary>
    public static readonly EntityColumn ExternalIdEntityColumn = new EntityColumn(typeof(SecureUser), "ExternalId", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "RowVersion"column and its associated data.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(SecureUser), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets or sets the EntityColumn describing the "UserPrincipalName"column and its associated data.
    /// </summary>
    public static readonly EntityColumn UserPrincipalNameEntityColumn = new EntityColumn(typeof(SecureUser), "UserPrincipalName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Column accessors are virtual and are resolved through TypedTable on each call. A subclass
    /// can therefore point a property's Impl methods at another DataColumn by overriding only that
    /// property's XColumn member.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn UserIDColumn { get { return this.TypedTable.UserIDColumn; } }

    /// <summary>
    /// Get-only: there is no setter and no SetUserIDImpl, so this class never writes UserID. It is
    /// also the only descriptor whose second flag is true.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    internal virtual System.Guid UserID {
      // GetInterceptor gets the property name and the Impl delegate. When it returns true, its out
      // value is returned unchanged and the column is not read here; when it returns false,
      // GetUserIDImpl reads the column. Every typed property below repeats this two-step read.
      get {
        System.Guid interceptedValue;
        if (this.GetInterceptor("UserID", GetUserIDImpl, out interceptedValue))
          return interceptedValue;
        return this.GetUserIDImpl();
      }
    }

    /// <summary>
    /// Passes false, like every column whose descriptor's first flag is false. The unboxing cast
    /// needs a boxed Guid back; a null reference would throw NullReferenceException at this cast.
    /// </summary>
    private System.Guid GetUserIDImpl() {
      return (System.Guid)this.GetColumnValue(this.UserIDColumn, typeof(System.Guid), false);
    }
    /// <summary>
    /// Same accessor pattern as UserIDColumn, resolved through TypedTable on each call.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn OrganisationIDColumn { get { return this.TypedTable.OrganisationIDColumn; } }

    /// <summary>
    /// Non-nullable Guid with both getter and setter, unlike the read-only UserID above.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    internal virtual System.Guid OrganisationID {
      get {
        System.Guid interceptedValue;
        if (this.GetInterceptor("OrganisationID", GetOrganisationIDImpl, out interceptedValue))
          return interceptedValue;
        return this.GetOrganisationIDImpl();
      }
      // When SetInterceptor returns true, it has taken over the assignment and
      // SetOrganisationIDImpl is skipped, so this setter writes nothing to the column. When it
      // returns false, the value goes straight to the column. Every setter below follows this
      // rule.
      set {
        if (this.SetInterceptor("OrganisationID", value, SetOrganisationIDImpl))
          return;
        this.SetOrganisationIDImpl(value);
      }
    }

    /// <summary>
    /// Reads with false and casts to Guid, so the column must yield a boxed Guid.
    /// </summary>
    private System.Guid GetOrganisationIDImpl() {
      return (System.Guid)this.GetColumnValue(this.OrganisationIDColumn, typeof(System.Guid), false);
    }

    /// <summary>
    /// Writes the value as given; no check of the Guid, such as comparing it with Guid.Empty,
    /// happens here.
    /// </summary>
    private void SetOrganisationIDImpl(System.Guid value) {
      this.SetColumnValue(this.OrganisationIDColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn TeamIDColumn { get { return this.TypedTable.TeamIDColumn; } }

    /// <summary>
    /// The only Guid property typed as Nullable&lt;Guid&gt;, matching the true first flag on
    /// TeamIDEntityColumn; OrganisationID and SiteID use plain Guid.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    internal virtual System.Nullable<System.Guid> TeamID {
      get {
        System.Nullable<System.Guid> interceptedValue;
        if (this.GetInterceptor("TeamID", GetTeamIDImpl, out interceptedValue))
          return interceptedValue;
        return this.GetTeamIDImpl();
      }
      set {
        if (this.SetInterceptor("TeamID", value, SetTeamIDImpl))
          return;
        this.SetTeamIDImpl(value);
      }
    }

    /// <summary>
    /// Passes true and casts to Nullable&lt;Guid&gt;. Unboxing a null reference to
    /// Nullable&lt;Guid&gt; gives a TeamID without a value instead of throwing, unlike the plain
    /// Guid casts elsewhere.
    /// </summary>
    private System.Nullable<System.Guid> GetTeamIDImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(this.TeamIDColumn, typeof(System.Guid), true);
    }

    /// <summary>
    /// A Nullable&lt;Guid&gt; without a value is handed to SetColumnValue as is; how it is stored
    /// is decided there.
    /// </summary>
    private void SetTeamIDImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(this.TeamIDColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn SiteIDColumn { get { return this.TypedTable.SiteIDColumn; } }

    /// <summary>
    /// Shares its column with the Site relation: SetSiteImpl writes SiteIDColumn, so assigning Site
    /// also changes what this property returns.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    internal virtual System.Guid SiteID {
      get {
        System.Guid interceptedValue;
        if (this.GetInterceptor("SiteID", GetSiteIDImpl, out interceptedValue))
          return interceptedValue;
        return this.GetSiteIDImpl();
      }
      set {
        if (this.SetInterceptor("SiteID", value, SetSiteIDImpl))
          return;
        this.SetSiteIDImpl(value);
      }
    }

    /// <summary>
    /// Reads with false and casts to plain Guid, like OrganisationID.
    /// </summary>
    private System.Guid GetSiteIDImpl() {
      return (System.Guid)this.GetColumnValue(this.SiteIDColumn, typeof(System.Guid), false);
    }

    private void SetSiteIDImpl(System.Guid value) {
      this.SetColumnValue(this.SiteIDColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn UserNameColumn { get { return this.TypedTable.UserNameColumn; } }

    /// <summary>
    /// MaxTextLength(20) is declared only as metadata. The setter does no length check of its own,
    /// so a 25-character name reaches SetColumnValue unchanged.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(20)]
    internal virtual string UserName {
      get {
        string interceptedValue;
        if (this.GetInterceptor("UserName", GetUserNameImpl, out interceptedValue))
          return interceptedValue;
        return this.GetUserNameImpl();
      }
      set {
        if (this.SetInterceptor("UserName", value, SetUserNameImpl))
          return;
        this.SetUserNameImpl(value);
      }
    }

    /// <summary>
    /// Passes false, unlike the optional text columns such as FullName, which matches the false
    /// first flag on UserNameEntityColumn.
    /// </summary>
    private string GetUserNameImpl() {
      return (string)this.GetColumnValue(this.UserNameColumn, typeof(string), false);
    }

    private void SetUserNameImpl(string value) {
      this.SetColumnValue(this.UserNameColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn FullNameColumn { get { return this.TypedTable.FullNameColumn; } }

    /// <summary>
    /// Optional text limited to 50 by its attribute. Its descriptor's first flag is true, so the
    /// getter passes true.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(50)]
    internal virtual string FullName {
      get {
        string interceptedValue;
        if (this.GetInterceptor("FullName", GetFullNameImpl, out interceptedValue))
          return interceptedValue;
        return this.GetFullNameImpl();
      }
      set {
        if (this.SetInterceptor("FullName", value, SetFullNameImpl))
          return;
        this.SetFullNameImpl(value);
      }
    }

    /// <summary>
    /// Casting a null reference to string gives null, so a missing full name reaches callers as
    /// null rather than as an exception.
    /// </summary>
    private string GetFullNameImpl() {
      return (string)this.GetColumnValue(this.FullNameColumn, typeof(string), true);
    }

    private void SetFullNameImpl(string value) {
      this.SetColumnValue(this.FullNameColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn PasswordColumn { get { return this.TypedTable.PasswordColumn; } }

    /// <summary>
    /// Declared with MaxTextLength(256). The value is stored and returned exactly as given; this
    /// class neither transforms nor compares it.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(256)]
    internal virtual string Password {
      get {
        string interceptedValue;
        if (this.GetInterceptor("Password", GetPasswordImpl, out interceptedValue))
          return interceptedValue;
        return this.GetPasswordImpl();
      }
      set {
        if (this.SetInterceptor("Password", value, SetPasswordImpl))
          return;
        this.SetPasswordImpl(value);
      }
    }

    /// <summary>
    /// Reads with true, so a missing value reaches callers as a null string.
    /// </summary>
    private string GetPasswordImpl() {
      return (string)this.GetColumnValue(this.PasswordColumn, typeof(string), true);
    }

    private void SetPasswordImpl(string value) {
      this.SetColumnValue(this.PasswordColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn SaltColumn { get { return this.TypedTable.SaltColumn; } }

    /// <summary>
    /// Paired in the table with Password but independent here: setting one never touches the other.
    /// Its limit is 32.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(32)]
    internal virtual string Salt {
      get {
        string interceptedValue;
        if (this.GetInterceptor("Salt", GetSaltImpl, out interceptedValue))
          return interceptedValue;
        return this.GetSaltImpl();
      }
      set {
        if (this.SetInterceptor("Salt", value, SetSaltImpl))
          return;
        this.SetSaltImpl(value);
      }
    }

    /// <summary>
    /// Reads with true, like Password.
    /// </summary>
    private string GetSaltImpl() {
      return (string)this.GetColumnValue(this.SaltColumn, typeof(string), true);
    }

    private void SetSaltImpl(string value) {
      this.SetColumnValue(this.SaltColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn IsActiveColumn { get { return this.TypedTable.IsActiveColumn; } }

    /// <summary>
    /// Plain bool with a false flag: every row is expected to hold a value, since the cast below
    /// cannot produce null.
    /// </summary>
    [DBDataType(typeof(bool))]
    internal virtual bool IsActive {
      get {
        bool interceptedValue;
        if (this.GetInterceptor("IsActive", GetIsActiveImpl, out interceptedValue))
          return interceptedValue;
        return this.GetIsActiveImpl();
      }
      set {
        if (this.SetInterceptor("IsActive", value, SetIsActiveImpl))
          return;
        this.SetIsActiveImpl(value);
      }
    }

    /// <summary>
    /// Unboxes to bool, so the column must hand back a boxed bool; a null reference would throw at
    /// this cast.
    /// </summary>
    private bool GetIsActiveImpl() {
      return (bool)this.GetColumnValue(this.IsActiveColumn, typeof(bool), false);
    }

    private void SetIsActiveImpl(bool value) {
      this.SetColumnValue(this.IsActiveColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn DomainNameColumn { get { return this.TypedTable.DomainNameColumn; } }

    /// <summary>
    /// Optional text with a declared limit of 255, the same limit as CreatedBy, but CreatedBy's
    /// first flag is false.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(255)]
    internal virtual string DomainName {
      get {
        string interceptedValue;
        if (this.GetInterceptor("DomainName", GetDomainNameImpl, out interceptedValue))
          return interceptedValue;
        return this.GetDomainNameImpl();
      }
      set {
        if (this.SetInterceptor("DomainName", value, SetDomainNameImpl))
          return;
        this.SetDomainNameImpl(value);
      }
    }

    private string GetDomainNameImpl() {
      return (string)this.GetColumnValue(this.DomainNameColumn, typeof(string), true);
    }

    private void SetDomainNameImpl(string value) {
      this.SetColumnValue(this.DomainNameColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn IsActiveDirectoryUserColumn { get { return this.TypedTable.IsActiveDirectoryUserColumn; } }

    /// <summary>
    /// Independent of DomainName and WindowsSID in this class; nothing here keeps these columns
    /// consistent with one another.
    /// </summary>
    [DBDataType(typeof(bool))]
    internal virtual bool IsActiveDirectoryUser {
      get {
        bool interceptedValue;
        if (this.GetInterceptor("IsActiveDirectoryUser", GetIsActiveDirectoryUserImpl, out interceptedValue))
          return interceptedValue;
        return this.GetIsActiveDirectoryUserImpl();
      }
      set {
        if (this.SetInterceptor("IsActiveDirectoryUser", value, SetIsActiveDirectoryUserImpl))
          return;
        this.SetIsActiveDirectoryUserImpl(value);
      }
    }

    /// <summary>
    /// Reads with false and unboxes to bool, like IsActive.
    /// </summary>
    private bool GetIsActiveDirectoryUserImpl() {
      return (bool)this.GetColumnValue(this.IsActiveDirectoryUserColumn, typeof(bool), false);
    }

    private void SetIsActiveDirectoryUserImpl(bool value) {
      this.SetColumnValue(this.IsActiveDirectoryUserColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn ExtentionColumn { get { return this.TypedTable.ExtentionColumn; } }

    /// <summary>
    /// Declares the smallest text limit in the row, 5. For example, a six-character value exceeds
    /// the declared 5, and this setter still passes it on unchanged.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(5)]
    internal virtual string Extention {
      get {
        string interceptedValue;
        if (this.GetInterceptor("Extention", GetExtentionImpl, out interceptedValue))
          return interceptedValue;
        return this.GetExtentionImpl();
      }
      set {
        if (this.SetInterceptor("Extention", value, SetExtentionImpl))
          return;
        this.SetExtentionImpl(value);
      }
    }

    private string GetExtentionImpl() {
      return (string)this.GetColumnValue(this.ExtentionColumn, typeof(string), true);
    }

    private void SetExtentionImpl(string value) {
      this.SetColumnValue(this.ExtentionColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn MobilePhoneColumn { get { return this.TypedTable.MobilePhoneColumn; } }

    /// <summary>
    /// Optional text limited to 50, read with true.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(50)]
    internal virtual string MobilePhone {
      get {
        string interceptedValue;
        if (this.GetInterceptor("MobilePhone", GetMobilePhoneImpl, out interceptedValue))
          return interceptedValue;
        return this.GetMobilePhoneImpl();
      }
      set {
        if (this.SetInterceptor("MobilePhone", value, SetMobilePhoneImpl))
          return;
        this.SetMobilePhoneImpl(value);
      }
    }

    private string GetMobilePhoneImpl() {
      return (string)this.GetColumnValue(this.MobilePhoneColumn, typeof(string), true);
    }

    private void SetMobilePhoneImpl(string value) {
      this.SetColumnValue(this.MobilePhoneColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn CreatedOnColumn { get { return this.TypedTable.CreatedOnColumn; } }

    /// <summary>
    /// Read-write like the other audit columns. Nothing in this class fills CreatedOn, CreatedBy,
    /// ModifiedOn or ModifiedBy automatically; callers or interceptors must set them.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    internal virtual System.DateTime CreatedOn {
      get {
        System.DateTime interceptedValue;
        if (this.GetInterceptor("CreatedOn", GetCreatedOnImpl, out interceptedValue))
          return interceptedValue;
        return this.GetCreatedOnImpl();
      }
      set {
        if (this.SetInterceptor("CreatedOn", value, SetCreatedOnImpl))
          return;
        this.SetCreatedOnImpl(value);
      }
    }

    private System.DateTime GetCreatedOnImpl() {
      // Reads with false and unboxes to DateTime, so the column must hold a boxed DateTime.
      return (System.DateTime)this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false);
    }

    private void SetCreatedOnImpl(System.DateTime value) {
      this.SetColumnValue(this.CreatedOnColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn CreatedByColumn { get { return this.TypedTable.CreatedByColumn; } }

    /// <summary>
    /// Required text: its first flag is false, so the getter passes false even though the text
    /// limit, 255, matches the optional DomainName.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(255)]
    internal virtual string CreatedBy {
      get {
        string interceptedValue;
        if (this.GetInterceptor("CreatedBy", GetCreatedByImpl, out interceptedValue))
          return interceptedValue;
        return this.GetCreatedByImpl();
      }
      set {
        if (this.SetInterceptor("CreatedBy", value, SetCreatedByImpl))
          return;
        this.SetCreatedByImpl(value);
      }
    }

    private string GetCreatedByImpl() {
      return (string)this.GetColumnValue(this.CreatedByColumn, typeof(string), false);
    }

    private void SetCreatedByImpl(string value) {
      this.SetColumnValue(this.CreatedByColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn ModifiedOnColumn { get { return this.TypedTable.ModifiedOnColumn; } }

    /// <summary>
    /// Set independently of CreatedOn; no ordering between the two values is enforced here.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    internal virtual System.DateTime ModifiedOn {
      get {
        System.DateTime interceptedValue;
        if (this.GetInterceptor("ModifiedOn", GetModifiedOnImpl, out interceptedValue))
          return interceptedValue;
        return this.GetModifiedOnImpl();
      }
      set {
        if (this.SetInterceptor("ModifiedOn", value, SetModifiedOnImpl))
          return;
        this.SetModifiedOnImpl(value);
      }
    }

    private System.DateTime GetModifiedOnImpl() {
      return (System.DateTime)this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), false);
    }

    private void SetModifiedOnImpl(System.DateTime value) {
      this.SetColumnValue(this.ModifiedOnColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn ModifiedByColumn { get { return this.TypedTable.ModifiedByColumn; } }

    /// <summary>
    /// Required text with a 255 limit, read with false like CreatedBy.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(255)]
    internal virtual string ModifiedBy {
      get {
        string interceptedValue;
        if (this.GetInterceptor("ModifiedBy", GetModifiedByImpl, out interceptedValue))
          return interceptedValue;
        return this.GetModifiedByImpl();
      }
      set {
        if (this.SetInterceptor("ModifiedBy", value, SetModifiedByImpl))
          return;
        this.SetModifiedByImpl(value);
      }
    }

    private string GetModifiedByImpl() {
      return (string)this.GetColumnValue(this.ModifiedByColumn, typeof(string), false);
    }

    private void SetModifiedByImpl(string value) {
      this.SetColumnValue(this.ModifiedByColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn EmailAddressColumn { get { return this.TypedTable.EmailAddressColumn; } }

    /// <summary>
    /// Optional text with a declared limit of 100.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(100)]
    internal virtual string EmailAddress {
      get {
        string interceptedValue;
        if (this.GetInterceptor("EmailAddress", GetEmailAddressImpl, out interceptedValue))
          return interceptedValue;
        return this.GetEmailAddressImpl();
      }
      set {
        if (this.SetInterceptor("EmailAddress", value, SetEmailAddressImpl))
          return;
        this.SetEmailAddressImpl(value);
      }
    }

    private string GetEmailAddressImpl() {
      return (string)this.GetColumnValue(this.EmailAddressColumn, typeof(string), true);
    }

    private void SetEmailAddressImpl(string value) {
      this.SetColumnValue(this.EmailAddressColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn WindowsSIDColumn { get { return this.TypedTable.WindowsSIDColumn; } }

    /// <summary>
    /// Optional text with a limit of 255; it is stored as a string, not as a parsed identifier.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(255)]
    internal virtual string WindowsSID {
      get {
        string interceptedValue;
        if (this.GetInterceptor("WindowsSID", GetWindowsSIDImpl, out interceptedValue))
          return interceptedValue;
        return this.GetWindowsSIDImpl();
      }
      set {
        if (this.SetInterceptor("WindowsSID", value, SetWindowsSIDImpl))
          return;
        this.SetWindowsSIDImpl(value);
      }
    }

    private string GetWindowsSIDImpl() {
      return (string)this.GetColumnValue(this.WindowsSIDColumn, typeof(string), true);
    }

    private void SetWindowsSIDImpl(string value) {
      this.SetColumnValue(this.WindowsSIDColumn, value);
    }
    /// <summary>
    /// Public, unlike most column accessors here, which are internal. The same holds for
    /// ExternalIdColumn and UserPrincipalNameColumn, so code outside the assembly can reach these
    /// three DataColumns and their typed properties.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AllowImpersonationColumn { get { return this.TypedTable.AllowImpersonationColumn; } }

    /// <summary>
    /// Public, read-write bool with a false first flag; it uses the same interceptor-then-column
    /// flow as the internal properties.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool AllowImpersonation {
      get {
        bool interceptedValue;
        if (this.GetInterceptor("AllowImpersonation", GetAllowImpersonationImpl, out interceptedValue))
          return interceptedValue;
        return this.GetAllowImpersonationImpl();
      }
      set {
        if (this.SetInterceptor("AllowImpersonation", value, SetAllowImpersonationImpl))
          return;
        this.SetAllowImpersonationImpl(value);
      }
    }

    /// <summary>
    /// Reads with false and unboxes to bool, like IsActive.
    /// </summary>
    private bool GetAllowImpersonationImpl() {
      return (bool)this.GetColumnValue(this.AllowImpersonationColumn, typeof(bool), false);
    }

    private void SetAllowImpersonationImpl(bool value) {
      this.SetColumnValue(this.AllowImpersonationColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ExternalIdColumn { get { return this.TypedTable.ExternalIdColumn; } }

    /// <summary>
    /// Public optional text with a limit of 50, read with true.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(50)]
    public virtual string ExternalId {
      get {
        string interceptedValue;
        if (this.GetInterceptor("ExternalId", GetExternalIdImpl, out interceptedValue))
          return interceptedValue;
        return this.GetExternalIdImpl();
      }
      set {
        if (this.SetInterceptor("ExternalId", value, SetExternalIdImpl))
          return;
        this.SetExternalIdImpl(value);
      }
    }

    private string GetExternalIdImpl() {
      return (string)this.GetColumnValue(this.ExternalIdColumn, typeof(string), true);
    }

    private void SetExternalIdImpl(string value) {
      this.SetColumnValue(this.ExternalIdColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual DataColumn RowVersionColumn { get { return this.TypedTable.RowVersionColumn; } }

    /// <summary>
    /// An int column read and written like any other column. Nothing in this class increments it or
    /// compares it when the row is saved.
    /// </summary>
    [DBDataType(typeof(int))]
    internal virtual int RowVersion {
      get {
        int interceptedValue;
        if (this.GetInterceptor("RowVersion", GetRowVersionImpl, out interceptedValue))
          return interceptedValue;
        return this.GetRowVersionImpl();
      }
      set {
        if (this.SetInterceptor("RowVersion", value, SetRowVersionImpl))
          return;
        this.SetRowVersionImpl(value);
      }
    }

    private int GetRowVersionImpl() {
      // Reads with false and unboxes to int, so the column must hold a boxed int.
      return (int)this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
    }

    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UserPrincipalNameColumn { get { return this.TypedTable.UserPrincipalNameColumn; } }

    /// <summary>
    /// Public optional text with a declared limit of 113, the only limit here that is not 5, 20,
    /// 32, 50, 100, 255 or 256.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(113)]
    public virtual string UserPrincipalName {
      get {
        string interceptedValue;
        if (this.GetInterceptor("UserPrincipalName", GetUserPrincipalNameImpl, out interceptedValue))
          return interceptedValue;
        return this.GetUserPrincipalNameImpl();
      }
      set {
        if (this.SetInterceptor("UserPrincipalName", value, SetUserPrincipalNameImpl))
          return;
        this.SetUserPrincipalNameImpl(value);
      }
    }

    private string GetUserPrincipalNameImpl() {
      return (string)this.GetColumnValue(this.UserPrincipalNameColumn, typeof(string), true);
    }

    private void SetUserPrincipalNameImpl(string value) {
      this.SetColumnValue(this.UserPrincipalNameColumn, value);
    }




#endregion

#region Typed Entity Relation Properties

    /// <summary>
    /// Read-only list of child entities reached through the SecureUser_RoleMembership relation;
    /// this property has no setter, and the list type is ReadOnlyEntityList.
    /// </summary>
    [RelationProperty("SecureUser_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> interceptedValue;
        if (this.GetInterceptor("RoleMemberships", GetRoleMembershipsImpl, out interceptedValue))
          return interceptedValue;
        return this.GetRoleMembershipsImpl();
      }
    }

    /// <summary>
    /// The relation constant passed here must stay in step with the name in the RelationProperty
    /// attribute above; rename both together.
    /// </summary>
    private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      return this.GetManagedChildren<RoleMembership>(EntityRelations.SecureUser_RoleMembership);
    }

    /// <summary>
    /// Parent navigation through Site_SecureUser. Reads and writes are routed through the
    /// interceptors under the name Site, separately from the SiteID property.
    /// </summary>
    [RelationProperty("Site_SecureUser", QueryDirection.ParentQuery)]
    public virtual Site Site {
      get {
        Site interceptedValue;
        if (this.GetInterceptor("Site", GetSiteImpl, out interceptedValue))
          return interceptedValue;
        return this.GetSiteImpl();
      }
      set {
        if (this.SetInterceptor("Site", value, SetSiteImpl))
          return;
        this.SetSiteImpl(value);
      }
    }

    /// <summary>
    /// Reads this.PersistenceManager on every call and uses its DefaultQueryStrategy to look up the
    /// parent.
    /// </summary>
    private Site GetSiteImpl() {
      return (this.GetParent<Site>(EntityRelations.Site_SecureUser, this.PersistenceManager.DefaultQueryStrategy));
    }

    /// <summary>
    /// A null value clears SiteIDColumn through SetNull. Any other value goes through the
    /// three-argument SetColumnValue with the Site and that Site's own SiteIDColumn, so the key
    /// written comes from the Site passed in.
    /// </summary>
    private void SetSiteImpl(Site value) {
      if (value == null) {
        this.SetNull(this.SiteIDColumn);
      } else {
        this.SetColumnValue(this.SiteIDColumn, value, value.SiteIDColumn);
      }
      // Raised after both branches, naming Site rather than SiteID, so anything bound to Site
      // refreshes on both assignment and clearing.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Site"));
    }

#endregion

#region Typed Data Table
      /// <summary>Gets the type of the DataTable that will be created empty by this Entity's static
      /// method <c>CreateEmptyTable</c>.  This type is equivalant to the type that will be populated if
      /// <c>FillEmptyTable</c> or <c>CreateAsFilledTable</c> is called for the same entity.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification="This DataTable type be known only at runtime and thus cannot be provided as a type parameter.")]
      new public static System.Type GetTableType() {
          // The new modifier hides Entity's static GetTableType. A call written against the base
          // type name reaches the base version, not this one.
          return typeof(SecureUserDataTable);
      }
#endregion



    /// <summary>
    /// A virtual hook whose default returns a constant string. Nothing in this class reads it, so
    /// any effect depends on callers outside this class.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual String SqlWhereClause {
      get { return ""; }
    }
    /// <summary>
    /// Defaults to false; a subclass overrides this to return true.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }
  }
}
