/*
 * Presenter contract for the UnLocation editor, with new, save, delete and country lookup
 * commands, a port code check that returns a bool, and host close hooks.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
namespace CYRETIX.Sequoia.Client.Core.UnlocationEditor
{
    public interface IUnLocationEditorPresenter
    {
        ICommand NewCommand { get; set; }
        ICommand SaveCommand { get; set; }
        ICommand DeleteCommand { get; set; }
        ICommand LookupCountryCommand { get; set; }

        bool ValidatePortCode(string portCode);

        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
