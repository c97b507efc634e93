using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>
  /// ErtsRoleBadge represents the concrete Entity class.
  /// </summary>
  [Serializable]
  public sealed class ErtsRoleBadge : ErtsRoleBadgeDataRow {

    #region Constructors

    private ErtsRoleBadge() : this(null) {
    }

    public ErtsRoleBadge(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    #endregion
  }
}
