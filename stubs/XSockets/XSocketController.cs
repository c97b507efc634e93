// Stand-in for XSockets.NET (XSockets.Core): the controller base. One controller stands for one client connection; the server
// (XSocketServerContainer) that accepts the client attaches its Socket and calls Opened, Subscribe, Unsubscribe and Closed.
// Controllers that are open can be found by their subscriptions and sent frames (see XSocketHelper).
using System;
using System.Collections.Generic;
using System.Linq;
using XSockets.Core.Common.Socket;
using XSockets.Core.Common.Socket.Event.Arguments;
using XSockets.Core.Common.Socket.Event.Interface;
using XSockets.Core.XSocket.Model;

namespace XSockets.Core.Common.Socket
{
    public interface IXSocketController
    {
        Guid ClientGuid { get; }
    }

    /// <summary>The client connection a controller writes its frames to.</summary>
    public interface ISocketWrapper
    {
        void Send(ITextArgs textArgs);
    }
}

namespace XSockets.Core.XSocket.Model
{
    public class XSubscriptions
    {
        public string Event { get; set; }

        public string Alias { get; set; }
    }
}

namespace XSockets.Core.XSocket
{
    /// <summary>The events a controller's client has subscribed to.</summary>
    public class XSubscriptionRepository
    {
        private readonly List<XSubscriptions> m_Subscriptions = new List<XSubscriptions>();

        /// <summary>The names of the events subscribed to.</summary>
        public IEnumerable<string> GetAll()
        {
            lock (m_Subscriptions)
            {
                return m_Subscriptions.Select(s => s.Event).ToList();
            }
        }

        public bool Contains(string @event)
        {
            lock (m_Subscriptions)
            {
                return m_Subscriptions.Any(s => string.Equals(s.Event, @event, StringComparison.OrdinalIgnoreCase));
            }
        }

        internal void Add(XSubscriptions subscription)
        {
            lock (m_Subscriptions)
            {
                if (!m_Subscriptions.Any(s => string.Equals(s.Event, subscription.Event, StringComparison.OrdinalIgnoreCase)))
                {
                    m_Subscriptions.Add(subscription);
                }
            }
        }

        internal void Remove(XSubscriptions subscription)
        {
            lock (m_Subscriptions)
            {
                m_Subscriptions.RemoveAll(s => string.Equals(s.Event, subscription.Event, StringComparison.OrdinalIgnoreCase));
            }
        }
    }

    public abstract class XSocketController : IXSocketController
    {
        private static readonly List<XSocketController> OpenControllers = new List<XSocketController>();

        protected XSocketController()
        {
            ClientGuid = Guid.NewGuid();
            Subscriptions = new XSubscriptionRepository();
        }

        public event EventHandler<OnClientConnectArgs> OnOpen;

        public event EventHandler<OnClientConnectArgs> OnReopen;

        public event EventHandler<OnClientDisconnectArgs> OnClose;

        public event EventHandler<OnErrorArgs> OnError;

        public Guid ClientGuid { get; set; }

        public XSubscriptionRepository Subscriptions { get; private set; }

        /// <summary>The client connection; without one, frames sent to this controller go nowhere.</summary>
        public ISocketWrapper Socket { get; set; }

        /// <summary>The controllers of the open connections.</summary>
        internal static IList<XSocketController> Open
        {
            get
            {
                lock (OpenControllers)
                {
                    return OpenControllers.ToList();
                }
            }
        }

        /// <summary>Called by the host when the client has connected (<paramref name="reopened"/>: connected again).</summary>
        public void Opened(bool reopened = false)
        {
            lock (OpenControllers)
            {
                if (!OpenControllers.Contains(this))
                {
                    OpenControllers.Add(this);
                }
            }
            var handler = reopened ? OnReopen : OnOpen;
            handler?.Invoke(this, new OnClientConnectArgs(this));
        }

        /// <summary>Called by the host when the client has disconnected.</summary>
        public void Closed()
        {
            lock (OpenControllers)
            {
                OpenControllers.Remove(this);
            }
            OnClose?.Invoke(this, new OnClientDisconnectArgs(this));
        }

        public void Subscribe(XSubscriptions subscription)
        {
            Subscriptions.Add(subscription);
        }

        public void Unsubscribe(XSubscriptions subscription)
        {
            Subscriptions.Remove(subscription);
        }

        /// <summary>The open controllers of type <typeparamref name="T"/> whose clients subscribed to <paramref name="event"/>.</summary>
        public IEnumerable<T> GetSubscribersReadOnly<T>(string @event) where T : XSocketController
        {
            return Open.OfType<T>().Where(c => c.Subscriptions.Contains(@event)).ToList().AsReadOnly();
        }

        /// <summary>Called by the server when a frame from the client could not be handed to this controller.</summary>
        internal void Failed(Exception exception)
        {
            OnError?.Invoke(this, new OnErrorArgs(exception));
        }

        public virtual void Send(ITextArgs textArgs)
        {
            try
            {
                Socket?.Send(textArgs);
            }
            catch (Exception exception)
            {
                OnError?.Invoke(this, new OnErrorArgs(exception));
            }
        }
    }
}
