/*
 * Subscribes to one configured event name on an injected subscription service and forwards each
 * received message to InputReceived listeners. Configure deserializes the settings through the
 * static Utilities helper and must run before Start, which reads the event name. Start attaches
 * connection-logging handlers, stores a single token and subscribes with EventRecieved as the
 * callback. Each message is converted by the first willing behaviour, or else its content is
 * passed unchanged. Stop unsubscribes the stored token, then disposes the service and clears the
 * reference.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.PubSub;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.PubSub;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.EP.StandardEventReaders.PubSubReader
{
    public class SubscriptionEventReader : IInputReader
    {
        private SubscriptionEventReaderCfg m_Configuration;
        /// <summary>
        /// Null until Start runs; Stop relies on that to skip unsubscribing when nothing was
        /// subscribed.
        /// </summary>
        private SubscriptionServiceToken m_SubscriptionServiceToken;
        private ISubscriptionService m_SubscriptionService;
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Read on every message, so behaviours added after Start still take effect.
        /// </summary>
        public IList<IInputReaderBehaviour> Behaviours { get; private set; }

        public string Identifier { get { return "reader:\\\\subscriptionEvent"; } }

        public SubscriptionEventReader(ISubscriptionService subscriptionService)
        {
            m_SubscriptionService = subscriptionService;
            this.Behaviours = new List<IInputReaderBehaviour>();
        }

        public void Configure(string readerConfiguration)
        {
            // Replaces any earlier configuration; Start dereferences it, so Start throws if this
            // was never called.
            m_Configuration = Utilities.DeserializeFromXml<SubscriptionEventReaderCfg>(readerConfiguration);
        }

        public void Start()
        {
            Logger.Debug(x => x.Message("Starting up a pub/sub event subscription reader for event [{0}]", this.m_Configuration.EventName));
            m_SubscriptionService.ServiceConnected+=SubscriptionService_ServiceConnected;
            m_SubscriptionService.ServiceDisconnected += SubscriptionService_ServiceDisconnected;
            // The token is kept in a field before Subscribe is called, so Stop can still
            // unsubscribe it if Subscribe throws.
            m_SubscriptionServiceToken = new SubscriptionServiceToken(m_Configuration.EventName);
            SubscribeToEvent(m_SubscriptionServiceToken, EventRecieved);
            Logger.Debug("Finished subscribing to event");
        }

        private void SubscribeToEvent(SubscriptionServiceToken token, EventHandler<MessageReceivedEventArgs> eventCallback)
        {
            Logger.InfoFormat("Subscribing to event '{0}' for user '{1}'", token.EventName, this.Identifier);            
            this.m_SubscriptionService.Subscribe(token, eventCallback);
        }

        void SubscriptionService_ServiceDisconnected()
        {
            Logger.Warn("Disconnected from publication service.");            
        }

        void SubscriptionService_ServiceConnected()
        {
            Logger.Info("Connected to the publication service.");
        }

        private void EventRecieved(object sender, MessageReceivedEventArgs e)
        {
            Logger.Debug("An event has been raised...");
            // Uses the first behaviour, in list order, that implements the subscription interface
            // and reports it can generate input; any later capable behaviours are ignored.
            var behaviour = this.Behaviours.OfType<ISubscriptionEventReaderBehaviour>().FirstOrDefault(x => x.CanGenerateProcessorInput);

            object input = null;
            if (behaviour != null)
            {
                Logger.Debug("Invoking behaviour to geenrate processor input from the event payload");
                input = behaviour.GenerateProcessorInput(e.Content);
            }
            else
            {
                Logger.Debug("Passing the raw payload to the processor");
                // The content is passed as is, without the event name; this reader subscribes to
                // only one event, which is named in its configuration.
                input = e.Content;
            }

            Logger.Debug("Passing the event payload to the processor...");
            this.RaiseInputReceived(input);
        }

        public void Stop()
        {
            Logger.Debug("Stopping the SubscriptionEventReader");
            try
            {
                // Skips unsubscribing when Start never ran.
                if (this.m_SubscriptionServiceToken != null)
                {
                    Logger.Debug(x => x.Message("Unsubscribing from the {0} event on the subscription service", m_SubscriptionServiceToken.EventName));
                    // If Unsubscribe throws, the dispose below is skipped and the catch rethrows.
                    this.m_SubscriptionService.Unsubscribe(m_SubscriptionServiceToken);
                    Logger.Debug(x => x.Message("Unsubscribed from the {0} event on the subscription service", m_SubscriptionServiceToken.EventName));
                }

                if (this.m_SubscriptionService != null)
                {
                    Logger.Debug("Disposing the subscription service");
                    // The reader disposes the service it received in its constructor, so the
                    // caller must not reuse that service after Stop.
                    this.m_SubscriptionService.Dispose();
                    Logger.Debug("Disposed the subscription service");
                }

                this.m_SubscriptionService = null;
            }
            catch (Exception ex)
            {

                Logger.Error(x => x.Message("An unexpected error occured when disposing the Subscription event reader").Exception(ex));
                // A bare throw keeps the original stack trace after the error has been logged.
                throw;
            }
            Logger.Debug("Stopped the SubscriptionEventReader");
        }

        #region Implementation of IInputReader

        public event Action<object> InputReceived;

        private void RaiseInputReceived(object processorInput)
        {
            // With no handler attached, the input is dropped after conversion.
            if (this.InputReceived != null)
            {
                Logger.Debug("Raising 'InputRecieved' event");
                this.InputReceived(processorInput);
            }
        }
        #endregion
    }
}
