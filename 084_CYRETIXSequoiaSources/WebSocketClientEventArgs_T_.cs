/*
 * Generic event data carrying one value. Its constructor and Args getter are internal, so only
 * this assembly can create or read it.
 */
using System;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public class WebSocketClientEventArgs <T> : EventArgs
    {
        internal WebSocketClientEventArgs(T args)
        {
            Args = args;
        }

        internal T Args { get; private set; }
    }
}
