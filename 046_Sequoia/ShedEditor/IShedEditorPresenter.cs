/*
 * Presenter contract for the shed editor. It has settable new, save, delete, country and airport
 * lookup commands and host close hooks, and it exposes its persistence controller read-only.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.ShedEditor
{
    public interface IShedEditorPresenter
    {
        ICommand NewCommand { get; set; }
        ICommand SaveCommand { get; set; }
        ICommand DeleteCommand { get; set; }
        ICommand LookupCountryCommand { get; set; }
        ICommand LookupAirportCommand { get; set; }

        IPersistenceController PersistenceController { get; }

        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
