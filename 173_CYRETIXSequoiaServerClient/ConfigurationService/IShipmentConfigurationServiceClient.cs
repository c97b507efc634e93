using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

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
