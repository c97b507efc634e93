namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor
{
    /// <summary>
    /// Interface for displaying the list of containers within the single shipment window.
    /// </summary>
    public interface IDisplayShipmentContainerList
    {
        /// <summary>
        /// Hosts the controller containers sub-menu.
        /// </summary>
        void HostContainers(object containersControl);
    }
}
