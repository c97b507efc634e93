// Stand-in for XSockets.NET (XSockets.Core): the frame and the event arguments a controller raises.
using System;
using XSockets.Core.Common.Socket;
using XSockets.Core.Common.Socket.Event.Interface;

namespace XSockets.Core.Common.Socket.Event.Interface
{
    /// <summary>A text frame: the event it is sent for and its data (JSON).</summary>
    public interface ITextArgs
    {
        string @event { get; set; }

        string data { get; set; }
    }
}

namespace XSockets.Core.Common.Socket.Event.Arguments
{
    public class TextArgs : ITextArgs
    {
        public TextArgs(string data, string @event)
        {
            this.data = data;
            this.@event = @event;
        }

        public string @event { get; set; }

        public string data { get; set; }
    }

    public class OnClientConnectArgs : EventArgs
    {
        public OnClientConnectArgs(IXSocketController controller)
        {
            Controller = controller;
        }

        public IXSocketController Controller { get; private set; }
    }

    public class OnClientDisconnectArgs : EventArgs
    {
        public OnClientDisconnectArgs(IXSocketController controller)
        {
            Controller = controller;
        }

        public IXSocketController Controller { get; private set; }
    }

    public class OnErrorArgs : EventArgs
    {
        public OnErrorArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
