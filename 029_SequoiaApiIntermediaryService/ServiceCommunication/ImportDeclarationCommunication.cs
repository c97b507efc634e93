/*
 * Drives import declaration operations through an intermediary message processor, in the same
 * shape as ExportDeclarationCommunication but keyed on the import root schema types and import
 * operation names. Every method selects or takes a request, builds an intermediary request,
 * serializes it to XML, calls Process and parses the reply with GetSequoiaApiResponse before
 * choosing between success logging and error reporting. StoreDeclaration is the only method that
 * may issue a second call, choosing amend or create from the error text of a failed update. The
 * send, cancellation, delete and get operation strings are identical to those in the export class;
 * only the request chosen differs here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using static CYRETIX.Common.Utilities;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Common.IntermediaryService;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    public class ImportDeclarationCommunication : ApiCommunicationBase
    {
        /// <summary>
        /// One static logger per class, named after ImportDeclarationCommunication because
        /// DeclaringType is read in the static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the ReturnValue from the update, amend or create call that succeeded, or
        /// string.Empty when the batch has no import declaration request. Example: an update
        /// rejected with the status error triggers one amend call; if that reply has no errors, its
        /// ReturnValue is returned and no create is attempted.
        /// </summary>
        public string StoreDeclaration(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            // Materializing with ToArray lets the length check and the indexing below run over one
            // evaluated result.
            var importDeclarationRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.ImportDeclaration).ToArray();

            if (importDeclarationRequests.Length > 0)
            {
                // Extra matching requests beyond the first are silently ignored.
                var importDeclarationRequest = importDeclarationRequests[0];
                var sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, importDeclarationRequest, "UpdateImportGbDeclaration", impersonationContext);

                // The processor exchanges XML strings: the request object is serialized here and
                // the reply string is parsed on the next step.
                var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                var apiResponse = GetSequoiaApiResponse(response);

                if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
                {
                    Logger.Info("Import Declaration updated");
                    return apiResponse.ReturnValue;
                }

                // Amend and create are mutually exclusive: an error list matching both texts takes
                // the amend branch only.
                if (apiResponse.Errors.ContainsError("DeclarationStatus prohibits update"))
                {
                    // Amend
                    sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, importDeclarationRequest, "AmendAcceptedImportGbDeclaration", impersonationContext);

                    var amendResponseString = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                    var amendApiResponse = GetSequoiaApiResponse(amendResponseString);

                    if ((amendApiResponse.Errors == null) || (amendApiResponse.Errors.Count == 0))
                    {
                        Logger.Info("Import Declaration amended");
                        return amendApiResponse.ReturnValue;
                    }

                    // Should this helper return instead of throwing, execution reaches the final
                    // string.Empty return.
                    LogResponseErrorsAndThrow(amendApiResponse.Errors, Logger);
                }
                else if (apiResponse.Errors.ContainsError("Declaration for supplied DUCR / DUCR Part No. cannot be found"))
                {
                    // A missing declaration is created using the same request, transaction id and
                    // impersonation context as the failed update.
                    sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, importDeclarationRequest, "CreateImportGbDeclaration", impersonationContext);

                    var createResponse = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                    var createApiResponse = GetSequoiaApiResponse(createResponse);

                    if ((createApiResponse.Errors == null) || (createApiResponse.Errors.Count == 0))
                    {
                        Logger.Info("Import Declaration created");
                        return createApiResponse.ReturnValue;
                    }

                    LogResponseErrorsAndThrow(createApiResponse.Errors, Logger);
                }
                else
                {
                    // Errors other than the two recognised texts end the store without a retry.
                    LogResponseErrorsAndThrow(apiResponse.Errors, Logger);
                }
            }
            else
            {
                Logger.Info("No Import Declaration information to store.");
            }

            return string.Empty;
        }

        /// <summary>
        /// Picks the ImportDeclarationIdentifier request, not the full ImportDeclaration, and only
        /// logs on success.
        /// </summary>
        public void SendDeclaration(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            var importDeclarationRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.ImportDeclarationIdentifier).ToArray();

            if (importDeclarationRequests.Length > 0)
            {
                var importDeclarationRequest = importDeclarationRequests[0];
                // Same operation name as the export send; only the filtered request differs.
                var sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, importDeclarationRequest, "SendGbDeclaration", impersonationContext);

                var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                var apiResponse = GetSequoiaApiResponse(response);

                if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
                {
                    Logger.Info("Import Declaration sent");
                }
                else
                {
                    LogResponseErrorsAndThrow(apiResponse.Errors, Logger);
                }
            }
            else
            {
                Logger.Info("No Import Declaration information to send.");
            }
        }

        /// <summary>
        /// Chooses the ImportDeclarationCancellation request; an empty match only logs and returns.
        /// </summary>
        public void SendDeclarationCancellation(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            var importDeclarationRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.ImportDeclarationCancellation).ToArray();

            if (importDeclarationRequests.Length > 0)
            {
                var importDeclarationRequest = importDeclarationRequests[0];
                var sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, importDeclarationRequest, "SendGbDeclarationCancellation", impersonationContext);

                var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                var apiResponse = GetSequoiaApiResponse(response);

                if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
                {
                    Logger.Info("Import Declaration Cancellation sent");
                }
                else
                {
                    LogResponseErrorsAndThrow(apiResponse.Errors, Logger);
                }
            }
            else
            {
                Logger.Info("No Import Declaration information to send.");
            }
        }

        /// <summary>
        /// Shares the identifier schema type with SendDeclaration, so one identifier request in a
        /// batch can drive both the send and the delete.
        /// </summary>
        public void DeleteDeclaration(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, bool throwOnException, string impersonationContext)
        {
            var importDeclarationRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.ImportDeclarationIdentifier).ToArray();

            if (importDeclarationRequests.Length > 0)
            {
                var importDeclarationRequest = importDeclarationRequests[0];
                var sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, importDeclarationRequest, "DeleteGbDeclaration", impersonationContext);

                var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                var apiResponse = GetSequoiaApiResponse(response);

                if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
                {
                    Logger.Info("Import Declaration Deleted");
                }
                else
                {
                    // throwOnException decides whether a failed delete stops the caller or is only
                    // logged.
                    if (throwOnException)
                    {
                        LogResponseErrorsAndThrow(apiResponse.Errors, Logger);
                    }
                    else
                    {
                        LogResponseErrors(apiResponse.Errors, Logger);
                    }
                }
            }
            else
            {
                Logger.Info("No delete Import Declaration request available to send.");
            }
        }

        /// <summary>
        /// Needs no batch filtering; the given request is sent as is under GetGbDeclaration with
        /// empty transaction id and impersonation context. The result is null on an error reply or
        /// a failed deserialization when throwOnException is false.
        /// </summary>
        public importDeclaration GetDeclaration(SequoiaRequest request, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, bool throwOnException)
        {
            var sequoiaRequest = MakeIntermediaryServiceRequest(string.Empty, request, "GetGbDeclaration", string.Empty);

            var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

            var apiResponse = GetSequoiaApiResponse(response);

            importDeclaration importDeclaration;

            if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
            {
                Logger.Info("Got Import Declaration");
                // deserialize top level
                try
                {
                    // Deserializes the XML in ReturnValue into the importDeclaration type.
                    importDeclaration = apiResponse.ReturnValue.DeserializeFromXml<importDeclaration>();
                }
                catch (Exception exception)
                {
                    // Both branches log the same message; only the rethrow differs.
                    if (throwOnException)
                    {
                        Logger.Error("An unexpected exception occured deserializing the API response", exception);
                        // The bare throw rethrows without resetting the stack trace.
                        throw;
                    }

                    Logger.Error("An unexpected exception occured deserializing the API response", exception);
                    importDeclaration = null;
                }
            }
            else
            {
                if (throwOnException)
                {
                    LogResponseErrorsAndThrow(apiResponse.Errors, Logger);
                }
                else
                {
                    LogResponseErrors(apiResponse.Errors, Logger);
                }

                // Returning here skips the deserialization path entirely.
                return null;
            }

            return importDeclaration;
        }
    }
}
