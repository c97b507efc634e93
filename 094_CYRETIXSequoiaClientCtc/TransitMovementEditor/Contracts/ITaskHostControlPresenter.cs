/*
 * Presenter for the task host control. The caller assigns View, SetupPresenter takes the movement
 * view object, and one command is exposed for adding an arrival task.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ITaskHostControlPresenter
    {
        ITaskHostControl View { get; set; }

        ICommand AddArrivalTaskCommand { get; }

        void SetupPresenter(CtcMovementViewObject viewObject);

        void HostClosed();
    }
}
