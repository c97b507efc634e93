/*
 * Starts an XSockets server on a free loopback port and connects one client to the Subscription
 * controller. The client logs on and subscribes to an event. The test then finds that controller
 * by the event, as the publisher does, and sends it a message that must reach the client's
 * handler. After log-off, no controller may remain subscribed. Each server-side step happens
 * asynchronously, so the test polls or waits with ten-second limits.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CYRETIX.Sequoia.PublicationService.Controllers;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using XSockets.Client40;
using XSockets.Core.XSocket;
using XSockets.Core.XSocket.Helpers;
using Xunit;

namespace Backend.Tests.PublicationService
{
    public class SubscriptionServerTests
    {
        [Fact]
        public void ASubscriberGetsASubscriptionControllerThatIsFoundByItsEventsReachesItAndLogsOffFromThemAll()
        {
            // Port 0 lets the operating system pick a free port, which is read back and released
            // so the server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var server = new XSocketServerContainer();
            server.StartServers($"ws://localhost:{port}");
            // The path "/Subscription" picks the controller the client talks to.
            var client = new XSocketClient($"ws://localhost:{port}/Subscription", "http://localhost", false, false);
            try
            {
                var received = new ManualResetEventSlim();
                string receivedEvent = null;
                client.Open();
                // the frames 024's SubscriberServiceClient sends: LogOn, then a subscription per event
                client.Send(new ServicePrincipal { SessionId = Guid.NewGuid(), ClientName = "subscriber-1" }, "LogOn");
                // receivedEvent is written before Set, so once Wait returns the assertion reads
                // the value the handler stored.
                client.Bind("downloadStandingData", args => { receivedEvent = args.@event; received.Set(); });

                // as PublisherService finds the open controllers subscribed to an event
                Subscription subscriber = null;
                // The subscription reaches the server after Bind returns, so this polls;
                // SingleOrDefault also fails the test if two controllers subscribed.
                Assert.True(SpinWait.SpinUntil(() => (subscriber = new Subscription().GetSubscribersReadOnly<Subscription>("downloadStandingData").SingleOrDefault()) != null, TimeSpan.FromSeconds(10)));
                Assert.Empty(new Subscription().GetSubscribersReadOnly<Subscription>("notSubscribedEvent"));

                // The filter on ClientGuid limits delivery to this one subscriber's connection.
                subscriber.SendTo<Subscription>(e => e.ClientGuid == subscriber.ClientGuid, "standing data", "downloadStandingData");
                Assert.True(received.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal("downloadStandingData", receivedEvent);

                client.Send(new ServicePrincipal { ClientName = "subscriber-1" }, "LogOff");
                // Polled for the same reason as the subscription: log-off is handled
                // asynchronously on the server.
                Assert.True(SpinWait.SpinUntil(() => !new Subscription().GetSubscribersReadOnly<Subscription>("downloadStandingData").Any(), TimeSpan.FromSeconds(10)));
            }
            finally
            {
                // The client is closed before the server stops, even when an assertion has failed.
                client.Close();
                server.StopServers();
            }
        }
    }
}
