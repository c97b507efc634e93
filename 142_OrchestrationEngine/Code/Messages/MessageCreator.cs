/*
 * Builds an outbound EDI message for a process URI and fills it from a business object. The
 * constructor loads a named Unity container of character sets once. Each CreateMessage call picks
 * a character set from that container, asks a message provider for a message of the URI's type and
 * optional subtype, and then hands the message to a populator chosen by a factory. The business
 * object itself is loaded through the caller's persistence manager only when the message is
 * populated.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages
{
    public class MessageCreator
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set once in the constructor and read on every character set lookup, where registrations
        /// are looked up by name using the host or the gateway name.
        /// </summary>
        Microsoft.Practices.Unity.IUnityContainer m_CharacterSetContainer;

        public MessageCreator()
        {
            ConfigureAndLoadUnityContainer();
        }

        public IEdiMessage CreateMessage(ProcessUri processUri, BusinessObjectSummary messageInformationSource, FensaFen.Persistence.PersistenceManager persistenceManager) 
        {
            IEdiCharacterSet messageCharacterSet = GetMessageCharacterSet(processUri);
            IMessageProvider messageProvider = new EdiMessageProvider();
            
            Logger.DebugFormat("Creating message type [{0}] sub type [{1}]", processUri.MessageTypeName, processUri.MessageSubTypeName);

            // Type and subtype names are upper-cased with the invariant culture, so lowercase
            // names in the URI still match; a null or empty subtype uses the overload that takes
            // only the type.
            IEdiMessage newMessage = string.IsNullOrEmpty(processUri.MessageSubTypeName) ?
                messageProvider.CreateMessageFromType(messageCharacterSet, processUri.MessageTypeName.ToUpper(System.Globalization.CultureInfo.InvariantCulture)) :
                messageProvider.CreateMessageFromType(messageCharacterSet, processUri.MessageTypeName.ToUpper(System.Globalization.CultureInfo.InvariantCulture), processUri.MessageSubTypeName.ToUpper(System.Globalization.CultureInfo.InvariantCulture));
            
            PopulateMessage(newMessage, messageInformationSource, persistenceManager);
            
            return newMessage;
        }

        private void PopulateMessage(IEdiMessage newMessage, BusinessObjectSummary messageInformationSource, FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            // The factory picks a populator from both the new message and the source summary.
            IMessagePopulator messagePopulator = new MessagePopulatorFactory().GetMessagePopulator(newMessage, messageInformationSource);

            // A missing populator is reported with the message's runtime type instead of failing
            // later on a null call.
            if(messagePopulator == null)
                throw new OrchestrationEngineException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.CanNotFindAPopulatorForMessageOfTypeX, newMessage.GetType()));

            // The business object is fetched here, through the persistence manager the caller
            // passed in.
            messagePopulator.PopulateMessage(newMessage, messageInformationSource.GetBusinessObject(persistenceManager));
        }

        private void ConfigureAndLoadUnityContainer()
        {
            UnityContainerFactory unityContainerFactory = new UnityContainerFactory();
            m_CharacterSetContainer = unityContainerFactory.GetContainer(Constants.CharacterSetContainerName);
        }

        private IEdiCharacterSet GetMessageCharacterSet(ProcessUri processUri)
        {
            // Default used when neither name has a registration in the container.
            IEdiCharacterSet resolvedEdiCharacterSet = new EdiCharacterSetB();

            // The gateway name is the second lookup key, tried only after the host.
            var cbBankCode = processUri.GatewayName;

            // The host is tried first; if both the host and the gateway have registrations, the
            // host's character set wins.
            if (m_CharacterSetContainer.CanResolve<CYRETIX.Sequoia.EdiMessages.IEdiCharacterSet>(processUri.Host))
            {
                Logger.DebugFormat("Resolving IEdiCharacterSet using [{0}]", processUri.Host);
                resolvedEdiCharacterSet = m_CharacterSetContainer.Resolve<CYRETIX.Sequoia.EdiMessages.IEdiCharacterSet>(processUri.Host);
            }
            else if (m_CharacterSetContainer.CanResolve<CYRETIX.Sequoia.EdiMessages.IEdiCharacterSet>(cbBankCode))
            {
                Logger.DebugFormat("Resolving IEdiCharacterSet using [{0}]", cbBankCode);
                resolvedEdiCharacterSet = m_CharacterSetContainer.Resolve<CYRETIX.Sequoia.EdiMessages.IEdiCharacterSet>(cbBankCode);
            }

            Logger.DebugFormat("[{0}] resolved", resolvedEdiCharacterSet.Name);

            return resolvedEdiCharacterSet;
        }
    }
}
