/*
 * Presenter contract for the removal-data import modal dialog: commands for depositor lookup,
 * accepting changes and getting the data source, plus setup and host-closed hooks.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.Services;


namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportWarehouseRemovalDataEditor
{
    public interface IImportWarehouseRemovalDataPresenter : IModalDialogPresenter
    {
        ICommand LookupDepositorCommand { get; }        
        ICommand AcceptChangesCommand { get; }
        /// <summary>
        /// Unlike the other two commands, this one has a setter.
        /// </summary>
        ICommand GetDataSourceCommand { get; set; }
        void Setup();
        void HostClosed();
    }
}
