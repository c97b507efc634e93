/*
 * Thin provider: it forwards the Unity container to CtcMessageInformationProviderBase and
 * overrides nothing, so its detail view comes from the base lookup by message type.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider028 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider028(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
