/*
 * Defines the modal presenter for searching unassigned agent inventory. It has search,
 * double-click, stop and accept-changes commands, and SetupPresenter gives it the JobHeader to
 * work against. It also implements the window-closed notification interface.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    public interface IUnassignedAgentInventorySearchPresenter : IModalDialogPresenter, INotifyWindowClosed
    {
        ICommand SearchCommand { get; }

        ICommand DoubleClickCommand { get; }

        ICommand StopCommand { get; }

        ICommand AcceptChangesCommand { get; }

        void SetupPresenter(JobHeader jobHeader);
    }
}
