/*
 * Adds a queue-refresh call to the general install task contract.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
    public interface IMessageQueueingTaskPresenter : IInstallTask
    {
        void FetchMessageQueues();
    }
}
