/*
 * Adds no behaviour of its own: it passes the Unity container to IcsMessageInformationProviderBase
 * and exposes it as IIcsMessageInformationProvider.
 */
using CYRETIX.Sequoia.Client.Ics.IcsMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProviderIe3A50 : IcsMessageInformationProviderBase, IIcsMessageInformationProvider
    {
        public MessageInformationProviderIe3A50(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
