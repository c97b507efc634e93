/*
 * Distinct provider type whose only member is a constructor passing the container to
 * CtcMessageInformationProviderBase, which supplies Initialise, GetMessageDetailView and TearDown.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider019 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider019(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
