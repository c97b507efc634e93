// Written for the build: the NCTS mailbox check PollingProcessController runs for each badge (no file of the first commit
// holds it for NCTS; the MCP gateway's MailboxChecker in 040 is the same job): it asks NCTS for the messages after the
// badge's last retrieved one, posts each to the badge's response queue and keeps the highest one retrieved.
namespace CYRETIX.Sequoia.Gateways.Ncts
{
    using System;
    using System.Globalization;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.Gateways.Ncts.Common.Constants;
    using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;
    using CYRETIX.Sequoia.Gateways.Ncts.NctsWeb;

    /// <summary>
    /// Polls the web service in batches for one badge at a time. It posts each returned message to
    /// that badge's response queue, advances the badge's last transaction id and reports progress
    /// through StatusChanged.
    /// </summary>
    internal class MailboxChecker
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(MailboxChecker));

        public MailboxChecker(nctsPortClient webService, NctsGatewaySettings configuration)
        {
            WebService = webService;
            Configuration = configuration;
        }

        public event Action<NctsGatewayStatus> StatusChanged;

        protected nctsPortClient WebService { get; private set; }

        protected NctsGatewaySettings Configuration { get; private set; }

        public void CheckForMessages(BadgeConfiguration badgeConfiguration)
        {
            SetStatus(NctsGatewayStatus.PreparingToCheckMailbox);
            // The client is swapped for the one TransmitProcess.UnopenedClient returns before its
            // behaviours are changed. WCF applies endpoint behaviours when the channel factory
            // opens, so changes to a client that is already open would not take effect.
            WebService = TransmitProcess.UnopenedClient(WebService);
            // Removing the previous badge's behaviour first means only the current badge's
            // security header goes on requests. Behaviors is keyed by type, so adding a second
            // InspectorBehaviour without removing the first would throw.
            WebService.Endpoint.Behaviors.Remove<InspectorBehaviour>();
            WebService.Endpoint.Behaviors.Add(new InspectorBehaviour(new ClientInspector(new SecurityHeader(badgeConfiguration.LoginName, badgeConfiguration.Password))));

            try
            {
                PollingResponse response;
                do
                {
                    SetStatus(NctsGatewayStatus.CheckingMailbox);
                    // Each request asks for messages after the badge's last retrieved transaction
                    // id, up to the configured maximum, with both numbers sent as
                    // invariant-culture text.
                    response = WebService.getMessages(new PollingRequest
                        {
                            lastRetrieved = badgeConfiguration.LastTransactionId.ToString(CultureInfo.InvariantCulture),
                            maxResponses = Properties.Settings.Default.MaximumNumberOfMessagesToRetrieve.ToString(CultureInfo.InvariantCulture)
                        });

                    if (response == null || response.messages == null || response.messages.Length == 0)
                    {
                        Logger.DebugFormat("No messages available for badge {0}.", badgeConfiguration.BadgeCode);
                        break;
                    }

                    // If the response queue is faulted, the method returns before the transaction
                    // id is saved, so the same messages are requested again on the next check.
                    // FinishedCheckingMailbox is not reported in that case.
                    if (!PostMessagesOnResponseQueue(response.messages, badgeConfiguration))
                    {
                        return;
                    }

                    // The id is saved after every batch, so a failure on a later batch keeps the
                    // progress already made. A highestReturned that is not an integer throws and
                    // lands in the catch below.
                    badgeConfiguration.LastTransactionId = int.Parse(response.highestReturned, CultureInfo.InvariantCulture);
                    Configuration.SaveTransactionIdChanges();
                }
                while (response.moreAvailable);

                SetStatus(NctsGatewayStatus.FinishedCheckingMailbox);
            }
            catch (Exception ex)
            {
                // Any exception, whether from the call, the posting or the parse, ends the check
                // with status Errored and is logged rather than rethrown.
                SetStatus(NctsGatewayStatus.Errored);
                Logger.Error(string.Format("Checking the NCTS mailbox for badge {0} failed.", badgeConfiguration.BadgeCode), ex);
            }
        }

        private bool PostMessagesOnResponseQueue(ResponseMessage[] messages, BadgeConfiguration badgeConfiguration)
        {
            SetStatus(NctsGatewayStatus.PreparingToSendResponse);
            // A posting queue for the badge's response queue name is created for each batch. Each
            // message is sent with the badge code, the gateway name and the local receive time.
            var postingQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(badgeConfiguration.ResponseMessageQueueName);
            if (postingQueue.Status == MessageQueueStatusEnum.Faulted)
            {
                SetStatus(NctsGatewayStatus.ResponseQueueFaulted);
                Logger.Error("The queue to send the received message back on is in a faulted state.");
                return false;
            }

            foreach (var message in messages)
            {
                postingQueue.Send(new CargoMessage { Message = message.body, Badge = badgeConfiguration.BadgeCode, ReceiveTime = DateTime.Now, Gateway = "NCTS" });
            }

            SetStatus(NctsGatewayStatus.ResponseMessageSent);
            return true;
        }

        private void SetStatus(NctsGatewayStatus status)
        {
            if (StatusChanged != null)
            {
                StatusChanged(status);
            }
        }
    }
}
