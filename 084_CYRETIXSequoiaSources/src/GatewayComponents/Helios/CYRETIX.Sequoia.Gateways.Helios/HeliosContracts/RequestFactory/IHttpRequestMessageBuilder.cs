/*
 * Declares the one method every builder in this document implements: turning a
 * HeliosMessagePayload into an HttpRequestMessage.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using System.Net.Http;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public interface IHttpRequestMessageBuilder
    {
        HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload);
    }
}
