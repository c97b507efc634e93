/*
 * Message queue task view: accepts its presenter, shows error text and disables its controls.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
    public interface IMessageQueueTaskView
    {
        void SetPresenter(IMessageQueueingTaskPresenter presenter);
        void DisplayError(string errorMessage);
        void DisableControls(bool isDisabled);
    }
}
