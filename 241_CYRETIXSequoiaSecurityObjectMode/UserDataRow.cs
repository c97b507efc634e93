// Written for the build: the first commit holds no generated UserDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract typed row for the user table. Each column appears twice: as a DataColumn accessor
  /// that looks the column up by name, and as a typed property that reads through GetColumnValue
  /// and writes through SetColumnValue. The class also adds relation properties for parent and
  /// child entities, and a static EntityColumn descriptor for each column.
  /// </summary>
  [Serializable]
  public abstract class UserDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// The DataRowBuilder is passed straight to the base. In System.Data only a DataTable can
    /// create a builder, so rows of this type come from their table and cannot be built on their
    /// own.
    /// </summary>
    protected UserDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base member with new and casts Table to UserDataTable. If the row sits in a table
    /// of another type, the cast throws InvalidCastException. Every column accessor below goes
    /// through this property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new UserDataTable TypedTable { get { return (UserDataTable)this.Table; } }

    /// <summary>
    /// Static counterpart of TypedTable. It reports which table type this row pairs with, without
    /// needing an instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(UserDataTable); }

    /// <summary>
    /// The column is looked up by its string name on every call, not cached. The name must stay
    /// equal to the table's column name and to the name in UserIDEntityColumn, or the lookup fails.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UserIDColumn { get { return TypedTable.GetColumn("UserID"); } }
    /// <summary>
    /// The third argument to GetColumnValue is false here because the property type cannot hold
    /// null. Throughout the class this flag is true exactly where the matching EntityColumn's first
    /// flag is also true, and false where it is false.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid UserID {
      // The cast must match the property type: a plain Guid here, but Guid? for TeamID and
      // UniqueExternalId.
      get { return (System.Guid)GetColumnValue(UserIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(UserIDColumn, value); }
    }

    /// <summary>
    /// Foreign key of the Organisation parent. The Organisation setter writes into this column.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn { get { return TypedTable.GetColumn("OrganisationID"); } }
    /// <summary>
    /// Non-nullable Guid. Setting the Organisation property is the other way this value changes.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid OrganisationID {
      get { return (System.Guid)GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(OrganisationIDColumn, value); }
    }

    /// <summary>
    /// Foreign key of the Team parent, written by the Team setter.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TeamIDColumn { get { return TypedTable.GetColumn("TeamID"); } }
    /// <summary>
    /// DBDataType names the underlying Guid even though the property is Guid?. GetColumnValue is
    /// likewise given typeof(Guid), with the nullable flag set to true.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? TeamID {
      get { return (System.Guid?)GetColumnValue(TeamIDColumn, typeof(System.Guid), true); }
      set { SetColumnValue(TeamIDColumn, value); }
    }

    /// <summary>
    /// Foreign key of the Site parent, written by the Site setter.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SiteIDColumn { get { return TypedTable.GetColumn("SiteID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid SiteID {
      get { return (System.Guid)GetColumnValue(SiteIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(SiteIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UserNameColumn { get { return TypedTable.GetColumn("UserName"); } }
    /// <summary>
    /// UserName is read with the nullable flag false, unlike the other string columns apart from
    /// none. Its EntityColumn is the only string descriptor marked non-nullable.
    /// </summary>
    [DBDataType(typeof(System.String))]
    public virtual System.String UserName {
      get { return (System.String)GetColumnValue(UserNameColumn, typeof(System.String), false); }
      set { SetColumnValue(UserNameColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FullNameColumn { get { return TypedTable.GetColumn("FullName"); } }
    /// <summary>
    /// Nullable string. The getter passes true, matching FullNameEntityColumn.
    /// </summary>
    [DBDataType(typeof(System.String))]
    public virtual System.String FullName {
      get { return (System.String)GetColumnValue(FullNameColumn, typeof(System.String), true); }
      set { SetColumnValue(FullNameColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SaltColumn { get { return TypedTable.GetColumn("Salt"); } }
    /// <summary>
    /// Nullable string column, read and written without any change here.
    /// </summary>
    [DBDataType(typeof(System.String))]
    public virtual System.String Salt {
      get { return (System.String)GetColumnValue(SaltColumn, typeof(System.String), true); }
      set { SetColumnValue(SaltColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.GetColumn("IsActive"); } }
    /// <summary>
    /// Non-nullable Boolean, so the getter unboxes directly to bool.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get { return (System.Boolean)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DomainNameColumn { get { return TypedTable.GetColumn("DomainName"); } }
    /// <summary>
    /// Nullable string, read with the flag true.
    /// </summary>
    [DBDataType(typeof(System.String))]
    public virtual System.String DomainName {
      get { return (System.String)GetColumnValue(DomainNameColumn, typeof(System.String), true); }
      set { SetColumnValue(DomainNameColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveDirectoryUserColumn { get { return TypedTable.GetColumn("IsActiveDirectoryUser"); } }
    /// <summary>
    /// Non-nullable Boolean, read with the flag false.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActiveDirectoryUser {
      get { return (System.Boolean)GetColumnValue(IsActiveDirectoryUserColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsActiveDirectoryUserColumn, value); }
    }

    /// <summary>
    /// The column name is spelled Extention, and this spelling is used in the lookup, the property
    /// and the EntityColumn. All three must change together, along with the table, if it is ever
    /// renamed.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ExtentionColumn { get { return TypedTable.GetColumn("Extention"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Extention {
      get { return (System.String)GetColumnValue(ExtentionColumn, typeof(System.String), true); }
      set { SetColumnValue(ExtentionColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MobilePhoneColumn { get { return TypedTable.GetColumn("MobilePhone"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String MobilePhone {
      get { return (System.String)GetColumnValue(MobilePhoneColumn, typeof(System.String), true); }
      set { SetColumnValue(MobilePhoneColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.GetColumn("CreatedOn"); } }
    /// <summary>
    /// Non-nullable DateTime, read with the flag false. The row does not fill this value in itself;
    /// whatever sets it lies outside this class.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get { return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.GetColumn("CreatedBy"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String CreatedBy {
      get { return (System.String)GetColumnValue(CreatedByColumn, typeof(System.String), true); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.GetColumn("ModifiedOn"); } }
    /// <summary>
    /// Non-nullable DateTime, like CreatedOn. Nothing in this class updates it when other columns
    /// change.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      get { return (System.DateTime)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.GetColumn("ModifiedBy"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String ModifiedBy {
      get { return (System.String)GetColumnValue(ModifiedByColumn, typeof(System.String), true); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EmailAddressColumn { get { return TypedTable.GetColumn("EmailAddress"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String EmailAddress {
      get { return (System.String)GetColumnValue(EmailAddressColumn, typeof(System.String), true); }
      set { SetColumnValue(EmailAddressColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn WindowsSIDColumn { get { return TypedTable.GetColumn("WindowsSID"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String WindowsSID {
      get { return (System.String)GetColumnValue(WindowsSIDColumn, typeof(System.String), true); }
      set { SetColumnValue(WindowsSIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AllowImpersonationColumn { get { return TypedTable.GetColumn("AllowImpersonation"); } }
    /// <summary>
    /// Non-nullable Boolean, read with the flag false.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean AllowImpersonation {
      get { return (System.Boolean)GetColumnValue(AllowImpersonationColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(AllowImpersonationColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ExternalIdColumn { get { return TypedTable.GetColumn("ExternalId"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String ExternalId {
      get { return (System.String)GetColumnValue(ExternalIdColumn, typeof(System.String), true); }
      set { SetColumnValue(ExternalIdColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    /// <summary>
    /// Non-nullable Int32, stored and read like any other column. Nothing here increments it.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UniqueExternalIdColumn { get { return TypedTable.GetColumn("UniqueExternalId"); } }
    /// <summary>
    /// Second nullable Guid column. As with TeamID, it is cast to Guid? but described to
    /// GetColumnValue as Guid.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? UniqueExternalId {
      get { return (System.Guid?)GetColumnValue(UniqueExternalIdColumn, typeof(System.Guid), true); }
      set { SetColumnValue(UniqueExternalIdColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UserPrincipalNameColumn { get { return TypedTable.GetColumn("UserPrincipalName"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String UserPrincipalName {
      get { return (System.String)GetColumnValue(UserPrincipalNameColumn, typeof(System.String), true); }
      set { SetColumnValue(UserPrincipalNameColumn, value); }
    }

    /// <summary>
    /// The getter resolves the parent through the Organisation_User relation. The setter stores no
    /// entity: it copies the parent's OrganisationID into this row's foreign key. Assigning an
    /// Organisation whose OrganisationID is G writes G, and the next read follows the relation to
    /// the parent holding G. A null reference, or an entity flagged IsNullEntity, writes null to
    /// the key instead.
    /// </summary>
    [RelationProperty("Organisation_User", QueryDirection.ParentQuery)]
    public virtual Organisation Organisation {
      get { return GetParent<Organisation>(EntityRelations.Organisation_User); }
      // value["OrganisationID"] reads the parent by column name, so the parent's key column must
      // carry the same name as this row's foreign key.
      set { SetColumnValue(OrganisationIDColumn, value == null || value.IsNullEntity ? null : value["OrganisationID"]); }
    }

    /// <summary>
    /// Same pattern as Organisation. The getter follows Site_User, and the setter copies the
    /// parent's SiteID into SiteIDColumn, or writes null for a null or null-entity value.
    /// </summary>
    [RelationProperty("Site_User", QueryDirection.ParentQuery)]
    public virtual Site Site {
      get { return GetParent<Site>(EntityRelations.Site_User); }
      set { SetColumnValue(SiteIDColumn, value == null || value.IsNullEntity ? null : value["SiteID"]); }
    }

    /// <summary>
    /// Same pattern as Organisation, but TeamID is the one foreign key here declared nullable
    /// (Guid? and a true nullable flag). Writing null through this setter matches the column's
    /// declaration.
    /// </summary>
    [RelationProperty("Team_User", QueryDirection.ParentQuery)]
    public virtual Team Team {
      get { return GetParent<Team>(EntityRelations.Team_User); }
      set { SetColumnValue(TeamIDColumn, value == null || value.IsNullEntity ? null : value["TeamID"]); }
    }

    /// <summary>
    /// Child side of User_RoleMembership. There is no setter, and the result is a
    /// ReadOnlyEntityList, so callers cannot add or remove memberships through this property.
    /// </summary>
    [RelationProperty("User_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get { return GetManagedChildren<RoleMembership>(EntityRelations.User_RoleMembership); }
    }

    /// <summary>
    /// The descriptors name typeof(User), not this abstract class. The arguments are the column
    /// name, the data type, three flags and an access type. The first flag mirrors each getter's
    /// nullable argument. The second flag is set only on UserID. The third flag is false and the
    /// access type is ReadWrite on every descriptor.
    /// </summary>
    public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof(User), "UserID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(User), "OrganisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Nullable, matching the Guid? TeamID property and its true getter flag.
    /// </summary>
    public static readonly EntityColumn TeamIDEntityColumn = new EntityColumn(typeof(User), "TeamID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn SiteIDEntityColumn = new EntityColumn(typeof(User), "SiteID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The only string descriptor with the first flag false, matching the UserName getter.
    /// </summary>
    public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(User), "UserName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FullNameEntityColumn = new EntityColumn(typeof(User), "FullName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn SaltEntityColumn = new EntityColumn(typeof(User), "Salt", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(User), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DomainNameEntityColumn = new EntityColumn(typeof(User), "DomainName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsActiveDirectoryUserEntityColumn = new EntityColumn(typeof(User), "IsActiveDirectoryUser", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ExtentionEntityColumn = new EntityColumn(typeof(User), "Extention", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn MobilePhoneEntityColumn = new EntityColumn(typeof(User), "MobilePhone", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(User), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(User), "CreatedBy", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(User), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(User), "ModifiedBy", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn EmailAddressEntityColumn = new EntityColumn(typeof(User), "EmailAddress", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn WindowsSIDEntityColumn = new EntityColumn(typeof(User), "WindowsSID", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AllowImpersonationEntityColumn = new EntityColumn(typeof(User), "AllowImpersonation", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ExternalIdEntityColumn = new EntityColumn(typeof(User), "ExternalId", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Non-nullable Int32, consistent with the RowVersion getter passing false.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(User), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Nullable Guid, consistent with the Guid? property above.
    /// </summary>
    public static readonly EntityColumn UniqueExternalIdEntityColumn = new EntityColumn(typeof(User), "UniqueExternalId", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Last descriptor. The order of these fields follows the order of the column properties above,
    /// from UserID to UserPrincipalName.
    /// </summary>
    public static readonly EntityColumn UserPrincipalNameEntityColumn = new EntityColumn(typeof(User), "UserPrincipalName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
  }
}
