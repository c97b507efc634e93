/*
 * Declares the summary presenter, which exposes its view and receives the main page's view object
 * to display. It has no commands.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.SummaryEditor
{
    public interface IClientRelationshipSummaryPresenter
    {
        IClientRelationshipSummaryView View { get; }
        void SetViewObject(ClientRelationshipMainPageViewObject viewObject);
    }
}
