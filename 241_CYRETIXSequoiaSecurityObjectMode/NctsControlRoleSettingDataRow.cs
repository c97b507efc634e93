// Written for the build: the first commit holds no generated NctsControlRoleSettingDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract typed row for NctsControlRoleSetting with four columns and thirteen parent relations.
  /// They read and write directly through GetColumnValue, SetColumnValue and GetParent, with no
  /// interceptor step and no explicit PropertyChanged call.
  /// </summary>
  [Serializable]
  public abstract class NctsControlRoleSettingDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// Rows are built only from a DataRowBuilder passed in by a derived class.
    /// </summary>
    protected NctsControlRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts this.Table to the typed table. A row held by a table of another type makes the cast
    /// throw InvalidCastException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new NctsControlRoleSettingDataTable TypedTable { get { return (NctsControlRoleSettingDataTable)this.Table; } }

    /// <summary>
    /// Returns the table type paired with this row type, with no instance needed.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(NctsControlRoleSettingDataTable); }

    /// <summary>
    /// Every column accessor here looks the column up by name through TypedTable.GetColumn on each
    /// call. Nothing is cached in the row.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsControlRoleIDColumn { get { return TypedTable.GetColumn("NctsControlRoleID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsControlRoleID {
      // Passes false as the third argument and casts the result directly to Guid.
      get { return (System.Guid)GetColumnValue(NctsControlRoleIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(NctsControlRoleIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleIDColumn { get { return TypedTable.GetColumn("RoleID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      get { return (System.Guid)GetColumnValue(RoleIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(RoleIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultGatewayIDColumn { get { return TypedTable.GetColumn("DefaultGatewayID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DefaultGatewayID {
      get { return (System.Guid)GetColumnValue(DefaultGatewayIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(DefaultGatewayIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    /// <summary>
    /// Plain read and write of the version number. Nothing in this class increments it.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// Every relation except DefaultGateway uses RoleIDColumn as its key, so all twelve read and
    /// write the same column. For example, assigning CrmRole and then DepRole leaves RoleID holding
    /// the DepRole's RoleID, and reading CrmRole afterwards resolves its own relation with that
    /// key.
    /// </summary>
    [RelationProperty("CfspControlRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual CfspControlRole CfspControlRole {
      get { return GetParent<CfspControlRole>(EntityRelations.CfspControlRole_NctsControlRoleSetting); }
      // A null parent, or one marked IsNullEntity, writes null into RoleID. Otherwise the parent's
      // "RoleID" field is copied through its indexer.
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("CrmRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual CrmRole CrmRole {
      get { return GetParent<CrmRole>(EntityRelations.CrmRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("CustomsWarehouseRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual CustomsWarehouseRole CustomsWarehouseRole {
      get { return GetParent<CustomsWarehouseRole>(EntityRelations.CustomsWarehouseRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("DepRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual DepRole DepRole {
      get { return GetParent<DepRole>(EntityRelations.DepRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("ErtsRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual ErtsRole ErtsRole {
      get { return GetParent<ErtsRole>(EntityRelations.ErtsRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("ExportAirRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual ExportAirRole ExportAirRole {
      get { return GetParent<ExportAirRole>(EntityRelations.ExportAirRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("ExportOceanRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual ExportOceanRole ExportOceanRole {
      get { return GetParent<ExportOceanRole>(EntityRelations.ExportOceanRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    /// <summary>
    /// The only relation keyed on DefaultGatewayID. Its setter copies the parent's "GatewayID"
    /// field, or writes null for a null or null-entity gateway.
    /// </summary>
    [RelationProperty("Gateway_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual Gateway DefaultGateway {
      get { return GetParent<Gateway>(EntityRelations.Gateway_NctsControlRoleSetting); }
      set { SetColumnValue(DefaultGatewayIDColumn, value == null || value.IsNullEntity ? null : value["GatewayID"]); }
    }

    [RelationProperty("ImportAirRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual ImportAirRole ImportAirRole {
      get { return GetParent<ImportAirRole>(EntityRelations.ImportAirRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("ImportOceanRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual ImportOceanRole ImportOceanRole {
      get { return GetParent<ImportOceanRole>(EntityRelations.ImportOceanRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("JobCostingRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual JobCostingRole JobCostingRole {
      get { return GetParent<JobCostingRole>(EntityRelations.JobCostingRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("NctsControlRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual NctsControlRole NctsControlRole {
      get { return GetParent<NctsControlRole>(EntityRelations.NctsControlRole_NctsControlRoleSetting); }
      // Setting NctsControlRole writes the same RoleID as every other role relation here, so it
      // replaces any role assigned earlier.
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    [RelationProperty("StandingDataRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual StandingDataRole StandingDataRole {
      get { return GetParent<StandingDataRole>(EntityRelations.StandingDataRole_NctsControlRoleSetting); }
      set { SetColumnValue(RoleIDColumn, value == null || value.IsNullEntity ? null : value["RoleID"]); }
    }

    /// <summary>
    /// Static descriptors for entity queries. The fifth argument is true only for
    /// NctsControlRoleID, and the fourth is false for all four columns.
    /// </summary>
    public static readonly EntityColumn NctsControlRoleIDEntityColumn = new EntityColumn(typeof(NctsControlRoleSetting), "NctsControlRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(NctsControlRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DefaultGatewayIDEntityColumn = new EntityColumn(typeof(NctsControlRoleSetting), "DefaultGatewayID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsControlRoleSetting), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
