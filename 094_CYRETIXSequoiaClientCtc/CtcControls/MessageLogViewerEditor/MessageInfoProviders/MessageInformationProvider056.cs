/*
 * Adds nothing but a type and a constructor; CtcMessageInformationProviderBase does the presenter
 * lookup, initialisation and teardown for it.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider056 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider056(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
