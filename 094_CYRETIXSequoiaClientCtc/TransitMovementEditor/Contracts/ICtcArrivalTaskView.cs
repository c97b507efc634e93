/*
 * Arrival task view that takes its presenter. Its HostClosed matches the inherited one, so a
 * single method satisfies both.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    public interface ICtcArrivalTaskView : ICtcMovementTaskView
    {
        void SetPresenter(ICtcArrivalTaskPresenter presenter);

        void HostClosed();
    }
}
