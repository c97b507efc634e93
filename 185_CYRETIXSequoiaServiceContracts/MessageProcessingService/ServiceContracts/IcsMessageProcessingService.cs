/*
 * Declares the WCF contract for sending and cancelling Import Control System declarations and for
 * sending additional information for them. None of its operations allows transaction flow. Only
 * the additional-information send declares a typed validation fault.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.FaultContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ics;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts
{
    /// <summary>
    /// The ICS message processing service.
    /// </summary>
    [ServiceContract]
    public interface IIcsMessageProcessingService
    {
        [OperationContract]
        SendImportControlSystemDeclarationResponse SendImportControlSystemDeclaration(SendImportControlSystemDeclarationRequest request);

        [OperationContract]
        CancelImportControlSystemDeclarationResponse CancelImportControlSystemDeclaration(CancelImportControlSystemDeclarationRequest request);

        /// <summary>
        /// Validation failures here arrive at the client as
        /// IcsAdditionalInformationValidationFault, which it can catch by type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(IcsAdditionalInformationValidationFault))]
        SendImportControlSystemAdditionalInformationResponse SendImportControlSystemAdditionalInformation(SendImportControlSystemAdditionalInformationRequest request);
    }
}
