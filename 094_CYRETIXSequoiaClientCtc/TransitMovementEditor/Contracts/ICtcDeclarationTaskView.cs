/*
 * Declaration task view that takes its presenter, with HideAddArrival as its one extra action.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    public interface ICtcDeclarationTaskView : ICtcMovementTaskView
    {
        void SetPresenter(ICtcDeclarationTaskHostPresenter presenter);

        void HideAddArrival();
    }
}
