/*
 * Behaves exactly like CtcMessageInformationProviderBase; only a constructor is declared, passing
 * the Unity container on for presenter resolution.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider044 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider044(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
