/*
 * Declares a preview view for a tabular report that loads asynchronously, reports when its window
 * is closing and closed, and hosts a list view. It also shows export state, a progress bar and an
 * XML export option. The presenter and its options are passed in together.
 */
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public interface IExportableTabularReportPreviewView : IBaseAsynchronousDataView, INotifyWindowClosed, INotifyWindowClosing, IViewInfoProvider
    {
        void SetPresenter(IExportableTabularReportPreviewPresenter presenter, IExportableTabularReportPreviewServiceOptions options);
        void SetListView(object hostedView);

        void ShowExporting(bool exporting);

        void ToggleProgressBarControl(bool isVisible);

        void SetProgressBarProgress(int progress);

        void ShowExportToXmlOption();

        /// <summary>
        /// Returns the chosen file name as a string, given a caption, a default name and an
        /// extension.
        /// </summary>
        string GetFileName(string caption, string defaultFileName, string fileExtension);
    }
}
