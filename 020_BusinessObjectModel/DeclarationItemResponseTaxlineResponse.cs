using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [System.Serializable]
  public sealed class DeclarationItemResponseTaxlineResponse : DeclarationItemResponseTaxlineResponseDataRow
  {
    #region Construction

    /// <summary>
    /// Prevents a default instance of the <see cref="DeclarationItemResponseTaxlineResponse"/> class from being created.
    /// </summary>
    private DeclarationItemResponseTaxlineResponse()
      : this(null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DeclarationItemResponseTaxlineResponse"/> class
    /// with the specified <see cref="DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder">The DataRowBuilder that will construct the DataRow that
    /// contains the data.</param>
    public DeclarationItemResponseTaxlineResponse(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion
  }
}
