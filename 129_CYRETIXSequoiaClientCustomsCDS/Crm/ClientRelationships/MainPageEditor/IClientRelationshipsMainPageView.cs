/*
 * Declares the client relationships main page view. It hosts two child views passed as untyped
 * objects, a list and a summary, and takes its presenter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor
{
    public interface IClientRelationshipsMainPageView : IBaseAsynchronousDataView
    {
        void SetPresenter(IClientRelationshipMainPagePresenter presenter);
        void SetListView(object accountRelationshipListView);
        void SetSummaryView(object accountRelationshipSummaryView);
    }
}
