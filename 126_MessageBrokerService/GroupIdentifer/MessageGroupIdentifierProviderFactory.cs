using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.MessageBroker.GroupIdentifer
{
    /// <summary>
    /// Message group identifier provider factory.
    /// </summary>
    public class MessageGroupIdentifierProviderFactory : IMessageGroupIdentifierProviderFactory
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The _unity container.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// The _message provider.
        /// </summary>
        private readonly IMessageProvider m_MessageProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageGroupIdentifierProviderFactory"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        /// <param name="messageProvider">The message provider.</param>
        public MessageGroupIdentifierProviderFactory(IUnityContainer unityContainer, IMessageProvider messageProvider)
        {
            m_UnityContainer = unityContainer;
            m_MessageProvider = messageProvider;
        }

        #region IMessageGroupIdentifierProviderFactory Members

        /// <summary>
        /// Gets the group identifier provider.
        /// </summary>
        /// <param name="ediMessage">The EDI message.</param>
        /// <returns>A <see cref="IMessageGroupIdentifierProvider"/>.</returns>
        public IMessageGroupIdentifierProvider GetProvider(string ediMessage)
        {
            // Get the message info
            var metaData = m_MessageProvider.GetEdiMessageMetaDataFromContent(ediMessage);

            if (metaData == null)
            {
                return null;
            }

            var name = string.IsNullOrEmpty(metaData.MessageSubType) ?
                        metaData.MessageType : string.Format("{0}{1}", metaData.MessageType, metaData.MessageSubType);

            Logger.DebugFormat("Attempting to resolve IMessageGroupIdentifierProvider with name {0}", name);

            // Resolve the provider using the message name
            return m_UnityContainer.Resolve<IMessageGroupIdentifierProvider>(name);
        }

        #endregion
    }
}
