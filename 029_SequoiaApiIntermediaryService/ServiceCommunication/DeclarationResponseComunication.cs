/*
 * Fetches declaration responses of four kinds through an intermediary message processor. Each
 * public method follows the same path: build a request with its action name and no transaction id
 * or impersonation context, serialise and send it, unwrap the reply, and return its ReturnValue
 * when the reply has no errors. When errors come back, throwOnException chooses between logging
 * and throwing, or logging and returning an empty string, so callers passing false must treat an
 * empty result as a failure.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.IntermediaryService;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    public class DeclarationResponseComunication : ApiCommunicationBase

    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase
            .GetCurrentMethod()
            .DeclaringType);

        public string GetFullDeclarationResponse(
            SequoiaRequest sequoiaRequest,
            IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor,
            bool throwOnException)
        {
            // Empty strings for the transaction and impersonation ids make
            // MakeIntermediaryServiceRequest leave both unset, so only Action, PayLoad and
            // CorrelationId are filled.
            var updateIntermediaryServiceRequest = MakeIntermediaryServiceRequest(
                string.Empty,
                sequoiaRequest,
                "GetFullAcceptedDeclarationResponse",
                string.Empty);

            // Process takes and returns XML strings; the reply is the envelope that
            // GetSequoiaApiResponse unwraps.
            var result = apiIntermediaryMessageProcessor
                .Process(SerializeObjectToXml(updateIntermediaryServiceRequest));

            var sequoiaApiResponse = GetSequoiaApiResponse(result);

            // A null Errors list and an empty one both count as success, and ReturnValue is
            // returned in either case.
            if (sequoiaApiResponse.Errors == null || sequoiaApiResponse.Errors.Count == 0)
            {
                Logger.Info("FullAcceptedResponseReceived");
            }
            else
            {
                if (throwOnException)
                {
                    // LogResponseErrorsAndThrow never returns, so the return below is reached only
                    // on the logging-only path.
                    LogResponseErrorsAndThrow(sequoiaApiResponse.Errors, Logger);
                }
                else
                {
                    LogResponseErrors(sequoiaApiResponse.Errors, Logger);
                }
                // On the logging-only path the caller gets an empty string instead of an
                // exception.
                return string.Empty;
            }

            return sequoiaApiResponse.ReturnValue;
        }

        /// <summary>
        /// Same flow as GetFullDeclarationResponse, with the GetCustomsReportDeclarationResponse
        /// action and a different info message on success.
        /// </summary>
        public string GetReportDeclarationResponse(
            SequoiaRequest sequoiaRequest,
            IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor,
            bool throwOnException)
        {
            var updateIntermediaryServiceRequest = MakeIntermediaryServiceRequest(
                string.Empty,
                sequoiaRequest,
                "GetCustomsReportDeclarationResponse",
                string.Empty);

            var result = apiIntermediaryMessageProcessor
                .Process(SerializeObjectToXml(updateIntermediaryServiceRequest));

            var sequoiaApiResponse = GetSequoiaApiResponse(result);

            if (sequoiaApiResponse.Errors == null || sequoiaApiResponse.Errors.Count == 0)
            {
                Logger.Info("FullReportResponseReceived");
            }
            else
            {
                if (throwOnException)
                {
                    LogResponseErrorsAndThrow(sequoiaApiResponse.Errors, Logger);
                }
                else
                {
                    // With throwOnException false the summary string returned by LogResponseErrors
                    // is discarded, so the details survive only in the log.
                    LogResponseErrors(sequoiaApiResponse.Errors, Logger);
                }
                return string.Empty;
            }

            return sequoiaApiResponse.ReturnValue;
        }

        /// <summary>
        /// Same flow again, for the GetGbDeclarationErrorResponseList action.
        /// </summary>
        public string GetDeclarationErrorResponseList(
            SequoiaRequest sequoiaRequest,
            IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor,
            bool throwOnException)
        {
            var updateIntermediaryServiceRequest = MakeIntermediaryServiceRequest(
                string.Empty,
                sequoiaRequest,
                "GetGbDeclarationErrorResponseList",
                string.Empty);

            var result = apiIntermediaryMessageProcessor
                .Process(SerializeObjectToXml(updateIntermediaryServiceRequest));

            var sequoiaApiResponse = GetSequoiaApiResponse(result);

            if (sequoiaApiResponse.Errors == null || sequoiaApiResponse.Errors.Count == 0)
            {
                Logger.Info("Declaration error response list received");
            }
            else
            {
                if (throwOnException)
                {
                    LogResponseErrorsAndThrow(sequoiaApiResponse.Errors, Logger);
                }
                else
                {
                    LogResponseErrors(sequoiaApiResponse.Errors, Logger);
                }
                return string.Empty;
            }

            return sequoiaApiResponse.ReturnValue;
        }

        /// <summary>
        /// Same flow, for the GetFrontierDeclarationResponse action.
        /// </summary>
        public string GetFrontierDeclarationResponse(
            SequoiaRequest sequoiaRequest,
            IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor,
            bool throwOnException)
        {
            var updateIntermediaryServiceRequest = MakeIntermediaryServiceRequest(
                string.Empty,
                sequoiaRequest,
                "GetFrontierDeclarationResponse",
                string.Empty);

            var result = apiIntermediaryMessageProcessor
                .Process(SerializeObjectToXml(updateIntermediaryServiceRequest));

            var sequoiaApiResponse = GetSequoiaApiResponse(result);

            if (sequoiaApiResponse.Errors == null || sequoiaApiResponse.Errors.Count == 0)
            {
                Logger.Info("GetFrontierDeclarationResponse received");
            }
            else
            {
                if (throwOnException)
                {
                    LogResponseErrorsAndThrow(sequoiaApiResponse.Errors, Logger);
                }
                else
                {
                    LogResponseErrors(sequoiaApiResponse.Errors, Logger);
                }
                return string.Empty;
            }

            return sequoiaApiResponse.ReturnValue;
        }
    }
}
