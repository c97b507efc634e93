// Written for the build: the first commit holds no generated DepRoleSettingDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  [Serializable]
  public abstract class DepRoleSettingDataRow : CyretixBusinessObject, IRdbEntity {
    protected DepRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the row's owning Table, so a row attached to any table other than a
    /// DepRoleSettingDataTable makes this getter throw InvalidCastException. The new modifier hides
    /// the base member rather than overriding it, so code holding the row through a base-class
    /// reference still reaches the base TypedTable.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DepRoleSettingDataTable TypedTable { get { return (DepRoleSettingDataTable)this.Table; } }

    /// <summary>
    /// Static and declared new, so it answers only when called through this class name. It names
    /// the table type whose GetRowType and NewRowFromBuilder in turn name and create
    /// DepRoleSetting, keeping row and table types paired in both directions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(DepRoleSettingDataTable); }

    /// <summary>
    /// Resolves the column by name on every access through the typed table's one-argument
    /// GetColumn; no DataColumn reference is cached on the row.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DepRoleIDColumn { get { return TypedTable.GetColumn("DepRoleID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DepRoleID {
      // The value from GetColumnValue is unboxed straight to Guid, so it must come back as a boxed
      // Guid; a null result would throw NullReferenceException at the cast.
      get { return (System.Guid)GetColumnValue(DepRoleIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(DepRoleIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleIDColumn { get { return TypedTable.GetColumn("RoleID"); } }
    /// <summary>
    /// RoleID is the single key column written by all eleven role setters below, so its value is
    /// whatever the most recent of those assignments put there.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      get { return (System.Guid)GetColumnValue(RoleIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(RoleIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.GetColumn("Name"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Name {
      // A null result passes the string cast unchanged, whereas the same null would make the Guid
      // and Int32 getters throw.
      get { return (System.String)GetColumnValue(NameColumn, typeof(System.String), false); }
      set { SetColumnValue(NameColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      // Unboxed to Int32 under the same rule as the Guid getters above.
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// Every one of the eleven role properties from here down writes RoleIDColumn, so the last
    /// assignment wins. For example, assigning a CrmRole whose RoleID is A and then a DepRole whose
    /// RoleID is B leaves RoleID at B.
    /// </summary>
    [RelationProperty("CfspControlRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual CfspControlRole CfspControlRole {
      get { return GetParent<CfspControlRole>(EntityRelations.CfspControlRole_DepRoleSetting); }
      // Null, or an entity whose IsNullEntity is set, writes null into RoleID. Any other entity
      // has its own RoleID read by name and copied in; only that key value is written, not the
      // entity object.
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("CrmRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual CrmRole CrmRole {
      get { return GetParent<CrmRole>(EntityRelations.CrmRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("CustomsWarehouseRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual CustomsWarehouseRole CustomsWarehouseRole {
      get { return GetParent<CustomsWarehouseRole>(EntityRelations.CustomsWarehouseRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("DepRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual DepRole DepRole {
      get { return GetParent<DepRole>(EntityRelations.DepRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("ErtsRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual ErtsRole ErtsRole {
      get { return GetParent<ErtsRole>(EntityRelations.ErtsRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("ExportOceanRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual ExportOceanRole ExportOceanRole {
      get { return GetParent<ExportOceanRole>(EntityRelations.ExportOceanRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("ImportAirRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual ImportAirRole ImportAirRole {
      get { return GetParent<ImportAirRole>(EntityRelations.ImportAirRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("ImportOceanRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual ImportOceanRole ImportOceanRole {
      get { return GetParent<ImportOceanRole>(EntityRelations.ImportOceanRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("JobCostingRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual JobCostingRole JobCostingRole {
      get { return GetParent<JobCostingRole>(EntityRelations.JobCostingRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("NctsControlRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual NctsControlRole NctsControlRole {
      get { return GetParent<NctsControlRole>(EntityRelations.NctsControlRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("StandingDataRole_DepRoleSetting", QueryDirection.ParentQuery)]
    public virtual StandingDataRole StandingDataRole {
      get { return GetParent<StandingDataRole>(EntityRelations.StandingDataRole_DepRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    /// <summary>
    /// The one child relation on this row, marked ChildQuery where the eleven above are
    /// ParentQuery. The property has no setter, so badges cannot be assigned through it.
    /// </summary>
    [RelationProperty("DepRoleSetting_DepRoleBadge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<DepRoleBadge> DepRoleBadges {
      get { return GetManagedChildren<DepRoleBadge>(EntityRelations.DepRoleSetting_DepRoleBadge); }
    }

    /// <summary>
    /// These static column descriptors are typed against DepRoleSetting, not this abstract class.
    /// All four are ReadWrite and differ only in name, value type and, for DepRoleID alone, a true
    /// fifth argument.
    /// </summary>
    public static readonly EntityColumn DepRoleIDEntityColumn = new EntityColumn(typeof(DepRoleSetting), "DepRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(DepRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(DepRoleSetting), "Name", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(DepRoleSetting), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }

  /// <summary>The table of <see cref="DepRoleSetting"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class DepRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Parameterless constructor for creating the table directly in code.
    /// </summary>
    public DepRoleSettingDataTable() { }

    /// <summary>
    /// Serialization constructor; the protected signature lets a serialized table be restored
    /// through the base's deserialization.
    /// </summary>
    protected DepRoleSettingDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this whenever a new row is requested, so every row of this table is a
    /// DepRoleSetting, never the abstract DepRoleSettingDataRow itself.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new DepRoleSetting(pRowBuilder); }

    /// <summary>
    /// Must name the same type that NewRowFromBuilder creates, or the reported row type and the
    /// rows actually built would disagree.
    /// </summary>
    protected override Type GetRowType() { return typeof(DepRoleSetting); }

    /// <summary>
    /// Every instance of this table reports the data source key "default".
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// These pass true as a second argument to GetColumn, unlike the row's column accessors, which
    /// call the typed table's GetColumn with the name alone.
    /// </summary>
    public DataColumn DepRoleIDColumn { get { return GetColumn("DepRoleID", true); } }

    public DataColumn RoleIDColumn { get { return GetColumn("RoleID", true); } }

    public DataColumn NameColumn { get { return GetColumn("Name", true); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion", true); } }
  }
}
