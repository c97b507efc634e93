/*
 * Runs the Helios WebSocket client against a local WebSocketSharp server on a free port. The
 * server behaviour records the access_token query value and sends one message as soon as a session
 * opens. The test attaches its handlers before Start so that message is not missed. It then checks
 * the token, the message and the connection state before and after Close. The server is stopped in
 * a finally block so it is shut down even when an assertion fails.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CYRETIX.Sequoia.Gateways.Helios.WebSocketClient;
using WebSocketSharp;
using WebSocketSharp.Server;
using Xunit;

namespace Backend.Tests.HeliosGateway
{
    public class WebSocketManagerSharpTests
    {
        /// <summary>
        /// WebSocketSharp creates a behaviour per session, so the token is kept in a static field
        /// where the test can read it.
        /// </summary>
        private class EventsBehavior : WebSocketBehavior
        {
            public static string Token;

            protected override void OnOpen()
            {
                Token = Context.QueryString["access_token"];
                Send("{\"EventName\":\"TestMessage\"}");
            }
        }

        [Fact]
        public async Task Start_ConnectsWithTheBearerTokenAndRaisesTheNotificationsReceived()
        {
            // Binding to port 0 lets the operating system choose a free port; the listener is
            // stopped at once so the WebSocket server can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var server = new WebSocketServer($"ws://localhost:{port}");
            server.AddWebSocketService<EventsBehavior>("/events");
            server.Start();
            try
            {
                var manager = new WebSocketManagerSharp($"ws://localhost:{port}/events");
                var received = new ManualResetEventSlim();
                string message = null;
                var closed = new ManualResetEventSlim();
                // Handlers are attached before Start because the server sends its message as soon
                // as the session opens.
                manager.MessageReceived += (sender, text) => { message = text; received.Set(); };
                manager.Disconnected += (sender, e) => closed.Set();

                // The token given to Start is expected to arrive as the access_token query value,
                // space included.
                await manager.Start("token 1");

                Assert.True(manager.IsConnected);
                // Waits up to ten seconds, so a lost message fails the test instead of hanging it.
                Assert.True(received.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal("{\"EventName\":\"TestMessage\"}", message);
                Assert.Equal("token 1", EventsBehavior.Token);

                manager.Close();
                // Close is expected to raise Disconnected, after which IsConnected reads false.
                Assert.True(closed.Wait(TimeSpan.FromSeconds(10)));
                Assert.False(manager.IsConnected);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
