// Written for the build: the first commit holds no generated ErtsRoleDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Typed row for the ErtsRole table, layered on RoleBase. Each scalar property pairs a DataColumn
  /// accessor, which looks the column up by name through TypedTable.GetColumn on every call, with a
  /// value property that reads through GetColumnValue and writes through SetColumnValue. Relation
  /// properties resolve parents and children through the EntityRelations definitions. The static
  /// EntityColumn fields at the end describe the same columns as metadata.
  /// </summary>
  [Serializable]
  public abstract class ErtsRoleDataRow : RoleBase, IRdbEntity {
    /// <summary>
    /// Rows are made by the data table machinery, which supplies the DataRowBuilder; the
    /// constructor only forwards it.
    /// </summary>
    protected ErtsRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ErtsRoleDataTable TypedTable { get { return (ErtsRoleDataTable)this.Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(ErtsRoleDataTable); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleIDColumn { get { return TypedTable.GetColumn("RoleID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      // The last argument of GetColumnValue is false here and the result is unboxed to a
      // non-nullable Guid. The nullable columns below pass true and cast to Guid? or string.
      get { return (System.Guid)GetColumnValue(RoleIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(RoleIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleTypeIDColumn { get { return TypedTable.GetColumn("RoleTypeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? RoleTypeID {
      // RoleTypeID is the one Guid column read as nullable, matching the true nullability flag in
      // RoleTypeIDEntityColumn, so a role may have no role type.
      get { return (System.Guid?)GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), true); }
      set { SetColumnValue(RoleTypeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn { get { return TypedTable.GetColumn("OrganisationID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid OrganisationID {
      get { return (System.Guid)GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(OrganisationIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintClientNameColumn { get { return TypedTable.GetColumn("PrintClientName"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String PrintClientName {
      get { return (System.String)GetColumnValue(PrintClientNameColumn, typeof(System.String), true); }
      set { SetColumnValue(PrintClientNameColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.GetColumn("Description"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Description {
      get { return (System.String)GetColumnValue(DescriptionColumn, typeof(System.String), true); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleSettingsColumn { get { return TypedTable.GetColumn("RoleSettings"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String RoleSettings {
      // RoleSettings is held as a nullable string column; this class reads and writes it without
      // interpreting its content.
      get { return (System.String)GetColumnValue(RoleSettingsColumn, typeof(System.String), true); }
      set { SetColumnValue(RoleSettingsColumn, value); }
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
      // CreatedBy is a string but passes false, like ModifiedBy. PrintClientName, Description and
      // RoleSettings pass true instead, and the EntityColumn definitions carry the same split.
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
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      // Read as a non-nullable Int32; RowVersionEntityColumn below declares the same type.
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [RelationProperty("Organisation_ErtsRole", QueryDirection.ParentQuery)]
    public virtual Organisation Organisation {
      // Resolves the owning organisation through the Organisation_ErtsRole relation rather than by
      // reading OrganisationID directly.
      get { return GetParent<Organisation>(EntityRelations.Organisation_ErtsRole); }
      // The setter only writes the foreign key. Null or a null entity writes null into
      // OrganisationID; otherwise the organisation's own OrganisationID value is copied. For
      // example, an organisation whose OrganisationID is g leaves this row's OrganisationID equal
      // to g.
      set { SetColumnValue(OrganisationIDColumn, value == null || value.IsNullEntity ? null : value["OrganisationID"]); }
    }

    [RelationProperty("RoleType_ErtsRole", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      get { return GetParent<RoleType>(EntityRelations.RoleType_ErtsRole); }
      // Same shape as the Organisation setter, writing into the nullable RoleTypeID column, so
      // clearing the role type stores null.
      set { SetColumnValue(RoleTypeIDColumn, value == null || value.IsNullEntity ? null : value["RoleTypeID"]); }
    }

    [RelationProperty("ErtsRole_AccessRights", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRights> AccessRightses {
      // Child collections come back as ReadOnlyEntityList from GetManagedChildren and have no
      // setters, so children are attached from their own side rather than through these
      // properties.
      get { return GetManagedChildren<AccessRights>(EntityRelations.ErtsRole_AccessRights); }
    }

    [RelationProperty("ErtsRole_CfspControlRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CfspControlRoleSetting> CfspControlRoleSettings {
      // Each list property below repeats this shape and differs only in the child type and the
      // relation named.
      get { return GetManagedChildren<CfspControlRoleSetting>(EntityRelations.ErtsRole_CfspControlRoleSetting); }
    }

    [RelationProperty("ErtsRole_CrmRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CrmRoleSetting> CrmRoleSettings {
      get { return GetManagedChildren<CrmRoleSetting>(EntityRelations.ErtsRole_CrmRoleSetting); }
    }

    [RelationProperty("ErtsRole_CustomsWarehouseRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CustomsWarehouseRoleSetting> CustomsWarehouseRoleSettings {
      get { return GetManagedChildren<CustomsWarehouseRoleSetting>(EntityRelations.ErtsRole_CustomsWarehouseRoleSetting); }
    }

    [RelationProperty("ErtsRole_DepRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<DepRoleSetting> DepRoleSettings {
      get { return GetManagedChildren<DepRoleSetting>(EntityRelations.ErtsRole_DepRoleSetting); }
    }

    [RelationProperty("ErtsRole_ErtsRoleSetting", QueryDirection.ChildQuery)]
    public virtual ErtsRoleSetting Settings {
      // A single child rather than a list: GetChild returns the one ErtsRoleSetting linked through
      // ErtsRole_ErtsRoleSetting.
      get { return GetChild<ErtsRoleSetting>(EntityRelations.ErtsRole_ErtsRoleSetting); }
      // Does not change this row. It copies this role's RoleID into the given setting's RoleID,
      // which links that setting to the role. Null or a null entity is ignored, so this setter
      // cannot unlink an existing setting.
      set { if (value != null && !value.IsNullEntity) { value["RoleID"] = this["RoleID"]; } }
    }

    [RelationProperty("ErtsRole_ExportAirRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ExportAirRoleSetting> ExportAirRoleSettings {
      get { return GetManagedChildren<ExportAirRoleSetting>(EntityRelations.ErtsRole_ExportAirRoleSetting); }
    }

    [RelationProperty("ErtsRole_ExportOceanRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ExportOceanRoleSetting> ExportOceanRoleSettings {
      get { return GetManagedChildren<ExportOceanRoleSetting>(EntityRelations.ErtsRole_ExportOceanRoleSetting); }
    }

    [RelationProperty("ErtsRole_ImportAirRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ImportAirRoleSetting> ImportAirRoleSettings {
      get { return GetManagedChildren<ImportAirRoleSetting>(EntityRelations.ErtsRole_ImportAirRoleSetting); }
    }

    [RelationProperty("ErtsRole_ImportOceanRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ImportOceanRoleSetting> ImportOceanRoleSettings {
      get { return GetManagedChildren<ImportOceanRoleSetting>(EntityRelations.ErtsRole_ImportOceanRoleSetting); }
    }

    [RelationProperty("ErtsRole_JobCostingRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<JobCostingRoleSetting> JobCostingRoleSettings {
      get { return GetManagedChildren<JobCostingRoleSetting>(EntityRelations.ErtsRole_JobCostingRoleSetting); }
    }

    [RelationProperty("ErtsRole_NctsControlRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsControlRoleSetting> NctsControlRoleSettings {
      get { return GetManagedChildren<NctsControlRoleSetting>(EntityRelations.ErtsRole_NctsControlRoleSetting); }
    }

    [RelationProperty("ErtsRole_NctsRoleProfile", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsRoleProfile> NctsRoleProfiles {
      get { return GetManagedChildren<NctsRoleProfile>(EntityRelations.ErtsRole_NctsRoleProfile); }
    }

    [RelationProperty("ErtsRole_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get { return GetManagedChildren<RoleMembership>(EntityRelations.ErtsRole_RoleMembership); }
    }

    [RelationProperty("ErtsRole_StandingDataRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<StandingDataRoleSetting> StandingDataRoleSettings {
      get { return GetManagedChildren<StandingDataRoleSetting>(EntityRelations.ErtsRole_StandingDataRoleSetting); }
    }

    /// <summary>
    /// Static column metadata keyed to ErtsRole rather than to this abstract type. The fourth
    /// argument is true for the same four columns whose getters pass true to GetColumnValue, and
    /// the fifth argument is true only for RoleID.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ErtsRole), "RoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(ErtsRole), "RoleTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(ErtsRole), "RoleName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(ErtsRole), "OrganisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(ErtsRole), "PrintClientName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ErtsRole), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(ErtsRole), "RoleSettings", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ErtsRole), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ErtsRole), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ErtsRole), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ErtsRole), "ModifiedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// All columns are declared ReadWrite, including RowVersion and the Created and Modified
    /// columns.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ErtsRole), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
