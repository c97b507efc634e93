/*
 * Presenter that keeps the summary view it is given and passes each view object on to that view,
 * which binds its labels to it.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.SummaryEditor
{
	public class ClientRelationshipSummaryPresenter : IClientRelationshipSummaryPresenter
	{
		public IClientRelationshipSummaryView View { get; private set; }

		public ClientRelationshipSummaryPresenter(IClientRelationshipSummaryView view)
		{
			View = view;
		}

		public void SetViewObject(ClientRelationshipMainPageViewObject viewObject)
		{
			View.SetBindingSource(viewObject);
		}
	}
}
