using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Mpe.Helios.Interfaces;

namespace CYRETIX.Sequoia.Mpe.Helios
{
    /// <summary>
    /// The toast notification handler
    /// </summary>
    public partial class ToastNotificationHandler : IToastNotificationHandler
    {
        #region Statics

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Private Fields

        private readonly IUserServiceClient m_UserServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private Guid m_ConversationId = new Guid("504127B6-6091-491E-9B1A-79BA93C57DE4");

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ToastNotificationHandler"/> class.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="lookupService">The lookup service.</param>
        public ToastNotificationHandler(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets the conversation identifier.
        /// </summary>
        /// <value>
        ///     The conversation identifier.
        /// </value>
        public Guid ConversationId => m_ConversationId;

        #endregion

        #region Public Interface

        /// <summary>
        /// Processes the connection status message.
        /// </summary>
        /// <param name="messagePayload">The message payload.</param>
        public void ProcessConnectionStatusMessage(HeliosMessagePayload messagePayload)
        {
            switch (messagePayload.MessageAction)
            {
                case "WebsocketDisconnected":
                    HandleWebsocketDisconnected(messagePayload);
                    break;
                case "WebsocketRtorlelixed":
                    HandleWebsocketReconnected();
                    break;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the lookup value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns></returns>
        private int GetLookupValue(string key, int defaultValue)
        {
            var lookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>($"Key = '{key}'");
            if (lookup == null)
            {
                return defaultValue;
            }

            int output;
            if (int.TryParse(lookup.Value, out output))
            {
                return output;
            }

            return defaultValue;
        }

        /// <summary>
        /// Gets the lookup value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns></returns>
        private string GetLookupValue(string key, string defaultValue)
        {
            var lookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>($"Key = '{key}'");
            if (lookup == null)
            {
                return defaultValue;
            }

            return lookup.Value;
        }

        #endregion
    }
}
