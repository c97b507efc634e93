using System;
using FensaFen.Persistence;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  [Serializable]
  public sealed class CustomsWarehouseRoleAuthorisation : CustomsWarehouseRoleAuthorisationDataRow {
    #region Constructor's
    /// <summary>
    /// Constructor for <see cref="Entity" /> taking a <see cref="System.Data.DataRowBuilder" />.
    /// </summary>
    /// <param name="pRowBuilder">An instance of <see cref="System.Data.DataRowBuilder" />.</param>
    public CustomsWarehouseRoleAuthorisation(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    // Block default constructor for this entity.  We don't want these entities
    // created without passing in a DataRowBuilder parameter.
    private CustomsWarehouseRoleAuthorisation()
      : this(null) {
    }
    #endregion
  }
}
