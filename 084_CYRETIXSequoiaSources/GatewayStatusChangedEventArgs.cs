/*
 * Event arguments holding one GatewayStatus, set by an assembly-internal constructor and read-only
 * to handlers.
 */
using System;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public class GatewayStatusChangedEventArgs : EventArgs
    {
        public GatewayStatus Status { get; private set; }

        internal GatewayStatusChangedEventArgs(GatewayStatus args)
        {
            Status = args;
        }
    }
}
