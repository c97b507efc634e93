// Written for the build: the factory the message log viewer asks for the information provider of a message type; the module
// registers one provider per type by name ("ACC", "REJ", ...) and one without a name for the types it does not know.
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class CdsMessageInformationProviderFactory : CdsMessage.ICdsMessageInformationProviderFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public CdsMessageInformationProviderFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public CdsMessage.ICdsMessageInformationProvider GetMessageInformationProvider(string messageType)
        {
            return !string.IsNullOrEmpty(messageType) && m_UnityContainer.IsRegistered<CdsMessage.ICdsMessageInformationProvider>(messageType)
                ? m_UnityContainer.Resolve<CdsMessage.ICdsMessageInformationProvider>(messageType)
                : m_UnityContainer.Resolve<CdsMessage.ICdsMessageInformationProvider>();
        }
    }
}
