/*
 * Presenter contract for the ocean carrier editor, with new, save, delete and country lookup
 * commands. HostClosing can veto closing through its ref cancel flag.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
namespace CYRETIX.Sequoia.Client.Core.OceanCarrierEditor
{
    public interface IOceanCarrierEditorPresenter
    {
        ICommand NewCommand { get; set; }
        ICommand SaveCommand { get; set; }
        ICommand DeleteCommand { get; set; }
        ICommand LookupCountryCommand { get; }

        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
