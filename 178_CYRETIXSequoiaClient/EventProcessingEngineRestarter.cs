namespace CYRETIX.Sequoia.EP.Processor
{
    using System;
    using System.Linq;

    using CYRETIX.Common.Logging;
    using Sequoia.EP.Common.Interface;
    using Sequoia.Server.Client.ClientSubscriptionService;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using System.Reflection;
    /// <summary>
    /// Listens for event processing restart events.
    /// </summary>
    public class EventProcessingEngineRestarter : IEventProcessingEngineRestarter, IDisposable
    {
        #region Member Variables

        /// <summary>
        /// Flag that records whether the object has been disposed or not.
        /// This is to prevent an object being disposed multiple times.
        /// </summary>
        private bool m_Disposed;

        /// <summary>
        /// The event processing engine
        /// </summary>
        private IEventProcessingEngine m_EventProcessingEngine;

        /// <summary>
        /// The subscription service token is the event that the service is listening for...
        /// </summary>
        private SubscriptionServiceToken m_SubscriptionServiceToken;

        /// <summary>
        /// The subscription service that the service will use to sit around and wait for the event to be raised.
        /// </summary>
        private ISubscriptionService m_SubscriptionService;
        #endregion

        #region Class Constants

        /// <summary>
        /// The Restart Event types.  These are the events that this service will listen for.
        /// </summary>
        private const string EventName = "RestartEventProcessingEngine";

        #endregion Class Constants

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="EventProcessingEngineRestarter"/> class.
        /// </summary>
        /// <param name="subscriptionService">The subscription service.</param>
        public EventProcessingEngineRestarter(ISubscriptionService subscriptionService)
        {
            m_SubscriptionService = subscriptionService;
        }

        #endregion Construction

        #region Methods

        /// <summary>
        /// Monitors the event processing engine.
        /// </summary>
        /// <param name="eventProcessingEngine">The event processing engine.</param>
        public void Monitor(IEventProcessingEngine eventProcessingEngine)
        {
            m_EventProcessingEngine = eventProcessingEngine;

            Subscribe();
        }

        /// <summary>
        /// Subscribes this instance.
        /// </summary>
        private void Subscribe()
        {
            Logger.Debug(x => x.Message("Starting up a pub/sub event subscription for event [{0}]", EventName));
            m_SubscriptionService.ServiceConnected += new Action(SubscriptionService_ServiceConnected);
            m_SubscriptionService.ServiceDisconnected += new Action(SubscriptionService_ServiceDisconnected);

            // Construct the event data
            m_SubscriptionServiceToken = new SubscriptionServiceToken(EventName);

            SubscribeToEvent(m_SubscriptionServiceToken, EventReceived);
            Logger.Debug("Finished subscribing to event");
        }

        /// <summary>
        /// Events the received.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MessageReceivedEventArgs"/> instance containing the event data.</param>
        private void EventReceived(object sender, MessageReceivedEventArgs e)
        {
            Logger.Debug("An restart event has been raised...");

            if (m_EventProcessingEngine != null)
            {
                m_EventProcessingEngine.Start();
            }

            Dispose();
        }

        /// <summary>
        /// Subscribes to event.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="eventCallback">The event callback.</param>
        private void SubscribeToEvent(SubscriptionServiceToken token, EventHandler<MessageReceivedEventArgs> eventCallback)
        {
            Logger.InfoFormat("Subscribing to event '{0}' for user '{1}'", token.EventName, Environment.UserName);

            m_SubscriptionService.Subscribe(token, eventCallback);
        }

        /// <summary>
        /// Handles the ServiceDisconnected event of the SubscriptionService.
        /// </summary>
        private void SubscriptionService_ServiceDisconnected()
        {
            Logger.Warn("Disconnected from publication service.");

        }

        /// <summary>
        /// Handles the ServiceConnected event of the SubscriptionService.
        /// </summary>
        private void SubscriptionService_ServiceConnected()
        {
            Logger.Info("Connected to the publication service.");
        }

        #endregion Methods

        #region IDisposable Implementation

        /// <summary>
        /// Performs the object cleanup
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of the object
        /// </summary>
        /// <param name="disposing">Indicates if the call has come via managed or unmanaged code</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    try
                    {
                        if (m_SubscriptionServiceToken != null)
                        {
                            Logger.Debug(x => x.Message("Unsubscribing from the {0} event on the subscription service", m_SubscriptionServiceToken.EventName));
                            // Unsubscribe from the subscription service
                            m_SubscriptionService.Unsubscribe(m_SubscriptionServiceToken);
                            Logger.Debug(x => x.Message("Unsubscribed from the {0} event on the subscription service", m_SubscriptionServiceToken.EventName));
                        }

                        if (m_SubscriptionService != null)
                        {
                            Logger.Debug("Disposing the subscription service");
                            m_SubscriptionService.Dispose();
                            Logger.Debug("Disposed the subscription service");
                        }

                        m_SubscriptionService = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected error occured when disposing the Subscription event reader").Exception(ex));
                        throw;
                    }

                    m_EventProcessingEngine = null;
                }
            }
            m_Disposed = true;
        }

        #endregion IDisposable Implementation

        #region Logging

        /// <summary>
        /// Define the Logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Logging
    }
}
