using System;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

 namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// The strongly-typed <c>JobCostingRoleSetting</c> class represents a single row in the <see cref="JobCostingRoleSettingDataRow"/> class.
  /// </summary>
  [Serializable]
  public sealed class JobCostingRoleSetting : JobCostingRoleSettingDataRow {

    #region ctor ---------------
    private JobCostingRoleSetting() : this(null) {}
    public JobCostingRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #endregion
  }
}
