/*
 * Declaration task view that also binds a CtcDeclarationSummaryViewObject through
 * SetBindingSource.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using ViewObjects;

    public interface ICtcDeclarationSummaryTaskView : ICtcDeclarationTaskView, ICtcMovementTaskView
    {
        void SetBindingSource(CtcDeclarationSummaryViewObject viewObject);
    }
}
