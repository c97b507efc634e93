/*
 * Base task view contract with a single HostClosed notification.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    public interface ICtcMovementTaskView
    {
        void HostClosed();
    }
}
