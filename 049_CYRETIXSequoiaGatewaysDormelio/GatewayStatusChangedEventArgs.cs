/*
 * Event data carrying one GatewayStatus value, set through an internal constructor so only code in
 * this assembly can create it.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    #region using directives

    using System;

    #endregion

    public class GatewayStatusChangedEventArgs : EventArgs
    {
        #region Public Properties

        public GatewayStatus Status { get; private set; }

        #endregion

        #region Constructors and Destructors

        internal GatewayStatusChangedEventArgs(GatewayStatus args)
        {
            this.Status = args;
        }

        #endregion
    }
}
