/*
 * Turns one HeliosMessagePayload into an HttpRequestMessage that is ready to be sent.
 */
using System.Net.Http;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public interface IHttpRequestMessageBuilder
    {
        HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload);
    }
}
