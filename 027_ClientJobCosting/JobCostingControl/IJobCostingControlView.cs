/*
 * View contract that binds a JobCostingControlViewObject, can be made read-only and validated, and
 * raises window closing and closed notifications.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingControl
{
    public interface IJobCostingControlView : IBaseAsynchronousDataView, IViewInfoProvider, INotifyWindowClosing, INotifyWindowClosed, ISequoiaView
    {
        void SetPresenter(IJobCostingControlPresenter presenter);
        void SetViewObject(JobCostingControlViewObject viewObject);
        void SetReadOnlyView();
        bool Validate();
    }
}
