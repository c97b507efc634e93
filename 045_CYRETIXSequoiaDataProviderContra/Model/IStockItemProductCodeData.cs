#region


#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Defines the contract for data about a supported product code type used in stock, for query purposes.
    ///     The main purpose is to alter the ProductCode property of IStockItemData to accept
    ///     multiple code types.
    /// </summary>
    public interface IStockItemProductCodeData
    {
        string Code { get; set; }

        string Description { get; set; }
    }
}
