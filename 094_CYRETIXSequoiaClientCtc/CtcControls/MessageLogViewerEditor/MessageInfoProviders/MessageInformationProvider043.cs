/*
 * Forwards its container to CtcMessageInformationProviderBase and keeps Initialise,
 * GetMessageDetailView and TearDown unchanged, so it behaves exactly as the base.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider043 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider043(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
