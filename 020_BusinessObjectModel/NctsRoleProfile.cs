using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public sealed class NctsRoleProfile :
      NctsRoleProfileDataRow {

    #region Constructor stuff

    private NctsRoleProfile()
      : this(null) {
    }

    /// <summary>
    /// Initializes a new instance of the NctsRoleProfile class with
    /// the specified row builder.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder object that builds the row.</param>
    public NctsRoleProfile(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    #endregion Constructor stuff

  } // end of NctsRoleProfile
}
