/*
 * View contract for that page: it takes its presenter and view object, validates, can detach its
 * event handlers, and switches to read-only.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.JobCosting.CrmJobCostingEditor
{
    public interface ICrmJobCostingView : IBaseAsynchronousDataView
    {
        void SetPresenter(ICrmJobCostingPresenter presenter);
        void SetBinding(CrmJobCostingViewObject viewObject);
        void UnbindEvents();
        bool Validate();
        void SetReadOnlyView();
    }
}
