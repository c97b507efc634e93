// Written for the build: the IUnreadHeliosMessageFetcher implementations that HeliosGatewayController runs (through
// IUnreadHeliosMessageFactory) once its web socket is up, to pick up the Helios messages that arrived while the gateway was
// not listening; no file of the first commit holds them. They read Helios' lists of unread messages into the response classes
// that came without their callers (HeliosContracts/UnreadMessage.cs) and turn each unread message into the notification
// request that the CDS message processing engine (022) sends for an unread-message event, for the fetch handlers to get it.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.UnreadMessageRequestFactory
{
    public class UnreadCdsMessageFetcher : IUnreadHeliosMessageFetcher
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(UnreadCdsMessageFetcher));
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;

        public UnreadCdsMessageFetcher(IHeliosConfigurationReader heliosConfigurationReader)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
        }

        public async Task<IEnumerable<HeliosMessagePayload>> InvokeHeliosToFetchUnreadMessages(IHttpClient httpClient)
        {
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetUnreadNotifications");
            var response = await httpClient.GetAsync(uri);
            if (!response.IsSuccessStatusCode)
            {
                Logger.Error(x => x.Message("Status Code: [{0}] when fetching unread CDS notifications on URI: [{1}]", (int)response.StatusCode, uri));
                return Enumerable.Empty<HeliosMessagePayload>();
            }

            var unreadNotifications = JsonConvert.DeserializeObject<GetUnreadNotificationsResponse>(await response.Content.ReadAsStringAsync());
            return unreadNotifications.UnreadMessages.SelectMany(unreadMessage => unreadMessage.MessageIds.Select(messageId =>
            {
                var payload = new HeliosMessagePayload
                {
                    CommunicationType = MessageCommunicationType.Notification,
                    MessageAction = "GetMessageByLrnAndId",
                    HeliosMessageId = messageId,
                    MessageType = HeliosMessageType.Cds
                };
                payload.AddMetaDataValue("LocalReferenceNumber", unreadMessage.LocalReferenceNumber);
                return payload;
            })).ToList();
        }
    }

    public class UnreadCcsukMessageFetcher : IUnreadHeliosMessageFetcher
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(UnreadCcsukMessageFetcher));
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;

        public UnreadCcsukMessageFetcher(IHeliosConfigurationReader heliosConfigurationReader)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
        }

        public async Task<IEnumerable<HeliosMessagePayload>> InvokeHeliosToFetchUnreadMessages(IHttpClient httpClient)
        {
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetUnreadCcsukNotifications");
            var response = await httpClient.GetAsync(uri);
            if (!response.IsSuccessStatusCode)
            {
                Logger.Error(x => x.Message("Status Code: [{0}] when fetching unread CCSUK notifications on URI: [{1}]", (int)response.StatusCode, uri));
                return Enumerable.Empty<HeliosMessagePayload>();
            }

            var unreadNotifications = JsonConvert.DeserializeObject<GetUnreadCcsukNotificationsResponse>(await response.Content.ReadAsStringAsync());
            return unreadNotifications.MessageIds.Select(messageId => new HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.Notification,
                MessageAction = "GetCcsukMessageById",
                HeliosMessageId = messageId,
                MessageType = HeliosMessageType.Ccsuk
            }).ToList();
        }
    }
}
