using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    /// <summary>
    /// Wrapper for the client. Each method wraps a client call.
    /// </summary>
    public interface IConsolidationConfigurationServiceClient : IServiceClient
    {
        IConsolidationConfiguration GetConfiguration(IEntityIdentifier siteIdentifier);
        void SaveConfiguration(IConsolidationConfiguration consolidationConfiguration);
    }
}
