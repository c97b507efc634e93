/*
 * Sends an FHL EDI message for one shipment through the CCSUK gateway and records the outcome as a
 * numeric FHL status on that shipment. SendFhlMessage first stores the user id, workflow id and a
 * new persistence manager in fields, and the private helpers read that state, so it must run
 * before them. Without a gateway named CCSUK the status becomes NotSent. Otherwise the shipment is
 * loaded and, if an FHL badge exists, the message is created, addressed, logged, sent and marked
 * Sent, or else marked UnableToSend. Each status change is written directly and then published as
 * a "shipmentStatusUpdate" event.
 */
using System;
using System.Globalization;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Communications;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.CargoImp.Fhl {
    using Shipment = CYRETIX.Sequoia.BusinessObjectModel.Shipment;
    public class FhlMessageController {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set on each SendFhlMessage call and passed to the outbound message log.
        /// </summary>
        private Guid m_WorkflowInstanceId;

        /// <summary>
        /// The container is used here only to resolve the Publisher when a status changes.
        /// </summary>
        public FhlMessageController(IUnityContainer unityContainer, MessageCreator messageCreator, MessageLogManager messageLogCreator, MessageAddressPopulator messageAddressPopulator, SendMessageToGateway messageSender) {
            UnityContainer = unityContainer;
            MessageCreator = messageCreator;
            MessageLogCreator = messageLogCreator;
            MessageAddressPopulator = messageAddressPopulator;
            MessageSender = messageSender;
        }

        protected IUnityContainer UnityContainer { get; private set; }

        protected MessageCreator MessageCreator { get; private set; }

        protected MessageLogManager MessageLogCreator { get; private set; }

        protected MessageAddressPopulator MessageAddressPopulator { get; private set; }

        protected SendMessageToGateway MessageSender { get; private set; }

        /// <summary>
        /// Replaced on every SendFhlMessage call and shared by the gateway, shipment and badge
        /// lookups and by message creation and logging.
        /// </summary>
        private FensaFen.Persistence.PersistenceManager m_PersistenceManager;
        private Guid m_UserId;

        /// <summary>
        /// Only the summary's Id is read here; the full shipment is loaded from the database before
        /// any message is built.
        /// </summary>
        public void SendFhlMessage(BusinessObjectSummary shipmentSummary, Guid requestingUserId, Guid workflowInstanceId) {
            m_WorkflowInstanceId = workflowInstanceId;
            m_UserId = requestingUserId;

            Logger.Debug("Creating PersistenceManager");
            m_PersistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            // The gateway check runs before the shipment query, so a missing gateway costs no
            // shipment load.
            if (!CheckCcsukGatewayAvailable()) {
                Logger.Debug("No CCSUK gateway available for this Enterprise, setting FHL Status to Not Sent");
                SetFhlStatus(shipmentSummary, FhlStatusEnum.NotSent);
            }
            else {
                var query = ShipmentQueries.GetShipmentById(shipmentSummary.Id);

                Logger.DebugFormat("Querying for Shipment [{0}] and related entities", shipmentSummary.Id);
                var shipment = m_PersistenceManager.GetEntity<Shipment>(query);

                //generate and submit the FHL message
                CreateAndSendFhlMessage(shipment);
            }

        }

        private bool CheckCcsukGatewayAvailable() {
            var gateways = m_PersistenceManager.GetEntities<Gateway>();
            // Names are trimmed and lower-cased before comparing, so " CcSuk " matches; null or
            // empty names are skipped before Trim is reached.
            return gateways.Any(gateway => !string.IsNullOrEmpty(gateway.GatewayName) && gateway.GatewayName.Trim().ToLower() == "ccsuk");
        }

        /// <summary>
        /// This method is called once for each FHL message that needs to be created and sent to CCSUK
        /// </summary>
        private void CreateAndSendFhlMessage(Shipment shipment) {

            // The summary is rebuilt from the loaded shipment and is used for message creation,
            // logging and the status update.
            var shipmentSummary = BusinessObjectSummary.Create(shipment);

            Logger.DebugFormat("Using gateway [{0}] for FHL message", "CCSUK");
            var processUri = new ProcessUri(string.Concat("process://cimfhl.dtl.", "CCSUK".ToLower(CultureInfo.InvariantCulture).Trim()));

            //get the badge;
            var badge = GetBadgeConfiguredForFhlMessages();
            // A badge is required because it supplies the sender address; without one no message
            // is created, logged or sent.
            if (badge.IsBusinessObjectNull()) {

                Logger.Warn(x => x.Message("Unable to send FHL message as there is no badge configured for FHL messaging"));
                SetFhlStatus(shipmentSummary, FhlStatusEnum.UnableToSend);
            }
            else {
                Logger.DebugFormat("About to create fhl message for Shipment [{0}]", shipment.ShipmentID);
                var ediMessage = MessageCreator.CreateMessage(processUri, shipmentSummary, m_PersistenceManager);

                //set up the addresses
                SetSenderAndRecipient(shipment, processUri, ediMessage, badge);

                //pass message to log creator and creates message to send it to its final destination
                Logger.DebugFormat("About to create messagelog entry for Shipment [{0}]", shipment.ShipmentID);
                // The log entry is created before sending, because the send call takes the log's
                // summary.
                var messageLog = MessageLogCreator.CreateOutboundMessageLog(ediMessage, m_PersistenceManager, m_UserId, processUri, shipmentSummary, m_WorkflowInstanceId);
                Logger.DebugFormat("MessageLog MessageId [{0}] created", messageLog.MessageId);

                var messageSummary = BusinessObjectSummary.Create(messageLog);

                //sends the created message in the right way for the gateway configured. Gateway is figured out by looking at TNC codes
                MessageSender.Send(ediMessage, processUri, messageSummary, CodeType.TncCode);
                // Sent is recorded only after Send returns; if Send throws, the status is left
                // unchanged.
                SetFhlStatus(shipmentSummary, FhlStatusEnum.Sent);
            }
        }

        private Badge GetBadgeConfiguredForFhlMessages() {
            Logger.Debug("Looking for an fhl messaging badge");
            //define query for badges that are used for fhl messaging
            var badges = m_PersistenceManager.GetEntities<Badge>(BadgeQueries.GetBadgesByProcess("FHLMessaging"));

            //return the first badge
            if (!badges.Any()) return null;
            // When several badges match, the first in query order is used.
            Logger.Debug(x => x.Message("Using badge [{0}] for fhl message", badges.First()));
            return badges.First();
        }

        private void SetSenderAndRecipient(Shipment shipment, ProcessUri processUri, IEdiMessage message, Badge senderBadge) {
            // The sender TNC code joins the badge role with its location's IATA port code, and the
            // recipient TPS code is the shipment's air carrier code.
            MessageAddressPopulator.SetSenderPimaAddress(message, processUri, CodeType.TncCode, senderBadge.Role + senderBadge.UnLocation.IataPortCode);
            MessageAddressPopulator.SetRecipientPimaAddress(message, processUri, CodeType.TpsCode, shipment.AirCarrier.Code);
        }

        /// <summary>
        /// Update the shipment fhl status.
        /// Integrated with publisher so that the changed is published to client
        /// </summary>

        private void SetFhlStatus(BusinessObjectSummary shipmentSummary, FhlStatusEnum fhlStatus) {
            Logger.Debug("Creating direct data access context");
            var ddaContext = DirectDataAccessFactory.Create();

            // Any enum value not listed below, such as a future member, leaves the stored value at
            // -1; for example, NotSent is stored as 4.
            var fhlStatusInt = -1;
            switch (fhlStatus) {
                case FhlStatusEnum.Sent:
                    fhlStatusInt = 0;
                    break;
                case FhlStatusEnum.SendAndAcknowledged:
                    fhlStatusInt = 1;
                    break;
                case FhlStatusEnum.UnableToSend:
                    fhlStatusInt = 2;
                    break;
                case FhlStatusEnum.ErrorsNotified:
                    fhlStatusInt = 3;
                    break;
                case FhlStatusEnum.NotSent:
                    fhlStatusInt = 4;
                    break;
            }

            Logger.DebugFormat("Setting FhlStatus to [{0}] for Shipment [{1}]", fhlStatusInt, shipmentSummary.Id);
            // The status time is taken from the local clock, not UTC.
            ddaContext.Shipment(shipmentSummary.Id).FhlStatus(fhlStatusInt).FhlStatusDateTime(DateTime.Now).Update();

            Logger.Debug("Saving changes");
            // Publishing happens only after SaveChanges returns, so a failed save raises no event.
            ddaContext.SaveChanges();

            Logger.Debug("Invoking Publisher class to publish 'shipmentStatusUpdate' event");
            // The Publisher is resolved from the container on every status change.
            UnityContainer.Resolve<Publisher>().PublishToMulticast("shipmentStatusUpdate", shipmentSummary);
        }
    }
}
