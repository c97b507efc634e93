/*
 * Static-data editor presenter contract for supervising offices. It exposes its data source as a
 * plain object, along with new, save, delete and country lookup commands and the host close hooks.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
namespace CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor
{
    public interface IQuasalixSupervisingOfficeEditorPresenter : IStaticDataEditorPresenter
    {
        object DataSource { get; }
        ICommand NewCommand { get; set; }
        ICommand SaveCommand { get; set; }
        ICommand DeleteCommand { get; set; }
        ICommand LookupCountryCommand { get; }

        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
