/*
 * Presenter contract for the imported removals editor, an asynchronous data view presenter that
 * opens a removal data header by identifier and exposes commands for saving, deleting files and
 * rows, toggling hold state and running customer, country, CPC and currency lookups.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals
{
    public interface IImportedRemovalsPresenter : IBaseAsynchronousDataViewPresenter
    {
        IImportedRemovalsView View { get; }        
        ICommand SaveCommand { get; }
        ICommand DeleteFileCommand { get; }
        ICommand DeleteRestoreRowCommand { get; }
        ICommand ToggleHoldState { get; }
        ICommand LookupCustomerCommand { get; }
        ICommand LookupDestinationCountryCommand { get; }
        ICommand LookupCpcCommand { get; }
        ICommand LookupWarehouseCurrencyCommand { get; }
        void Open(IEntityIdentifier removalDataHeaderIdentifier);
        /// <summary>
        /// The flag is passed by reference so the presenter can veto the close.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
        void NotificationHiddenByUser();
    }
}
