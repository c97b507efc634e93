/*
 * Declares a read-only WCF contract with one operation that returns the item favourites
 * configuration; no save operation or fault contract is declared.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts
{
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;

    [ServiceContract]
    public interface ICrmConfigurationService
    {
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetItemFavouritesConfigurationResponse GetItemFavouritesConfiguration(GetItemFavouritesConfigurationRequest request);
    }
}
