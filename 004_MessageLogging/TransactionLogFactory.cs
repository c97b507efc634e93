/*
 * Builds a TransactionLog in two steps. The first overload creates it from a RequestMessage. The
 * second fills the response fields on that same instance from a ResponseMessage. Both serialise
 * the payload through the injected serialiser and record its assembly-qualified type name. When
 * the payload is a Stream, both put its Position back afterwards, so the service code sees the
 * stream where it was whatever the serialiser did with it.
 */
using System;
using System.IO;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    /// <summary>
    /// Used to created and populate a Transaction Log
    /// </summary>
    public class TransactionLogFactory : ITransactionLogFactory
    {
        private readonly ITransactionLogSerialiser m_TransactionLogSerialiser;

        public TransactionLogFactory(ITransactionLogSerialiser transactionLogSerialiser)
        {
            m_TransactionLogSerialiser = transactionLogSerialiser;
        }

        /// <summary>
        /// Creates a new Transaction Log using the details from the request message passed in
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        public TransactionLog CreateTransactionLog(RequestMessage requestMessage)
        {
            // Saved here and restored after serialisation, so that logging leaves the request
            // stream's position unchanged.
            long position = 0;
            if (requestMessage.Parameter is Stream)
            {
                position = ((Stream)requestMessage.Parameter).Position;
            }

            // The response fields start empty and null. The fresh CorrelationId taken from the
            // request is what later ties the response to this log.
            var transactionLog = new TransactionLog
            {
                ApiTransactionLogId = Guid.NewGuid(),
                CorrelationId = requestMessage.CorrelationState,
                OperationName = requestMessage.OperationName,
                RequestType = requestMessage.Parameter.GetType().AssemblyQualifiedName,
                RequestXml = m_TransactionLogSerialiser.Serialize(requestMessage.Parameter),
                RequestDateTime = DateTime.Now,
                ResponseType = string.Empty,
                ResponseXml = string.Empty,
                ResponseDateTime = null
            };

            if (requestMessage.Parameter is Stream)
            {
                ((Stream)requestMessage.Parameter).Position = position;
            }

            return transactionLog;
        }

        /// <summary>
        /// Populates the Transaction Log passed in using the information contained on the response message
        /// </summary>
        /// <param name="responseMessage"></param>
        /// <param name="transactionLog"></param>
        public TransactionLog CreateTransactionLog(ResponseMessage responseMessage, TransactionLog transactionLog)
        {
            long position = 0;
            if (responseMessage.ReturnValue is Stream)
            {
                position = ((Stream)responseMessage.ReturnValue).Position;
            }

            // With a null return value, ResponseType and ResponseXml keep whatever they held
            // before, which is empty when the log came from the request overload. Only the
            // response time is set.
            if (responseMessage.ReturnValue != null)
            {
                transactionLog.ResponseType = responseMessage.ReturnValue.GetType().AssemblyQualifiedName;
                transactionLog.ResponseXml = m_TransactionLogSerialiser.Serialize(responseMessage.ReturnValue);
            }
            transactionLog.ResponseDateTime = DateTime.Now;

            if (responseMessage.ReturnValue is Stream)
            {
                ((Stream)responseMessage.ReturnValue).Position = position;
            }

            return transactionLog;
        }
    }
}
