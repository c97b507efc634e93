// Stand-in for XSockets.NET (XSockets.Client40): the client, a small working replacement over System.Net.WebSockets. Each object
// goes out as a JSON text frame {"event":…,"data":…} (data: the object as JSON), Bind subscribes by the "xsockets.subscribe" frame
// and hands each frame that arrives for that event to its callback, UnBind sends "xsockets.unsubscribe". Only the members called.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using XSockets.Client40.Common.Event.Arguments;
using XSockets.Client40.Common.Event.Interface;
using XSockets.Client40.Common.Interfaces;

namespace XSockets.Client40.Common.Event.Interface
{
    public interface ITextArgs
    {
        string @event { get; set; }

        string data { get; set; }
    }
}

namespace XSockets.Client40.Common.Event.Arguments
{
    public class TextArgs : EventArgs, ITextArgs
    {
        public TextArgs(string data, string @event)
        {
            this.data = data;
            this.@event = @event;
        }

        public string @event { get; set; }

        public string data { get; set; }

        public override string ToString()
        {
            return string.Format("{0}: {1}", @event, data);
        }
    }
}

namespace XSockets.Client40.Common.Interfaces
{
    public interface IXSocketClient
    {
        bool IsConnected { get; }

        event EventHandler OnClose;

        event EventHandler<TextArgs> OnError;

        void Open();

        void Close();

        void Bind(string name, Action<ITextArgs> callback);

        void UnBind(string name);

        void Send(object obj, string @event);

        void Send(object obj, string @event, Action callback);
    }
}

namespace XSockets.Client40
{
    public class XSocketClient : IXSocketClient
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
        private readonly string m_Url;
        private readonly string m_Origin;
        private readonly ConcurrentDictionary<string, Action<ITextArgs>> m_Bindings = new ConcurrentDictionary<string, Action<ITextArgs>>(StringComparer.OrdinalIgnoreCase);
        private readonly object m_SendLock = new object();
        private ClientWebSocket m_Socket;

        /// <param name="connect">open the connection at once</param>
        /// <param name="fireOnMessageForUnboundEvents">kept for the signature: frames for events not bound are dropped</param>
        public XSocketClient(string url, string origin, bool connect, bool fireOnMessageForUnboundEvents)
        {
            m_Url = url;
            m_Origin = origin;
            if (connect)
            {
                Open();
            }
        }

        public event EventHandler OnClose;

        public event EventHandler<TextArgs> OnError;

        public bool IsConnected
        {
            get { return m_Socket != null && m_Socket.State == WebSocketState.Open; }
        }

        /// <summary>Connects; a refused connection throws the socket's own exception.</summary>
        public void Open()
        {
            var socket = new ClientWebSocket();
            if (!string.IsNullOrEmpty(m_Origin))
            {
                socket.Options.SetRequestHeader("Origin", m_Origin);
            }
            try
            {
                socket.ConnectAsync(new Uri(m_Url), CancellationToken.None).Wait();
            }
            catch (AggregateException ex)
            {
                socket.Dispose();
                throw ex.GetBaseException();
            }
            m_Socket = socket;
            foreach (var name in m_Bindings.Keys)
            {
                Send(new Dictionary<string, object> { { "Event", name } }, "xsockets.subscribe");
            }
            Task.Factory.StartNew(() => Receive(socket), TaskCreationOptions.LongRunning);
        }

        public void Close()
        {
            var socket = m_Socket;
            if (socket != null && socket.State == WebSocketState.Open)
            {
                try
                {
                    socket.CloseAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).Wait();
                }
                catch (AggregateException ex) when (ex.GetBaseException() is ObjectDisposedException)
                {
                    // the receive loop took the server's answer first and disposed the socket: the connection is closed
                }
            }
        }

        public void Bind(string name, Action<ITextArgs> callback)
        {
            m_Bindings[name] = callback;
            if (IsConnected)
            {
                Send(new Dictionary<string, object> { { "Event", name } }, "xsockets.subscribe");
            }
        }

        public void UnBind(string name)
        {
            Action<ITextArgs> callback;
            m_Bindings.TryRemove(name, out callback);
            if (IsConnected)
            {
                Send(new Dictionary<string, object> { { "Event", name } }, "xsockets.unsubscribe");
            }
        }

        public void Send(object obj, string @event)
        {
            Send(obj, @event, null);
        }

        public void Send(object obj, string @event, Action callback)
        {
            var frame = Json.Serialize(new Dictionary<string, object> { { "event", @event }, { "data", Json.Serialize(obj) } });
            lock (m_SendLock)
            {
                m_Socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(frame)), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            }
            callback?.Invoke();
        }

        private void Receive(ClientWebSocket socket)
        {
            var buffer = new byte[8192];
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    using (var message = new MemoryStream())
                    {
                        WebSocketReceiveResult result;
                        do
                        {
                            result = socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
                            message.Write(buffer, 0, result.Count);
                        }
                        while (!result.EndOfMessage);
                        if (result.MessageType == WebSocketMessageType.Close)
                        {
                            break;
                        }
                        var frame = Json.Deserialize<Dictionary<string, object>>(Encoding.UTF8.GetString(message.ToArray()));
                        var args = new TextArgs(frame["data"] as string, frame["event"] as string);
                        Action<ITextArgs> callback;
                        if (args.@event != null && m_Bindings.TryGetValue(args.@event, out callback))
                        {
                            callback(args);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, new TextArgs(ex.GetBaseException().Message, "error"));
            }
            finally
            {
                socket.Dispose();
                OnClose?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
