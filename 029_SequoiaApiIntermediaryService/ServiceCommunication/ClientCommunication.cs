/*
 * Stores client records: of the given requests only those whose RootSchemaType is Client are sent,
 * one at a time, first with the UpdateCrmAccount action and, when the reply says no account exists
 * for the short code, again with CreateCrmAccount. Any other error from either call throws and
 * ends the loop, so clients after the failing one are not sent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.IntermediaryService;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    public class ClientCommunication : ApiCommunicationBase
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase
            .GetCurrentMethod()
            .DeclaringType);

        public void StoreClient(
            IEnumerable<SequoiaRequest> sequoiaApiRequests,
            IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor,
            string transactionId,
            string impersonationContext)
        {
            // ToArray fixes the filtered set once, so the length check and the loop see the same
            // items.
            var clientApiRequests = sequoiaApiRequests
                .Where(x => x.RootSchemaType == SupportedRootSchemaTypes.Client)
                .ToArray();

            // With no client requests nothing is sent to the processor and only an info line is
            // logged.
            if (clientApiRequests.Length > 0)
            {
                foreach (var clientApiRequest in clientApiRequests)
                {
                    var updateIntermediaryServiceRequest = MakeIntermediaryServiceRequest(
                        transactionId,
                        clientApiRequest,
                        "UpdateCrmAccount",
                        impersonationContext);

                    var updateResponse = apiIntermediaryMessageProcessor
                        .Process(SerializeObjectToXml(updateIntermediaryServiceRequest));

                    var updateSequoiaApiResponse = GetSequoiaApiResponse(updateResponse);

                    // A null Errors list and an empty one both count as a successful update.
                    if (updateSequoiaApiResponse.Errors == null || updateSequoiaApiResponse.Errors.Count == 0)
                    {
                        Logger.Info("Client updated");
                        continue;
                    }

                    // Matching is a case-insensitive substring search over both top-level and
                    // nested messages, so only this reply falls back to creating the account; the
                    // create request reuses the same transaction and impersonation ids.
                    if (updateSequoiaApiResponse.Errors
                        .ContainsError("No CRM Account exists with this short code"))
                    {
                        var createIntermediaryServiceRequest = MakeIntermediaryServiceRequest(
                            transactionId,
                            clientApiRequest,
                            "CreateCrmAccount",
                            impersonationContext);

                        var createResponse = apiIntermediaryMessageProcessor
                            .Process(SerializeObjectToXml(createIntermediaryServiceRequest));

                        var createSequoiaApiResponse = GetSequoiaApiResponse(createResponse);

                        if (createSequoiaApiResponse.Errors != null && createSequoiaApiResponse.Errors.Count > 0)
                        {
                            LogResponseErrorsAndThrow(createSequoiaApiResponse.Errors, Logger);
                            continue;
                        }

                        Logger.Info("Client created");
                        continue;
                    }

                    // Any other update error throws here, after earlier clients in the loop have
                    // already been sent.
                    LogResponseErrorsAndThrow(updateSequoiaApiResponse.Errors, Logger);
                }
            }
            else
            {
                Logger.Info("No client information to store.");
            }
        }
    }
}
