/*
 * Declares the templates page view, which hosts a list view and takes its presenter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.Templates
{
    public interface ITemplatesView : IBaseAsynchronousDataView
    {
        void SetListView(object viewToHost);
        void SetPresenter(ITemplatesPresenter presenter);
    }
}
