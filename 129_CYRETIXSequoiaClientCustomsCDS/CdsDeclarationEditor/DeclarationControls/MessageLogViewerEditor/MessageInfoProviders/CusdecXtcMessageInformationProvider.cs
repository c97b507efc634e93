/*
 * Declares a CDS message information provider that adds nothing to its base class and only passes
 * the Unity container to the base constructor.
 */
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor.MessageInfoProviders
{
	public class CusdecXtcMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
	{
		public CusdecXtcMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
		{
		}
	}
}
