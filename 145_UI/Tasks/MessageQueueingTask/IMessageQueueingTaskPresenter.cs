/*
 * Message queue task presenter that exposes its view as an object and fetches queues on request.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
    public interface IMessageQueueingTaskPresenter : IInstallTask, INotifyPropertyChanged
    {
        object ViewObject { get; }
        void FetchMessageQueues();
    }

    /// <summary>
    /// None is the first member, so a default value means no action.
    /// </summary>
    public enum MessageQueueActionType
    {
        None,
        Create,
        Delete
    }
}
