/*
 * Presenter contract for the job costing control: it exposes its view, an Open entry point, a
 * settable Save command and host closing hooks.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingControl
{
    public interface IJobCostingControlPresenter : IBaseAsynchronousDataViewPresenter
    {
        IJobCostingControlView View { get; }
        void Open();
        ICommand Save { get; set; }
        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
