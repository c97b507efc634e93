/*
 * Drives a dialog that lists the stored report documents for one declaration and lets the user
 * request a new report, preview selected reports, or email them as PDF attachments. The
 * constructor wires the commands, the grid and an event subscription. SetPresenter must then be
 * called with the declaration identifier and local reference number, which starts a background
 * fetch of document metadata whose non-user documents fill the binding list behind the grid. A
 * report-generated event for the same declaration runs that fetch again on the view's thread, and
 * a failed fetch shows an error view whose retry command repeats it. Emailing downloads each
 * selected document into a temp folder and hands the file paths to the email provider; HostClosed
 * removes the subscription and closes the grid presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using IPrismEventAggregator = Microsoft.Practices.Composite.Events.IEventAggregator;
using PrismSubscriptionToken = Microsoft.Practices.Composite.Events.SubscriptionToken;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationReports
{
    public class IcsDeclarationReportsDialogPresenter : IIcsDeclarationReportsDialogPresenter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IIcsDeclarationReportsDialogView m_View;
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private IDocumentStoreServiceClient m_DocumentStoreServiceClient;
        private readonly ISequoiaEntityGridPresenter<IcsDeclarationReportsListViewObject> m_ListPresenter;
        private readonly BindingList<IcsDeclarationReportsListViewObject> m_BindingList;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IPdfDocumentFileManager m_PdfDocumentFileManager;
        private readonly IMessageBoxService m_MessageBoxService;
        private IEntityIdentifier m_IcsDeclarationIdentifier;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEmailProvider m_EmailProvider;
        private IList<IDocumentMetaData> m_ReportDocumentsToPrintEmail;
        private readonly IPrismEventAggregator m_EventAggregator;
        private Action m_RetryDelegate;
        private PrismSubscriptionToken m_EventToken;
        private string m_LocalReferenceNumber;
        /// <summary>
        /// One logger per class, named after the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates the client on first use and caches it in the field, so later fetches and
        /// downloads reuse the same instance.
        /// </summary>
        private IDocumentStoreServiceClient DocumentStoreServiceClient
        {
            get
            {
                return m_DocumentStoreServiceClient ??
                       (m_DocumentStoreServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>());
            }
        }

        /// <summary>
        /// Same lazy caching as DocumentStoreServiceClient; only the new-report handler uses this
        /// client.
        /// </summary>
        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                return m_IcsDeclarationServiceClient ??
                       (m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>());
            }
        }

        public object View
        {
            get { return m_View; }
        }

        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand RetryCommand { get; set; }
        public ICommand NewReportCommand { get; set; }
        public ICommand ViewPrintCommand { get; set; }
        public ICommand EmailCommand { get; set; }

        public IcsDeclarationReportsDialogPresenter(IPdfDocumentFileManager pdfDocumentFileManager,
            IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService,
            IServiceClientFactory serviceClientFactory,
            ISequoiaEntityGridPresenter<IcsDeclarationReportsListViewObject> listPresenter, 
            IIcsDeclarationReportsDialogView view,
            IDelegateCommandFactory delegateCommandFactory, IPrismEventAggregator eventAggregator,
            IEmailProvider emailProvider, IFileSystemFactory fileSystemFactory)
        {
            m_PdfDocumentFileManager = pdfDocumentFileManager;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_View = view;
            m_EventAggregator = eventAggregator;
            m_FileSystemFactory = fileSystemFactory;
            m_EmailProvider = emailProvider;
            m_ListPresenter = listPresenter;
            // Must run before the DoubleClickCommand assignment below, because ViewPrintCommand is
            // still null until CreateCommands sets it.
            CreateCommands(delegateCommandFactory);
            m_View.SetPresenter(this);
            m_MessageBoxService = messageBoxService;
            m_ReportDocumentsToPrintEmail = new List<IDocumentMetaData>();
            m_ListPresenter.BuildGrid("grid://icsDeclarationReportsGridBuilder");
            m_ListPresenter.DoubleClickCommand = ViewPrintCommand;
            // The grid is bound once through a BindingSource, and later fetches change this list
            // in place, so the grid updates without DataSource being reassigned.
            m_BindingList = new BindingList<IcsDeclarationReportsListViewObject>();
            BindingSource bindingSource = new BindingSource(m_BindingList, null);
            m_ListPresenter.DataSource = bindingSource;
            m_View.SetGrid(m_ListPresenter.View);
            // The token is kept in m_EventToken so HostClosed can unsubscribe.
            BindToEvents();
        }

        private void BindToEvents()
        {
            m_EventToken = m_EventAggregator.GetEvent<IcsDeclarationReportGeneratedEvent>()
                .Subscribe(IcsDeclarationReportGeneratedHandler);
        }


        private void IcsDeclarationReportGeneratedHandler(IEntityIdentifier obj)
        {
            // Reacts only to events for the declaration this dialog shows, and marshals the
            // refetch onto the view's control thread.
            if (obj.Id == m_IcsDeclarationIdentifier.Id)
                ((Control) m_View).SafeInvokeAsync(x => FetchReportsAsync());
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            NewReportCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewReportCommandHandler);
            ViewPrintCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewPrintCommandHandler);
            EmailCommand = delegateCommandFactory.CreateDelegateCommand<object>(EmailCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void NewReportCommandHandler(object obj)
        {
            try
            {    
                // The button stays disabled until a successful fetch calls
                // ToggleNewReportButton(true).
                m_View.DisableNewReportButton();
                IcsDeclarationServiceClient.GenerateIcsDeclarationReport(m_LocalReferenceNumber, false);
                // The grid is not refreshed here; it reloads when the generated event for this
                // declaration arrives.
                m_MessageBoxService.Alert(Resources.IcsDeclarationReportsDialogPresenterNewReportCaption,
                                  Resources.IcsDeclarationReportsDialogPresenterNewReportInstruction,
                                  Resources.IcsDeclarationReportsDialogPresenterNewReportMessage);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred whilst trying to GenerateIcsDeclarationReport").Exception(e));
                // After logging, the exception is rethrown to whoever invoked the command.
                throw;
            }
        }

        private void EmailCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            if (selectedRows == null || !selectedRows.Any())
            {
                m_MessageBoxService.Alert(Resources.IcsDeclarationReportCaption, Resources.IcsDeclarationPrintReportAction,
                    Resources.IcsDeclarationReportsEmailReportMessage);
                return;
            }

            // Rows without metadata are dropped, and the result is stored in the field that
            // GetGeneratedTempFileNames reads, so it must be set before EmailReports runs.
            m_ReportDocumentsToPrintEmail =
                selectedRows.Where(x => x.MetaData != null).Select(x=>x.MetaData).ToList();

            EmailReports();
        }

        private void EmailReports()
        {
            // Starts as an empty list so the log message in the catch can still join names if
            // CreateTempReportFiles throws.
            IList<string> fileNames = new List<string>();
            try
            {
                //Create temp files to email
                fileNames = CreateTempReportFiles();

                // If no selected row had a downloadable document, no email is created and no
                // message is shown.
                if (fileNames == null || !fileNames.Any())
                    return;

                m_EmailProvider.CreateEmailWithAttachments(fileNames);
            }
            catch(Exception ex)
            {
                Logger.Error(
                    x => x.Message("Unexpected exception occurred attempting to email ICS2 ENS reports with filenames [{0}]", string.Join(",", fileNames)).Exception(ex));
                // Unlike the new-report handler, failures here are logged and shown to the user
                // instead of being rethrown.
                m_MessageBoxService.Alert(Resources.IcsDeclarationPrintReportCaption,
                    "Unexpected exception occurred when attempting to email ICS2 ENS reports",
                    "Unexpected exception occurred when attempting to email ICS2 ENS reports. Please check the log for details.");
            }
        }

        /// <summary>
        /// Works out every target path first, then downloads each document to its path, returning
        /// the paths in the dictionary's enumeration order.
        /// </summary>
        private IList<string> CreateTempReportFiles()
        {
            IList<string> fileNames = new List<string>();

            var tempFileNames = GetGeneratedTempFileNames();
            if (!tempFileNames.Any())
                return fileNames;

            foreach (var tempFileName in tempFileNames)
            {
                GeneratePdf(tempFileName.Key, tempFileName.Value); 
                fileNames.Add(tempFileName.Value);
            }
            return fileNames;
        }

        private IDictionary<Guid, string> GetGeneratedTempFileNames()
        {
            IDictionary<Guid, string> tempFileNames = new Dictionary<Guid, string>();
            foreach (var metaData in m_ReportDocumentsToPrintEmail)
            {
                var fileName = GenerateFilename(metaData.Name);
                // The name check ignores case, so "Report.pdf" and "report.PDF" count as the same
                // file.
                if (tempFileNames.Values.Contains(fileName, StringComparer.OrdinalIgnoreCase))
                {
                    // On a clash, the document id is appended to the base name: a second
                    // "Report.pdf" becomes "Report_<id>.pdf" in the same folder.
                    fileName = GenerateFilename(PathWrapper.ChangeExtension(metaData.Name, null) + "_" + metaData.Id);
                }
                // Keyed by document id, so a repeated id makes Add throw; EmailReports catches and
                // reports that.
                tempFileNames.Add(metaData.Id, fileName);
            }
            return tempFileNames;
        }

        private string GenerateFilename(string reportName)
        {
            // A fixed folder under the user's temp path is created on demand and reused across
            // calls, so files from earlier emails may still be there.
            var tempPath = PathWrapper.Combine(PathWrapper.GetTempPath(), "CYRETIX Sequoia ICS2 ENS Declaration Reports To Print");
            var dir = m_FileSystemFactory.GetDirectoryWrapper(tempPath);
            if (!dir.Exists)
                dir.Create();

            // ChangeExtension replaces any existing extension, so "Summary.xml" becomes
            // "Summary.pdf", and a name without an extension gets ".pdf" appended.
            return PathWrapper.Combine(tempPath, PathWrapper.ChangeExtension(reportName, ".pdf"));
        }

        private void GeneratePdf(Guid documentKey, string fileName)
        {
            // The Guid key is wrapped as an entity identifier before the content is requested; a
            // null stream leaves the file untouched.
            var stream = DocumentStoreServiceClient.GetDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(documentKey));
            if (stream == null)
                return;
            using (var fileStream = m_FileSystemFactory.GetFileWrapper(fileName).OpenWrite())
            {
                // Truncating first means a longer file left at this path by an earlier run keeps
                // no trailing bytes after the new content.
                fileStream.SetLength(0);
                stream.CopyTo(fileStream);
            }

        }

        private void ViewPrintCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            // When no rows are selected, an alert is shown and nothing is opened.
            if (!selectedRows.Any())
            {
                m_MessageBoxService.Alert(Resources.IcsDeclarationPrintReportCaption, Resources.IcsDeclarationPrintReportAction,
                    Resources.IcsDeclarationPrintReportMessage);
                return;
            }

            // Each selected report opens in preview mode one after another; rows without metadata
            // are skipped without notice.
            foreach (var metadata in selectedRows.Select(x=>x.MetaData))
            {
                if (metadata != null)
                {
                    m_PdfDocumentFileManager.OpenDocumentFromMetaData(metadata, PrintAction.Preview);
                }
            }
        }

        private void RetryCommandHandler(object obj)
        {
            // Runs the delegate set in SetPresenter, which repeats the metadata fetch.
            m_RetryDelegate.Invoke();
        }

        public void SetPresenter(IcsDeclarationPresenterSetupArgs presenterSetupArgs)
        {
            // Until this identifier is set, FetchReportsAsync returns without doing anything.
            m_IcsDeclarationIdentifier = presenterSetupArgs.IcsDeclarationIdentifier;
            m_LocalReferenceNumber = presenterSetupArgs.LocalReferenceNumber;
            m_RetryDelegate = () => FetchReportsAsync();
            FetchReportsAsync();
        }

        private void FetchReportsAsync()
        {
            if (m_IcsDeclarationIdentifier == null)
                return;
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    // Runs on the worker thread and returns metadata for all documents stored
                    // against this declaration's identifier.
                    e.Result = DocumentStoreServiceClient.GetDocumentMetaData(new List<IEntityIdentifier>
                    {m_IcsDeclarationIdentifier});
                }, (obj, e) =>
                {
                    try
                    {
                        // Runs on completion; an exception thrown in the work step arrives here as
                        // e.Error instead of being thrown.
                        if (e.Error != null)
                        {
                            Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationReportsDialogView").Exception(e.Error));
                            ShowErrorView(e.Error);
                            return;
                        }

                        var results = (IList<IDocumentMetaData>) e.Result;
                        // Clearing first makes repeated fetches, from the event or a retry,
                        // replace the list instead of appending duplicates.
                        m_BindingList.Clear();

                        // User documents are left out, so only generated reports appear in the
                        // grid.
                        foreach (var x in results.Where(x => !x.UserDocument))
                        {
                            var listViewObject = new IcsDeclarationReportsListViewObject(x);
                            m_BindingList.Add(listViewObject);
                        }
                        // Selects the first row so view and email have a default selection after a
                        // reload.
                        m_ListPresenter.MoveFirst();
                        m_View.ToggleNewReportButton(true);
                        // The busy flag is cleared only on this success path; on failure the error
                        // view replaces the list.
                        m_View.IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationReportsDialogView").Exception(ex));
                        ShowErrorView(ex);
                    }
                });
            // Busy is set before the worker starts so the view is in its busy state for the whole
            // fetch.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowErrorView(Exception eError)
        {
            Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationReportsDialogView").Exception(eError));
            // Logs and shows the error view; recovery is through RetryCommand, which repeats the
            // fetch.
            m_View.ShowError("810004",
                Resources.IcsDeclarationReportDialogErrorTitle,
                Resources.IcsDeclarationReportsDialogErrorMessage,
                "Retry");
        }

        public object GetDialogOutput()
        {
            // The dialog returns no output to its host.
            return null;
        }

        public void HostClosed()
        {
            // Unsubscribing stops the aggregator from calling the handler for a closed dialog.
            if (m_EventToken != null)
                m_EventAggregator.GetEvent<IcsDeclarationReportGeneratedEvent>().Unsubscribe(m_EventToken);

            m_ListPresenter?.HostClosed();

        }
    }
}
