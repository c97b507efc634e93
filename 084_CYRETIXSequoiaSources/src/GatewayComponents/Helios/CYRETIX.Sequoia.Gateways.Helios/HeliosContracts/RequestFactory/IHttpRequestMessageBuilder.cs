using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.Events;
using System.Net.Http;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public interface IHttpRequestMessageBuilder
    {
        HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload);
    }
}
