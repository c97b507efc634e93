/*
 * Builds an HttpRequestMessage from a payload together with a stream whose content the request
 * carries.
 */
using System.IO;
using System.Net.Http;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public interface IHttpRequestStreamMessageBuilder
    {
        HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload, Stream stream);
    }
}
