/*
 * External references page view that takes the common page presenter type and one control to host.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;

    public interface IMovementExternalReferencesPageView
    {
        void SetPresenter(ICtcMovementEditorPagePresenter presenter);

        void SetView(object controlToHost);
    }
}
