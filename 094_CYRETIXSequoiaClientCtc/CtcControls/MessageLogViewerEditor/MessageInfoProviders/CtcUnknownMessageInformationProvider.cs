/*
 * Fallback provider that adds nothing to CtcMessageInformationProviderBase: it passes the Unity
 * container straight through and relies wholly on the base behaviour.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class CtcUnknownMessageInformationProvider : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public CtcUnknownMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
