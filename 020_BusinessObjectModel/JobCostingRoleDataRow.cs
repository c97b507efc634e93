namespace CYRETIX.Sequoia.BusinessObjectModel
{
  using System;
  using System.Data;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Used to represent a row in the JobCostingRoles table in the Rdb database.
  /// </summary>
  [Serializable()]
  public sealed class JobCostingRole : JobCostingRoleDataRow, IRole
  {
    /// <summary>
    /// Parameterless constructor for the JobCostingRole class.
    /// </summary>
    private JobCostingRole() : this(null)
    {
    }

    /// <summary>
    /// Creates a JobCostingRole from the given row builder.
    /// </summary>
    public JobCostingRole(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    #region IRole Members

    PersistenceManager IRole.PersistenceManager
    {
      get { return this.PersistenceManager; }
    }

    #endregion
  }
}
