using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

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
