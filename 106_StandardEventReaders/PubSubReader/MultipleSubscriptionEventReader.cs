/*
 * Subscribes to every event name in its configuration on an injected subscription service and
 * forwards each received message to InputReceived listeners. Configure must run before Start,
 * because Start reads the event names from the deserialized configuration. Start attaches
 * connection-logging handlers, then creates one token per name, stores it and subscribes with
 * EventReceived as the callback. Each message is converted by the first willing behaviour, or else
 * is wrapped together with its operation name. Stop unsubscribes every stored token, then disposes
 * the service and clears the reference.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.PubSub;
using CYRETIX.Sequoia.EP.Common.EventArgs;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.PubSub;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.EP.StandardEventReaders.PubSubReader
{
    public class MultipleSubscriptionEventReader : IInputReader
    {
        private MultipleSubscriptionEventReaderCfg m_Configuration;
        private ISubscriptionService m_SubscriptionService;
        /// <summary>
        /// Holds the tokens Start created, so Stop can unsubscribe with the same token objects.
        /// </summary>
        private readonly IList<SubscriptionServiceToken> m_SubscriptionServiceTokens = new List<SubscriptionServiceToken>();
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// Filled from outside; EventReceived reads it on every message, so behaviours added after
        /// Start still take part.
        /// </summary>
        public IList<IInputReaderBehaviour> Behaviours { get; }

        /// <summary>
        /// Also logged as the "user" when each subscription is made.
        /// </summary>
        public string Identifier { get { return "reader:\\\\multipleSubscriptionEvent"; } }

        public MultipleSubscriptionEventReader(ISubscriptionService subscriptionService, IXmlSerialization xmlSerialization)
        {
            m_SubscriptionService = subscriptionService;
            m_XmlSerialization = xmlSerialization;
            this.Behaviours = new List<IInputReaderBehaviour>();
        }

        public void Configure(string readerConfiguration)
        {
            // Replaces any earlier configuration; Start dereferences it immediately, so calling
            // Start without Configure throws before anything is subscribed.
            m_Configuration = m_XmlSerialization.DeserializeFromXml<MultipleSubscriptionEventReaderCfg>(readerConfiguration);
        }

        public void Start()
        {
            Logger.Debug(x => x.Message("Starting up a pub/sub event subscription reader for events [{0}]", string.Join(", ", this.m_Configuration.EventNames)));

            // Both handlers only log connection changes; they do not resubscribe or alter the
            // tokens.
            this.m_SubscriptionService.ServiceConnected+=SubscriptionService_ServiceConnected;
            this.m_SubscriptionService.ServiceDisconnected += SubscriptionService_ServiceDisconnected;

            //subscribe to all events
            foreach (var eventName in m_Configuration.EventNames)
            {
                // Each name gets its own token and Subscribe call, so a duplicated name yields two
                // tokens and two subscriptions.
                var subscriptionServiceToken = new SubscriptionServiceToken(eventName);
                // The token is stored before Subscribe, so if Subscribe throws, Stop still
                // attempts to unsubscribe it.
                m_SubscriptionServiceTokens.Add(subscriptionServiceToken);
                SubscribeToEvent(subscriptionServiceToken, EventReceived);
            }

            Logger.Debug("Finished subscribing to events");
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

        private void EventReceived(object sender, MessageReceivedEventArgs e)
        {
            Logger.Debug("An event has been raised...");
            // Picks the first behaviour, in list order, that implements the subscription interface
            // and reports it can generate input. For example, with [A can't, B can, C can], B is
            // used and C is ignored.
            var behaviour = this.Behaviours.OfType<ISubscriptionEventReaderBehaviour>().FirstOrDefault(x => x.CanGenerateProcessorInput);

            object input;
            if (behaviour != null)
            {
                Logger.Debug("Invoking behaviour to generate processor input from the event payload");
                //call the behaviour to convert the object into processor input.
                input = behaviour.GenerateProcessorInput(e.Content);
            }
            else
            {
                // With no willing behaviour, the raw content is not converted.
                Logger.Debug(string.Format("Passing the raw payload for event {0} to the processor", e.EventOperation));

                // The operation name is attached because this reader may receive several different
                // events, and the processor needs to tell them apart.
                var eventArgs = new SubscribedEventPayloadArgs()
                {
                    EventPayload = e.Content,
                    EventName = e.EventOperation
                };

                //coerce the object directly into the input.
                input = eventArgs;
            }

            Logger.Debug("Passing the event payload to the processor...");
            this.RaiseInputReceived(input);
        }

        public void Stop()
        {
            Logger.Debug("Stopping the SubscriptionEventReader");
            try
            {
                //unsubscribe from all events
                if (this.m_SubscriptionServiceTokens != null && m_SubscriptionServiceTokens.Any())
                {
                    foreach (var subscriptionServiceToken in m_SubscriptionServiceTokens)
                    {
                        Logger.Debug(x => x.Message("Unsubscribing from the {0} event on the subscription service", subscriptionServiceToken.EventName));
                        // If any Unsubscribe throws, the remaining tokens and the dispose below
                        // are skipped and the catch rethrows.
                        this.m_SubscriptionService.Unsubscribe(subscriptionServiceToken);
                        Logger.Debug(x => x.Message("Unsubscribed from the {0} event on the subscription service", subscriptionServiceToken.EventName));
                    }

                }
                //dispose of the subscription service.
                if (this.m_SubscriptionService != null)
                {
                    Logger.Debug("Disposing the subscription service");
                    // The reader disposes the service it was given in its constructor, so the
                    // caller must not use that service after Stop.
                    this.m_SubscriptionService.Dispose();
                    Logger.Debug("Disposed the subscription service");
                }

                // Drops the reference to the disposed service.
                this.m_SubscriptionService = null;
            }
            catch (Exception ex)
            {

                Logger.Error(x => x.Message("An unexpected error occured when disposing the Subscription event reader").Exception(ex));
                // A bare throw rethrows the original exception with its stack trace intact once it
                // has been logged.
                throw;
            }
            Logger.Debug("Stopped the SubscriptionEventReader");
        }

        #region Implementation of IInputReader

        /// <summary>
        /// Carries either a behaviour's output or a SubscribedEventPayloadArgs, so handlers receive
        /// a plain object.
        /// </summary>
        public event Action<object> InputReceived;

        private void RaiseInputReceived(object processorInput)
        {
            // When nothing is subscribed, the converted input is silently dropped.
            if (this.InputReceived != null)
            {
                Logger.Debug("Raising 'InputRecieved' event");
                this.InputReceived(processorInput);
            }
        }
        #endregion
    }
}
