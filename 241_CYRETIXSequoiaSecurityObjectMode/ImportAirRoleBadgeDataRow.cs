// Written for the build: the first commit holds no generated ImportAirRoleBadgeDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Typed row over a badge-link table. Each scalar property reads and writes one named column. The
  /// two relation properties reach the parent Badge and ImportAirRoleSetting rows through the
  /// BadgeID and ImportAirRoleID columns. The class is abstract, so the rows a table builds are of
  /// a derived type.
  /// </summary>
  [Serializable]
  public abstract class ImportAirRoleBadgeDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// Only forwards the System.Data row builder to the base. The table supplies the builder when a
    /// new row is made, not the callers.
    /// </summary>
    protected ImportAirRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with the concrete table type. The cast throws InvalidCastException
    /// if this row sits in a table of any other type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ImportAirRoleBadgeDataTable TypedTable { get { return (ImportAirRoleBadgeDataTable)this.Table; } }

    /// <summary>
    /// This member is static and marked new, so the table type reported depends on the compile-time
    /// type it is called through, not on the row instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(ImportAirRoleBadgeDataTable); }

    /// <summary>
    /// Looks the column up by name on every access. The string must match the table's column name
    /// and the name passed to the matching EntityColumn below.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImportAirRoleBadgeIDColumn { get { return TypedTable.GetColumn("ImportAirRoleBadgeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ImportAirRoleBadgeID {
      // The cast unboxes, so GetColumnValue must hand back a boxed Guid for the getter to succeed;
      // the other Guid, DateTime and Int32 getters follow the same pattern.
      get { return (System.Guid)GetColumnValue(ImportAirRoleBadgeIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(ImportAirRoleBadgeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImportAirRoleIDColumn { get { return TypedTable.GetColumn("ImportAirRoleID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ImportAirRoleID {
      get { return (System.Guid)GetColumnValue(ImportAirRoleIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(ImportAirRoleIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn { get { return TypedTable.GetColumn("BadgeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeID {
      get { return (System.Guid)GetColumnValue(BadgeIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(BadgeIDColumn, value); }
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
      // Unlike the value-typed getters, this is a reference cast, so a null returned from
      // GetColumnValue passes through as null.
      get { return (System.String)GetColumnValue(CreatedByColumn, typeof(System.String), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The attribute and the getter both name Badge_ImportAirRoleBadge, so a rename of the relation
    /// must change both places together.
    /// </summary>
    [RelationProperty("Badge_ImportAirRoleBadge", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      get { return GetParent<Badge>(EntityRelations.Badge_ImportAirRoleBadge); }
      // Assigning a Badge changes only the BadgeID column, using the value of the badge's own
      // BadgeID column; no Badge object is kept on this row. A null badge, or one whose
      // IsNullEntity is true, writes null to the column instead.
      set { SetColumnValue(BadgeIDColumn, value == null || value.IsNullEntity ? null : value["BadgeID"]); }
    }

    [RelationProperty("ImportAirRoleSetting_ImportAirRoleBadge", QueryDirection.ParentQuery)]
    public virtual ImportAirRoleSetting ImportAirRoleSetting {
      get { return GetParent<ImportAirRoleSetting>(EntityRelations.ImportAirRoleSetting_ImportAirRoleBadge); }
      // Same shape as the Badge setter, except that the key is read from the setting's
      // ImportAirRoleID column and written to this row's ImportAirRoleID column.
      set { SetColumnValue(ImportAirRoleIDColumn, value == null || value.IsNullEntity ? null : value["ImportAirRoleID"]); }
    }

    /// <summary>
    /// Static descriptors, one per column, each naming the ImportAirRoleBadge type, the column name
    /// and its CLR type. This ID descriptor is the only one here passing true as the second flag;
    /// the others pass false for all three flags.
    /// </summary>
    public static readonly EntityColumn ImportAirRoleBadgeIDEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "ImportAirRoleBadgeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ImportAirRoleIDEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "ImportAirRoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "BadgeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
