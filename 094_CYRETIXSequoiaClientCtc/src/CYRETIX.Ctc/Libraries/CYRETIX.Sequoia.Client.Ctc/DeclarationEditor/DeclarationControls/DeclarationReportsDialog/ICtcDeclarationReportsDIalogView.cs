/*
 * View contract for the reports dialog: an asynchronous data view plus a way to receive its
 * presenter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    public interface ICtcDeclarationReportsDialogView : IBaseAsynchronousDataView
    {
        void SetPresenter(ICtcDeclarationReportsDialogPresenter presenter);
    }
}
