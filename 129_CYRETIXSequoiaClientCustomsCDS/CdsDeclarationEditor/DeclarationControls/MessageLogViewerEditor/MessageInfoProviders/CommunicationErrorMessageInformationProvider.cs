/*
 * Declares a CDS message information provider with no members of its own, whose constructor just
 * forwards the Unity container to the base class.
 */
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor.MessageInfoProviders
{
	public class CommunicationErrorMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
	{
		public CommunicationErrorMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
		{
		}
	}
}
