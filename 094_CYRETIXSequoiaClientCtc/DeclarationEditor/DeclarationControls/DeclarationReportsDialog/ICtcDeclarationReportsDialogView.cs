/*
 * View side of the reports dialog. It is linked to its presenter through SetPresenter, hosts a
 * grid and controls the new report button.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface ICtcDeclarationReportsDialogView : IBaseAsynchronousDataView, IViewInfoProvider
    {
        void SetPresenter(ICtcDeclarationReportsDialogPresenter presenter);

        /// <summary>
        /// Typed as object, so callers can pass any control.
        /// </summary>
        void SetGrid(object gridToHost);

        /// <summary>
        /// Disables the new report button.
        /// </summary>
        void DisableNewReportButton();

        void ToggleNewReportButtonVisible(bool isVisible);
    }
}
