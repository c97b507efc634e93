/*
 * Starts a WebSocket connection with a bearer token and raises events on connect, on close, and
 * for each message received as a string.
 */
using System;
using System.Threading.Tasks;
using WebSocketSharp;

namespace CYRETIX.Sequoia.Gateways.Helios.WebSocketClient
{
    public interface IWebSocketManager
    {
        event EventHandler Connected;
        event EventHandler<CloseEventArgs> Disconnected;
        event EventHandler<string> MessageReceived;

        Task Start(string bearerToken);
    }
}
