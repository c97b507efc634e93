using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Entity class 'RoleType' represents a row of data exposed by a <see cref="RoleTypeDataTable"/>.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is a generated table.")]
  [Serializable()]
  public sealed class RoleType : RoleTypeDataRow {
    #region Construction and Initialization

    private RoleType() : this((DataRowBuilder)null) {
    }

    /// <summary>
    /// Creates a new instance of the <see cref="RoleType"/> class.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    public RoleType(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
      
    }
    #endregion
  }
}
