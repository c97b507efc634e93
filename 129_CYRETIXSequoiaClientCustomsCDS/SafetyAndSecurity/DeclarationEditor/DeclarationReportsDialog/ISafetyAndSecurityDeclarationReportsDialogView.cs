/*
 * Declares the reports dialog view. It takes its presenter, hosts a grid, and can disable or show
 * and hide the new-report button.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.DeclarationReportsDialog
{
    public interface ISafetyAndSecurityDeclarationReportsDialogView : IBaseAsynchronousDataView, IViewInfoProvider
    {
        void SetPresenter(ISafetyAndSecurityDeclarationReportsDialogPresenter presenter);
        void SetGrid(object gridToHost);
        void DisableNewReportButton();
        void ToggleNewReportButton(bool isVisible);
    }
}
