/*
 * Returns all the fetchers a caller runs to collect unread Helios messages.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.UnreadMessageRequestFactory
{
    public interface IUnreadHeliosMessageFactory
    {
        IEnumerable<IUnreadHeliosMessageFetcher> GetAllUnreadHeliosMessageFetchers();
    }
}
