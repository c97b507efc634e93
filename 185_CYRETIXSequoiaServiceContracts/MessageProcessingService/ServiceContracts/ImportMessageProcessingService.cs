/*
 * Declares a one-operation WCF contract that sends a query for accepted import declarations as a
 * request-reply call, with no transaction flow and no typed faults.
 */
namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts
{
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Imports;
    using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Imports;

    [ServiceContract]
    public interface IImportMessageProcessingService
    {
        [OperationContract]
        TransmitQueryForAcceptedDeclarationsResponse TransmitQueryForAcceptedDeclarations(TransmitQueryForAcceptedDeclarationsRequest request);
    }
}
