/*
 * Creates a worksheet through the intermediary message processor and converts the reply into an
 * ApiResponse instead of throwing on errors. WorksheetCommunicationBase supplies the shared steps:
 * building an IntermediaryServiceRequest with a new correlation ID, serializing objects to XML,
 * unwrapping the two-layer reply and formatting error entries. Each error is both logged and
 * copied into the returned ApiResponse, so callers read failures from its Errors list.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.IntermediaryService;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    public abstract class WorksheetCommunicationBase
    {
        /// <summary>
        /// No transaction ID or impersonation context is set here; the request holds only the
        /// action, the document text and a correlation ID generated anew on each call.
        /// </summary>
        protected IntermediaryServiceRequest MakeIntermediaryServiceRequest(XDocument request, string action)
        {
            return new IntermediaryServiceRequest
            {
                Action = action,
                PayLoad = request.ToString(),
                CorrelationId = GuidComb.NewComb().ToString()
            };
        }

        protected SequoiaApiResponse GetSequoiaApiResponse(string response)
        {
            // Unwrap the message the response data into the expected IntermediaryService contract
            var serializer = new XmlSerializer(typeof(ApiResponseMessage));
            var xdr = serializer.Deserialize(new StringReader(response)) as ApiResponseMessage;

            var payLoadSerializer = new XmlSerializer(typeof (SequoiaApiResponse));
            string responsePayload = xdr.PayLoad;
            return payLoadSerializer.Deserialize(new StringReader(responsePayload)) as SequoiaApiResponse;
        }

        protected string SerializeObjectToXml(object objectToSerialize)
        {
            var memoryStream = new MemoryStream();
            var serializer = new XmlSerializer(objectToSerialize.GetType());
            serializer.Serialize(memoryStream, objectToSerialize);
            // The serializer leaves the stream at its end, so it must be rewound before reading,
            // or ReadToEnd would return an empty string.
            memoryStream.Position = 0;
            return new StreamReader(memoryStream).ReadToEnd();
        }

        protected void LogResponseErrors(System.Collections.Generic.IEnumerable<ErrorResponse> errors, ILoggingService logger,
                                         ApiResponse response)
        {
            // Each error becomes one message made of its main text followed by one indented "  - "
            // line per detail; for example, "Bad data" with details A and B gives three lines. The
            // same text goes both to the log and to response.Errors.
            foreach (var error in errors)
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.Append(error.ErrorMessage);
                foreach (var errorMessage in error.Errors)
                {
                    stringBuilder.Append(Environment.NewLine);
                    stringBuilder.AppendFormat("  - {0}", errorMessage);
                }
                logger.Error(stringBuilder.ToString());
                response.Errors.Add(stringBuilder.ToString());
            }
        }
    }

    public class WorksheetCommunication : WorksheetCommunicationBase
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ApiResponse CreateWorksheet(XDocument requestXml, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor)
        {
            var request = MakeIntermediaryServiceRequest(requestXml, "CreateWorksheet");
            var responseMessage = apiIntermediaryMessageProcessor.Process(SerializeObjectToXml(request));
            var sequoiaResponse = GetSequoiaApiResponse(responseMessage);

            // The return value is copied whether or not the response has errors.
            var apiResponse = new ApiResponse {ReturnValue = sequoiaResponse.ReturnValue};

            if (sequoiaResponse.Errors != null && sequoiaResponse.Errors.Count > 0)
            {
                LogResponseErrors(sequoiaResponse.Errors, Logger, apiResponse);
            }

            return apiResponse;
        }
    }
}
