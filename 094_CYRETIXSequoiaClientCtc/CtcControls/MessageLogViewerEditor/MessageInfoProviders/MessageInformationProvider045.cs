/*
 * No overrides here: Initialise, the cached GetMessageDetailView and TearDown all come from
 * CtcMessageInformationProviderBase, using the container passed through.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider045 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider045(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
