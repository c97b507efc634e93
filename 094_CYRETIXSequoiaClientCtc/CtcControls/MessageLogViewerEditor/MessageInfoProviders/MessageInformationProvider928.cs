/*
 * Inherits all provider behaviour from CtcMessageInformationProviderBase unchanged; its
 * constructor just forwards the Unity container used to resolve detail presenters.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider928 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider928(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
