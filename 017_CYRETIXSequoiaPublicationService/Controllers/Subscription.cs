/*
 * Pushes published messages to this controller's own connected client over XSockets and resends
 * each new message every five seconds until the client acknowledges it. PublishMessage gives a
 * message without an Id a fresh Guid, stores it and starts a repeating timer.
 * AcknowledgeEventReceipt disposes that timer and drops the stored message under the same lock.
 * Closing the connection or logging off disposes all timers and clears the stored messages. LogOn
 * stores the ServicePrincipal whose ClientName is read when publishing and resending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.PublisherService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.SubscriberService.CalbackContracts;
using CYRETIX.Sequoia.Service.Contracts.SubscriberService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.SubscriberService.ServiceContracts;
using XSockets.Core.Common.Socket.Event.Arguments;
using XSockets.Core.XSocket;
using XSockets.Core.XSocket.Helpers;
using XSockets.Core.XSocket.Model;

namespace CYRETIX.Sequoia.PublicationService.Controllers
{
    public class Subscription : XSocketController, ISubscriberAuthenticationService, ISubscriberService
    {
        /// <summary>
        /// Static, so one logger named after this class serves every controller instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public Subscription()
        {
            //Fires when the client has connected to the server.
            OnOpen += (sender, args) => Logger.Trace(_ => _.Message("Opened a new Subscription connection with ClientId:[{0}]", args.Controller.ClientGuid));

            //Fires when the client has disconnected from the server.
            OnClose += OnCloseHandler;

            OnReopen += (sender, args) => Logger.Trace(_ => _.Message("ReOpened a new Subscription connection with ClientId:[{0}]", args.Controller.ClientGuid));

            OnError += (sender, args) => Logger.Error(_ => _.Message("An unexpected error occurred in Subscription Service").Exception(args.Exception));
        }

        /// <summary>
        /// Guards both dictionaries while a timer is added or an acknowledgement removes one.
        /// </summary>
        private readonly object m_SyncRoot = new object();
        /// <summary>
        /// Messages still awaiting acknowledgement, by Id; the timer callback resends only what is
        /// still here.
        /// </summary>
        private readonly Dictionary<Guid, PublishedMessage> m_PublishedMessages = new Dictionary<Guid, PublishedMessage>();
        /// <summary>
        /// One repeating resend timer per unacknowledged message Id.
        /// </summary>
        private volatile Dictionary<Guid, Timer> m_AcknowledgementTimers = new Dictionary<Guid, Timer>();

        internal ServicePrincipal ServicePrincipal { get; set; }

        private void OnCloseHandler(object sender, OnClientDisconnectArgs args)
        {
            Logger.Trace(_ => _.Message("Closed a subscription connection with ClientId:[{0}]", args.Controller.ClientGuid));
            ClearTimers();
        }

        private void ClearTimers()
        {
            // ToList takes a copy of the timers, then disposes each before the dictionaries are
            // emptied.
            m_AcknowledgementTimers.Values.ToList().ForEach(e => e.Dispose());
            m_AcknowledgementTimers.Clear();
            m_PublishedMessages.Clear();
        }

        internal void PublishMessage(PublishMessageRequest request)
        {
            var message = PublishedMessage.FromPublishMessageRequest(request);
            // Only messages arriving with an empty Id get a new Id and a timer; a message that
            // already has an Id is sent once and never resent.
            if (message.Id == Guid.Empty)
            {
                message.Id = Guid.NewGuid();
                SetupAcknowledgementTimer(message);
            }

            Logger.Trace(_ => _.Message("Publishing: [{0}] to recipient [{1}]", message, ServicePrincipal.ClientName));
            // The filter matches only the connection whose ClientGuid equals this controller's,
            // and request.EventOperation names the event sent.
            XSocketHelper.SendTo<Subscription>(this, e => e.ClientGuid == ClientGuid, message, request.EventOperation);
        }

        private void SetupAcknowledgementTimer(PublishedMessage message)
        {
            lock (m_SyncRoot)
            {
                // A repeated Id returns early, so Dictionary.Add below never meets a duplicate
                // key.
                if (m_AcknowledgementTimers.Any(e => e.Key == message.Id))
                {
                    return;
                }

                m_PublishedMessages.Add(message.Id, message);

                // First fires after 5 s, then every 5 s: a message sent at 0 s and never
                // acknowledged is resent at 5, 10, 15 s and so on.
                var timer = new Timer(Elapsed, message, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));
                m_AcknowledgementTimers.Add(message.Id, timer);
            }
        }

        public void AcknowledgeEventReceipt(AcknowledgeEventReceiptRequest request)
        {
            Logger.Trace(_ => _.Message("Received Ack:[{0}]", request.MessageId));
            lock (m_SyncRoot)
            {
                if (m_AcknowledgementTimers.Any(e => e.Key == request.MessageId))
                {
                    // An acknowledgement for an unknown Id skips this block and changes nothing.
                    var timerKey = m_AcknowledgementTimers.First(e => e.Key == request.MessageId).Key;
                    m_AcknowledgementTimers.First(e => e.Key == request.MessageId).Value.Dispose();
                    m_AcknowledgementTimers.Remove(timerKey);
                    Logger.Trace(_ => _.Message("Removed timer"));
                }

                // Removing the message separately means a callback that fires after the timer is
                // disposed finds nothing and does not resend.
                if (m_PublishedMessages.Remove(request.MessageId))
                {
                    Logger.Trace(_ => _.Message("Removed message"));
                }
            }
        }

        public void LogOn(ServicePrincipal servicePrincipal)
        {
            ServicePrincipal = servicePrincipal;
            Logger.Trace(_ => _.Message("Logged on ServicePrincipal:[{0}]", servicePrincipal.ClientName));
        }

        public void LogOff(ServicePrincipal servicePrincipal)
        {
            // The servicePrincipal argument is not used; every current subscription of this
            // connection is removed.
            Subscriptions.GetAll().ToList().ForEach(s => UnsubscribeFromAll(s));
        }

        private void UnsubscribeFromAll(string s)
        {
            Logger.Trace(_ => _.Message("Unsubscribing from event:[{0}] for:[{1}]", s, ServicePrincipal.ClientName));
            // The subscription name is used as both alias and event.
            Unsubscribe(new XSubscriptions { Alias = s, Event = s });
            ClearTimers();
        }

        private void Elapsed(object state)
        {
            // The state is the message given when the timer was made; only its Id is used, to look
            // up the stored copy.
            var id = ((PublishedMessage)state).Id;
            PublishedMessage messageToPublish;
            // A missing entry means it was acknowledged or cleared, so nothing is resent.
            if (!m_PublishedMessages.TryGetValue(id, out messageToPublish))
            {
                return;
            }

            Logger.Trace(_ => _.Message("Message receipt was not acknowledge in time. Resending... [{0}] to recipient [{1}]", messageToPublish, ServicePrincipal.ClientName));
            // The resend uses the stored message's own EventOperation as the event name.
            XSocketHelper.SendTo<Subscription>(this, e => e.ClientGuid == ClientGuid, messageToPublish, messageToPublish.EventOperation);
        }
    }
}
