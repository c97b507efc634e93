using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor.MessageInfoProviders
{
	public class AlvMessageInformationProvider : MessageInformationProviderBase
	{
		public AlvMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
		{
		}
	}
}
