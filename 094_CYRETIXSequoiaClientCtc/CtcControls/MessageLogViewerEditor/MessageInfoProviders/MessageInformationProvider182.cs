/*
 * Only a constructor that passes the container on; presenter lookup, entity-based initialisation
 * and teardown are inherited from CtcMessageInformationProviderBase.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProvider182 : CtcMessageInformationProviderBase, ICtcMessageInformationProvider
    {
        public MessageInformationProvider182(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
