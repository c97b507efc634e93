// Written for the build: the first commit holds no generated DepRoleBadgeDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  [Serializable]
  public abstract class DepRoleBadgeDataRow : CyretixBusinessObject, IRdbEntity {
    protected DepRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DepRoleBadgeDataTable TypedTable { get { return (DepRoleBadgeDataTable)this.Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(DepRoleBadgeDataTable); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DepRoleBadgeIDColumn { get { return TypedTable.GetColumn("DepRoleBadgeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DepRoleBadgeID {
      // The third argument is false, as in every getter here, so the value is read as non-nullable
      // and cast straight to the property type.
      get { return (System.Guid)GetColumnValue(DepRoleBadgeIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(DepRoleBadgeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DepRoleIDColumn { get { return TypedTable.GetColumn("DepRoleID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DepRoleID {
      get { return (System.Guid)GetColumnValue(DepRoleIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(DepRoleIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn { get { return TypedTable.GetColumn("BadgeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeID {
      get { return (System.Guid)GetColumnValue(BadgeIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(BadgeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [RelationProperty("Badge_DepRoleBadge", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      get { return GetParent<Badge>(EntityRelations.Badge_DepRoleBadge); }
      // Writes the parent's BadgeID into this row's BadgeID column, or null for a null or
      // null-entity parent; the getter reads through the Badge_DepRoleBadge relation instead.
      set { SetColumnValue(BadgeIDColumn, value == null || value.IsNullEntity ? null : value["BadgeID"]); }
    }

    [RelationProperty("DepRole_DepRoleBadge", QueryDirection.ParentQuery)]
    public virtual DepRole DepRole {
      get { return GetParent<DepRole>(EntityRelations.DepRole_DepRoleBadge); }
      // The DepRole and DepRoleSetting setters both write DepRoleIDColumn, taking RoleID from a
      // DepRole but DepRoleID from a DepRoleSetting, so whichever is set last decides the column.
      set { SetColumnValue(DepRoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("DepRoleSetting_DepRoleBadge", QueryDirection.ParentQuery)]
    public virtual DepRoleSetting DepRoleSetting {
      get { return GetParent<DepRoleSetting>(EntityRelations.DepRoleSetting_DepRoleBadge); }
      set { SetColumnValue(DepRoleIDColumn, value == null || value.IsNullEntity ? null : value["DepRoleID"]); }
    }

    /// <summary>
    /// The second flag is set only on DepRoleBadgeID, the column that Create fills with a GuidComb;
    /// the first flag is false for all four, matching the getters' non-nullable reads.
    /// </summary>
    public static readonly EntityColumn DepRoleBadgeIDEntityColumn = new EntityColumn(typeof(DepRoleBadge), "DepRoleBadgeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DepRoleIDEntityColumn = new EntityColumn(typeof(DepRoleBadge), "DepRoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(DepRoleBadge), "BadgeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(DepRoleBadge), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
