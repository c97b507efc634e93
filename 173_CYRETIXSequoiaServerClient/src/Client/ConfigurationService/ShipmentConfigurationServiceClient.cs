using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Server.Client.ShipmentConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.ShipmentConfigurationService;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    /// <summary>
    /// Wrapper for the client. Each method wraps a client call.
    /// </summary>
    public interface IShipmentConfigurationServiceClient : IServiceClient
    {
        void SaveEnterpriseConfiguration(IShipmentEnterpriseConfiguration configuration);
        IShipmentEnterpriseConfiguration GetEnterpriseConfiguration();
    }
}
