// Written for the build: the first commit holds no generated ImportOceanRoleBadgeDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Typed row linking a badge to an ocean role setting. Scalar properties map one-to-one onto
  /// named columns. Two relation properties fetch the parent Badge and ImportOceanRoleSetting rows,
  /// keyed by BadgeID and ImportOceanRoleID. The class is abstract, so concrete rows come from a
  /// derived type.
  /// </summary>
  [Serializable]
  public abstract class ImportOceanRoleBadgeDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// Passes the System.Data row builder to the base unchanged. Rows are created through their
    /// table, which provides the builder.
    /// </summary>
    protected ImportOceanRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Replaces the base TypedTable with the concrete table type. If the owning table is of another
    /// type, the cast throws InvalidCastException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ImportOceanRoleBadgeDataTable TypedTable { get { return (ImportOceanRoleBadgeDataTable)this.Table; } }

    /// <summary>
    /// Static and hidden with new, so the answer depends on the type named at the call site rather
    /// than on any row instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(ImportOceanRoleBadgeDataTable); }

    /// <summary>
    /// The column is found by its name string on each read. The string has to match both the
    /// table's column and the name given to the EntityColumn further down.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImportOceanRoleBadgeIDColumn { get { return TypedTable.GetColumn("ImportOceanRoleBadgeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ImportOceanRoleBadgeID {
      // The cast is an unboxing cast, so the getter succeeds only when GetColumnValue returns a
      // boxed Guid. The DateTime and Int32 getters below rely on the same rule.
      get { return (System.Guid)GetColumnValue(ImportOceanRoleBadgeIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(ImportOceanRoleBadgeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImportOceanRoleIDColumn { get { return TypedTable.GetColumn("ImportOceanRoleID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ImportOceanRoleID {
      get { return (System.Guid)GetColumnValue(ImportOceanRoleIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(ImportOceanRoleIDColumn, value); }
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
      // A reference cast, unlike the value-typed getters, so a null from GetColumnValue simply
      // comes back as null.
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
    /// The relation name appears in both the attribute and the GetParent call, so renaming it
    /// requires editing both.
    /// </summary>
    [RelationProperty("Badge_ImportOceanRoleBadge", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      get { return GetParent<Badge>(EntityRelations.Badge_ImportOceanRoleBadge); }
      // Setting the Badge writes only BadgeID, taken from the badge's own BadgeID column; the row
      // keeps no reference to the Badge object. A null badge, or one with IsNullEntity set, stores
      // null in the column.
      set { SetColumnValue(BadgeIDColumn, value == null || value.IsNullEntity ? null : value["BadgeID"]); }
    }

    [RelationProperty("ImportOceanRoleSetting_ImportOceanRoleBadge", QueryDirection.ParentQuery)]
    public virtual ImportOceanRoleSetting ImportOceanRoleSetting {
      get { return GetParent<ImportOceanRoleSetting>(EntityRelations.ImportOceanRoleSetting_ImportOceanRoleBadge); }
      // Mirrors the Badge setter. The key comes from the setting's ImportOceanRoleID column and
      // goes into this row's ImportOceanRoleID column, with null for a missing or null-entity
      // setting.
      set { SetColumnValue(ImportOceanRoleIDColumn, value == null || value.IsNullEntity ? null : value["ImportOceanRoleID"]); }
    }

    /// <summary>
    /// One static descriptor per column, giving the ImportOceanRoleBadge type, the column name and
    /// its CLR type. Only this ID descriptor sets the second flag to true; every other descriptor
    /// here passes false in all three flag positions.
    /// </summary>
    public static readonly EntityColumn ImportOceanRoleBadgeIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "ImportOceanRoleBadgeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ImportOceanRoleIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "ImportOceanRoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "BadgeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
