/*
 * Builds a delivery record for a local reference number (LRN), turns it into a Helios payload,
 * posts the payload to an outbound MSMQ queue, and routes incoming delivery responses to handlers.
 * For a request, a record is created with a fixed process URI, and a request handler resolved from
 * that URI converts the record into a payload, which is then sent. The record is saved through the
 * data provider after every send attempt. Responses skip the record and go straight to a response
 * handler chosen by the payload's message action.
 */
namespace CYRETIX.Sequoia.Mpe.Helios
{
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Mpe.Cds.Properties;
    using CYRETIX.Sequoia.Mpe.Contracts;
    using CYRETIX.Sequoia.Mpe.Helios.Interfaces;
    using CYRETIX.Sequoia.Mpe.Helios.Models;

    public class HeliosGuaranteedMessageDeliveryService : IHeliosGuaranteedMessageDeliveryService
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IHeliosGuaranteedMessageDeliveryServiceDataProvider m_DataProvider;

        private readonly IGuaranteedMessageDeliveryRequestHandlerFactory m_DeliveryHandlerFactory;

        private readonly IGuaranteedMessageDeliveryResponseHandlerFactory m_GuaranteedMessageDeliveryResponseHandlerFactory;

        /// <summary>
        /// Opened once per instance from the configured outbound gateway setting, and every FSD
        /// association request sends through it.
        /// </summary>
        private readonly MessageQueueWrapper<HeliosMessagePayload> m_PostingQueue;

        public HeliosGuaranteedMessageDeliveryService(
            IHeliosGuaranteedMessageDeliveryServiceDataProvider dataProvider,
            IGuaranteedMessageDeliveryRequestHandlerFactory deliveryHandlerFactory,
            IGuaranteedMessageDeliveryResponseHandlerFactory guaranteedMessageDeliveryResponseHandlerFactory)
        {
            m_DataProvider = dataProvider;
            m_DeliveryHandlerFactory = deliveryHandlerFactory;
            m_GuaranteedMessageDeliveryResponseHandlerFactory = guaranteedMessageDeliveryResponseHandlerFactory;
            m_PostingQueue = MessageQueueWrapper<HeliosMessagePayload>.CreatePostingQueue(Settings.Default.HeliosGatewayOutBound);
        }

        public void ProcessGuaranteedDeliveryOfFsdAssociation(string localReferenceNumber)
        {
            Logger.Debug(x => x.Message("Received request to process a FSD Association for LRN matching: [{0}]", localReferenceNumber));

            // A null or empty LRN throws before any record exists, so nothing is saved for it.
            if (string.IsNullOrEmpty(localReferenceNumber))
            {
                Logger.Error(x => x.Message("Unable to ProcessData no LRN specified in request"));
                throw new System.InvalidOperationException("Unable to ProcessData no LRN specified in request");
            }

            Logger.Debug(x => x.Message("Constructing Helios message broker queue data"));
            var data = this.ConstructMessageBrokerQueueDataObject(localReferenceNumber);

            try
            {
                // If resolving the handler, building the payload or sending throws, the exception
                // still leaves the method, but only after the finally block saves the record.
                ProcessData(data);
            }
            finally
            {
                Logger.Debug(x => x.Message("Invoking data provider to update message broker queue data"));
                // A false result is only logged at debug level and never raised, so callers cannot
                // tell that saving failed.
                if (!m_DataProvider.UpsertMessageBrokerQueueData(data))
                {
                    Logger.Debug(x => x.Message("Unable to save message broker queue data for key matching: [{0}]. See error logs", data.Key));
                }
                else
                {
                    Logger.Debug(x => x.Message("Message broker queue data successfully updated for key matching: [{0}]", data.Key));
                }
            }
        }

        public void ProcessGuaranteedDeliveryResponse(HeliosMessagePayload heliosMessagePayload)
        {
            // A missing action ends the call quietly, and no handler is asked.
            if (string.IsNullOrEmpty(heliosMessagePayload.MessageAction))
            {
                Logger.Debug(x => x.Message("Unable to process response for guaranteed delivered message as message action is not set"));
                return;
            }

            // The action string alone picks the response handler.
            var handler = m_GuaranteedMessageDeliveryResponseHandlerFactory.GetGuaranteedMessageDeliveryHandler(heliosMessagePayload.MessageAction);

            handler.ProcessDeliveredMessageResponse(heliosMessagePayload);
        }

        private IHeliosMessageBrokerQueueData ConstructMessageBrokerQueueDataObject(string localReferenceNumber)
        {
            // Both timestamps use local time. The process URI set here is the key ProcessData uses
            // to pick the request handler. Each request starts a new record at attempt 1.
            return new HeliosMessageBrokerQueueData
            {
                CreatedOn = System.DateTime.Now,
                Key = localReferenceNumber,
                ProcessUri = "process://heliosGuaranteedMessageDeliveryServiceForFsd",
                LastProcessedDateTime = System.DateTime.Now,
                AttemptNumber = 1,
            };
        }

        private void ProcessData(IHeliosMessageBrokerQueueData data)
        {
            Logger.Debug(x => x.Message("Resolving Guaranteed Message Delivery Handler by Process URI matching: [{0}]", data.ProcessUri));
            // For records built by this class, the URI is always the FSD process URI.
            var handler = m_DeliveryHandlerFactory.GetGuaranteedMessageDeliveryHandler(data.ProcessUri);

            Logger.Debug(x => x.Message("Constructing Helios message payload from Helios message broker queue data"));
            var message = handler.GetHeliosMessagePayloadFromMessageBrokerQueueData(data);

            Logger.Debug(x => x.Message("About to send payload via MSMQ service"));
            m_PostingQueue.Send(message);

            // This line is reached only when Send returns without throwing.
            Logger.Debug(x => x.Message("Payload successfully sent"));
        }
    }
}
