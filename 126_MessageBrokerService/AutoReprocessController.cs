/*
 * Runs a one-shot timer that looks for messages held in the broker's service queue longer than
 * Interval minus one minutes, and resends every queued message of each such group identifier to
 * the inbound gateway queue. Start stores the shared lock object and arms the timer. Each Elapsed
 * pass stops the timer, works while holding that lock, then re-arms only while m_Started is still
 * set. Stop clears the flag and stops the timer. Elapsed locks on the object Start supplies, so
 * Start must run before the timer first fires.
 */
using System;
using System.Linq;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.MessageBroker.MessagingQueue;

namespace CYRETIX.Sequoia.MessageBroker
{
    public class AutoReprocessController : IAutoReprocessController
    {
        private readonly IWrappedTimer m_Timer;
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Lock object supplied by Start and held for a whole reprocess pass, so the pass does not
        /// interleave with other code that locks the same object.
        /// </summary>
        private object m_SyncObject;
        /// <summary>
        /// Read in the finally block of Elapsed; once Stop clears it, the pass in progress finishes
        /// but the timer is not armed again.
        /// </summary>
        private bool m_Started;
        private readonly IMessageBrokerServiceQueue m_MessageBrokerServiceQueue;

        /// <summary>
        /// Measured in minutes; it sets both the timer delay and the stale cutoff.
        /// </summary>
        public int Interval { get; set; }

        public AutoReprocessController(IMessageBrokerServiceQueue messageBrokerServiceQueue)
        {
            m_MessageBrokerServiceQueue = messageBrokerServiceQueue;
            Interval = 3;
            m_Timer = new TimerFactory().GetTimer();
        }

        public void Stop()
        {
            m_Started = false;
            StopTimer();
        }

        public void Start(object syncObject)
        {
            m_SyncObject = syncObject;
            Reset();
            m_Started = true;
        }

        public void Reset()
        {
            StopTimer();
            m_Logger.Debug($"Creating a new timer; interval is set for {Interval} minutes.");
            // Due time is Interval minutes and the period is infinite, so the timer fires once and
            // Elapsed re-arms it through Reset. For example, Interval 3 gives 180000 ms.
            m_Timer.Start(Elapsed, null, Convert.ToInt32(TimeSpan.FromMinutes(Interval).TotalMilliseconds), Timeout.Infinite);
            m_Logger.Debug("Timer has started.");
        }

        private void Elapsed(object state)
        {
            // The timer is stopped before the pass so a second callback cannot start while this
            // one runs.
            StopTimer();

            // With Interval 3 the cutoff is two minutes ago, and only messages queued before it
            // count as stale.
            var staleMessageCutOff = DateTime.Now - TimeSpan.FromMinutes(Interval - 1);

            try
            {
                m_Logger.Debug("Attempting to get exclusive lock on OnInboundMessageArrived");
                lock (m_SyncObject)
                {
                    m_Logger.Debug("Locked on OnInboundMessageArrived");

                    var staleMessages = m_MessageBrokerServiceQueue.PeekAll();
                    // A group is picked if any of its messages is older than the cutoff. Distinct
                    // keeps each group identifier once.
                    var staleGroupIdentifiers = staleMessages.Where(x => x.Value.QueuedDateTime < staleMessageCutOff)
                        .Select(x => x.Key).Distinct().ToList();
                    if (!staleGroupIdentifiers.Any())
                    {
                        m_Logger.Debug("No stale group identifiers found.");
                        return;
                    }

                    m_Logger.Warn(x => x.Message(
                        "Messages which are {0} minutes old have been found; This could be because the message failed to be processed. If this warning appears consistently, then this should be investigated!",
                        Interval - 1));

                        using (var postingQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(Properties.Settings.Default.InboundQueueFromGateway))
                    {
                        m_Logger.Debug("Re-sending all queued messages.");
                        foreach (var identifier in staleGroupIdentifiers)
                        {
                            m_Logger.Info(x => x.Message("Reprocessing all messages which have a group identifier of {0}", identifier));

                            // Drains the whole group, including messages newer than the cutoff, by
                            // peeking the head, sending it and only then dequeuing it. If Send
                            // throws, that message stays queued.
                            while (true)
                            {
                                var messageToReprocess = m_MessageBrokerServiceQueue.Peek(identifier);
                                if (messageToReprocess == null)
                                    break;

                                // This is only logged; the message is still resent.
                                if (messageToReprocess.ForwardedForProcessing)
                                {
                                    m_Logger.Warn(
                                        x =>
                                            x.Message(
                                                "The message to reprocess has been forwarded for processing before. If this warning is logged consistently, please investiage."));
                                }

                                m_Logger.Debug(
                                    x => x.Message("Reprocessing message which was queued at {0}", messageToReprocess.QueuedDateTime));
                                m_Logger.Trace(x => x.Message("Reprocessing message which was queued at {0} with content {1}",
                                    messageToReprocess.QueuedDateTime,
                                    messageToReprocess.CargoMessage.Message));

                                postingQueue.Send(messageToReprocess.CargoMessage);

                                m_MessageBrokerServiceQueue.Dequeue(identifier);
                                m_Logger.Info(x => x.Message("Message has been re-queued"));
                            }
                        }
                    }

                    m_Logger.Debug("Releasing lock on OnInboundMessageArrived; re-processed messages should now be actioned.");
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the pass, and the groups not yet handled wait for the next
                // timer run.
                m_Logger.Error(x => x.Message("An unexpected exception occured when attempting to re-process messages").Exception(ex));
            }
            finally
            {
                // Runs after success, early return or exception alike, so the timer keeps running
                // until Stop is called.
                if (m_Started)
                {
                    m_Logger.Debug("Resetting the timer...");
                    Reset();
                }
                else
                {
                    m_Logger.Debug("Service stopped, will not re-start the timer.");
                }
            }
        }

        private void StopTimer()
        {
            if (m_Timer != null)
            {
                m_Logger.Debug("Disposing of the timer...");
                m_Timer.Stop();
                m_Logger.Debug("Stopped.");
            }
        }
    }
}
