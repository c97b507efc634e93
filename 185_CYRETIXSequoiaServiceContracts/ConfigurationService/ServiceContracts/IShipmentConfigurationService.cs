/*
 * Declares a WCF contract to save and get enterprise shipment configuration; the operation names
 * match two in IJobCostingConfigurationService, but the request and response types differ, so the
 * contracts stay distinct.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts
{
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;

    [ServiceContract]
    public interface IShipmentConfigurationService
    {
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveEnterpriseConfigurationResponse SaveEnterpriseConfiguration(SaveEnterpriseConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetEnterpriseConfigurationRequest request);
    }
}
