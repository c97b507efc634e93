using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Typed Entity class which represents the "System.UserBadgeCodes" table.
  /// </summary>
  [Serializable]
  public sealed class UserBadgeCodes : UserBadgeCodesDataRow {
    /// <summary>
    /// Initializes a new UserBadgeCodes instance.
    /// </summary>
    private UserBadgeCodes() : this((System.Data.DataRowBuilder)null) { }

    /// <summary>
    /// Initializes a new UserBadgeCodes instance.
    /// </summary>
    /// <param name="pRowBuilder">A System.Data.DataRowBuilder object with which to extend the base DataRow.</param>
    public UserBadgeCodes(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
