/*
 * Declares the reports dialog view, which hosts a grid and has a new-report button that can be
 * disabled, shown or hidden.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationReports
{
    public interface IIcsDeclarationReportsDialogView : IBaseAsynchronousDataView, IViewInfoProvider
    {
        void SetPresenter(IIcsDeclarationReportsDialogPresenter presenter);

        void SetGrid(object gridToHost);

        void DisableNewReportButton();

        void ToggleNewReportButton(bool isVisible);
    }
}
