namespace CYRETIX.Sequoia.Mpe.Helios
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Collections.Generic;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using Cds.Properties;
    using Interfaces;

    /// <summary>
    /// A timer driven facility to periodically retry guaranteed message delivery messages
    /// </summary>
    public class GuaranteedMessageDeliveryReprocessController : IGuaranteedMessageDeliveryReprocessController
    {
        #region Private Members

        private readonly IHeliosGuaranteedMessageDeliveryServiceDataProvider m_DeliveryServiceDataProvider;
        private readonly IGuaranteedMessageDeliveryRequestHandlerFactory m_Factory;
        private readonly IWrappedTimer m_Timer;
        private bool m_Started;
        private MessageQueueWrapper<HeliosMessagePayload> m_PostingQueue;

        #endregion

        #region Public Members

        /// <summary>
        /// Gets or sets the interval in minutes.
        /// </summary>
        /// <value>
        /// The interval.
        /// </value>
        public int Interval { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GuaranteedMessageDeliveryReprocessController"/> class.
        /// </summary>
        /// <param name="deliveryServiceDataProvider">The delivery service data provider.</param>
        /// <param name="factory">The factory interface to retrieve a resolved message handler.</param>
        public GuaranteedMessageDeliveryReprocessController(IHeliosGuaranteedMessageDeliveryServiceDataProvider deliveryServiceDataProvider, IGuaranteedMessageDeliveryRequestHandlerFactory factory)
        {
            m_DeliveryServiceDataProvider = deliveryServiceDataProvider;
            m_Factory = factory;

            // default
            Interval = 5;
            m_Timer = new TimerFactory().GetTimer();
        }

        /// <summary>
        /// Signals the timer to stop. This will cause a graceful timer shutdown.
        /// </summary>
        public void Stop()
        {
            Logger.Debug(x => x.Message("Stopping Message Delivery Reprocess Controller"));
            m_Started = false;
            StopTimer();
            if (m_PostingQueue != null)
            {
                m_PostingQueue.Dispose();
            }
        }

        /// <summary>
        /// Signals the timer to begin processing
        /// </summary>
        public void Start()
        {
            Logger.Debug(x => x.Message("Starting Message Delivery Reprocess Controller"));
            m_PostingQueue = MessageQueueWrapper<HeliosMessagePayload>.CreatePostingQueue(Settings.Default.HeliosGatewayOutBound);
            Reset();
            m_Started = true;
        }

        /// <summary>
        /// Resets the timer
        /// </summary>
        private void Reset()
        {
            StopTimer();
            Logger.Debug(x => x.Message("Creating a new guaranteed message delivery reprocess timer; interval is set for {0} minutes.", Interval));
            m_Timer.Start(Elapsed, null, Convert.ToInt32(TimeSpan.FromMinutes((double)Interval).TotalMilliseconds), -1);
            Logger.Debug("Timer has started.");
        }

        /// <summary>
        /// Handles the Elapsed event of the Timer control.
        /// </summary>
        /// <param name="state">The state object passed by the timer.</param>
        private void Elapsed(object state)
        {
            // Stop processing while this event is being processed.
            StopTimer();

            try
            {
                // Establish variables
                IList<IHeliosMessageBrokerQueueData> recordsToReprocess;

                Logger.Debug(x => x.Message("Invoking data provider to Get all Helios message broker queue data"));
                recordsToReprocess = m_DeliveryServiceDataProvider.GetRecordsToReprocess();

                // Validate that there are records.
                if (recordsToReprocess == null)
                {
                    Logger.Debug(x => x.Message("No data found to re-process"));

                    // Return to end process
                    return;
                }

                ProcessMessageBrokerQueueData(recordsToReprocess);

            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to re-process message broker queue data").Exception(ex));
            }
            finally
            {
                // Restart if not told to stop running
                if (m_Started)
                {
                    Logger.Debug("Resetting the timer...");
                    Reset();
                }
                else
                {
                    Logger.Debug("Service stopped, will not re-start the timer.");
                }
            }
        }

        /// <summary>
        /// Processes the message broker queue data.
        /// </summary>
        /// <param name="recordsToReprocess">The records to reprocess.</param>
        private void ProcessMessageBrokerQueueData(IList<IHeliosMessageBrokerQueueData> recordsToReprocess)
        {
            // Iterate over the records found
            foreach (IHeliosMessageBrokerQueueData data in recordsToReprocess)
            {
                // See if one minute has passed since the last time this record was processed.  Records will not
                // get a best-effort delivery attempt in the avoidance of resending duplicate data to the host for
                // processing.
                DateTime now = DateTime.Now;
                if (IsLatestProcessTimeOlderThanOneMinute(now, data))
                {
                    // Update the attempt number and last processed date and time
                    Logger.Debug(x => x.Message("Resolving Guaranteed Message Delivery Handler by Process URI matching: [{0}]", data.ProcessUri));
                    IGuaranteedMessageDeliveryRequestHandler handler = m_Factory.GetGuaranteedMessageDeliveryHandler(data.ProcessUri);

                    // Construct a Helios payload with the data provider data
                    Logger.Debug(x => x.Message("Constructing Helios message payload from Helios message broker queue data"));
                    HeliosMessagePayload payload = handler.GetHeliosMessagePayloadFromMessageBrokerQueueData(data);

                    // Attempt to save the updated data and only post for processing if successful.
                    Logger.Debug(x => x.Message("Invoking data provider to update message broker queue data"));

                    data.LastProcessedDateTime = now;
                    data.AttemptNumber += 1;
                    if (!m_DeliveryServiceDataProvider.UpsertMessageBrokerQueueData(data))
                    {
                        Logger.Debug(x => x.Message("Unable to save message broker queue data for key matching: [{0}]. See error logs", data.Key));
                    }
                    else
                    {
                        Logger.Debug(x => x.Message("Message broker queue data successfully updated for key matching: [{0}]", data.Key));

                        // Send out for redeliver
                        Logger.Debug(x => x.Message("About to send payload via MSMQ service"));
                        m_PostingQueue.Send(payload);
                        Logger.Debug(x => x.Message("Payload successfully sent"));
                    }
                }

            }
        }

        /// <summary>
        /// Determines whether [is latest process time older than one minute] [the specified data] .
        /// </summary>
        /// <param name="now">The current date and time.</param>
        /// <param name="data">The data.</param>
        /// <returns>
        /// True if older
        /// </returns>
        private static bool IsLatestProcessTimeOlderThanOneMinute(DateTime now, IHeliosMessageBrokerQueueData data)
        {
            return (now > data.LastProcessedDateTime.AddMinutes(1d));
        }

        /// <summary>
        /// Stops the timer if exists.
        /// </summary>
        private void StopTimer()
        {
            if (m_Timer == null)
            {
                return;
            }

            Logger.Debug("Disposing of the timer...");

            m_Timer.Stop();

            Logger.Debug("Stopped.");
        }

        #endregion

        #region Logger

        /// <summary>
        /// The logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
