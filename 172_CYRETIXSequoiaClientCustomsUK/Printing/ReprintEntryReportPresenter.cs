/*
 * Shows a modal dialog that lists the stored report documents of one declaration, and lets the
 * user open, print or email the selected ones or send the declaration off for a C88/C21/ESS or FSD
 * print. ShowDialog resets the shared selection state, and SetupPresenter loads document metadata
 * from the document store service into a grid and configures the buttons. The command handlers
 * then fill m_ReportDocumentsToPrintEmail and m_ActionToTake and execute AcceptCommand. Once the
 * modal call returns, ShowDialog passes each chosen document and that action to the PDF file
 * manager. The email path instead writes each document's content into a fixed temp directory and
 * hands those paths to the email provider before accepting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.FsdReport;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.Printing
{
    /// <summary>
    /// Keeps its state in fields that the command handlers write while the dialog is open and that
    /// ShowDialog reads after it closes, so one instance serves one dialog at a time.
    /// </summary>
    public class ReprintEntryReportPresenter : IReprintEntryReportPresenter, IModalDialogPresenter
    {
        private readonly IFsdReportController m_FsdReportController;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IPdfDocumentFileManager m_PdfDocumentFileManager;
        private readonly IEmailProvider m_EmailProvider;
        private readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// Documents chosen by the last handler. ShowDialog resets it to an empty list, and the
        /// print, double-click and email handlers replace it, so a cancelled dialog leaves it
        /// empty.
        /// </summary>
        private IList<IDocumentMetaData> m_ReportDocumentsToPrintEmail;
        private readonly IDocumentStoreServiceClient m_DocumentServiceClient;

        /// <summary>
        /// Action passed with every chosen document once the dialog closes: Open for double-click,
        /// Print for the print command, and None after emailing.
        /// </summary>
        private PrintAction m_ActionToTake;
        private BindingSource m_ReportBindingSource;
        private Declaration m_Declaration;
        /// <summary>
        /// Set to "C21", "C88" or "ESS" by ConfigureViewForC88Report and inserted into the
        /// confirmation alert of PrintC88ReportHandler.
        /// </summary>
        private string m_DialogTitle;
        /// <summary>
        /// Resolved again on each ShowDialog. PrintCommandHandler and EmailCommandHandler read its
        /// SelectedRows.
        /// </summary>
        private ISequoiaEntityGridPresenter<ReportEntryViewObject> m_ListPresenter;

        #region Implementation of IPresenter

        public object View { get { return ReprintEntryReportView; } }
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Accept and Cancel are assigned from outside. Handlers call Execute on them without a
        /// null check, so they must be set before any handler runs.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand { get; set; }

        /// <summary>
        /// Created once in SetupCommands and never replaced, so the view can bind to them for the
        /// presenter's lifetime.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand PrintCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand EmailCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DoubleClickCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand PrintC88Command { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand PrintFsdCommand { get; private set; }

        #endregion

        #region Properties

        protected IModalDialogService ModalDialogService { get; private set; }
        protected IReprintEntryReportView ReprintEntryReportView { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IUnityContainer UnityContainer { get; set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected ISubscriptionService SubscriptionService { get; set; }

        #endregion

        /// <summary>
        /// Stores the injected services, takes a single document store client from the factory, and
        /// builds the commands.
        /// </summary>
        public ReprintEntryReportPresenter(IModalDialogService modalDialogService,
                                           IReprintEntryReportView reprintEntryReportView,
                                           IMessageBoxService messageBoxService,
                                           IUnityContainer unityContainer,
                                           IDelegateCommandFactory delegateCommandFactory,
                                           ISendMessageService sendMessageService,
                                           IFsdReportController fsdReportController,
                                           IServiceClientFactory serviceClientFactory,
                                           IDomainEntitiesProvider domainEntitiesProvider,
                                           IPdfDocumentFileManager pdfDocumentFileManager,
                                           IEmailProvider emailProvider,
                                           IFileSystemFactory fileSystemFactory)
        {
            m_FsdReportController = fsdReportController;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_PdfDocumentFileManager = pdfDocumentFileManager;
            m_EmailProvider = emailProvider;
            m_FileSystemFactory = fileSystemFactory;
            // This one client serves both the metadata query in SetupPresenter and the content
            // download in GeneratePdf.
            m_DocumentServiceClient = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();

            ModalDialogService = modalDialogService;
            ReprintEntryReportView = reprintEntryReportView;
            MessageBoxService = messageBoxService;
            UnityContainer = unityContainer;
            DelegateCommandFactory = delegateCommandFactory;
            SendMessageService = sendMessageService;

            SetupCommands();
        }

        #region Implementation of IModalDialogPresenter

        /// <summary>
        /// Entry point for each showing of the dialog. Work chosen inside the dialog happens only
        /// after the modal call returns.
        /// </summary>
        public void ShowDialog(Declaration declaration)
        {
            // Resetting here keeps a selection from an earlier showing from being opened again.
            m_ReportDocumentsToPrintEmail = new List<IDocumentMetaData>();
            m_ActionToTake = PrintAction.None;

            m_ReportBindingSource = null;

            var setupPresenter = SetupPresenter(declaration);
            // Setup fails only when no grid presenter can be resolved. The user has already been
            // alerted, so the dialog is not shown.
            if (!setupPresenter)
            {
                return;
            }

            object result;
            ModalDialogService.ShowDialog(this, out result);

            // After a cancel the list is still the empty one created above, so the loop does
            // nothing. After an email the loop still runs, but with PrintAction.None.
            if (m_ReportDocumentsToPrintEmail != null)
            {
                foreach (var reportDocument in m_ReportDocumentsToPrintEmail)
                {
                    m_PdfDocumentFileManager.OpenDocumentFromMetaData(reportDocument, m_ActionToTake);
                }
            }
        }

        /// <summary>
        /// Loads the declaration's document list, configures the print and FSD buttons, builds the
        /// grid and attaches it to the view. Returns false only when the grid presenter is missing.
        /// </summary>
        private bool SetupPresenter(Declaration declaration)
        {
            m_Declaration = declaration;

            // Metadata is looked up by the declaration's ID, wrapped as an identifier of the
            // IGbDeclaration entity type.
            var declarationEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Declaration.IGbDeclaration>(declaration.DeclarationID);

            var declarationEntityIdentifiers = new List<IEntityIdentifier> { declarationEntityIdentifier };

            // The list is materialised once so that the binding source and the button-caption
            // checks all see the same rows.
            var reportList =
                m_DocumentServiceClient.GetDocumentMetaData(declarationEntityIdentifiers).Select(
                    documentMetaData => new ReportEntryViewObject(documentMetaData)).ToList();

            m_ReportBindingSource = new BindingSource { DataSource = reportList };

            m_ListPresenter = UnityContainer.SafeResolve<ISequoiaEntityGridPresenter<ReportEntryViewObject>>();

            // SafeResolve can return null, and this check turns that case into an alert instead of
            // a failure later on.
            if (m_ListPresenter == null)
            {
                MessageBoxService.Alert(Resources.ReprintEntryDialogTitle, Resources.ReprintEntryReportUnableToReprintMessage, Resources.ReprintEntryReportUnableToReprintReason);
                return false;
            }

            // Both buttons are configured from the just-loaded list before the grid is built.
            ConfigureViewForC88Report(reportList);
            ConfigureViewForFsdReport(declaration);

            // The grid's layout is chosen by this view key string.
            m_ListPresenter.BuildGrid("view://declarationEditor/reprintDocument/list");

            m_ListPresenter.DataSource = m_ReportBindingSource;
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            // The grid's view is cast with as, so a view that is not a Control reaches
            // SetListControl as null.
            ReprintEntryReportView.SetListControl(m_ListPresenter.View as Control);

            ReprintEntryReportView.Presenter = this;

            return true;
        }

        /// <summary>
        /// The FSD button is only ever shown here, never hidden, so for any other declaration type
        /// it keeps the view's default state.
        /// </summary>
        private void ConfigureViewForFsdReport(Declaration declaration)
        {
            if(declaration.DeclarationType == DeclarationTypeDataRow.FSD(declaration.PersistenceManager))
            {
                ReprintEntryReportView.ShowFsdButton();
            }
        }

        /// <summary>
        /// Picks the caption and the dialog title from the declaration type. ICR is tested first,
        /// so an ICR declaration gets the C21 texts whatever its IsImport flag says. For example,
        /// an import whose list holds "C88REPORT-IMPORT DECLARATION (C88)" gets the RePrint C88
        /// caption; without that document it gets the Print caption.
        /// </summary>
        private void ConfigureViewForC88Report(System.Collections.Generic.IList<ReportEntryViewObject> reportDocuments)
        {
            string captionText;

            if (m_Declaration.DeclarationType == DeclarationTypeDataRow.ICR(m_Declaration.PersistenceManager))
            {
                captionText = reportDocuments.Any(x => x.Name == "C21REPORT-IMPORT DECLARATION (C21)") ? Resources.RePrintC21ButtonCaption : Resources.PrintC21ButtonCaption;
                m_DialogTitle = "C21";
            }
            else if(((DeclarationTypeDataRow)m_Declaration.DeclarationType).IsImport)
            {
                captionText = reportDocuments.Any(x => x.Name == "C88REPORT-IMPORT DECLARATION (C88)") ? Resources.RePrintC88ButtonCaption : Resources.PrintC88ButtonCaption;
                m_DialogTitle = "C88";
            }
            else
            {
                captionText = reportDocuments.Any(x => x.Name == "ESSREPORT-EXPORT DECLARATION (SAD SEC)") ? Resources.RePrintEssButtonCaption : Resources.PrintEssButtonCaption;
                m_DialogTitle = "ESS";
            }

            // Whether the button shows is decided separately from its caption, so a RePrint
            // caption can still end up on a hidden button.
            bool show = ToggleShowButton(m_Declaration, reportDocuments);
            ReprintEntryReportView.ConfigurePrintC88Button(captionText, show);
        }

        /// <summary>
        /// Returns the current selection list. It is empty unless a print, double-click or email
        /// handler has replaced it.
        /// </summary>
        public object GetDialogOutput()
        {
            return m_ReportDocumentsToPrintEmail;
        }

        #endregion

        private void SetupCommands()
        {
            PrintCommand = DelegateCommandFactory.CreateDelegateCommand<object>(PrintCommandHandler);
            EmailCommand = DelegateCommandFactory.CreateDelegateCommand<object>(EmailCommandHandler);
            // The double-click command is typed on the grid's row list, while the other commands
            // ignore their object parameter.
            DoubleClickCommand =
                DelegateCommandFactory.CreateDelegateCommand<IList<ReportEntryViewObject>>(
                    DoubleClickCommandHandler);
            PrintC88Command = DelegateCommandFactory.CreateDelegateCommand<object>(PrintC88ReportHandler);
            PrintFsdCommand = DelegateCommandFactory.CreateDelegateCommand<object>(PrintFsdReportHandler);
        }

        /// <summary>
        /// Opens the FSD report by declaration ID and leaves the selection and the dialog
        /// untouched.
        /// </summary>
        private void PrintFsdReportHandler(object obj)
        {
            m_FsdReportController.ShowFsdReport(m_Declaration.DeclarationID);
        }

        private void PrintC88ReportHandler(object obj)
        {
            SendMessageService.Send(m_Declaration, "process://print.sad.report");
            MessageBoxService.Alert(string.Format(Resources.C88ReportCaption, m_DialogTitle), string.Format(Resources.C88ReportPrintedConfirmationMessage, m_DialogTitle), null);
        }

        /// <summary>
        /// A null list is ignored. An empty list still executes AcceptCommand, but then nothing is
        /// opened after the dialog closes.
        /// </summary>
        private void DoubleClickCommandHandler(IList<ReportEntryViewObject> documentsToPreview)
        {
            if (documentsToPreview == null) return;

            m_ReportDocumentsToPrintEmail = documentsToPreview.Select(x => x.WrappedEntity).ToList();
            m_ActionToTake = PrintAction.Open;

            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Without a selection the user is alerted and the dialog stays open. Otherwise the wrapped
        /// metadata is kept for printing after acceptance.
        /// </summary>
        private void PrintCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            if (selectedRows == null || !selectedRows.Any())
            {
                MessageBoxService.Alert(Resources.ReprintEntryDialogTitle,
                                        Resources.ReprintEntryDialogNoDocumentSelectedMessage,
                                        Resources.ReprintEntryDialogSelectDocumentToPrintMessage);
                return;
            }

            m_ReportDocumentsToPrintEmail = selectedRows.Select(x => x.WrappedEntity).ToList();
            m_ActionToTake = PrintAction.Print;

            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Unlike printing, emailing is done before the dialog is accepted, and rows whose
        /// WrappedEntity is null are left out.
        /// </summary>
        private void EmailCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            
            if (selectedRows == null || !selectedRows.Any())
            {
                MessageBoxService.Alert(Resources.ReprintEntryDialogTitle, Resources.ReprintEntryDialogNoDocumentSelectedMessage, "Select a document to email.");
                return;
            }

            m_ReportDocumentsToPrintEmail = selectedRows.Where(x => x.WrappedEntity != null).Select(x => x.WrappedEntity).ToList();

            EmailReports();

            // Resetting to None sets the action that ShowDialog passes with each emailed document
            // after the dialog closes.
            m_ActionToTake = PrintAction.None;

            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Any exception is caught, logged and shown as an alert, so emailing never ends the dialog
        /// with an error. If CreateTempReportFiles throws, the logged file list is still the empty
        /// one created first.
        /// </summary>
        private void EmailReports()
        {
            IList<string> fileNames = new List<string>();

            try
            {
                // NOTE: the reports are saved to the client temp directory. Since there is no way to guarantee 
                // that the email has finished loading before we clean up the file, we simply cannot clean up these files.
                // We do ensure that the files are kept in their own well-known directory so that the location is known,
                // and can be reused for other upcomming instances.
                fileNames = CreateTempReportFiles();

                // When no file names are produced, no email is created.
                if (fileNames == null || !fileNames.Any()) return;

                m_EmailProvider.CreateEmailWithAttachments(fileNames);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred attempting to email reports with filenames [{0}]", string.Join(",", fileNames)).Exception(ex));
                MessageBoxService.Alert(Resources.ReprintEntryDialogTitle, "Unexpected exception occured when attempting to email reports", "Unexpected exception occured when attempting to email reports. Please check the log for details.");
            }
        }

        /// <summary>
        /// Works out every target path first, then writes each document. A path is added to the
        /// result whether or not GeneratePdf found content for it.
        /// </summary>
        private IList<string> CreateTempReportFiles()
        {
            IList<string> fileNames = new List<string>();
            var fileNamesByDocumentKey = GetGeneratedTempFileNames();

            // An empty selection yields an empty list, so EmailReports creates no email.
            if (!fileNamesByDocumentKey.Any()) return fileNames;

            foreach (var fileNameByDocumentKey in fileNamesByDocumentKey)
            {
                GeneratePdf(fileNameByDocumentKey.Key, fileNameByDocumentKey.Value);
                fileNames.Add(fileNameByDocumentKey.Value);
            }

            return fileNames;
        }

        /// <summary>
        /// Downloads the document's content by its key and writes it to the given path. Nothing is
        /// written when the service returns no stream.
        /// </summary>
        private void GeneratePdf(Guid documentKey, string fileName)
        {
            var stream = m_DocumentServiceClient.GetDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(documentKey));
            
            if (stream == null) return;

            using (Stream fs = m_FileSystemFactory.GetFileWrapper(fileName).OpenWrite())
            {
                // Truncating before the copy means that an earlier, longer file with the same name
                // in the shared directory leaves no trailing bytes.
                fs.SetLength(0);
                stream.CopyTo(fs);
            }
        }

        /// <summary>
        /// Maps each document ID to a temp path. A name that clashes, ignoring case, with one
        /// already taken gets the document ID appended. For example, two documents named
        /// "Report.pdf" with IDs A and B become "Report.pdf" and "Report_B.pdf". A repeated ID
        /// makes Add throw, which EmailReports catches.
        /// </summary>
        private IDictionary<Guid, string> GetGeneratedTempFileNames()
        {
            var fileNamesByDocumentKey = new Dictionary<Guid, string>();

            foreach (var reportDocument in m_ReportDocumentsToPrintEmail)
            {
                var fileName = GenerateFilename(reportDocument.Name);
                if (fileNamesByDocumentKey.Values.Contains(fileName, StringComparer.OrdinalIgnoreCase))
                {
                    fileName = GenerateFilename(PathWrapper.ChangeExtension(reportDocument.Name, null) + "_" + reportDocument.Id);
                }
                fileNamesByDocumentKey.Add(reportDocument.Id, fileName);
            }

            return fileNamesByDocumentKey;
        }

        /// <summary>
        /// Creates the shared temp directory on each call if it is missing, then replaces the
        /// report name's extension with ".pdf". A name with no extension has ".pdf" appended.
        /// </summary>
        private string GenerateFilename(string reportName)
        {
            string tempDirectory = PathWrapper.Combine(PathWrapper.GetTempPath(), "CYRETIX Sequoia Declaration Reports To Print");
            IDirectoryWrapper tempDirectoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(tempDirectory);

            if (!tempDirectoryWrapper.Exists)
            {
                tempDirectoryWrapper.Create();
            }

            return PathWrapper.Combine(tempDirectory, PathWrapper.ChangeExtension(reportName, ".pdf"));
        }

        /// <summary>
        /// Decides whether the C88/C21/ESS button is shown. Import pre-arrival declarations never
        /// see it. Other non-ICR imports see it only once a C88 document exists, or when their
        /// status is Created, and after that the status must be in the accepted or lodged list. For
        /// example, a non-ICR import in Accepted status with no C88 document is hidden, and shown
        /// once that document is present. Created passes the gate but is not in the list, so it
        /// stays hidden.
        /// </summary>
        private bool ToggleShowButton(Declaration declaration, System.Collections.Generic.IList<ReportEntryViewObject> reportDocuments)
        {
            if (IsImportPreArrival(declaration)) return false;

            // ICR doesn't require C88 feature as there is no form produced for the trader
            if ( (m_Declaration.DeclarationType != DeclarationTypeDataRow.ICR(m_Declaration.PersistenceManager)) && !IsExportDeclaration() && !HasC88BeenReceived(reportDocuments) && (declaration.DeclarationStatus != DeclarationStatusDataRow.Created(declaration.PersistenceManager)))
            {
                return false;
            }

            // Only the Accepted…, Lodged… and …WithErrors statuses listed below show the button;
            // every other status hides it.
            var declarationStatus = declaration.DeclarationStatus;

            return declarationStatus == DeclarationStatusDataRow.Accepted(declaration.PersistenceManager)
                   || declarationStatus ==
                   DeclarationStatusDataRow.AcceptedAndAwaitingCancellation(declaration.PersistenceManager)
                   || declarationStatus ==
                   DeclarationStatusDataRow.AcceptedAndCancellationRefused(declaration.PersistenceManager)
                   || declarationStatus == DeclarationStatusDataRow.AcceptedAndCleared(declaration.PersistenceManager)
                   || declarationStatus == DeclarationStatusDataRow.AcceptedAndDeparted(declaration.PersistenceManager)
                   || declarationStatus ==
                   DeclarationStatusDataRow.AcceptedAndDestroyed(declaration.PersistenceManager)
                   || declarationStatus == DeclarationStatusDataRow.AcceptedAndDetained(declaration.PersistenceManager)
                   || declarationStatus == DeclarationStatusDataRow.AcceptedAndFinalised(declaration.PersistenceManager)
                   || declarationStatus ==
                   DeclarationStatusDataRow.AcceptedAndPermittedToProgress(declaration.PersistenceManager)
                   || declarationStatus == DeclarationStatusDataRow.AcceptedAndQueried(declaration.PersistenceManager)
                   ||
                   declarationStatus ==
                   DeclarationStatusDataRow.AcceptedAndReleasedToQueensWarehouse(declaration.PersistenceManager)
                   || declarationStatus == DeclarationStatusDataRow.AcceptedAndSiezed(declaration.PersistenceManager)
                   || declarationStatus == DeclarationStatusDataRow.AcceptedWithErrors(declaration.PersistenceManager)
                   || declarationStatus == DeclarationStatusDataRow.Lodged(declaration.PersistenceManager)
                   || declarationStatus ==
                   DeclarationStatusDataRow.LodgedAndAwaitingCancellation(declaration.PersistenceManager)
                   || declarationStatus ==
                   DeclarationStatusDataRow.LodgedAndAwaitingDeletion(declaration.PersistenceManager)
                   || declarationStatus ==
                   DeclarationStatusDataRow.LodgedAndCancellationRefused(declaration.PersistenceManager)
                   || declarationStatus ==
                   DeclarationStatusDataRow.LodgedAndDetained(declaration.PersistenceManager)
                   || declarationStatus == DeclarationStatusDataRow.LodgedAndQueried(declaration.PersistenceManager)
                   ||
                   declarationStatus == DeclarationStatusDataRow.LodgedWithErrors(declaration.PersistenceManager);
        }

        /// <summary>
        /// Treats any declaration whose type string starts with "E" (in any case) as an export.
        /// IsImportPreArrival uses the IsExport flag of the type row instead.
        /// </summary>
        private bool IsExportDeclaration()
        {
            return m_Declaration.DeclarationTypeString.StartsWith("E",
                                                                  StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Requires an exact, case-sensitive match on the C88 report document name.
        /// </summary>
        private bool HasC88BeenReceived(System.Collections.Generic.IList<ReportEntryViewObject> reportDocuments)
        {
            return reportDocuments.Any(x => x.Name == "C88REPORT-IMPORT DECLARATION (C88)");
        }

        /// <summary>
        /// Exports return false without reading SadHeader. For other declarations the result is
        /// true only when the acceptance route exists and its code contains "H", ignoring case.
        /// </summary>
        private bool IsImportPreArrival(Declaration declaration)
        {
            if (((DeclarationTypeDataRow)declaration.DeclarationType).IsExport) return false;

            return !BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader.AcceptanceSummary.Route) &&
                   !string.IsNullOrEmpty(declaration.SadHeader.AcceptanceSummary.Route.Code) &&
                       declaration.SadHeader.AcceptanceSummary.Route.Code.IndexOf("H", StringComparison.InvariantCultureIgnoreCase) > -1;
        }

        #region IReprintEntryReportPresenter Members

        /// <summary>
        /// One logger is shared by all instances, named after this class type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Closing the host runs the same CancelCommand as the dialog's cancel.
        /// </summary>
        public void HostClosed()
        {
            CancelCommand.Execute(null);
        }

        #endregion
    }
}
