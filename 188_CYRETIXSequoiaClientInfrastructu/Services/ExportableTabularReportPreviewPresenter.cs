/*
 * Shows a modal preview of tabular report data in a grid, loads that data on background workers,
 * and lets the user export the grid, or an optional XML payload, to a file. There are two entry
 * points. The paged one calls a page callback repeatedly and gathers the rows into one binding
 * list; the other calls a single data callback once. Each entry point resolves and builds a grid
 * presenter, starts the background load, then blocks in the modal dialog. Completion handlers bind
 * the data to the grid, clear busy state and refresh the export command's enabled state. Failures
 * show an error view whose retry replays the stored load action, and the Closed flag makes worker
 * callbacks stop touching the view once the host has closed.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Regions;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    ///     A basic modal preview dialog with output options provided by
    ///     the SequoiaEntityGridView of its ListView.
    /// </summary>
    public class ExportableTabularReportPreviewPresenter : IExportableTabularReportPreviewPresenter
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates every background worker used here, for both loading and exporting.
        /// </summary>
        private readonly WrappedBackgroundWorkerProvider m_WrappedBackgroundWorkerProvider;
        /// <summary>
        /// Set by each preview call; supplies the grid builder name and the default export file
        /// name.
        /// </summary>
        private IExportableTabularReportPreviewServiceOptions m_Options;
        private readonly IExportableTabularReportPreviewView m_View;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IProcessWrapper m_ProcessWrapper;
        private readonly IUnityContainer m_Container;
        /// <summary>
        /// Stays null until a preview builds the grid; CanExport relies on that to keep exporting
        /// disabled until then.
        /// </summary>
        private ISequoiaEntityGridPresenter m_ListPresenter;        
        /// <summary>
        /// The binding source handed to the grid; HostClosed disposes whichever one this field
        /// holds last.
        /// </summary>
        private BindingSource m_BindingSource;   
        /// <summary>
        /// True from the start of a file export until its worker completes; HostClosing uses it to
        /// block closing during that time.
        /// </summary>
        private bool m_Exporting;

        /// <summary>
        /// Invoked on the worker thread once per page, with page numbers rising from 1.
        /// </summary>
        private Func<PageRequestInfo, PageResult> m_PagedResultDataSource;
        private IBackgroundWorker m_BackgroundWorker;
        /// <summary>
        /// The last page number requested; reset to 0 before each paged load and incremented before
        /// each request.
        /// </summary>
        private int m_PageNumber;
        /// <summary>
        /// Collects the rows of every page; the binding source wraps it, but it reaches the grid
        /// only after the last page.
        /// </summary>
        private BindingList<object> m_BindingList;

        /// <summary>
        /// The load that retry replays; whichever preview method ran last sets it.
        /// </summary>
        private Action m_RetryCommandAction;
        /// <summary>
        /// Set only by ShowExportToXmlOption; the XML export case invokes it to get the payload.
        /// </summary>
        private Func<string> m_XmlOutputContents;

        /// <summary>
        /// Set once by HostClosed; background callbacks check it and then return without touching
        /// the view.
        /// </summary>
        public bool Closed
        {
            get; private set;
        }
                
        public object View
        {
            get { return m_View; }
        }

        /// <summary>
        /// Region manager is not used by this view
        /// </summary>
        public IRegionManager RegionManager { get; set; }    

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Command that should be invoked when an individual export to file format button has
        /// been selected
        /// </summary>
        public ICommand ExportToFileFormatCommand { get; set; }

        /// <summary>
        /// Invokes the retry command
        /// </summary>
        /// <remarks>
        /// If the data retrieval had an error, the view that is shown provides a retry option
        /// </remarks>
        public ICommand RetryCommand { get; private set; }

        public ExportableTabularReportPreviewPresenter(
            IUnityContainer container,            
            IExportableTabularReportPreviewView view,            
            IDelegateCommandFactory delegateCommandFactory,            
            IFileSystemFactory fileSystemFactory,
            IProcessWrapper processWrapper
            )
        {            
            m_Container = container;
            m_View = view;
            m_FileSystemFactory = fileSystemFactory;
            m_ProcessWrapper = processWrapper;
            m_WrappedBackgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

            // RaiseCanExecuteChanged casts this command to DelegateCommand<ExportToType>, so the
            // factory must return that type or the cast throws.
            ExportToFileFormatCommand = delegateCommandFactory.CreateDelegateCommand<ExportToType>(ExportReport, CanExport);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// The export type is ignored, so all formats are enabled or disabled together: enabled
        /// once a grid exists and is not busy.
        /// </summary>
        private bool CanExport(ExportToType arg)
        {
            return m_ListPresenter != null && !m_ListPresenter.IsBusy;
        }

        /// <summary>
        /// Enables option for printing xml payload directly
        /// </summary>
        /// <param name="xmlOutputContents">Function that provides output xml directly</param>
        public void ShowExportToXmlOption(Func<string> xmlOutputContents)
        {
            // The payload source is stored before the option appears, so the XML export case has
            // something to invoke.
            m_XmlOutputContents = xmlOutputContents;
            m_View.ShowExportToXmlOption();
        }

        /// <summary>
        /// Previews a tabular report, retrieving data based on a data source
        /// that pages the result            
        /// </summary>
        /// <typeparam name="TDataSource">Type used for data source presenter</typeparam>
        /// <param name="reportDataSource">Call to retrieve report data, provided a <c>PageRequestInfo</c></param>
        /// <param name="options">Options for filtering report data.</param>
        public void PreviewReportDialogWithPaging<TDataSource>(Func<PageRequestInfo, PageResult> reportDataSource, IExportableTabularReportPreviewServiceOptions options) where TDataSource : class
        {
            m_PagedResultDataSource = reportDataSource;

            var modalDialogService = m_Container.Resolve<IModalDialogService>();

            m_Options = options;

            m_View.SetPresenter(this, m_Options);
            SetupListPresenter<TDataSource>(m_Options.GridBuilderName);
            // In the paged path the grid view is attached before any data arrives, so an empty
            // grid shows beside the progress bar.
            m_View.SetListView(m_ListPresenter.View);

            // show progress bar control for web queries that could take awhile with simple grid b/c no other indication that load is happening
            m_View.ToggleProgressBarControl(true);

            // A fresh list per preview call; the binding source wraps it, but the grid gets it
            // only in pageDataDoWorkCompleted.
            m_BindingList = new BindingList<object>();
            m_BindingSource = new BindingSource { DataSource = m_BindingList };

            // Retry reruns the whole paged load, which clears the list and starts again at page 1.
            m_RetryCommandAction = PageDataAsync;

            PageDataAsync();
            
            object resultSet;
            // The dialog blocks here while the load runs on the worker; its output is discarded,
            // and GetDialogOutput returns null anyway.
            modalDialogService.ShowDialog(this, out resultSet);
        }

        /// <summary>
        /// Marking the grid busy makes CanExport false, so export stays disabled from the start of
        /// the load until completion clears the flag.
        /// </summary>
        private void PageDataAsync()
        {
            m_BindingList.Clear();
            m_PageNumber = 0;
             
            m_ListPresenter.IsBusy = true;
            m_BackgroundWorker = m_WrappedBackgroundWorkerProvider
                                    .GetBackgroundWorker(pageDataDoWork, pageDataDoWorkCompleted);            
            m_BackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Loops until a result reports IsLastPage. For example, a source whose third page is the
        /// last one is called with PageNumber 1, 2 and 3. Closed is checked after each request
        /// returns, so closing the dialog stops further requests once the current request finishes.
        /// </summary>
        private void pageDataDoWork(object obj, DoWorkEventArgs e)
        {
            PageResult result;
            
            do
            {
                m_PageNumber++;
                Logger.Debug(x => x.Message("Retrieving data on background thread..."));
                result = m_PagedResultDataSource.Invoke(new PageRequestInfo {PageNumber = m_PageNumber});
                Logger.Debug(x => x.Message("Data retrieved."));

                if(Closed)
                {
                    return;
                }

                // could strongly type result set, but cannot predict anyway (in most cases, all kinds of classes are joined so won't be able to strongly type
                foreach (var item in (List<object>)result.Results)
                {
                    m_BindingList.Add(item);
                }
                
                if(!Closed)
                {
                    // The percentage is taken from the page result as is; it is not computed here.
                    m_View.SetProgressBarProgress(result.ProgressPercentage);
                }
                
            } while (!result.IsLastPage);
        }

        /// <summary>
        /// On error the grid stays busy, so CanExport remains false until a retry succeeds.
        /// </summary>
        private void pageDataDoWorkCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            if(Closed)
            {
                return;
            }

            if (e.Error != null)
            {
                Logger.Error(x => x.Message("An unexpected error occurred.").Exception(e.Error));

                ShowErrorView();
                return;
            }

            // Rows become visible only now, after every page has arrived; clearing busy and then
            // raising CanExecuteChanged enables the export buttons.
            m_ListPresenter.DataSource = m_BindingSource;
            m_ListPresenter.IsBusy = false;

            m_View.ToggleProgressBarControl(false);
            RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Flexible for different patterns of retrieving data
        /// </summary>
        /// <typeparam name="TDataSource">Type used for data source presenter</typeparam>
        /// <param name="reportDataSource">Call to retrieve report data</param>
        /// <param name="options">Options for filtering report data.</param>
        public void PreviewReportDialog<TDataSource>(Func<object> reportDataSource, IExportableTabularReportPreviewServiceOptions options) where TDataSource : class
        {
            // Need to set busy so that concurrent operations wait for this to finish
            m_View.IsBusy = true;

            var modalDialogService = m_Container.Resolve<IModalDialogService>();

            m_Options = options;

            // Failures while setting up, such as resolving or building the grid presenter, are
            // shown as the error view, and the dialog still opens so the user can retry.
            try
            {
                m_View.SetPresenter(this, m_Options);
                SetupListPresenter<TDataSource>(m_Options.GridBuilderName);

                // The lambda captures the same callback, so a retry invokes reportDataSource
                // again.
                m_RetryCommandAction = () => GetDataAsync(reportDataSource);

                GetDataAsync(reportDataSource);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unhandled error was caught and should be shown to the user").Exception(ex));
                ShowErrorView();
            }
           
            object resultSet;
            modalDialogService.ShowDialog(this, out resultSet);
        }

        /// <summary>
        /// The error state is cleared before the stored load is replayed, so the view leaves its
        /// error display.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            m_View.IsError = false;
            m_RetryCommandAction.Invoke();
        }

        /// <summary>
        /// One error view serves setup failures and load failures in both preview paths.
        /// </summary>
        private void ShowErrorView()
        {
            m_View.ShowError(ErrorCodes.PrintPreviewFormGeneralError, "fetching report data", "Failure fetching report data", "Retry");
        }        

        /// <summary>
        /// Called with a Func&lt;object&gt;, so TDataSource here is inferred as object, not as the
        /// grid type the preview was given.
        /// </summary>
        private void GetDataAsync<TDataSource>(Func<TDataSource> reportDataSource) where TDataSource : class
        {
            var backgroundWorker = m_WrappedBackgroundWorkerProvider
                                    .GetBackgroundWorker((sender, args) => data_dowork(args, reportDataSource), data_dowork_completed<TDataSource>);
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread; the value goes through e.Result to the completion handler,
        /// and any exception from the callback arrives there as e.Error.
        /// </summary>
        private void data_dowork<TDataSource>(DoWorkEventArgs e, Func<TDataSource> reportDataSource) where TDataSource : class
        {
            Logger.Debug(x => x.Message("Retrieving data on background thread..."));
            e.Result = reportDataSource.Invoke();
            Logger.Debug(x => x.Message("Data retrieved."));
        }

        /// <summary>
        /// Whatever object the callback returned is wrapped in a new binding source and bound to
        /// the grid. Failures during binding are caught and shown as the error view instead of
        /// propagating.
        /// </summary>
        private void data_dowork_completed<TDataSource>(object obj, RunWorkerCompletedEventArgs e) where TDataSource : class
        {
            try
            {
                if(Closed)
                {
                    return;
                }

                if (e.Error != null)
                {
                    Logger.Error(x => x.Message("An unexpected error occurred.").Exception(e.Error)); 

                    ShowErrorView();
                    return;
                }

                Logger.Debug(x => x.Message("Setting up binding source"));
                // Reassigning the field makes HostClosed dispose this latest binding source.
                m_BindingSource = new BindingSource { DataSource = e.Result };            
                Logger.Debug(x => x.Message("Setting data source on list presenter"));
                m_ListPresenter.DataSource = m_BindingSource;                    
                Logger.Debug(x => x.Message("Setting list on hosting view"));
                // Unlike the paged path, the grid view is attached only after its data is bound.
                m_View.SetListView(m_ListPresenter.View);

                Logger.Debug(x => x.Message("All done - resetting view"));
                m_View.ShowExporting(false);
                RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error was caught when retrieving data and should be shown to the user").Exception(ex));
                ShowErrorView();
            }
        }

        /// <summary>
        /// Makes bound controls query CanExport again; called after loading finishes and whenever
        /// the exporting status changes.
        /// </summary>
        private void RaiseCanExecuteChanged()
        {
            var executableCommand = (DelegateCommand<ExportToType>)ExportToFileFormatCommand;
            executableCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The typed grid presenter is built by builder name before it is stored, so CanExport and
        /// the view only ever see a built grid.
        /// </summary>
        private void SetupListPresenter<TDataSource>(string gridBuilderName) where TDataSource : class
        {
            var listPresenter = m_Container.Resolve<ISequoiaEntityGridPresenter<TDataSource>>();
            listPresenter.BuildGrid(gridBuilderName);      
            m_ListPresenter = listPresenter;
        }

        public object GetDialogOutput()
        {
            return null;
        }

        /// <summary>
        /// Maps the type to a dialog caption and an extension; for example, Excel gives "Microsoft
        /// Excel File..." and "xlsx". XML is written here on the calling thread, every other type
        /// goes to ExportAsync, and an unknown value throws ArgumentOutOfRangeException.
        /// </summary>
        private void ExportReport(ExportToType type)
        {
            var defaultFileName = m_Options.DefaultFileName;

            var fileExtension = String.Empty;
            var caption = String.Empty;

            switch (type)
            {
                case ExportToType.Html:                                        
                    caption = "HTML File...";
                    fileExtension = "HTML";
                    break;
                case ExportToType.Pdf:
                    caption = "PDF File...";
                    fileExtension = "PDF";
                    break;
                case ExportToType.Excel:                    
                    caption = "Microsoft Excel File...";
                    fileExtension = "xlsx";
                    break;
                case ExportToType.RichText:                    
                    caption = "Rich Text File...";
                    fileExtension = "RTF";
                    break;
                case ExportToType.PlainText:                    
                    caption = "Text File...";
                    fileExtension = "TXT";
                    break;                
                case ExportToType.Xml:
                    // The payload is produced before the file name is asked for, so it is built
                    // even when the user cancels.
                    var xmlContents = m_XmlOutputContents.Invoke();
                    caption = "XML File...";
                    fileExtension = "XML";
                    ExportToXml(caption, defaultFileName, fileExtension, xmlContents);
                    return;          
                default:
                    throw new ArgumentOutOfRangeException("type");
            }

            ExportAsync(caption, defaultFileName, fileExtension);
        }

        private void ExportToXml(string caption, string defaultFileName, string fileExtension, string xmlPayload)
        {
            var fileName = m_View.GetFileName(caption, defaultFileName, fileExtension);

            if (string.IsNullOrEmpty(fileName))
            {
                // user cancelled
                return;
            }

            var file = m_FileSystemFactory.GetFileWrapper(fileName);
            file.WriteAllText(xmlPayload);
            
            // After writing, the saved file is started as a process by its path.
            m_ProcessWrapper.Start(new ProcessStartInfo(fileName));
        }

        /// <summary>
        /// The exporting status is set before the worker starts, so closing is blocked for the
        /// whole export. The grid presenter's ExportTo receives the caption, default name and
        /// extension on the worker thread.
        /// </summary>
        private void ExportAsync(string caption, string defaultFileName, string fileExtension)
        {                       
            var backgroundWorker = m_WrappedBackgroundWorkerProvider
                                    .GetBackgroundWorker((sender, args) => { Logger.Debug(x => x.Message("Exporting to external file format...")); m_ListPresenter.ExportTo(caption, defaultFileName, fileExtension); Logger.Debug(x => x.Message("Done exporting to external file format.")); }, 
                                                         (sender, args) => 
                                                         {
                                                             if(Closed)
                                                             {
                                                                 return;
                                                             }

                                                             // Clearing the flag lets the host close again and
                                                             // updates the export command and the view.
                                                             SetExportingStatus(false);
                                                         });

            SetExportingStatus(true);
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Order: the flag first, so the command requery and the view both see the new value.
        /// </summary>
        private void SetExportingStatus(bool exporting)
        {
            m_Exporting = exporting;
            RaiseCanExecuteChanged();

            m_View.ShowExporting(exporting);
        }

        /// <summary>
        /// Cancels closing while an export runs; otherwise cancel is left as the host passed it.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_Exporting)
            {
                cancel = true;
            }
        }

        /// <summary>
        /// Closed is set last, after the grid is notified and the binding source disposed; worker
        /// callbacks still pending then return early, and the paged loop stops after its current
        /// request.
        /// </summary>
        public void HostClosed()
        {
            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
            }

            if (m_BindingSource != null)
            {
                m_BindingSource.Dispose();
            }

            Closed = true;
        }
    }
}
