/*
 * Sends export declaration requests to an intermediary message processor and interprets the
 * replies. Each public method wraps one request with MakeIntermediaryServiceRequest under a named
 * operation, serializes it to XML, passes it to Process and parses the reply with
 * GetSequoiaApiResponse. The batch methods pick the first request of one root schema type;
 * GetDeclaration sends the single request it is given. A reply whose Errors list is null or empty
 * counts as success, otherwise the errors go to LogResponseErrorsAndThrow, or to LogResponseErrors
 * where throwOnException is false. StoreDeclaration alone chains calls, trying an update first and
 * then an amend or a create depending on the error text.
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
    public class ExportDeclarationCommunication : ApiCommunicationBase
    {
        /// <summary>
        /// The initializer runs inside the static constructor, so GetCurrentMethod().DeclaringType
        /// resolves to this class and one logger is shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the ReturnValue of whichever call succeeds, or an empty string when the batch
        /// holds no export declaration request. The processor is called at most twice: an update,
        /// then possibly one amend or one create chosen from the update's errors.
        /// </summary>
        public string StoreDeclaration(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            // ToArray materializes the filter once; a null batch makes Where throw
            // ArgumentNullException before any call is made.
            var exportDeclarationRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.ExportDeclaration).ToArray();

            if (exportDeclarationRequests.Length > 0)
            {
                // Only the first matching request is sent; any further requests of the same type
                // in the batch are ignored.
                var exportDeclarationRequest = exportDeclarationRequests[0];
                // The transaction id and impersonation context travel with every request,
                // including the amend or create retry below, so all calls of one store share them.
                var sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, exportDeclarationRequest, "UpdateExportGbDeclaration", impersonationContext);

                var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                var apiResponse = GetSequoiaApiResponse(response);

                // Null and empty error lists are both treated as success.
                if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
                {
                    Logger.Info("Export Declaration updated");
                    return apiResponse.ReturnValue;
                }

                // A declaration whose status blocks an update is amended instead, reusing the same
                // source request under a different operation name.
                if (apiResponse.Errors.ContainsError("DeclarationStatus prohibits update"))
                {
                    // Amend
                    sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, exportDeclarationRequest, "AmendAcceptedExportGbDeclaration", impersonationContext);

                    var amendResponseString = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                    var amendApiResponse = GetSequoiaApiResponse(amendResponseString);

                    if ((amendApiResponse.Errors == null) || (amendApiResponse.Errors.Count == 0))
                    {
                        Logger.Info("Export Declaration amended");
                        return amendApiResponse.ReturnValue;
                    }

                    // If LogResponseErrorsAndThrow returns rather than throws, control falls
                    // through to the empty-string return at the end.
                    LogResponseErrorsAndThrow(amendApiResponse.Errors, Logger);
                }
                else if (apiResponse.Errors.ContainsError("Declaration for supplied DUCR / DUCR Part No. cannot be found"))
                {
                    // Example: the update reply carries the cannot-be-found error, so a create is
                    // sent; if its reply has no errors, the create's ReturnValue is returned.
                    sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, exportDeclarationRequest, "CreateExportGbDeclaration", impersonationContext);

                    var createResponse = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                    var createApiResponse = GetSequoiaApiResponse(createResponse);

                    if ((createApiResponse.Errors == null) || (createApiResponse.Errors.Count == 0))
                    {
                        Logger.Info("Export Declaration created");
                        return createApiResponse.ReturnValue;
                    }

                    LogResponseErrorsAndThrow(createApiResponse.Errors, Logger);
                }
                else
                {
                    LogResponseErrorsAndThrow(apiResponse.Errors, Logger);
                }
            }
            else
            {
                Logger.Info("No Export Declaration information to store.");
            }

            // Reached when no request matched, or when an error branch above returns without
            // throwing.
            return string.Empty;
        }

        /// <summary>
        /// Unlike StoreDeclaration, this filters on the identifier schema type and returns nothing;
        /// success is only logged.
        /// </summary>
        public void SendDeclaration(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            var exportDeclarationRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.ExportDeclarationIdentifier).ToArray();

            if (exportDeclarationRequests.Length > 0)
            {
                var exportDeclarationRequest = exportDeclarationRequests[0];
                var sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, exportDeclarationRequest, "SendGbDeclaration", impersonationContext);

                var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                var apiResponse = GetSequoiaApiResponse(response);

                if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
                {
                    Logger.Info("Export Declaration sent");
                }
                else
                {
                    LogResponseErrorsAndThrow(apiResponse.Errors, Logger);
                }
            }
            else
            {
                Logger.Info("No Export Declaration information to send.");
            }
        }

        /// <summary>
        /// Same pattern as SendDeclaration but selects the cancellation schema type and uses the
        /// cancellation operation; no result is returned.
        /// </summary>
        public void SendDeclarationCancellation(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            var exportDeclarationRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.ExportDeclarationCancellation).ToArray();

            if (exportDeclarationRequests.Length > 0)
            {
                var exportDeclarationRequest = exportDeclarationRequests[0];
                var sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, exportDeclarationRequest, "SendGbDeclarationCancellation", impersonationContext);

                var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                var apiResponse = GetSequoiaApiResponse(response);

                if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
                {
                    Logger.Info("Export Declaration cancellation sent");
                }
                else
                {
                    LogResponseErrorsAndThrow(apiResponse.Errors, Logger);
                }
            }
            else
            {
                Logger.Info("No Export Declaration information to send.");
            }
        }

        /// <summary>
        /// Selects the same identifier schema type as SendDeclaration. With throwOnException false,
        /// error replies are only logged and the method returns normally.
        /// </summary>
        public void DeleteDeclaration(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, bool throwOnException, string impersonationContext)
        {
            var exportDeclarationRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.ExportDeclarationIdentifier).ToArray();

            if (exportDeclarationRequests.Length > 0)
            {
                var exportDeclarationRequest = exportDeclarationRequests[0];
                var sequoiaRequest = MakeIntermediaryServiceRequest(transactionId, exportDeclarationRequest, "DeleteGbDeclaration", impersonationContext);

                var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

                var apiResponse = GetSequoiaApiResponse(response);

                if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
                {
                    Logger.Info("Export Declaration Deleted");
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
                }
            }
            else
            {
                Logger.Info("No delete Export Declaration request available to send.");
            }
        }

        /// <summary>
        /// Takes a single request rather than a batch and applies no schema-type filter. Returns
        /// the deserialized declaration, or null when the reply has errors or its ReturnValue
        /// cannot be deserialized and throwOnException is false.
        /// </summary>
        public exportDeclaration GetDeclaration(SequoiaRequest request, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, bool throwOnException)
        {
            // Transaction id and impersonation context are passed as empty strings for this read.
            var sequoiaRequest = MakeIntermediaryServiceRequest(string.Empty, request, "GetGbDeclaration", string.Empty);

            var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(sequoiaRequest));

            var apiResponse = GetSequoiaApiResponse(response);

            exportDeclaration exportDeclaration;

            if ((apiResponse.Errors == null) || (apiResponse.Errors.Count == 0))
            {
                Logger.Info("Got Export Declaration");
                // deserialize top level
                try
                {
                    // ReturnValue holds the declaration as XML text; a malformed value surfaces
                    // here as an exception.
                    exportDeclaration = apiResponse.ReturnValue.DeserializeFromXml<exportDeclaration>();
                }
                catch (Exception exception)
                {
                    if (throwOnException)
                    {
                        Logger.Error("An unexpected exception occured deserializing the API response", exception);
                        // The bare throw keeps the original exception and stack trace after
                        // logging.
                        throw;
                    }

                    Logger.Error("An unexpected exception occured deserializing the API response", exception);
                    // With throwOnException false, a deserialization failure is reported only in
                    // the log and the caller receives null.
                    exportDeclaration = null;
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

                // Also reached if LogResponseErrorsAndThrow returns, so the caller gets null
                // rather than a partial object.
                return null;
            }

            return exportDeclaration;
        }
    }
}
