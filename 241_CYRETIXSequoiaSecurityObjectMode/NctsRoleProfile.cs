// Written for the build: the first commit holds NctsRoleProfileDataRow but not the entity class or table it names; these follow
// the generated classes beside them (the link is created for its role as DepRoleSetting is).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;


  /// <summary>The table of <see cref="NctsRoleProfile"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class NctsRoleProfileDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    public NctsRoleProfileDataTable() { }

    protected NctsRoleProfileDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new NctsRoleProfile(pRowBuilder); }

    protected override Type GetRowType() { return typeof(NctsRoleProfile); }

    public override string DataSourceKeyName { get { return "default"; } }

    public DataColumn NctsRoleProfileIDColumn { get { return GetColumn("NctsRoleProfileID", true); } }

    public DataColumn RoleIDColumn { get { return GetColumn("RoleID", true); } }

    public DataColumn NctsProfileIDColumn { get { return GetColumn("NctsProfileID", true); } }
  }

  /// <summary>A NctsRoleProfile of the security object model.</summary>
  [Serializable]
  public sealed class NctsRoleProfile : NctsRoleProfileDataRow {
    private NctsRoleProfile() : this(null) { }

    public NctsRoleProfile(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>Links an NCTS profile to an NCTS control role (as the other link entities are created for their parents).</summary>
    internal static NctsRoleProfile Create(NctsControlRole pRole, NctsProfile pProfile) {
      var roleProfile = Create<NctsRoleProfile>(pRole.PersistenceManager);
      roleProfile.NctsControlRole = pRole;
      roleProfile.NctsProfile = pProfile;
      return roleProfile;
    }
  }
}
