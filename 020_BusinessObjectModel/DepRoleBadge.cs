/*
 * Sealed, serializable entity that only adds constructors to DepRoleBadgeDataRow;
 * DepRoleSetting.DepRoleBadges returns lists of it.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Util;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public sealed class DepRoleBadge : DepRoleBadgeDataRow {
    #region CTOR                                         
                                 
    /// <summary>
    /// The private parameterless constructor forwards a null row builder to the public constructor.
    /// </summary>
    private DepRoleBadge() : this(null){}

    public DepRoleBadge(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion
  }
}
