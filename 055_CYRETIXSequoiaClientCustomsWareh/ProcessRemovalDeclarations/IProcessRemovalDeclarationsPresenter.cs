/*
 * Presenter contract for the process removal declarations modal dialog, combining modal and
 * asynchronous presenter roles with a settable begin-process command and a processing method.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ProcessRemovalDeclarations
{
    public interface IProcessRemovalDeclarationsPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand BeginProcessCommand { get; set; }
        void ProcessStockRemovals();
    }
}
