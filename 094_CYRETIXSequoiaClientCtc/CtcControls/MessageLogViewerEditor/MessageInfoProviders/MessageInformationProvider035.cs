/*
 * Constructor-only subclass of CtcMessageInformationProviderBase; the message type, not this
 * class, selects which detail presenter the base resolves.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider035 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider035(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
