/*
 * Declares the contracts for creating an arrival from an NctsMovement. The presenter offers a
 * create command, shows a modal dialog for a given movement and returns its result, and is told
 * when its host closes. The view points back to its presenter, validates its input, and receives a
 * list builder and a binding source to bind to.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalCreation
{
    public interface INctsArrivalCreationPresenter : IModalDialogPresenter
    {
        ICommand CreateNewArrivalCommand { get; }
        MessageDialogResult ShowDialog(NctsMovement movementRecordToCreateFrom);
        void HostClosed();
    }
    public interface INctsArrivalCreationView : INotifyWindowClosed, IViewInfoProvider
    {
        INctsArrivalCreationPresenter Presenter { get; set; }

        bool Validate();
        void ApplyListBuilder(IListBuilder listBuilder);
        void SetupBindings(BindingSource bindingSource);
     }
}
