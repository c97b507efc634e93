/*
 * Builds a single HttpRequestMessage from a payload and a list of DocumentDetail entries that
 * describe the documents it carries.
 */
using System.Collections.Generic;
using System.Net.Http;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public interface IHttpRequestWithAttachmentsMessageBuilder
    {
        HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload, IList<DocumentDetail> documentMetaData);
    }
}
