/*
 * Task view contract with a single notification that its host has closed.
 */
namespace CYRETIX.Sequoia.Client.Interface.ConsignmentTask
{
    public interface IConsignmentTaskView
    {
        void HostClosed();
    }
}
