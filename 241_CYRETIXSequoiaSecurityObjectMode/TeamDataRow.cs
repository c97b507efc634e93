// Written for the build: the first commit holds no generated TeamDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract row base for Team entities. Every column property reads and writes its DataColumn
  /// through GetColumnValue and SetColumnValue directly, with no GetInterceptor or SetInterceptor
  /// step as in StandingDataRoleSettingDataRow, so a derived class can change behaviour only by
  /// overriding the virtual members. The EntityColumn fields at the end describe the same columns
  /// statically and are keyed to the Team type.
  /// </summary>
  [Serializable]
  public abstract class TeamDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// Protected, so rows come only through derived types. TypedTable casts the owning table, so it
    /// works only when the builder belongs to a TeamDataTable.
    /// </summary>
    protected TeamDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with new, so this typed result is seen only through a reference
    /// typed as TeamDataRow or a subclass. The cast throws InvalidCastException if the row's table
    /// is any other type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new TeamDataTable TypedTable { get { return (TeamDataTable)this.Table; } }

    /// <summary>
    /// Static and hidden with new rather than overridden, so the table type reported depends on the
    /// type named at the call site, not on the runtime row.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(TeamDataTable); }

    /// <summary>
    /// Each column property looks its DataColumn up by name from the owning table on every call and
    /// caches nothing, so the string must match the table's column name.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TeamIDColumn { get { return TypedTable.GetColumn("TeamID"); } }
    /// <summary>
    /// The false passed to GetColumnValue matches the non-null flag on TeamIDEntityColumn. The
    /// result is unboxed straight to Guid, so if GetColumnValue returned null the cast would throw.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid TeamID {
      get { return (System.Guid)GetColumnValue(TeamIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(TeamIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SiteIDColumn { get { return TypedTable.GetColumn("SiteID"); } }
    /// <summary>
    /// SiteID is the same column that the Site property setter below writes, so assigning Site and
    /// assigning SiteID change one stored value.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid SiteID {
      get { return (System.Guid)GetColumnValue(SiteIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(SiteIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TeamNameColumn { get { return TypedTable.GetColumn("TeamName"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String TeamName {
      get { return (System.String)GetColumnValue(TeamNameColumn, typeof(System.String), false); }
      set { SetColumnValue(TeamNameColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.GetColumn("IsActive"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get { return (System.Boolean)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.GetColumn("Description"); } }
    /// <summary>
    /// Description is the only column here fetched with true, the same flag set on
    /// DescriptionEntityColumn. Because it is a string, a null result passes the cast unchanged.
    /// </summary>
    [DBDataType(typeof(System.String))]
    public virtual System.String Description {
      get { return (System.String)GetColumnValue(DescriptionColumn, typeof(System.String), true); }
      set { SetColumnValue(DescriptionColumn, value); }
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

    /// <summary>
    /// Nothing in this class changes RowVersion. It is read and written only through this property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The getter resolves the parent through the Site_Team relation. The setter keeps no reference
    /// to the Site object. It copies the parent's SiteID through the value indexer into the SiteID
    /// column, or writes null when given null or an entity whose IsNullEntity is true.
    /// </summary>
    [RelationProperty("Site_Team", QueryDirection.ParentQuery)]
    public virtual Site Site {
      get { return GetParent<Site>(EntityRelations.Site_Team); }
      set { SetColumnValue(SiteIDColumn, value == null || value.IsNullEntity ? null : value["SiteID"]); }
    }

    /// <summary>
    /// Read-only list of users related through Team_User. There is no setter, so membership is not
    /// changed through this property.
    /// </summary>
    [RelationProperty("Team_User", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<User> Users {
      get { return GetManagedChildren<User>(EntityRelations.Team_User); }
    }

    /// <summary>
    /// Static column descriptors for the Team type. Read against the properties above, the first
    /// flag is true only for Description, the one column fetched with true. The second flag is true
    /// only for TeamID, the same position StandingDataRoleSettingDataRow sets on its key column.
    /// The third flag is false throughout, and every column is ReadWrite.
    /// </summary>
    public static readonly EntityColumn TeamIDEntityColumn = new EntityColumn(typeof(Team), "TeamID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn SiteIDEntityColumn = new EntityColumn(typeof(Team), "SiteID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TeamNameEntityColumn = new EntityColumn(typeof(Team), "TeamName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Team), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Team), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Team), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Team), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Team), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Team), "ModifiedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Team), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
