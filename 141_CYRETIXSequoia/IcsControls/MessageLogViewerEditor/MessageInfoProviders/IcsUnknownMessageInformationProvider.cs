/*
 * Provider that adds nothing to IcsMessageInformationProviderBase, passing the Unity container on
 * and exposing the base behaviour as IIcsMessageInformationProvider.
 */
using CYRETIX.Sequoia.Client.Ics.IcsMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class IcsUnknownMessageInformationProvider : IcsMessageInformationProviderBase, IIcsMessageInformationProvider
    {
        public IcsUnknownMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
