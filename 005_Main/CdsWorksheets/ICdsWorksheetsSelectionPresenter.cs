/*
 * Presenter for a modal, asynchronously loaded worksheet-selection dialog. Initialize takes the
 * worksheet type, the customer, a grid builder name and a from-worksheet-item flag. Accept and
 * cancel are commands, and HostClosed signals that the window has closed.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.CdsWorksheets
{
    public interface ICdsWorksheetsSelectionPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        void Initialize(string worksheetType, IAccountLookup customer, string gridBuilderName, bool calledFromWorksheetItem);
        ICommand AcceptButtonClickedCommand { get; }
        ICommand CancelChangesCommand { get; }

        void HostClosed();
    }
}
