/*
 * Declares only a constructor; detail-view resolution, caching and teardown come unchanged from
 * CtcMessageInformationProviderBase through the passed Unity container.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider025 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider025(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
