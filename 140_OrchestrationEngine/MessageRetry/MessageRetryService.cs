/*
 * Delays and re-sends CargoMessages whose processing failed, using four message queues.
 * RetryMessage raises the message's retry count and sets its next retry time to now plus 10 to the
 * power of that count in seconds, then posts it to the retry queue. A message whose count is
 * already above four goes to the failed queue instead. A timer fires 5 seconds after it starts and
 * stops itself while it scans the retry queue once, then restarts in a finally block, so scans
 * never overlap. Each scan forwards due messages to the engine's inbound queue, posts not-yet-due
 * messages back, and removes every message it read.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;

namespace CYRETIX.Sequoia.OrchestrationEngine.MessageRetry
{
    public class MessageRetryService : IMessageRetryService
    {
        #region data

        /// <summary>
        /// Posts to the same named queue that m_RetryListeningQueue reads, so reposted messages
        /// come back to the next scan.
        /// </summary>
        private readonly MessageQueueWrapper<CargoMessage> m_RetryQueue;
        private readonly MessageQueueWrapper<CargoMessage> m_RetryListeningQueue;
        private readonly MessageQueueWrapper<CargoMessage> m_RetryFailedQueue;
        private readonly MessageQueueWrapper<CargoMessage> m_ReprocessingQueue;

        private WrappedTimer m_RetryTimer;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        public MessageRetryService()
        {
            Logger.Info("Initialising Message Queues");

            Logger.Info("Creating Retry message queue");
            m_RetryListeningQueue = MessageQueueWrapper<CargoMessage>.CreateListeningQueue(CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings.Default.RetryMessageQueueName);

            m_RetryQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings.Default.RetryMessageQueueName);

            Logger.Info("Creating Failed message queue");
            MessageQueueWrapper<CargoMessage>.CreateListeningQueue(CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings.Default.RetryMessageFailedQueueName);

            m_RetryFailedQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings.Default.RetryMessageFailedQueueName);

            Logger.Info("Creating re-processing queue");
            // Due messages are sent to the engine's inbound queue, where they are handled like
            // newly arrived messages.
            m_ReprocessingQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(CYRETIX.Sequoia.OrchestrationEngine.Properties.Settings.Default.OrchestrationEngineInboundMessageQueueName);

            Logger.Debug("Now starting retry timer...");
            // Scanning starts as soon as the service is built, with the first scan 5 seconds
            // later.
            StartTimer();
        }

        public void RetryMessage(CargoMessage messageToRetry)
        {
            // Counts 0 to 4 are rescheduled. For example, count 0 becomes 1 with a 10 second
            // delay, count 3 becomes 4 with 10000 seconds, and count 4 becomes 5 with 100000
            // seconds. A message at 5 is sent to the failed queue by the next scan, without
            // waiting for its retry time.
            if (messageToRetry.RetryCount > 4)
            {
                m_RetryFailedQueue.Send(messageToRetry);
            }
            else
            {
                messageToRetry.RetryCount++;

                double seconds = Math.Pow(10, messageToRetry.RetryCount);
                // Local time is used here and in CheckMessagesInRetryQueue, so both sides of the
                // comparison share one clock.
                messageToRetry.NextRetryTime = DateTime.Now + TimeSpan.FromSeconds(seconds);

                Logger.Debug(x => x.Message("Will attempt to retry message {0} in approx {1} seconds", messageToRetry.MessageId, seconds));
                Logger.Trace(x => x.Message("Message stored for later reprocessing: {0}", messageToRetry.Message));
                m_RetryQueue.Send(messageToRetry);
            }
        }

        private void StartTimer()
        {
            StopTimer();

            if (m_RetryTimer == null)
                m_RetryTimer = new WrappedTimer();

            // Restarted after every scan by CheckRetryQueue rather than by a repeating period.
            m_RetryTimer.Start(CheckRetryQueue, null, 5*1000, -1);
        }

        private void CheckRetryQueue(object state)
        {
            try
            {
                // Stopping first keeps a slow scan from running alongside the next tick; finally
                // restarts the timer even if the scan throws.
                StopTimer();

                CheckMessagesInRetryQueue();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when checking the retry queue").Exception(ex));
            }
            finally
            {
                StartTimer();
            }
        }

        private void CheckMessagesInRetryQueue()
        {
            // Taken once, so every message in this scan is judged against the same instant.
            var currentTime = DateTime.Now;
            // The count is fixed before the loop. Messages posted back during the scan land behind
            // it and wait for the next scan: with 3 pending and one not due, the loop runs 3 times
            // and leaves 1 message.
            var queueCount = m_RetryListeningQueue.PendingMessageCount;

            for (var messageIndex = 0; messageIndex < queueCount; messageIndex++)
            {
                try
                {
                    // The message is peeked, handled, and then always received in finally. It is
                    // removed whether its copy was sent elsewhere or processing threw.
                    var message = m_RetryListeningQueue.Peek();

                    ProcessMessage(message, currentTime);
                }
                catch (Exception ex)
                {
                    Logger.Error(x =>
                                 x.Message("An unexpected exception occured when checking the retry queue, the current message will be dequeued and lost").Exception(ex));
                }
                finally
                {
                    m_RetryListeningQueue.Receive();
                }
            }
        }

        private void ProcessMessage(CargoMessage message, DateTime currentTime)
        {
            // Copies the message under a new MessageId, so each pass through the queues logs a
            // different id.
            var messageToWorkWith = new CargoMessage
            {
                Badge = message.Badge,
                Gateway = message.Gateway,
                Message = message.Message,
                MessageId = Guid.NewGuid().ToString(),
                NextRetryTime = message.NextRetryTime,
                ReceiveTime = message.ReceiveTime,
                RequiresTrainingMode = message.RequiresTrainingMode,
                RetryCount = message.RetryCount
            };

            try
            {
                if (messageToWorkWith.RetryCount > 4)
                {
                    m_RetryFailedQueue.Send(messageToWorkWith);
                }
                else
                {
                    if (currentTime >= messageToWorkWith.NextRetryTime)
                    {
                        Logger.Info(x => x.Message("About to retry processing message with ID {0}", messageToWorkWith.MessageId));
                        Logger.Trace(x => x.Message("Message content that has been re-sent to the orchestration engine: {0}", messageToWorkWith.Message));

                        m_ReprocessingQueue.Send(messageToWorkWith);
                    }
                    else // requeue with existing count
                    {
                        m_RetryQueue.Send(messageToWorkWith);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when re-processing the message, this will be retried at the next interval").Exception(ex));
                // A failed send counts as another attempt: the count goes up and the message is
                // either rescheduled or sent to the failed queue.
                RetryMessage(messageToWorkWith);
            }
        }

        private void StopTimer()
        {
            // The null check is needed because the first StartTimer call runs before any timer
            // exists.
            if (m_RetryTimer != null)
                m_RetryTimer.Stop();
        }
    }
}
