/*
 * Shared steps for sending a SequoiaRequest through an intermediary message processor: derived
 * classes build an IntermediaryServiceRequest with MakeIntermediaryServiceRequest, turn it into
 * XML with SerializeObjectToXml, pass that string to the processor, unwrap the reply with
 * GetSequoiaApiResponse, and report any ErrorResponse entries through the two logging helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.IntermediaryService;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    public abstract class ApiCommunicationBase
    {
        /// <summary>
        /// Set during static initialisation, so DeclaringType here is ApiCommunicationBase; only
        /// GetSequoiaApiResponse uses it, while the error helpers log through the logger the caller
        /// passes in.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase
            .GetCurrentMethod()
            .DeclaringType);

        /// <summary>
        /// Always throws after logging, so a call to it never returns; the exception message is
        /// "Batch process failed: " followed by the summary built by LogResponseErrors.
        /// </summary>
        protected void LogResponseErrorsAndThrow(
            IEnumerable<ErrorResponse> errors,
            ILoggingService logger)
        {
            var errorMessage = LogResponseErrors(errors, logger);
            throw new InvalidOperationException("Batch process failed: " + errorMessage);
        }

        /// <summary>
        /// Logs every top-level and nested message to the caller's logger and builds one bracketed
        /// summary: an error "A" with nested errors "x" and "y" gives "[A: [x][y]]", and an empty
        /// sequence gives an empty string.
        /// </summary>
        protected string LogResponseErrors(
            IEnumerable<ErrorResponse> errors,
            ILoggingService logger)
        {
            var sb = new StringBuilder();
            foreach (var error in errors)
            {
                logger.Error(error.ErrorMessage);
                sb.AppendFormat("[{0}: ", error.ErrorMessage);
                foreach (string error1 in error.Errors)
                {
                    sb.AppendFormat("[{0}", error1);
                    logger.Error(error1);
                    sb.Append(']');
                }
                sb.Append(']');
            }
            return sb.ToString();
        }

        /// <summary>
        /// The reply is an envelope: it is read first as ApiResponseMessage, and its PayLoad string
        /// is itself XML that is read a second time as SequoiaApiResponse.
        /// </summary>
        protected SequoiaApiResponse GetSequoiaApiResponse(string response)
        {
            Logger.Debug(x => x.Message("Response is: {0}", response));

            var apiResponseSerialiser = new XmlSerializer(typeof (ApiResponseMessage));
            Logger.Debug(x => x.Message("Got serializer for ApiResponseMessage"));

            var apiResponse = apiResponseSerialiser.Deserialize(new StringReader(response)) as ApiResponseMessage;

            Logger.Debug(x => x.Message("Deseralized into an ApiResponseMessage"));

            var sequoiaApiResponseSerialiser = new XmlSerializer(typeof (SequoiaApiResponse));
            Logger.Debug(x => x.Message("Got serializer for SequoiaApiResponse"));

            string result = apiResponse.PayLoad;
            Logger.Debug(x => x.Message("result payload is {0}: ", apiResponse.PayLoad));

            var sequoiaApiResponse =
                sequoiaApiResponseSerialiser.Deserialize(new StringReader(result)) as SequoiaApiResponse;
            Logger.Debug(x => x.Message("Deseralized into an SequoiaApiResponse"));

            return sequoiaApiResponse;
        }

        protected IntermediaryServiceRequest MakeIntermediaryServiceRequest(
            string transactionId,
            SequoiaRequest sequoiaRequest,
            string action,
            string impersonationContext)
        {
            var request = new IntermediaryServiceRequest()
                          {
                              Action = action,
                          };

            // Null or empty transaction and impersonation ids are left unset rather than sent as
            // empty values, while Action is always set.
            if (!string.IsNullOrEmpty(transactionId))
            {
                request.TransactionId = transactionId;
            }

            if (!string.IsNullOrEmpty(impersonationContext))
            {
                request.ImpersonationContextId = impersonationContext;
            }

            request.PayLoad = sequoiaRequest.RequestDocument.ToString();
            // Each request gets a fresh correlation id, including a second request built for the
            // same SequoiaRequest.
            request.CorrelationId = GuidComb.NewComb().ToString();

            return request;
        }

        protected string SerializeObjectToXml(object objectToSerialize)
        {
            var stream = new MemoryStream();

            var xmlSerialiser = new XmlSerializer(objectToSerialize.GetType());

            xmlSerialiser.Serialize(stream, objectToSerialize);
            // Rewinds the stream after writing, so ReadToEnd returns the whole XML document
            // instead of nothing.
            stream.Position = 0;

            return new StreamReader(stream).ReadToEnd();
        }
    }
}
