/*
 * View contract for the declaration reports dialog: it takes its presenter and a grid object to
 * host, and controls the new report and FSD report buttons.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    /// <summary>
    /// Provides the contract implemented by the Declaration Reports view.
    /// </summary>
    public interface IDeclarationReportsDialogView : IBaseAsynchronousDataView, IViewInfoProvider
    {
        void SetPresenter(IDeclarationReportsDialogPresenter presenter);

        void SetGrid(object gridToHost);

        /// <summary>
        /// This takes no flag, unlike ToggleNewReportButton, whose flag sets visibility.
        /// </summary>
        void DisableNewReportButton();

        void ToggleNewReportButton(bool isVisible);

        void ToggleFsdReportButton(bool isVisible);
    }
}
