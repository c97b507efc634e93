using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable]
  public sealed class DeclarationStatus : DeclarationStatusDataRow
  {
    #region Construction

    /// <summary>
    /// Prevents a default instance of the <see cref="DeclarationStatus"/> class from being created.
    /// </summary>
    DeclarationStatus()
      : this(null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DeclarationStatus"/> class
    /// with the specified <see cref="DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder">The DataRowBuilder that will construct the DataRow that
    /// contains the data.</param>
    public DeclarationStatus(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion

    #region Overrides of CYRETIXBusinessObject
    public override string ToString()
    {
      return Description;
    }
    #endregion
  }
}
