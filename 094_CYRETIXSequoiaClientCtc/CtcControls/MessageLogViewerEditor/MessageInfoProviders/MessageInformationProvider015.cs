/*
 * Inherits every behaviour from CtcMessageInformationProviderBase; the constructor hands the Unity
 * container to the base, which does all presenter resolution.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider015 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider015(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
