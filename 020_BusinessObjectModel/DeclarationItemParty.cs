using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable]
  public sealed class DeclarationItemParty : DeclarationItemPartyDataRow
  {
    #region Construction

    /// <summary>
    /// Prevents a default instance of the <see cref="DeclarationItemParty"/> class from being created.
    /// </summary>
    private DeclarationItemParty()
      : this(null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DeclarationItemParty"/> class
    /// with the specified <see cref="DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder">The DataRowBuilder that will construct the DataRow that
    /// contains the data.</param>
    public DeclarationItemParty(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion

    #region Creation/Initialization Methods

    internal static void Create(QuasalixSupervisingOfficeParty party, DeclarationItem item)
    {
      var newParty = Create<DeclarationItemParty>(item.PersistenceManager);
      newParty.QuasalixSupervisingOfficeParty = party;
      newParty.DeclarationItem = item;
    }

    #endregion

  }
}
