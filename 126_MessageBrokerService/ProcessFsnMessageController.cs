/*
 * Polls the broker's FSN store once a minute and forwards each message whose agent inventory can
 * be found. Start schedules the timer, and Elapsed stops it, runs ProcessFsnMessages, then
 * schedules the next run only after the current one finishes and only while m_Started is true.
 * Each message's natural key is split into seven lookup values and passed to the agent inventory
 * client. A found inventory sends the raw text to the orchestration inbound queue before the FSN
 * entry is removed.
 */
namespace CYRETIX.Sequoia.MessageBroker
{
    using System;
    using System.Reflection;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.MessageBroker.MessagingQueue;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.AgentInventoryService;

    public class ProcessFsnMessageController : IProcessFsnMessageController
    {
        /// <summary>
        /// Holds the seven fields of a natural key in the order they appear in it.
        /// ExtractNaturalKeyValues fills it, and the fields are passed to GetAgentInventory in the
        /// same order.
        /// </summary>
        public class NaturalKeyValues
        {
            public string Shed { get; set; }
            public string Airport { get; set; }
            public string Prefix { get; set; }
            public string Master { get; set; }
            public string House { get; set; }
            public string Split { get; set; }
            public string Agent { get; set; }
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ITimerFactory m_TimerFactory;
        private IAgentInventoryServiceClient m_AgentInventoryServiceClient;
        private readonly IMessageBrokerServiceQueue m_MessageBrokerServiceQueue;
        private readonly MessageQueueWrapper<CargoMessage> m_OrchestrationEngineInboundMessageQueue;
        /// <summary>
        /// Cleared by Stop. Elapsed reads it after each run to decide whether to schedule the next
        /// one.
        /// </summary>
        private bool m_Started;

        /// <summary>
        /// Created through the factory on first use and cached in m_AgentInventoryServiceClient, so
        /// every later message reuses the same client.
        /// </summary>
        protected IAgentInventoryServiceClient AgentInventoryServiceClient => this.m_AgentInventoryServiceClient ?? (m_AgentInventoryServiceClient =
                                                    this.m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>());

        protected IWrappedTimer PollingTimer { get; private set; }

        public ProcessFsnMessageController(
            IServiceClientFactory serviceClientFactory, 
            IMessageBrokerServiceQueue messageBrokerServiceQueue, 
            ITimerFactory timerFactory)
        {
            this.m_MessageBrokerServiceQueue = messageBrokerServiceQueue;
            this.m_ServiceClientFactory = serviceClientFactory;
            this.m_TimerFactory = timerFactory;
            // Posting queue named by the InboundQueueFromGateway setting; messages with a found
            // inventory are sent here.
            m_OrchestrationEngineInboundMessageQueue =
                MessageQueueWrapper<CargoMessage>.CreatePostingQueue(Properties.Settings.Default.InboundQueueFromGateway);
        }

        public void Start()
        {
            Logger.Info(x=>x.Message("Starting the ProcessFsnMessageController"));

            StartTimer(TimeSpan.FromMinutes(1));
            this.m_Started = true;
        }

        private void StartTimer(TimeSpan timeSpan)
        {
            // Stops and discards any existing timer first, so this controller holds at most one
            // pending timer.
            StopTimer();
            Logger.Info(x => x.Message("Starting timer. ProcessFsnMessageController timer set to run in: {0}", ConvertMilliSecondsToReadableFormat(timeSpan.TotalMilliseconds)));
            this.PollingTimer = this.m_TimerFactory.GetTimer();
            // A period of -1 ms is passed. Repeated runs come from Elapsed calling StartTimer
            // again, not from the timer itself.
            this.PollingTimer.Start(Elapsed, null, timeSpan, TimeSpan.FromMilliseconds(-1));
        }

        /// <summary>
        /// Formats a duration as days, hours, minutes, seconds and milliseconds, so one minute
        /// gives 00d:00h:01m:00s:000ms.
        /// </summary>
        private string ConvertMilliSecondsToReadableFormat(double timeSpanInMilliSeconds)
        {
            var t = TimeSpan.FromMilliseconds(timeSpanInMilliSeconds);
            return $"{t.Days:D2}d:{t.Hours:D2}h:{t.Minutes:D2}m:{t.Seconds:D2}s:{t.Milliseconds:D3}ms";
        }

        private void StopTimer()
        {
            Logger.Debug(x=>x.Message("Stopping timer"));

            this.PollingTimer?.Stop();
            this.PollingTimer = null;
        }

        private void Elapsed(object state)
        {
            // Stopping first means no new run is scheduled while this one is processing.
            StopTimer();
            try
            {
                Logger.Info(x=>x.Message("About to invoke ProcessFsnMessages"));
                this.ProcessFsnMessages();
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed so the timer is still rescheduled. An
                // exception from Send ends the current batch, and the remaining messages wait for
                // the next run.
                Logger.Error("An unexpected exception occured when attempting to Process Fsn Messages", e);
            }
            finally
            {
                // If Stop ran during processing, m_Started is false here and polling ends.
                if (this.m_Started)
                {
                    Logger.Debug("Resetting the timer...");
                    StartTimer(TimeSpan.FromMinutes(1));
                }
                else
                {
                    Logger.Debug("Service stopped, will not re-start the timer.");
                }
            }
        }

        private void ProcessFsnMessages()
        {
            // Messages are removed only by the explicit DequeueFsn calls below, so any message
            // left in place is retried on the next poll.
            var fsnMessages = m_MessageBrokerServiceQueue.PeekAllFsn();

            foreach (var fsnMessageData in fsnMessages)
            {
                bool forceDequeue = false;
                // Age is measured against QueuedOn using local time. A message queued 6 minutes
                // ago gives 6 > 5 and is dropped on lookup failure, while one at exactly 5 minutes
                // is still retried.
                var totalMinutes = (DateTime.Now - fsnMessageData.QueuedOn);
                if (totalMinutes.TotalMinutes > 5)
                {
                    forceDequeue = true;
                }

                var keyValues = this.ExtractNaturalKeyValues(fsnMessageData.NaturalKey);
                // A malformed key can never succeed, so it is dequeued at once regardless of age.
                if (keyValues == null)
                {
                    this.m_MessageBrokerServiceQueue.DequeueFsn(fsnMessageData.NaturalKey);
                    continue; // there was a problem getting the key values so skip this
                }

                Logger.Debug(x=>x.Message("About to invoke AgentInventoryServiceClient.GetAgentInventory for key: {0}", fsnMessageData.NaturalKey));

                object inventory;
                try
                {
                    inventory = this.AgentInventoryServiceClient.GetAgentInventory(
                        keyValues.Shed,
                        keyValues.Airport,
                        keyValues.Prefix,
                        keyValues.Master,
                        keyValues.House,
                        keyValues.Split,
                        keyValues.Agent);
                }
                catch (Exception e)
                {
                    Logger.Error("An exception occured when getting the AgentInventory for CIMFSN with key: " + fsnMessageData.NaturalKey, e);
                    // Failed lookups younger than five minutes stay queued for retry.
                    if (forceDequeue)
                    {
                        Logger.Debug(x=>x.Message("Queued time exceeded, dequeuing message with key: {0}", fsnMessageData.NaturalKey));
                        this.m_MessageBrokerServiceQueue.DequeueFsn(fsnMessageData.NaturalKey);
                    }
                    continue; // skip this message and carry on with the rest
                }

                // When no inventory is found yet, the message keeps being retried until the
                // five-minute limit; after that it is dropped and an error is logged.
                if (inventory == null)
                {
                    if (forceDequeue)
                    {
                        Logger.Debug(x=>x.Message("Queued time exceeded, dequeuing message with key: {0}", fsnMessageData.NaturalKey));
                        this.m_MessageBrokerServiceQueue.DequeueFsn(fsnMessageData.NaturalKey);
                        Logger.Error("An AgentInventory was not found for CIMFSN with key: " + fsnMessageData.NaturalKey);
                    }
                    continue; // none found on client so skip
                }

                Logger.Debug(x=>x.Message("Agent Inventory found, forwarding message to orchestration engine inbound message queue")); // found so forward to orchestration engine inbound message queue
                // The message is sent before it is dequeued, so if Send throws, the FSN entry is
                // kept and retried on the next run rather than lost.
                m_OrchestrationEngineInboundMessageQueue.Send(new CargoMessage { Message = fsnMessageData.RawMessage, ReceiveTime = DateTime.Now, Gateway = "CCS-UK via Helios" });
                
                // Then dequeue it
                this.m_MessageBrokerServiceQueue.DequeueFsn(fsnMessageData.NaturalKey);
            }
        }

        public void Stop()
        {
            // Cleared before the timer is stopped so that an Elapsed call already in progress sees
            // it and does not reschedule.
            this.m_Started = false;
            Logger.Info("Stopping ProcessFsnMessageController scheduler...");
            StopTimer();
        }

        public NaturalKeyValues ExtractNaturalKeyValues(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                Logger.Error("Key cannot be null or empty");
                return null;
            }

            // Split keeps empty fields, so exactly seven comma-separated parts are required. For
            // example, "A,B,C,D,E,F,G" maps A to Shed through G to Agent, while a trailing comma
            // makes eight parts and returns null.
            var values = key.Split(new[] {','});
            if (values.Length != 7)
            {
                Logger.Error("Incorrect number of values in natural key: " + key);
                return null;
            }

            return new NaturalKeyValues
                       {
                           Shed = values[0],
                           Airport = values[1],
                           Prefix = values[2],
                           Master = values[3],
                           House = values[4],
                           Split = values[5],
                           Agent = values[6]
                       };
        }
    }
}
