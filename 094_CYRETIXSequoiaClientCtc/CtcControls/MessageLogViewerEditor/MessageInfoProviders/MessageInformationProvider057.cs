/*
 * Relies entirely on CtcMessageInformationProviderBase, to which its constructor passes the Unity
 * container; the base chooses the detail presenter by message type.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider057 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider057(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
