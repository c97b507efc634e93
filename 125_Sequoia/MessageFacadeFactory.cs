using System.Text;

using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.EdiMessages.Translators
{
    /// <summary>
    /// Provides a factory for the creation of message translators as defined 
    /// in the MessageFacadeContainer configuration.
    /// </summary>
    public class MessageFacadeFactory
    {
        private const string ContainerName = "MessageFacadeContainer";
        private readonly IUnityContainer m_Container;

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageFacadeFactory"/> class.
        /// </summary>
        public MessageFacadeFactory()
        {
            var unityContainerFactory = new UnityContainerFactory();
            m_Container = unityContainerFactory.GetContainer(ContainerName);
        }

        /// <summary>
        /// Gets an <see cref="IMessageTranslator"/> implementation for the provided <see cref="IEdiMessage"/>.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <returns>A <see cref="IMessageTranslator"/> instance for the instance or
        /// null if no message translator can be found for the provided
        /// message.</returns>
        public IMessageTranslator Get(IEdiMessage instance)
        {
            IMessageTranslator translator = null;

            StringBuilder sb = new StringBuilder(instance.Directory);
            sb.Append(instance.MessageType);
            if (!string.IsNullOrEmpty(instance.MessageSubType))
            {
                sb.Append('-');
                sb.Append(instance.MessageSubType);
            }

            IMessageFacadeProvider facadeProvider = m_Container.GetInstance<IMessageFacadeProvider>(sb.ToString());

            // if not found, fall back on just the message type.
            if (facadeProvider == null)
            {
                facadeProvider = m_Container.GetInstance<IMessageFacadeProvider>(instance.MessageType);
            }

            if (facadeProvider != null)
            {
                translator = facadeProvider.GetMessageFacade(instance);
            }
            
            return translator;
        }
    }
}
