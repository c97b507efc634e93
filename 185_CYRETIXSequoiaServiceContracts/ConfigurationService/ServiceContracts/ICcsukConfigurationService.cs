/*
 * Declares a WCF contract with one get and one set operation for the airline export fallback
 * setting; both allow a flowed transaction, so a set can join the caller's transaction when one is
 * flowed.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts
{
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;

    [ServiceContract]
    public interface ICcsukConfigurationService
    {
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetIsAirlineExportFallbackEnabledResponse GetIsAirlineExportFallbackEnabled(GetIsAirlineExportFallbackEnabledRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SetIsAirlineExportFallbackEnabledResponse SetIsAirlineExportFallbackEnabled(SetIsAirlineExportFallbackEnabledRequest request);
    }
}
