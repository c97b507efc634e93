/*
 * Empty subclass of CtcMessageInformationProviderBase: the base resolves, caches and tears down
 * the detail presenter, and only the constructor is declared here.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider007 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider007(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
