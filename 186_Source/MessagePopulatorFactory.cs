using System;

using Microsoft.Practices.Unity;

using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine;

namespace CYRETIX.Sequoia.EdiMessages.Populators
{
    /// <summary>
    /// Factory implementation to create message populators and edi message populators depending on the message and the information source
    /// </summary>
    public class MessagePopulatorFactory : IMessagePopulatorFactory
    {
        [NonSerialized]
        private IUnityContainer m_UnityContainer;

        /// <summary>
        /// Property get to get the unity container
        /// </summary>
        public IUnityContainer UnityContainer
        {
            get
            {
                if (m_UnityContainer == null)
                {
                    m_UnityContainer = new UnityContainerFactory().GetContainer(EdiMessagePopulatorConstants.MessagePopulatorContainer);
                }

                return m_UnityContainer;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public MessagePopulatorFactory()
        {
        }

        /// <summary>
        /// Constructor for the MessagePopulatorFactory component
        /// </summary>
        /// <param name="unityContainer">IUnityContainer</param>
        public MessagePopulatorFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer.CreateChildContainer();
            m_UnityContainer.LoadConfigurationFiles(EdiMessagePopulatorConstants.MessagePopulatorContainer);
        }

        /// <summary>
        /// Returns the corresponding IMessagePopulator implementation depending on the MessageType and information source
        /// </summary>
        /// <typeparam name="TInformationSource">type of the information source</typeparam>
        /// <param name="ediMessage">IEdiMessage</param>
        /// <param name="informationSource">information source</param>
        /// <exception cref="ArgumentException">if the message or the information source are not valid</exception>
        /// <returns>IMessagePopulator</returns>
        public IMessagePopulator GetMessagePopulator<TInformationSource>(IEdiMessage ediMessage, TInformationSource informationSource)
        {
            Check.ArgumentNotNull(ediMessage, "ediMessage");

            string messagePopulatorKey;
            if (informationSource is BusinessObjectSummary)
            {
                messagePopulatorKey = ediMessage.MessageType + ediMessage.MessageSubType + "-" + Type.GetType(((BusinessObjectSummary)(object)informationSource).BusinessObjectType).Name;
            }
            else
            {
                messagePopulatorKey = ediMessage.MessageType + ediMessage.MessageSubType + "-" + informationSource.GetType().Name;
            }

            return UnityContainer.GetInstance<IMessagePopulator>(messagePopulatorKey);
        }

        /// <summary>
        /// Returns the corresponding IEdiMessagePopulator implementation depending on the MessageType and information source
        /// </summary>
        /// <typeparam name="TInformationSource">type of the information source</typeparam>
        /// <param name="ediMessage">IEdiMessage</param>
        /// <param name="informationSource">information source</param>
        /// <exception cref="ArgumentException">if the message or the information source are not valid</exception>
        /// <returns>IEdiMessagePopulator</returns>
        public IEdiMessagePopulator GetEdiMessagePopulator<TInformationSource>(IEdiMessage ediMessage, TInformationSource informationSource)
        {
            Check.ArgumentNotNull(ediMessage, "ediMessage");

            string messagePopulatorKey = ediMessage.MessageType + ediMessage.MessageSubType + "-" + informationSource.GetType().Name;

            return UnityContainer.GetInstance<IEdiMessagePopulator>(messagePopulatorKey);
        }
    }
}
