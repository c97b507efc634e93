/*
 * Exposes the commands a collection note task offers its views: create, open, delete, print and
 * email a note, plus removing the task.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask
{
    public interface ICollectionNoteTaskPresenter
    {
        ICommand CreateCollectionNoteCommand { get; }
        ICommand OpenCollectionNoteCommand { get; }
        ICommand DeleteCollectionNoteCommand { get; }
        ICommand PrintCollectionNoteCommand { get; }
        ICommand EmailCollectionNoteCommand { get; }
        ICommand RemoveTaskCommand { get; }
    }
}
