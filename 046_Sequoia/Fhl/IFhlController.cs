namespace CYRETIX.Sequoia.Client.Core.Fhl
{
    /// <summary>
    /// Controller interface for retrieving an FHL for a shipment.
    /// </summary>
    public interface IFhlController
    {
        /// <summary>
        /// Sends the FHL.
        /// </summary>
        /// <param name="shipmentReference">The shipment reference.</param>
        void SendFhl(string shipmentReference);
    }
}
