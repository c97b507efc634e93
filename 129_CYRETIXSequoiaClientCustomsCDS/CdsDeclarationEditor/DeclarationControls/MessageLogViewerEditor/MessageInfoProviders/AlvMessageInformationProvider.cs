/*
 * Declares a CDS message information provider that adds nothing to its base class and only passes
 * the Unity container to the base constructor.
 */
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor.MessageInfoProviders
{
	public class AlvMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
	{
		public AlvMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
		{
		}
	}
}
