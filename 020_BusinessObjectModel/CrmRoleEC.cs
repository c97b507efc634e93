/*
 * Sealed concrete role row created by CrmRoleDataTable, exposing its persistence manager through
 * the IRole interface.
 */
using System;
using System.Data;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable]
  public sealed class CrmRole : CrmRoleDataRow, IRole
  {
    #region Constructor

    private CrmRole() 
      :this(null)
    {
    }

    public CrmRole(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }

    #endregion

    /// <summary>
    /// Explicit implementation, so this accessor is visible only through an IRole reference.
    /// </summary>
    PersistenceManager IRole.PersistenceManager
    {
      get { return PersistenceManager; }
    }
  }
}
