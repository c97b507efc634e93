/*
 * Selection presenter for collection or delivery notes. It has a settable view and settable
 * create, open, delete and double-click commands. Its entry point opens the selection for a parent
 * identifier and a NoteTypeEnum, and it has host closing hooks that take cancel by ref.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public interface ICollectionDeliveryNoteSelectionPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICollectionDeliveryNoteSelectionView View { get; set; }

        ICommand CreateNewCommand { get; set; }

        ICommand OpenCommand { get; set; }

        ICommand DeleteCommand { get; set; }

        ICommand DoubleClickCommand { get; set; }

        void OpenSelectionPresenter(IEntityIdentifier parentIdentifier, NoteTypeEnum noteType);

        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
