/*
 * Contracts for the modal dialog that creates an NCTS declaration from a movement. The presenter
 * sets itself as the view's Presenter, shows the dialog for a given NctsMovement, and on OK opens
 * a declaration editor.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationCreation
{
    public interface INctsDeclarationCreationPresenter : IModalDialogPresenter
    {
        ICommand CreateNewDeclarationCommand { get; }
        ICommand ProcedureTypeChangedCommand { get; }
        /// <summary>
        /// The implementation opens the editor only when the result is OK.
        /// </summary>
        MessageDialogResult ShowDialog(NctsMovement movementRecordToCreateFrom);
        void HostClosed();
        void OnFirstShown();
    }
    public interface INctsDeclarationCreationView : INotifyWindowClosed, IViewInfoProvider
    {
        INctsDeclarationCreationPresenter Presenter { get; set; }

        bool Validate();
        void ApplyListBuilder(IListBuilder listBuilder);
        void SetupBindings(BindingSource bindingSource);
        void SetProcedureBinding(BindingSource bindingSource);
        /// <summary>
        /// Receives the procedure-type binding source's Count after the list is refilled.
        /// </summary>
        void RefreshProcedureTypeList(int itemCount);
     }
}
