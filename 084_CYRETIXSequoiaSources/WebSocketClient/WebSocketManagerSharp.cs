// Written for the build: the web socket client that HeliosGatewayController starts with a bearer token and listens to for
// Helios event notifications; no file of the first commit holds it. As its name says, it is the IWebSocketManager over
// websocket-sharp. websocket-sharp sets no request headers, so the token goes as the access_token query parameter (RFC 6750).
using System;
using System.Threading.Tasks;
using WebSocketSharp;

namespace CYRETIX.Sequoia.Gateways.Helios.WebSocketClient
{
    public class WebSocketManagerSharp : IWebSocketManager
    {
        private readonly string m_WebSocketUri;
        private WebSocket m_WebSocket;

        public WebSocketManagerSharp(string webSocketUri)
        {
            m_WebSocketUri = webSocketUri;
        }

        public event EventHandler Connected;
        public event EventHandler<CloseEventArgs> Disconnected;
        public event EventHandler<string> MessageReceived;
        public event EventHandler<string> ErrorReceived;

        public bool IsConnected
        {
            get { return m_WebSocket != null && m_WebSocket.ReadyState == WebSocketState.Open; }
        }

        public Task Start(string bearerToken)
        {
            return Task.Run(() =>
            {
                Close();

                var separator = m_WebSocketUri.Contains("?") ? "&" : "?";
                var webSocket = new WebSocket(m_WebSocketUri + separator + "access_token=" + Uri.EscapeDataString(bearerToken ?? string.Empty));
                webSocket.OnOpen += (sender, e) => Connected?.Invoke(this, e);
                webSocket.OnClose += (sender, e) => Disconnected?.Invoke(this, e);
                webSocket.OnError += (sender, e) => ErrorReceived?.Invoke(this, e.Message);
                webSocket.OnMessage += (sender, e) =>
                {
                    if (e.IsText)
                    {
                        MessageReceived?.Invoke(this, e.Data);
                    }
                };

                m_WebSocket = webSocket;
                webSocket.Connect();
            });
        }

        public void Close()
        {
            var webSocket = m_WebSocket;
            m_WebSocket = null;
            if (webSocket != null && webSocket.ReadyState == WebSocketState.Open)
            {
                webSocket.Close();
            }
        }
    }
}
