using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Server.Client.CrmConfigurationService;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    /// <summary>
    /// Wrapper for the client. Each method wraps a client call.
    /// </summary>
    public interface ICrmConfigurationServiceClient : IServiceClient
    {
        IItemFavouritesConfiguration GetItemFavouritesConfiguration();
    }
}
