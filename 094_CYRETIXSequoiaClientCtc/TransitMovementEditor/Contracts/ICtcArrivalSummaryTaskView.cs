/*
 * Arrival task view that also binds a CtcArrivalSummaryViewObject through SetBindingSource.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using ViewObjects;

    public interface ICtcArrivalSummaryTaskView : ICtcArrivalTaskView, ICtcMovementTaskView
    {
        void SetBindingSource(CtcArrivalSummaryViewObject viewObject);
    }
}
