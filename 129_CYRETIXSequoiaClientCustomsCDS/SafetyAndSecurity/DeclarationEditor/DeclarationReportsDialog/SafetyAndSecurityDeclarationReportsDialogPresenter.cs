/*
 * Runs a dialog that lists the documents stored for one safety and security declaration and lets
 * the user request a new report, open selected reports, or email them. SetPresenter stores the
 * declaration identifier and local reference number, then FetchReportsAsync loads document
 * metadata on a background worker and refills the grid's binding list. A new report is requested
 * through the CDS service, and the list refreshes when a matching report-generated event arrives
 * through the event aggregator. Emailing copies each selected document into a temp folder as a PDF
 * and passes those paths to the email provider, and HostClosed removes the event subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.DeclarationReportsDialog
{
    public class SafetyAndSecurityDeclarationReportsDialogPresenter
        : ISafetyAndSecurityDeclarationReportsDialogPresenter
    {
        /// <summary>
        /// One logger is shared by all instances and is named after the declaring class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISafetyAndSecurityDeclarationReportsDialogView m_View;
        /// <summary>
        /// The two service client fields start null and are filled on first use by the matching
        /// properties below, so code should go through the properties.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private IDocumentStoreServiceClient m_DocumentStoreServiceClient;
        private readonly ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationReportsListViewObject> m_ListPresenter;
        private readonly BindingList<SafetyAndSecurityDeclarationReportsListViewObject> m_BindingList;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IPdfDocumentFileManager m_PdfDocumentFileManager;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// This stays null until SetPresenter runs, and FetchReportsAsync does nothing while it is
        /// null.
        /// </summary>
        private IEntityIdentifier m_SafetyAndSecurityDeclarationIdentifier;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEmailProvider m_EmailProvider;

        /// <summary>
        /// Holds the metadata chosen for emailing; each email command replaces it before
        /// EmailReports reads it.
        /// </summary>
        private IList<IDocumentMetaData> m_ReportDocumentsToPrintEmail;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Assigned in SetPresenter to refetch the report list; RetryCommandHandler runs it.
        /// </summary>
        private Action m_RetryDelegate;
        /// <summary>
        /// Kept so HostClosed can unsubscribe the handler registered in BindToEvents.
        /// </summary>
        private SubscriptionToken m_EventToken;
        private string m_LocalReferenceNumber;
        private string m_TraderReference;

        private IDocumentStoreServiceClient DocumentStoreServiceClient
        {
            // The factory is asked for a client only when the field is still null, and later calls
            // reuse that instance.
            get { return m_DocumentStoreServiceClient ?? (m_DocumentStoreServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>()); }
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand NewReportCommand { get; set; }

        public ICommand ViewPrintCommand { get; set; }

        public ICommand EmailCommand { get; set; }

        public ICommand RetryCommand { get; private set; }

        public SafetyAndSecurityDeclarationReportsDialogPresenter(
            IPdfDocumentFileManager pdfDocumentFileManager,
            IDomainEntitiesProvider domainEntitiesProvider,
            IMessageBoxService messageBoxService,
            IServiceClientFactory serviceClientFactory,
            ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationReportsListViewObject> listPresenter,
            ISafetyAndSecurityDeclarationReportsDialogView view,
            IDelegateCommandFactory delegateCommandFactory,
            IEventAggregator eventAggregator,
            IEmailProvider emailProvider,
            IFileSystemFactory fileSystemFactory)
        {
            m_PdfDocumentFileManager = pdfDocumentFileManager;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_View = view;
            m_EventAggregator = eventAggregator;
            m_FileSystemFactory = fileSystemFactory;
            m_EmailProvider = emailProvider;
            m_ListPresenter = listPresenter;

            // The commands are created before the view receives the presenter, and before
            // ViewPrintCommand is read for the grid's double-click command, so neither sees a null
            // command.
            CreateCommands(delegateCommandFactory);

            m_View.SetPresenter(this);

            m_MessageBoxService = messageBoxService;
            m_ReportDocumentsToPrintEmail = new List<IDocumentMetaData>();
            m_ListPresenter.BuildGrid("grid://safetyAndSecurityDeclarationReportsGridBuilder");
            m_ListPresenter.DoubleClickCommand = ViewPrintCommand;

            // The grid is bound through a BindingSource over this list, so clearing and adding
            // items in FetchReportsCompleted updates the grid directly.
            m_BindingList = new BindingList<SafetyAndSecurityDeclarationReportsListViewObject>();
            var bindingSource = new BindingSource(m_BindingList, null);
            m_ListPresenter.DataSource = bindingSource;
            m_View.SetGrid(m_ListPresenter.View);

            // The subscription starts at construction and lasts until HostClosed.
            BindToEvents();
        }

        private void BindToEvents()
        {
            m_EventToken = m_EventAggregator.GetEvent<SafetyAndSecurityDeclarationReportGeneratedEvent>().Subscribe(SafetyAndSecurityDeclarationReportGeneratedHandler);
        }

        /// <summary>
        /// Only events for the declaration this dialog shows trigger a refresh. The refetch is
        /// marshalled through the view as a Control, so the view must be a WinForms Control or the
        /// cast throws.
        /// </summary>
        private void SafetyAndSecurityDeclarationReportGeneratedHandler(IEntityIdentifier obj)
        {
            if (obj.Id == m_SafetyAndSecurityDeclarationIdentifier.Id)
            {
                ((Control)m_View).SafeInvokeAsync(x => FetchReportsAsync());                
            }
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            NewReportCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewReportCommandHandler);
            ViewPrintCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewPrintCommandHandler);
            EmailCommand = delegateCommandFactory.CreateDelegateCommand<object>(EmailCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// Must be called before the list can load, since it sets the identifier that
        /// FetchReportsAsync and the event handler depend on.
        /// </summary>
        public void SetPresenter(SafetyAndSecurityReportPresenterSetupArgs safetyAndSecurityReportPresenterSetupArgs)
        {
            m_SafetyAndSecurityDeclarationIdentifier = safetyAndSecurityReportPresenterSetupArgs.SafetyAndSecurityDeclarationIdentifier;
            m_LocalReferenceNumber = safetyAndSecurityReportPresenterSetupArgs.LocalReferenceNumber;
            m_TraderReference = safetyAndSecurityReportPresenterSetupArgs.TraderReference;
            m_RetryDelegate = () => FetchReportsAsync();

            FetchReportsAsync();
        }

        /// <summary>
        /// The button is disabled before the synchronous service call, so the request cannot be
        /// sent twice. The new report is not added here; it appears when the generated event
        /// triggers a refetch, and FetchReportsCompleted re-enables the button.
        /// </summary>
        private void NewReportCommandHandler(object obj)
        {
            try
            {
                m_View.DisableNewReportButton();

                GenerateSafetyAndSecurityDeclarationReport();

                m_MessageBoxService.Alert(Resources.DeclarationReportsDialogPresenterNewReportCaption,
                    string.Format(Resources.DeclarationReportsDialogPresenterNewReportInstruction, "Safety and Security"),
                    Resources.DeclarationReportsDialogPresenterNewReportMessage);
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so the caller still sees it.
                Logger.Error(_ => _.Message("An unexpected exception occurred whilst trying to GenerateSafetyAndSecurityDeclarationReport").Exception(ex));
                throw;
            }
        }

        private void GenerateSafetyAndSecurityDeclarationReport()
        {
            CdsDeclarationServiceClient.GenerateSafetyAndSecurityReport(m_LocalReferenceNumber, false);
        }

        /// <summary>
        /// The metadata query runs on the worker's background thread, and FetchReportsCompleted
        /// handles both the result and any error.
        /// </summary>
        private void FetchReportsAsync()
        {
            if (m_SafetyAndSecurityDeclarationIdentifier == null)
            {
                return;
            }

            var bw = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => e.Result = DocumentStoreServiceClient.GetDocumentMetaData(new List<IEntityIdentifier> { m_SafetyAndSecurityDeclarationIdentifier }),
                FetchReportsCompleted);

            // The busy state is set before the worker starts and is cleared only on the successful
            // path of FetchReportsCompleted.
            m_View.IsBusy = true;
            
            bw.RunWorkerAsync();
        }

        private void FetchReportsCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A failed fetch leaves the existing list untouched and shows the error view
                // instead.
                if (e.Error != null)
                {
                    Logger.Error(x => x.Message("An unexpected exception occurred when setting up the SafetyAndSecurityDeclarationReportsDialogView").Exception(e.Error));
                    ShowErrorView(e.Error);
                    return;
                }

                var result = (IList<IDocumentMetaData>)e.Result;

                // The list is cleared and rebuilt on each fetch, so repeated refreshes don't
                // duplicate rows.
                m_BindingList.Clear();

                // Documents flagged as user documents are left out, so only the remaining
                // documents are listed.
                foreach (var i in result.Where(x => !x.UserDocument))
                {
                    var item = new SafetyAndSecurityDeclarationReportsListViewObject(i);
                    m_BindingList.Add(item);
                }

                // After refilling, the grid moves to the first row.
                m_ListPresenter.MoveFirst();

                m_View.ToggleNewReportButton(true);

                m_View.IsBusy = false;
            }
            catch (Exception ex)
            {
                // Exceptions thrown while filling the list go to the same error view as a failed
                // fetch.
                Logger.Error(x => x.Message("An unexpected exception occurred when setting up the SafetyAndSecurityDeclarationReportsDialogView").Exception(ex));
                ShowErrorView(ex);
            }
        }

        /// <summary>
        /// Logs the exception and shows the view's error panel with the fixed code, the resource
        /// texts and a "Retry" label.
        /// </summary>
        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occurred when setting up the SafetyAndSecurityDeclarationReportsDialogView").Exception(ex));
            m_View.ShowError("810031", Resources.SafetyAndSecurityDeclarationReportsDialogErrorActivityName,
                Resources.SafetyAndSecurityDeclarationReportsDialogErrorMessage,
                "Retry");
        }

        private void ViewPrintCommandHandler(object obj)
        {
            var reportsSelected = m_ListPresenter.SelectedRows;

            // With no rows selected, the user gets an alert and nothing is opened.
            if (!reportsSelected.Any())
            {
                m_MessageBoxService.Alert(Resources.SafetyAndSecurityDeclarationPrintReportCaption,
                    Resources.SafetyAndSecurityDeclarationPrintReportAction, Resources.SafetyAndSecurityDeclarationPrintReportMessage);
                return;
            }

            // Each selected report is opened separately, and rows without metadata are skipped.
            foreach (var metaData in reportsSelected.Select(x => x.MetaData))
            {
                if (metaData != null)
                {
                    m_PdfDocumentFileManager.OpenDocumentFromMetaData(metaData, PrintAction.OpenForView);
                }
            }
        }

        private void EmailCommandHandler(object obj)
        {
            var reportsSelected = m_ListPresenter.SelectedRows;

            // A null or empty selection gives an alert and leaves the stored email list unchanged.
            if (reportsSelected == null || !reportsSelected.Any())
            {
                m_MessageBoxService.Alert(Resources.SafetyAndSecurityDeclarationReportCaption,
                    Resources.SafetyAndSecurityDeclarationPrintReportAction,
                    Resources.SafetyAndSecurityDeclarationReportsEmailReportMessage);
                return;
            }

            // Only rows with metadata are copied into the field that EmailReports works through.
            m_ReportDocumentsToPrintEmail = reportsSelected.Where(x => x.MetaData != null).Select(x => x.MetaData).ToList();
            EmailReports();
        }

        private void EmailReports()
        {
            // Starts as an empty list rather than null, so the catch block can still join the
            // names when CreateTempReportFiles throws.
            IList<string> fileNames = new List<string>();
            try
            {
                fileNames = CreateTempReportFiles();

                // If there are no files, no email is created.
                if (fileNames == null || !fileNames.Any())
                {
                    return;
                }

                m_EmailProvider.CreateEmailWithAttachments(fileNames);
            }
            catch (Exception ex)
            {
                // Any failure while writing files or creating the email is logged with the file
                // names and reported to the user, and is not rethrown.
                Logger.Error(x => x.Message("Unexpected exception occurred attempting to email safety and security reports with filenames [{0}]", string.Join(",", fileNames)).Exception(ex));
                m_MessageBoxService.Alert(Resources.SafetyAndSecurityDeclarationPrintReportCaption,
                    "Unexpected exception occurred when attempting to email safety and security reports",
                    "Unexpected exception occurred when attempting to email safety and security reports. Please check the log for details.");
            }
        }

        /// <summary>
        /// Writes each selected document to its generated path and returns those paths in
        /// dictionary order; an empty selection gives an empty list.
        /// </summary>
        private IList<string> CreateTempReportFiles()
        {
            var fileNames = new List<string>();
            var generatedTempFileNames = GetGeneratedTempFileNames();

            if (!generatedTempFileNames.Any())
            {
                return fileNames;
            }

            foreach (var kvp in generatedTempFileNames)
            {
                GeneratePdf(kvp.Key, kvp.Value);
                fileNames.Add(kvp.Value);
            }

            return fileNames;
        }

        /// <summary>
        /// Maps each document Id to a unique temp path. When a name clashes, ignoring case, with
        /// one already chosen, the extension is removed and "_" plus the Id is added. For example,
        /// two documents named "Report.pdf" with Ids g1 and g2 give "Report.pdf" and
        /// "Report_g2.pdf". The same Id appearing twice makes Dictionary.Add throw.
        /// </summary>
        private IDictionary<Guid, string> GetGeneratedTempFileNames()
        {
            IDictionary<Guid, string> docStuff = new Dictionary<Guid, string>();

            foreach (var doc in m_ReportDocumentsToPrintEmail)
            {
                var fileName = GenerateFilename(doc.Name);
                if (docStuff.Values.Contains(fileName, StringComparer.OrdinalIgnoreCase))
                {
                    fileName = GenerateFilename(Path.ChangeExtension(doc.Name, null) + "_" + doc.Id);
                }
                docStuff.Add(doc.Id, fileName);
            }
            return docStuff;
        }

        /// <summary>
        /// Each call checks the shared temp folder and creates it if it is missing. The name's
        /// extension is then replaced with ".pdf", so "Summary.xml" becomes "Summary.pdf" in that
        /// folder, and a name without an extension gets ".pdf" added.
        /// </summary>
        private string GenerateFilename(string reportName)
        {
            var folderLocation = PathWrapper.Combine(PathWrapper.GetTempPath(), "CYRETIX Sequoia Safety and Security Declaration Reports To Print");

            var directory = m_FileSystemFactory.GetDirectoryWrapper(folderLocation);

            if (!directory.Exists)
            {
                directory.Create();
            }

            return PathWrapper.Combine(folderLocation, PathWrapper.ChangeExtension(reportName, ".pdf"));
        }

        /// <summary>
        /// Fetches the stored document by its Guid and copies its bytes into fileName; when the
        /// store returns no stream, no file is written.
        /// </summary>
        private void GeneratePdf(Guid documentKey, string fileName)
        {
            var dokStorey = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(documentKey);

            var stream = DocumentStoreServiceClient.GetDocument(dokStorey);

            if (stream == null)
            {
                return;
            }

            using (var fileStream = m_FileSystemFactory.GetFileWrapper(fileName).OpenWrite())
            {
                // Opening for write keeps any existing file content, so the length is reset first.
                // Otherwise a shorter document written over an earlier file with the same name
                // would keep that file's trailing bytes.
                fileStream.SetLength(0);
                stream.CopyTo(fileStream);
            }
        }

        /// <summary>
        /// Runs the delegate stored by SetPresenter, which reloads the report list.
        /// </summary>
        private void RetryCommandHandler(object args)
        {
            m_RetryDelegate();
        }

        /// <summary>
        /// The dialog yields no result to its host.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        /// <summary>
        /// Unsubscribing stops later report-generated events from reaching this presenter after the
        /// dialog closes, and the grid presenter is told about the close as well.
        /// </summary>
        public void HostClosed()
        {
            if (m_EventToken != null)
            {
                m_EventAggregator.GetEvent<SafetyAndSecurityDeclarationReportGeneratedEvent>().Unsubscribe(m_EventToken);
            }

            m_ListPresenter?.HostClosed();
        }
    }
}
