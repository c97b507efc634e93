/*
 * Sealed settings row tied to a JobCostingRole. It offers a factory that creates the row in the
 * role's persistence manager, and a Clone that copies its values into a new row in this row's
 * manager.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  [Serializable]
  public sealed class JobCostingRoleSetting : JobCostingRoleSettingDataRow, ICloneable {
    private JobCostingRoleSetting() : this(null) { }

    public JobCostingRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #region Factory methods

    /// <summary>
    /// Throws NullReferenceException when the role is null, because its PersistenceManager is read
    /// first.
    /// </summary>
    internal static JobCostingRoleSetting Create(JobCostingRole roleToCreateSettingFor) {
      JobCostingRoleSetting newEntity = CyretixBusinessObject.Create<JobCostingRoleSetting>(roleToCreateSettingFor.PersistenceManager);
      newEntity.JobCostingRole = roleToCreateSettingFor;
      return newEntity;
    }
    #endregion

    /// <summary>
    /// Performs a deep copy of this JobCostingRoleSetting.
    /// </summary>
    /// <returns>A deep copy of this object.</returns>
    public object Clone() {
      // The copy is created in this row's own manager, so both rows share one persistence context.
      JobCostingRoleSetting cloned = CyretixBusinessObject.Create<JobCostingRoleSetting>(this.PersistenceManager);

      // Assign property values to cloned entity
      CyretixBusinessObject.CloneEntityValues<JobCostingRoleSetting>(this, cloned);

      return cloned;
    }
  }
}
