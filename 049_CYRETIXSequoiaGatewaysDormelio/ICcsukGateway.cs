namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    using System;
	using CYRETIX.Sequoia.Gateways.Dormelio.Common;
    
    /// <summary>
    /// Ccsuk gateway interface
    /// </summary>
    public interface ICcsukGateway
    {
        /// <summary>
        /// Occurs when [status changed].
        /// </summary>
        event EventHandler<GatewayStatusChangedEventArgs> StatusChanged;

        /// <summary>
        /// Gets the settings.
        /// </summary>
        ICcsukGatewaySettings Settings { get; }

        /// <summary>
        /// Logs the on.
        /// </summary>
        void LogOn();

        /// <summary>
        /// Sends the message.
        /// </summary>
        /// <param name="cargoMessage">The cargo message.</param>
        /// <returns></returns>
        bool SendMessage(string cargoMessage);

        /// <summary>
        /// Logs the off.
        /// </summary>
        void LogOff();
    }
}
