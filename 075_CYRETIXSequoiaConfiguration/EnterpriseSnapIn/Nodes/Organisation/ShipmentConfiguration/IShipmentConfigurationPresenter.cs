/*
 * Contract for a presenter that exposes a shipment configuration view object and a call to save
 * it.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ShipmentConfiguration
{
    public interface IShipmentConfigurationPresenter
    {
        ShipmentConfigurationViewObject ViewObject { get; }

        void SaveShipmentConfiguration();
    }
}
