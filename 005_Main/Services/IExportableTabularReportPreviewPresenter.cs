/*
 * Previews tabular reports in a modal dialog, with asynchronous loading and export. Data arrives
 * through delegates: either a function that returns the whole data set, or a paging function that
 * maps a page request to a page result. The view name, captions, dialog size, grid builder and
 * default file name come from the options interface below.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IExportableTabularReportPreviewPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand ExportToFileFormatCommand { get; set; }

        void PreviewReportDialog<TDataSource>(Func<object> reportDataSource, IExportableTabularReportPreviewServiceOptions options) where TDataSource : class;

        void HostClosed();

        /// <summary>
        /// Passed by ref, so the presenter can change cancel and the host sees the new value.
        /// </summary>
        void HostClosing(ref bool cancel);

        bool Closed { get; }

        void ShowExportToXmlOption(Func<string> xmlOutputContents);

        /// <summary>
        /// Provides reporter with server-side paging-enabled data for displaying report
        /// </summary>
        /// <typeparam name="TDataSource">The type of the reporter data source.</typeparam>
        /// <param name="reportDataSource">The report data source.</param>
        /// <param name="options">The options.</param>
        void PreviewReportDialogWithPaging<TDataSource>(Func<PageRequestInfo, PageResult> reportDataSource, IExportableTabularReportPreviewServiceOptions options) where TDataSource : class;
    }

    public interface IExportableTabularReportPreviewServiceOptions
    {
        string ViewName { get; set; }

        string ViewCaption { get; set; }

        string ViewDescription  { get; set; }

        Size DialogSize  { get; set; }

        string GridBuilderName  { get; set; }

        string DefaultFileName { get; set; }

        string TitlebarCaption { get; set; }
    }
}
