/*
 * Stores and deletes a shipment by turning SequoiaRequest objects into intermediary service
 * requests, passing their serialized XML to the message processor and reading back the Sequoia API
 * response. StoreShipment works as an upsert: it tries UpdateShipment first and falls back to
 * CreateShipment only when the update errors say the shipment or its reference is missing.
 * DeleteShipment sends a DeleteShipment request built from a ShipmentIdentifier request, and the
 * caller chooses whether its errors throw or are only logged. Both methods pass the caller's
 * transaction ID and impersonation context into every request they build.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.IntermediaryService;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    public class ShipmentCommunication : ApiCommunicationBase
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public string StoreShipment(IEnumerable<SequoiaRequest> sequoiaApiRequests, 
            IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor,
            string transactionId,
            string impersonationContext)
        {
            // Exactly one Shipment request is required: with none, or with more than one, nothing
            // is sent and the method falls through to return an empty string.
            var shipmentRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.Shipment).ToArray();
            if (shipmentRequests.Length == 1)
            {
                var shipmentRequest = shipmentRequests[0];

                // We first try to update the shipment - if there was not one pre-existing we 
                // create a new one.
                var updateRequest = MakeIntermediaryServiceRequest(transactionId, shipmentRequest, "UpdateShipment", impersonationContext);
                var updateResponseMessage = apiIntermediaryMessageProcessor.Process(SerializeObjectToXml(updateRequest));
                var updateSequoiaResponse = GetSequoiaApiResponse(updateResponseMessage);
                // A null or empty error list counts as success, and the returned value comes
                // straight from the update response.
                if (updateSequoiaResponse.Errors == null || updateSequoiaResponse.Errors.Count == 0)
                {
                    Logger.Info("Shipment updated");
                    return updateSequoiaResponse.ReturnValue;
                }
                // Only these two errors mean there is nothing to update; any other update error is
                // passed to LogResponseErrorsAndThrow without attempting a create.
                if (updateSequoiaResponse.Errors.ContainsError("Unable to find Shipment for Reference:") ||
                    updateSequoiaResponse.Errors.ContainsError("Update called with no Shipment reference specified"))
                {
                    // The create reuses the same request document, transaction ID and
                    // impersonation context as the failed update.
                    var createRequest = MakeIntermediaryServiceRequest(transactionId, shipmentRequest, "CreateShipment", impersonationContext);
                    var createResponseMessage = apiIntermediaryMessageProcessor.Process(SerializeObjectToXml(createRequest));
                    var createSequoiaResponse = GetSequoiaApiResponse(createResponseMessage);
                    if (createSequoiaResponse.Errors != null && createSequoiaResponse.Errors.Count > 0)
                    {
                        LogResponseErrorsAndThrow(createSequoiaResponse.Errors, Logger);
                    }
                    else
                    {
                        Logger.Info("Shipment created");
                        return createSequoiaResponse.ReturnValue;
                    }
                }
                else
                {
                    LogResponseErrorsAndThrow(updateSequoiaResponse.Errors, Logger);
                }
            }
            else
            {
                Logger.Info("No shipment information to store.");
            }
            // An empty string is what callers get when no shipment was sent.
            return string.Empty;
        }

        public void DeleteShipment(IEnumerable<SequoiaRequest> sequoiaApiRequests, 
            IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, 
            string transactionId, 
            bool throwOnException,
            string impersonationContext)
        {
            // Unlike StoreShipment, any number of ShipmentIdentifier requests is accepted, but
            // only the first one is sent.
            var shipmentIdentifierRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.ShipmentIdentifier).ToArray();
            if (shipmentIdentifierRequests.Length > 0)
            {
                var request = shipmentIdentifierRequests[0];

                var intermediaryRequest = MakeIntermediaryServiceRequest(transactionId, request, "DeleteShipment", impersonationContext);
                var responseMessage = apiIntermediaryMessageProcessor.Process(SerializeObjectToXml(intermediaryRequest));
                var sequoiaResponse = GetSequoiaApiResponse(responseMessage);

                if (sequoiaResponse.Errors == null || sequoiaResponse.Errors.Count == 0)
                {
                    Logger.Info("Shipment Deleted");
                }
                else
                {
                    // With throwOnException false, a failed delete is logged and the method
                    // returns normally.
                    if (throwOnException)
                    {
                        LogResponseErrorsAndThrow(sequoiaResponse.Errors, Logger);
                    }
                    else
                    {
                        LogResponseErrors(sequoiaResponse.Errors, Logger);
                    }
                }
            }
            else
            {
                Logger.Info("No delete shipment request available to send.");
            }
        }
    }
}
