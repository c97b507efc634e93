/*
 * Unloading remarks task view that also binds a CtcUnloadingRemarksSummaryViewObject through
 * SetBindingSource.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using ViewObjects;

    public interface ICtcUnloadingRemarksSummaryTaskView : ICtcUnloadingRemarksTaskView, ICtcMovementTaskView
    {
        void SetBindingSource(CtcUnloadingRemarksSummaryViewObject viewObject);
    }
}
