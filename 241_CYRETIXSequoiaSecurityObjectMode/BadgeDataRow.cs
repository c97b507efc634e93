// Written for the build: the first commit holds no generated BadgeDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract row type for the Badge table. BadgeDataTable creates its rows as Badge and its
  /// TypedTable cast expects that table. Scalar properties read and write same-named columns
  /// through GetColumnValue and SetColumnValue. Parent relation properties follow or rewrite a
  /// foreign-key column, and child relations return rows found through a named EntityRelations
  /// entry.
  /// </summary>
  [Serializable]
  public abstract class BadgeDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// Reachable only from derived classes. The DataRowBuilder comes from the table when it builds
    /// a row through NewRowFromBuilder, so a row always starts inside a table rather than
    /// free-standing.
    /// </summary>
    protected BadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable by casting the untyped Table. The cast throws InvalidCastException
    /// if the row sits in a table of another type, so every column property below depends on the
    /// row having been created by BadgeDataTable.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new BadgeDataTable TypedTable { get { return (BadgeDataTable)this.Table; } }

    /// <summary>
    /// Static and hidden with new, so it cannot be overridden and is found only through this type.
    /// It pairs with BadgeDataTable.GetRowType, which names Badge, tying row type and table type
    /// together.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(BadgeDataTable); }

    /// <summary>
    /// Each access looks the column up by name in the typed table instead of caching it. Renaming
    /// the column means changing this string, the matching BadgeDataTable property and the
    /// EntityColumn at the bottom together.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn { get { return TypedTable.GetColumn("BadgeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeID {
      // The false argument asks for a non-nullable read, matching the Guid return type. The direct
      // cast relies on the column holding a value.
      get { return (System.Guid)GetColumnValue(BadgeIDColumn, typeof(System.Guid), false); }
      // ShedBadge copies this value into another row's DefaultBadgeID when assigned. Changing
      // BadgeID afterwards leaves that row holding the old key.
      set { SetColumnValue(BadgeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeModeIDColumn { get { return TypedTable.GetColumn("BadgeModeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? BadgeModeID {
      // Here the flag is true and the cast is to Guid?, so a row without a mode reads as null.
      // BadgeModeID and DefaultBadgeID are the only columns read this way, matching the two
      // EntityColumns whose first flag is true.
      get { return (System.Guid?)GetColumnValue(BadgeModeIDColumn, typeof(System.Guid), true); }
      // The BadgeMode relation setter below writes this same column. The two properties are two
      // views of one value, and whichever is assigned last wins.
      set { SetColumnValue(BadgeModeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeTypeIDColumn { get { return TypedTable.GetColumn("BadgeTypeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeTypeID {
      get { return (System.Guid)GetColumnValue(BadgeTypeIDColumn, typeof(System.Guid), false); }
      // BadgeType's setter also writes this column. Assigning either property changes what the
      // other returns.
      set { SetColumnValue(BadgeTypeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn { get { return TypedTable.GetColumn("OrganisationID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid OrganisationID {
      get { return (System.Guid)GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(OrganisationIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UnLocationIDColumn { get { return TypedTable.GetColumn("UnLocationID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid UnLocationID {
      get { return (System.Guid)GetColumnValue(UnLocationIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(UnLocationIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultBadgeIDColumn { get { return TypedTable.GetColumn("DefaultBadgeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? DefaultBadgeID {
      // Holds the BadgeID of another Badge. DefaultBadge follows it as the parent, and the other
      // row's ShedBadge sees this row as its child.
      get { return (System.Guid?)GetColumnValue(DefaultBadgeIDColumn, typeof(System.Guid), true); }
      set { SetColumnValue(DefaultBadgeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleColumn { get { return TypedTable.GetColumn("Role"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Role {
      get { return (System.String)GetColumnValue(RoleColumn, typeof(System.String), false); }
      set { SetColumnValue(RoleColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultPrintClientNameColumn { get { return TypedTable.GetColumn("DefaultPrintClientName"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String DefaultPrintClientName {
      get { return (System.String)GetColumnValue(DefaultPrintClientNameColumn, typeof(System.String), false); }
      set { SetColumnValue(DefaultPrintClientNameColumn, value); }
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

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    /// <summary>
    /// An ordinary read-write Int32. Nothing in this class changes it except this setter.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// DefaultBadge and ShedBadge read the same self-relation Badge_Badge from opposite ends. This
    /// parent side follows this row's DefaultBadgeID to the Badge it points at.
    /// </summary>
    [RelationProperty("Badge_Badge", QueryDirection.ParentQuery)]
    public virtual Badge DefaultBadge {
      get { return GetParent<Badge>(EntityRelations.Badge_Badge); }
      // A null or null-entity argument clears DefaultBadgeID. Otherwise the parent's BadgeID is
      // copied through its indexer. Example: assigning a badge whose BadgeID is G stores G in
      // DefaultBadgeID, and the getter then finds that badge through Badge_Badge.
      set { SetColumnValue(DefaultBadgeIDColumn, value == null || value.IsNullEntity ? null : value["BadgeID"]); }
    }

    [RelationProperty("BadgeMode_Badge", QueryDirection.ParentQuery)]
    public virtual BadgeMode BadgeMode {
      get { return GetParent<BadgeMode>(EntityRelations.BadgeMode_Badge); }
      // Same pattern as DefaultBadge. Null or a null entity clears BadgeModeID, and otherwise the
      // mode's BadgeModeID is copied, so BadgeMode and BadgeModeID always reflect the last
      // assignment to either.
      set { SetColumnValue(BadgeModeIDColumn, value == null || value.IsNullEntity ? null : value["BadgeModeID"]); }
    }

    [RelationProperty("BadgeType_Badge", QueryDirection.ParentQuery)]
    public virtual BadgeType BadgeType {
      get { return GetParent<BadgeType>(EntityRelations.BadgeType_Badge); }
      set { SetColumnValue(BadgeTypeIDColumn, value == null || value.IsNullEntity ? null : value["BadgeTypeID"]); }
    }

    [RelationProperty("Organisation_Badge", QueryDirection.ParentQuery)]
    public virtual Organisation Organisation {
      get { return GetParent<Organisation>(EntityRelations.Organisation_Badge); }
      // Only the foreign-key column is written. The Organisation getter resolves the entity again
      // through Organisation_Badge on the next read.
      set { SetColumnValue(OrganisationIDColumn, value == null || value.IsNullEntity ? null : value["OrganisationID"]); }
    }

    [RelationProperty("UnLocation_Badge", QueryDirection.ParentQuery)]
    public virtual UnLocation UnLocation {
      get { return GetParent<UnLocation>(EntityRelations.UnLocation_Badge); }
      set { SetColumnValue(UnLocationIDColumn, value == null || value.IsNullEntity ? null : value["UnLocationID"]); }
    }

    /// <summary>
    /// The child side of Badge_Badge returns a Badge whose DefaultBadgeID refers to this row. It
    /// uses GetChild, so a single entity comes back rather than a list.
    /// </summary>
    [RelationProperty("Badge_Badge", QueryDirection.ChildQuery)]
    public virtual Badge ShedBadge {
      get { return GetChild<Badge>(EntityRelations.Badge_Badge); }
      // The setter changes the other row, not this one. For example, A.ShedBadge = B writes A's
      // BadgeID into B.DefaultBadgeID, so B.DefaultBadge then returns A. A null or null-entity
      // argument does nothing, so this property cannot unlink an existing child; clear the child's
      // DefaultBadge instead.
      set { if (value != null && !value.IsNullEntity) { value["DefaultBadgeID"] = this["BadgeID"]; } }
    }

    [RelationProperty("Badge_BadgeFunction", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<BadgeFunction> AssociatedFunctions {
      // Child collections have getters only and no setter, so membership cannot be assigned
      // through them. Each one calls GetManagedChildren with the relation its attribute names, and
      // the attribute string must name the same relation as the EntityRelations member passed
      // here.
      get { return GetManagedChildren<BadgeFunction>(EntityRelations.Badge_BadgeFunction); }
    }

    [RelationProperty("Badge_BadgeGateway", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<BadgeGateway> BadgeGateways {
      get { return GetManagedChildren<BadgeGateway>(EntityRelations.Badge_BadgeGateway); }
    }

    [RelationProperty("Badge_CustomsWarehouseRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CustomsWarehouseRoleSetting> CustomsWarehouseRoleSettings {
      // Same pattern as AssociatedFunctions, using the Badge_CustomsWarehouseRoleSetting relation.
      get { return GetManagedChildren<CustomsWarehouseRoleSetting>(EntityRelations.Badge_CustomsWarehouseRoleSetting); }
    }

    [RelationProperty("Badge_DepRoleBadge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<DepRoleBadge> DepRoleBadges {
      get { return GetManagedChildren<DepRoleBadge>(EntityRelations.Badge_DepRoleBadge); }
    }

    [RelationProperty("Badge_ErtsRoleBadge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ErtsRoleBadge> ErtsRoleBadges {
      get { return GetManagedChildren<ErtsRoleBadge>(EntityRelations.Badge_ErtsRoleBadge); }
    }

    [RelationProperty("Badge_ErtsWarehouseLocation", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ErtsWarehouseLocation> ErtsWarehouseLocations {
      // Same pattern, for the rows related through Badge_ErtsWarehouseLocation.
      get { return GetManagedChildren<ErtsWarehouseLocation>(EntityRelations.Badge_ErtsWarehouseLocation); }
    }

    [RelationProperty("Badge_ExportAirRoleBadge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ExportAirRoleBadge> ExportAirRoleBadges {
      get { return GetManagedChildren<ExportAirRoleBadge>(EntityRelations.Badge_ExportAirRoleBadge); }
    }

    [RelationProperty("Badge_ExportOceanRoleBadge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ExportOceanRoleBadge> ExportOceanRoleBadges {
      get { return GetManagedChildren<ExportOceanRoleBadge>(EntityRelations.Badge_ExportOceanRoleBadge); }
    }

    [RelationProperty("Badge_ImportAirRoleBadge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ImportAirRoleBadge> ImportAirRoleBadges {
      get { return GetManagedChildren<ImportAirRoleBadge>(EntityRelations.Badge_ImportAirRoleBadge); }
    }

    [RelationProperty("Badge_ImportOceanRoleBadge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ImportOceanRoleBadge> ImportOceanRoleBadges {
      // The last child list. Adding a relation means adding both the RelationProperty attribute
      // and a matching EntityRelations member.
      get { return GetManagedChildren<ImportOceanRoleBadge>(EntityRelations.Badge_ImportOceanRoleBadge); }
    }

    /// <summary>
    /// Static descriptors, one per column, all tied to Badge and all ReadWrite. Of the three flags,
    /// the second is true only here for BadgeID. The first is true only for BadgeModeID and
    /// DefaultBadgeID, the two columns exposed as Guid?.
    /// </summary>
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(Badge), "BadgeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BadgeModeIDEntityColumn = new EntityColumn(typeof(Badge), "BadgeModeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BadgeTypeIDEntityColumn = new EntityColumn(typeof(Badge), "BadgeTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(Badge), "OrganisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn UnLocationIDEntityColumn = new EntityColumn(typeof(Badge), "UnLocationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// First flag true, matching the nullable DefaultBadgeID property and the true flag its getter
    /// passes to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn DefaultBadgeIDEntityColumn = new EntityColumn(typeof(Badge), "DefaultBadgeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleEntityColumn = new EntityColumn(typeof(Badge), "Role", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DefaultPrintClientNameEntityColumn = new EntityColumn(typeof(Badge), "DefaultPrintClientName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Badge), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Badge), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Badge), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Badge), "ModifiedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// RowVersion is described like any other ReadWrite Int32 column, with all three flags false.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Badge), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }

  /// <summary>The table of <see cref="Badge"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class BadgeDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// The parameterless constructor does nothing beyond the base class.
    /// </summary>
    public BadgeDataTable() { }

    /// <summary>
    /// DataTable implements ISerializable and this class is Serializable, so deserialization needs
    /// this constructor. It hands the serialized state straight to the base.
    /// </summary>
    protected BadgeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this for each new row, so every row in this table is a Badge. That is what
    /// lets the row-side TypedTable cast succeed.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Badge(pRowBuilder); }

    /// <summary>
    /// Must name the same type that NewRowFromBuilder constructs. Here both are Badge.
    /// </summary>
    protected override Type GetRowType() { return typeof(Badge); }

    /// <summary>
    /// Every instance returns the same constant, so all Badge rows use the data source keyed
    /// "default".
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Passes true as a second argument, whereas the row-side column properties call GetColumn with
    /// only the name. The name strings here must stay identical to those on the row and in the
    /// EntityColumns.
    /// </summary>
    public DataColumn BadgeIDColumn { get { return GetColumn("BadgeID", true); } }

    public DataColumn BadgeModeIDColumn { get { return GetColumn("BadgeModeID", true); } }

    public DataColumn BadgeTypeIDColumn { get { return GetColumn("BadgeTypeID", true); } }

    public DataColumn OrganisationIDColumn { get { return GetColumn("OrganisationID", true); } }

    public DataColumn UnLocationIDColumn { get { return GetColumn("UnLocationID", true); } }

    public DataColumn DefaultBadgeIDColumn { get { return GetColumn("DefaultBadgeID", true); } }

    public DataColumn RoleColumn { get { return GetColumn("Role", true); } }

    public DataColumn DefaultPrintClientNameColumn { get { return GetColumn("DefaultPrintClientName", true); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn", true); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy", true); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn", true); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy", true); } }

    /// <summary>
    /// The last column. Each column needs an entry in three places: here, on the row, and in the
    /// row's EntityColumn list.
    /// </summary>
    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion", true); } }
  }
}
