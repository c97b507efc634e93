/*
 * Documents page view that takes the common page presenter type and one untyped control to host,
 * and inherits the asynchronous data view members.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface IMovementDocumentsPageView : IBaseAsynchronousDataView
    {
        void SetPresenter(ICtcMovementEditorPagePresenter presenter);

        void SetView(object controlToHost);
    }
}
