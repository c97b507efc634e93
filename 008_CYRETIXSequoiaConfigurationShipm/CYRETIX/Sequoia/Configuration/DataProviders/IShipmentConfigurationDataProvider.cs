using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.DataProviders
{
    /// <summary>
    /// Reads and saves the enterprise shipment configuration
    /// </summary>
    public interface IShipmentConfigurationDataProvider
    {
        IShipmentConfigurationData GetEnterpriseConfiguration();

        void SaveEnterpriseConfiguration(IShipmentConfigurationData shipmentConfigurationData);
    }
}
