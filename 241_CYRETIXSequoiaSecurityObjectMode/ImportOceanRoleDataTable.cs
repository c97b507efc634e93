// Written for the build: the first commit holds ImportOceanRoleDataRow but not the entity class or table it names; these follow
// the generated classes beside them.
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;


  /// <summary>The table of <see cref="ImportOceanRole"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ImportOceanRoleDataTable : RoleBaseDataTable, IRdbTable {
    public ImportOceanRoleDataTable() { }

    /// <summary>
    /// Because DataTable is ISerializable, a serialized table is restored through this signature;
    /// it forwards the serialization data to the base unchanged.
    /// </summary>
    protected ImportOceanRoleDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Invoked by DataTable.NewRow, so each new row in this table is an ImportOceanRole created
    /// from the given builder.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ImportOceanRole(pRowBuilder); }

    /// <summary>
    /// Has to agree with the type NewRowFromBuilder creates, otherwise the table's idea of its row
    /// type and its actual rows differ.
    /// </summary>
    protected override Type GetRowType() { return typeof(ImportOceanRole); }

    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Every column property resolves its column by name on each call, with true as the second
    /// argument. The names have to match the table's real columns.
    /// </summary>
    public DataColumn RoleIDColumn { get { return GetColumn("RoleID", true); } }

    public DataColumn RoleTypeIDColumn { get { return GetColumn("RoleTypeID", true); } }

    public DataColumn OrganisationIDColumn { get { return GetColumn("OrganisationID", true); } }

    public DataColumn RoleNameColumn { get { return GetColumn("RoleName", true); } }

    public DataColumn PrintClientNameColumn { get { return GetColumn("PrintClientName", true); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description", true); } }

    public DataColumn RoleSettingsColumn { get { return GetColumn("RoleSettings", true); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn", true); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy", true); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn", true); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy", true); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion", true); } }
  }
}
