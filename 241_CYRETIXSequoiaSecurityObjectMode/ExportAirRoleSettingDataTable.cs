// Written for the build: the first commit holds ExportAirRoleSettingDataRow but not the entity class or table it names; these follow
// the generated classes beside them.
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;


  /// <summary>The table of <see cref="ExportAirRoleSetting"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ExportAirRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Builds an empty table; rows are produced later through NewRowFromBuilder.
    /// </summary>
    public ExportAirRoleSettingDataTable() { }

    /// <summary>
    /// Deserialization constructor that goes with the Serializable attribute; the base restores the
    /// table's state from pInfo.
    /// </summary>
    protected ExportAirRoleSettingDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this factory whenever it creates a row, so rows of this table are
    /// ExportAirRoleSetting instances rather than plain DataRow objects. Keep it in step with
    /// GetRowType.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ExportAirRoleSetting(pRowBuilder); }

    /// <summary>
    /// DataTable uses this type for the rows it hands back, so it must match the type that
    /// NewRowFromBuilder creates.
    /// </summary>
    protected override Type GetRowType() { return typeof(ExportAirRoleSetting); }

    /// <summary>
    /// Names the data source key this table is bound to.
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Every column accessor looks its column up by name through GetColumn, so each string must
    /// match the stored column name exactly.
    /// </summary>
    public DataColumn ExportAirRoleIDColumn { get { return GetColumn("ExportAirRoleID", true); } }

    /// <summary>
    /// ExportAirRoleDataRow's Settings setter copies this column's value into the role's own RoleID
    /// column, which ties the setting row to its role.
    /// </summary>
    public DataColumn RoleIDColumn { get { return GetColumn("RoleID", true); } }

    public DataColumn NameColumn { get { return GetColumn("Name", true); } }

    public DataColumn DefaultRepresentationIDColumn { get { return GetColumn("DefaultRepresentationID", true); } }

    public DataColumn PrintOnOKProceedColumn { get { return GetColumn("PrintOnOKProceed", true); } }

    public DataColumn DefaultToExportersDanColumn { get { return GetColumn("DefaultToExportersDan", true); } }

    public DataColumn RequireApplicationReferenceColumn { get { return GetColumn("RequireApplicationReference", true); } }

    public DataColumn CassNumberColumn { get { return GetColumn("CassNumber", true); } }

    public DataColumn IataAgentNumberColumn { get { return GetColumn("IataAgentNumber", true); } }

    public DataColumn IataAccountNumberColumn { get { return GetColumn("IataAccountNumber", true); } }

    public DataColumn AwbRateLinesAsAgreedColumn { get { return GetColumn("AwbRateLinesAsAgreed", true); } }

    public DataColumn AuthorisedForSDPColumn { get { return GetColumn("AuthorisedForSDP", true); } }

    public DataColumn UseCcsAmsColumn { get { return GetColumn("UseCcsAms", true); } }

    public DataColumn PrintCompanyLogoOnHawbColumn { get { return GetColumn("PrintCompanyLogoOnHawb", true); } }

    public DataColumn PrintCompanyAddressOnManifestColumn { get { return GetColumn("PrintCompanyAddressOnManifest", true); } }

    public DataColumn PrintCompanyLogoOnManifestColumn { get { return GetColumn("PrintCompanyLogoOnManifest", true); } }

    public DataColumn BifaTradingConditionsIDColumn { get { return GetColumn("BifaTradingConditionsID", true); } }

    /// <summary>
    /// Looked up by name like the other columns; it backs the row's RowVersion value.
    /// </summary>
    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion", true); } }
  }
}
