/*
 * Provides a socket client that does nothing. The provider ignores the url and origin and returns
 * a fresh StubXSocketClient on every call. That client reports itself connected and handshaken at
 * all times, and every open, close, bind, send and trigger method returns without effect. Its
 * events are never raised, so code written against IXSocketClient can run with no server behind
 * it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Server.Client.XSockets;
using XSockets.Client40.Common.Interfaces;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter.ImplementationStubs
{
    public class StubXSocketClientProvider : IXSocketClientProvider
    {
        /// <summary>
        /// No connection is attempted and no instance is reused; the arguments are not read.
        /// </summary>
        public IXSocketClient GetXSocketClient(string url, string origin)
        {
            return new StubXSocketClient();
        }
    }

    public class StubXSocketClient : IXSocketClient
    {
        /// <summary>
        /// A new empty list on each call, so callers see no subscriptions and changes to the
        /// returned list are not kept.
        /// </summary>
        public IList<ISubscription> GetBindings()
        {
            return new List<ISubscription>();
        }

        /// <summary>
        /// Open and Close leave IsConnected and IsHandshakeDone unchanged, both still true.
        /// </summary>
        public void Open()
        {
           
        }

        public void Close()
        {
            
        }

        public void Bind(string name)
        {
            
        }

        /// <summary>
        /// Callbacks passed to Bind, One and Many are never stored or invoked, so code waiting on
        /// them receives no message.
        /// </summary>
        public void Bind(string name, Action<XSockets.Client40.Common.Event.Interface.ITextArgs> callback)
        {
            
        }

        public void Bind(string name, Action<XSockets.Client40.Common.Event.Interface.ITextArgs> callback, Action<XSockets.Client40.Common.Event.Interface.ITextArgs> confirmCallback)
        {
            
        }

        public void One(string name, Action<XSockets.Client40.Common.Event.Interface.ITextArgs> callback)
        {
            
        }

        public void One(string name, Action<XSockets.Client40.Common.Event.Interface.ITextArgs> callback, Action<XSockets.Client40.Common.Event.Interface.ITextArgs> confirmCallback)
        {
            
        }

        public void Many(string name, uint limit, Action<XSockets.Client40.Common.Event.Interface.ITextArgs> callback)
        {
            
        }

        public void Many(string name, uint limit, Action<XSockets.Client40.Common.Event.Interface.ITextArgs> callback, Action<XSockets.Client40.Common.Event.Interface.ITextArgs> confirmCallback)
        {
            
        }

        public void UnBind(string name)
        {
            
        }

        /// <summary>
        /// Payloads are discarded, and the overloads that take a callback never run it.
        /// </summary>
        public void Send(string payload)
        {
            
        }

        public void Send(string payload, Action callback)
        {
            
        }

        public void Send(XSockets.Client40.Common.Event.Interface.ITextArgs payload)
        {
            
        }

        public void Send(XSockets.Client40.Common.Event.Interface.ITextArgs payload, Action callback)
        {
            
        }

        public void Send(XSockets.Client40.Common.Event.Interface.IBinaryArgs payload)
        {
            
        }

        public void Trigger(XSockets.Client40.Common.Event.Interface.ITextArgs payload)
        {
            
        }

        public void Trigger(XSockets.Client40.Common.Event.Interface.ITextArgs payload, Action callback)
        {
            
        }

        public void Send(object obj, string @event)
        {
            
        }

        public void Send(object obj, string @event, Action callback)
        {
            
        }

        public void Trigger(object obj, string @event)
        {
            
        }

        public void Trigger(object obj, string @event, Action callback)
        {
            
        }

        public void Trigger(XSockets.Client40.Common.Event.Interface.IBinaryArgs payload)
        {
            
        }

        /// <summary>
        /// Serializer, ClientInfo and FireOnMessageForUnboundEvents keep whatever is assigned, but
        /// nothing in this class reads them.
        /// </summary>
        public IXSocketJsonSerializer Serializer { get; set; }
        public IClientInfo ClientInfo { get; set; }

        public bool IsConnected
        {
            get { return true; }
        }

        public bool IsHandshakeDone
        {
            get { return true; }
        }

        public bool FireOnMessageForUnboundEvents { get; set; }
        /// <summary>
        /// Socket and Url have private setters that this class never calls, so both stay null.
        /// </summary>
        public XSockets.Client40.Common.Interfaces.ISocketWrapper Socket { get; private set; }
        public string Url { get; private set; }

        #pragma warning disable 67
        /// <summary>
        /// These events are declared to satisfy the interface; no method here raises them, so
        /// subscribers are never called.
        /// </summary>
        public event EventHandler<XSockets.Client40.Common.Event.Arguments.TextArgs> OnMessage;
        public event EventHandler<XSockets.Client40.Common.Event.Arguments.BinaryArgs> OnBlob;
        public event EventHandler OnOpen;
        public event EventHandler OnClose;
        public event EventHandler<XSockets.Client40.Common.Event.Arguments.TextArgs> OnError;
        public event EventHandler<XSockets.Client40.Common.Event.Arguments.BinaryArgs> OnPong;
        public event EventHandler<XSockets.Client40.Common.Event.Arguments.BinaryArgs> OnPing;
    }
}
