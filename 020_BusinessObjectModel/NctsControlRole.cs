using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// The DataRow implementation of NctsControlRole
  /// </summary>
  [Serializable]
  public sealed class NctsControlRole : NctsControlRoleDataRow, IRole
  {
    #region Class Constructors and Finalizers

    // Private default constructor prevents direct instatiation
    private NctsControlRole() : this(null) { }

    // This constructor is required by the EntityManager
    public NctsControlRole(DataRowBuilder pRowBuilder)
     : base(pRowBuilder)
    { }

    #endregion Class Constructors and Finalizers

    #region IRole Implementation

    PersistenceManager IRole.PersistenceManager
    {
      get { return this.PersistenceManager; }
    }

    #endregion IRole Implementation
  }
}
