using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNote
{
    public interface IReleaseNotePresenter
    {
        ICommand SaveAndPrintCommand { get; }
        ICommand DeliverCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand PrintCommand { get; }
        IReleaseNoteView View { get; }
        IPersistenceController PersistenceController { get; set; }
        void HostClosing(ref bool cancel);
        void HostClosed();

        /// <summary>
        /// Create a Release Note instance from the supplied inventory object and pass it to the view to display
        /// </summary>
        /// <returns>True if creation is successful</returns>
        bool CreateReleaseNote(ErtsInventory ertsInventory);

        /// <summary>
        /// Display an existing release note.  This mode allows existing notes to be delivered, but not modified.
        /// </summary>
        void OpenReleaseNote(ErtsReleaseNote releaseNote);

        /// <summary>
        /// True if this presenter manages the supplied object
        /// </summary>
        bool ManagesObject(object objectToTest);

        bool ShowAsDialog { get; set; }
    }
}
