/*
 * Tests the client-side subscription service against a recorder that plays the publication
 * connection. Subscriptions made while disconnected are held by the service and sent to the
 * connection only when it raises Connected. Published messages then reach only the handlers
 * subscribed to that event name. Both tests check that unsubscribing a token offline changes what
 * is registered only when no other token for that event remains.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.XSockets;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using Xunit;

namespace Backend.Tests.ServerClientXSockets
{
    public class SubscriptionServiceTests
    {
        private class ClientIdentity : IClientIdentityService
        {
            public string ClientName => "client-1";
        }

        // the publication service's side of the connection, as the subscriber client raises and receives it
        private class SubscriberRecorder : ISubscriberServiceClient
        {
            /// <summary>
            /// The event names the service asked the connection to subscribe and unsubscribe, in
            /// call order. The tests compare these lists after Connect.
            /// </summary>
            public readonly List<string> Subscribed = new List<string>();
            public readonly List<string> Unsubscribed = new List<string>();
            public bool IsConnected { get; set; }
            public IServicePrincipal ServicePrincipal => null;

            public event Action<PublicationMessage> MessageReceived;
            public event Action Connected;
#pragma warning disable 67
            /// <summary>
            /// Disconnected is required by the interface but never raised here. Warning 67 (event
            /// never used) is suppressed for it.
            /// </summary>
            public event Action Disconnected;
#pragma warning restore 67

            /// <summary>
            /// Must be called after the service is built, because Connected is raised without a
            /// null check and the service is its only handler.
            /// </summary>
            public void Connect()
            {
                IsConnected = true;
                Connected();
            }

            /// <summary>
            /// Simulates a message arriving from the server by wrapping the name and content in a
            /// PublicationMessage for the service's MessageReceived handler. Like Connect, it needs
            /// that handler attached.
            /// </summary>
            public void Publish(string eventName, object content) => MessageReceived(new PublicationMessage { EventOperation = eventName, Content = content });

            public void Subscribe(string eventName) => Subscribed.Add(eventName);
            public void UnSubscribe(string eventName) => Unsubscribed.Add(eventName);
            /// <summary>
            /// SafeUnsubscribe and UnSubscribe feed the same list, so either path shows up in
            /// Unsubscribed.
            /// </summary>
            public void SafeUnsubscribe(string eventName) => Unsubscribed.Add(eventName);
            public void LogOn() { }
            public void LogOff() { }
            public void HostClosed() { }
            public void Dispose() { }
        }

        [Fact]
        public void SubscriptionsMadeOfflineAreRegisteredOnConnectAndMessagesReachOnlyTheirEvent()
        {
            var subscriber = new SubscriberRecorder();
            var service = new SubscriptionService(new ClientIdentity(), subscriber);
            var received = new List<object>();
            // The handler stores the message content, so a delivered J1 appears in received.
            service.Subscribe(new SubscriptionServiceToken("openJobByExternalReference"), (s, e) => received.Add(e.Content));
            var other = new SubscriptionServiceToken("interopResponseEvent");
            service.Subscribe(other, (s, e) => received.Add("other"));
            // The interopResponseEvent token is removed before any connection exists.
            service.Unsubscribe(other);
            // Nothing reaches the connection while it is disconnected.
            Assert.Empty(subscriber.Subscribed);

            subscriber.Connect();
            // Only the event that still has a token is registered when the connection comes up.
            Assert.Equal(new[] { "openJobByExternalReference" }, subscriber.Subscribed);

            subscriber.Publish("openJobByExternalReference", "J1");
            // The removed event's message must not reach its old handler, so received holds only
            // J1.
            subscriber.Publish("interopResponseEvent", "R1");
            Assert.Equal(new object[] { "J1" }, received);
        }

        [Fact]
        public void UnsubscribingOneOfTwoSubscriptionsToAnEventOfflineKeepsTheEventRegisteredOnConnect()
        {
            var subscriber = new SubscriberRecorder();
            var service = new SubscriptionService(new ClientIdentity(), subscriber);
            var received = new List<object>();
            service.Subscribe(new SubscriptionServiceToken("openJobByExternalReference"), (s, e) => received.Add(e.Content));
            // A second token with the same event name. The service tracks tokens separately from
            // event names.
            var second = new SubscriptionServiceToken("openJobByExternalReference");
            service.Subscribe(second, (s, e) => received.Add("second"));
            service.Unsubscribe(second);

            subscriber.Connect();

            // The event stays registered, and no unsubscribe reaches the connection, because the
            // first token still wants it.
            Assert.Contains("openJobByExternalReference", subscriber.Subscribed);
            Assert.Empty(subscriber.Unsubscribed);
            subscriber.Publish("openJobByExternalReference", "J1");
            // Only the first handler runs. The removed second handler would have added the word
            // second.
            Assert.Equal(new object[] { "J1" }, received);
        }
    }
}
