/*
 * Adds no state or overrides; CtcMessageInformationProviderBase resolves this provider's detail
 * presenter by message type, falling back to the TEMP registration.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider029 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider029(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
