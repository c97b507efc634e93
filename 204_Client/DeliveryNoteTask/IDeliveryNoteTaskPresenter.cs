/*
 * Commands a delivery note task offers its views: create, open, delete, print and email a note,
 * plus removing the task itself.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask
{
    public interface IDeliveryNoteTaskPresenter
    {
        ICommand CreateDeliveryNoteCommand { get; }
        ICommand OpenDeliveryNoteCommand { get; }
        ICommand DeleteDeliveryNoteCommand { get; }
        ICommand PrintDeliveryNoteCommand { get; }
        ICommand EmailDeliveryNoteCommand { get; }
        ICommand RemoveTaskCommand { get; }
    }
}
