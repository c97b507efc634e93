using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    /// <summary>
    /// Wrapper for the client. Each method wraps a client call.
    /// </summary>
    public interface ICcsukConfigurationServiceClient : IServiceClient
    {
        bool GetIsAirlineExportFallbackEnabled();

        void SetIsAirlineExportFallbackEnabled(bool isEnabled);
    }
}
