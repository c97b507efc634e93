/*
 * Fetches unread messages from Helios and returns zero or more payloads, using an HTTP client that
 * the caller owns and passes in on each call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.UnreadMessageRequestFactory
{
    public interface IUnreadHeliosMessageFetcher
    {
        Task<IEnumerable<HeliosMessagePayload>> InvokeHeliosToFetchUnreadMessages(IHttpClient httpClient);
    }
}
