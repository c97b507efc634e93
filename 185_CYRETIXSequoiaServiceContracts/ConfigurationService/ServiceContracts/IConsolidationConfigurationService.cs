/*
 * Declares a WCF contract that pairs GetConfiguration with SaveConfiguration; neither declares a
 * fault contract, so any failure reaches clients only as an untyped fault.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts
{
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;

    [ServiceContract]
    public interface IConsolidationConfigurationService
    {
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetConfigurationResponse GetConfiguration(GetConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveConfigurationResponse SaveConfiguration(SaveConfigurationRequest request);
    }
}
