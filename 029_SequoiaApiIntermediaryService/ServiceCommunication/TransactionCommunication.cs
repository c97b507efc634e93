/*
 * Commits or rolls back a Sequoia API transaction identified by the caller's transaction ID. Both
 * public methods delegate to one private routine and differ only in the action name it sends. That
 * routine wraps a new TransactionRequest in a SequoiaRequest of type Transaction, sends it through
 * the message processor and unwraps the reply as a TransactionResponse. Any reported error is
 * logged as a warning and then passed to LogResponseErrorsAndThrow.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.IntermediaryService;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    public class TransactionCommunication : ApiCommunicationBase
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void Commit(IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            InvokeApi(apiIntermediaryMessageProcessor, transactionId, "CommitTransaction", impersonationContext);
        }

        public void Rollback(IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            InvokeApi(apiIntermediaryMessageProcessor, transactionId, "RollbackTransaction", impersonationContext);
        }

        private void InvokeApi(IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, 
            string transactionId, 
            string apiMethodName, 
            string impersonationContext)
        {
            Logger.Info(string.Format("Beginning to invoke {0} on API", apiMethodName));

            var transactionRequest = new TransactionRequest();
            // The TransactionRequest is created without setting any properties; it is serialized
            // and reparsed because SequoiaRequest takes an XDocument, while the transaction ID
            // itself goes into the intermediary request.
            var sequoiaRequest = new SequoiaRequest(XDocument.Parse(SerializeObjectToXml(transactionRequest)),
                SupportedRootSchemaTypes.Transaction);

            var transactionServiceRequest = MakeIntermediaryServiceRequest(transactionId, sequoiaRequest, apiMethodName, impersonationContext);
            var responseMessage = apiIntermediaryMessageProcessor.Process(SerializeObjectToXml(transactionServiceRequest));
            var sequoiaResponse = GetTransactionResponse(responseMessage);
            // Null and empty error lists both mean success.
            var isSuccess = sequoiaResponse.Errors == null || sequoiaResponse.Errors.Count == 0;
            if (isSuccess)
            {
                Logger.Info(string.Format("{0} for transaction ID '{1}' succeeded", apiMethodName, transactionId));
            }
            else
            {
                Logger.Warn(string.Format("{0} for transaction ID '{1}' failed", apiMethodName, transactionId));
                LogResponseErrorsAndThrow(sequoiaResponse.Errors, Logger);
            }
        }

        /// <summary>
        /// Unwraps in two steps: the reply string is deserialized as an ApiResponseMessage
        /// envelope, then that envelope's PayLoad string is deserialized again as a
        /// TransactionResponse. It mirrors GetSequoiaApiResponse but targets the transaction
        /// contract.
        /// </summary>
        private TransactionResponse GetTransactionResponse(string response)
        {
            // Unwrap the message the response data into the expected IntermediaryService contract
            var serializer = new XmlSerializer(typeof(ApiResponseMessage));
            var xdr = serializer.Deserialize(new StringReader(response)) as ApiResponseMessage;

            var payLoadSerializer = new XmlSerializer(typeof(TransactionResponse));
            string responsePayload = xdr.PayLoad;
            return payLoadSerializer.Deserialize(new StringReader(responsePayload)) as TransactionResponse;
        }
    }
}
