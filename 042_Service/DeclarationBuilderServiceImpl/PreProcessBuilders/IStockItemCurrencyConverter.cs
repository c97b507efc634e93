using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.PreProcessBuilders
{
    /// <summary>
    /// Defines the StockItemCurrencyConverter
    /// </summary>
    public interface IStockItemCurrencyConverter
    {
        /// <summary>
        /// Checks exchange rate and converts individual fob value
        /// </summary>
        /// <param name="builderInformation">Information about the builder</param>
        /// <param name="buildDeclarationResponse">the declaration details</param>
        /// <returns>True if success</returns>
        bool CheckAndConvertBasedOnExchangeRate(IDeclarationBuilderInformation builderInformation, IBuildDeclarationResponse buildDeclarationResponse);
    }
}
