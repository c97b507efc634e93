/*
 * Warehouse premises editor presenter contract: commands for new, save, delete and lookups, plus
 * hooks for when the host closes.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.WarehousePremisesEditor
{
    public interface IWarehousePremisesEditorPresenter
    {
        ICommand NewCommand { get; set; }
        ICommand SaveCommand { get; set; }
        ICommand DeleteCommand { get; set; }
        ICommand LookupCountryCommand { get; set; }
        ICommand LookupCdsSupervisingOffice { get; }

        /// <summary>
        /// Passed by reference so the implementation can change the caller's cancel flag.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
