// Written for the build: the first commit holds no generated SiteDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract typed row for the Site table that sits on CyretixBusinessObject and IRdbEntity. Each
  /// scalar property reads and writes one DataRow column through the base GetColumnValue and
  /// SetColumnValue, and the relation properties resolve parent and child entities through
  /// EntityRelations. The class is abstract, so rows are built through a concrete subclass, and the
  /// static EntityColumn fields at the end name typeof(Site) as their owning type.
  /// </summary>
  [Serializable]
  public abstract class SiteDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// Only passes the DataRowBuilder to the base, which ties the row to its table; the row keeps
    /// no extra state of its own.
    /// </summary>
    protected SiteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with new and casts Table to SiteDataTable, so it throws
    /// InvalidCastException if the row ever belongs to a table of another type; every Column
    /// property below goes through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SiteDataTable TypedTable { get { return (SiteDataTable)this.Table; } }

    /// <summary>
    /// Static and marked new, so it hides the base GetTableType rather than overriding it: a call
    /// through the base type name gets the base result, not SiteDataTable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(SiteDataTable); }

    /// <summary>
    /// Each Column property looks the column up by its string name on every call, so a renamed
    /// table column breaks only at run time, when GetColumn is reached.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SiteIDColumn { get { return TypedTable.GetColumn("SiteID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid SiteID {
      // The third argument is false here and true only for Phone, Fax, Description and
      // BranchSuffix, the same four columns whose EntityColumn passes true as its fourth argument;
      // the result is then cast straight to Guid.
      get { return (System.Guid)GetColumnValue(SiteIDColumn, typeof(System.Guid), false); }
      // Setters store the value as given; no check or conversion happens in this class before
      // SetColumnValue.
      set { SetColumnValue(SiteIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn { get { return TypedTable.GetColumn("OrganisationID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid OrganisationID {
      // Holds the key that the Organisation property resolves through Organisation_Site; writing
      // it here or through Organisation changes the same column.
      get { return (System.Guid)GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(OrganisationIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AddressIDColumn { get { return TypedTable.GetColumn("AddressID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AddressID {
      // Holds the key that the Address property resolves through Address_Site.
      get { return (System.Guid)GetColumnValue(AddressIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(AddressIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SiteNameColumn { get { return TypedTable.GetColumn("SiteName"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String SiteName {
      get { return (System.String)GetColumnValue(SiteNameColumn, typeof(System.String), false); }
      set { SetColumnValue(SiteNameColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.GetColumn("IsActive"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get { return (System.Boolean)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PhoneColumn { get { return TypedTable.GetColumn("Phone"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Phone {
      // One of the four string columns read with true as the third argument, unlike SiteName,
      // ReferenceCode, CreatedBy and ModifiedBy.
      get { return (System.String)GetColumnValue(PhoneColumn, typeof(System.String), true); }
      set { SetColumnValue(PhoneColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FaxColumn { get { return TypedTable.GetColumn("Fax"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Fax {
      get { return (System.String)GetColumnValue(FaxColumn, typeof(System.String), true); }
      set { SetColumnValue(FaxColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.GetColumn("Description"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Description {
      get { return (System.String)GetColumnValue(DescriptionColumn, typeof(System.String), true); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReferenceCodeColumn { get { return TypedTable.GetColumn("ReferenceCode"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String ReferenceCode {
      get { return (System.String)GetColumnValue(ReferenceCodeColumn, typeof(System.String), false); }
      set { SetColumnValue(ReferenceCodeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BranchSuffixColumn { get { return TypedTable.GetColumn("BranchSuffix"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String BranchSuffix {
      // Read with true as the third argument, like Phone, Fax and Description.
      get { return (System.String)GetColumnValue(BranchSuffixColumn, typeof(System.String), true); }
      set { SetColumnValue(BranchSuffixColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UseSiteAddressInDeclarationsColumn { get { return TypedTable.GetColumn("UseSiteAddressInDeclarations"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean UseSiteAddressInDeclarations {
      // Boolean columns are unboxed with a direct cast, so the value returned by GetColumnValue
      // has to be a boxed Boolean for the read to succeed.
      get { return (System.Boolean)GetColumnValue(UseSiteAddressInDeclarationsColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(UseSiteAddressInDeclarationsColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.GetColumn("CreatedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get { return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.GetColumn("CreatedBy"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String CreatedBy {
      get { return (System.String)GetColumnValue(CreatedByColumn, typeof(System.String), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.GetColumn("ModifiedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      // The four audit columns are ordinary read-write properties here; nothing in this class
      // fills them in on create or update.
      get { return (System.DateTime)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.GetColumn("ModifiedBy"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String ModifiedBy {
      get { return (System.String)GetColumnValue(ModifiedByColumn, typeof(System.String), false); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      // Unboxed as Int32 like the other value-type columns; this class does not change it when
      // other columns are written.
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [RelationProperty("Address_Site", QueryDirection.ParentQuery)]
    public virtual Address Address {
      // The getter looks the parent up through the relation on each read instead of keeping a
      // reference on the row, so after AddressID changes the next read follows the new key.
      get { return GetParent<Address>(EntityRelations.Address_Site); }
      // The setter writes only the AddressID column and copies the parent's "AddressID" value
      // through its indexer, so the parent must already carry its key; null or a null entity
      // writes null into the column.
      set { SetColumnValue(AddressIDColumn, value == null || value.IsNullEntity ? null : value["AddressID"]); }
    }

    [RelationProperty("Organisation_Site", QueryDirection.ParentQuery)]
    public virtual Organisation Organisation {
      get { return GetParent<Organisation>(EntityRelations.Organisation_Site); }
      // Same pattern as Address: a null argument or an argument whose IsNullEntity is true stores
      // null in OrganisationID, otherwise the parent's "OrganisationID" value is copied in.
      set { SetColumnValue(OrganisationIDColumn, value == null || value.IsNullEntity ? null : value["OrganisationID"]); }
    }

    [RelationProperty("Site_Team", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Team> Teams {
      // Has no setter and returns a ReadOnlyEntityList, so this property never adds or removes a
      // Team; it returns the children found through Site_Team.
      get { return GetManagedChildren<Team>(EntityRelations.Site_Team); }
    }

    [RelationProperty("Site_User", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<User> Users {
      // Same as Teams, for the children found through Site_User.
      get { return GetManagedChildren<User>(EntityRelations.Site_User); }
    }

    /// <summary>
    /// Static descriptors built once per AppDomain, independent of any row; SiteID is the only one
    /// passing true as its fifth argument, and all sixteen pass DataSourceAccessType.ReadWrite.
    /// </summary>
    public static readonly EntityColumn SiteIDEntityColumn = new EntityColumn(typeof(Site), "SiteID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(Site), "OrganisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AddressIDEntityColumn = new EntityColumn(typeof(Site), "AddressID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn SiteNameEntityColumn = new EntityColumn(typeof(Site), "SiteName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Site), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Phone is one of four descriptors passing true as the fourth argument, matching the true
    /// passed to GetColumnValue in its property getter.
    /// </summary>
    public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(Site), "Phone", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Site), "Fax", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Site), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ReferenceCodeEntityColumn = new EntityColumn(typeof(Site), "ReferenceCode", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BranchSuffixEntityColumn = new EntityColumn(typeof(Site), "BranchSuffix", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn UseSiteAddressInDeclarationsEntityColumn = new EntityColumn(typeof(Site), "UseSiteAddressInDeclarations", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Site), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Site), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Site), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Site), "ModifiedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Names, types and flags in these descriptors repeat the property declarations above, so a
    /// column added, renamed or retyped must be changed in its property, its DBDataType attribute
    /// and here.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Site), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
