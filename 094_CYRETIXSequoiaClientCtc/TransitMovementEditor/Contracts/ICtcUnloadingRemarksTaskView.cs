/*
 * Unloading remarks task view that takes its presenter; a single HostClosed method satisfies both
 * declarations.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    public interface ICtcUnloadingRemarksTaskView : ICtcMovementTaskView
    {
        void SetPresenter(ICtcUnloadingRemarksTaskPresenter presenter);

        void HostClosed();
    }
}
