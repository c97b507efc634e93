/*
 * Shows a modal dialog that lists stored report documents for an NCTS declaration, from which the
 * user can preview, print or email them, or request a TAD or TSAD report. ShowDialog resets the
 * per-run state and SetupPresenter loads document metadata from the document store service.
 * SetupPresenter wraps each entry in a view object and binds the list through a BindingSource into
 * a grid presenter resolved from Unity. The preview and print handlers record a document and an
 * action, then execute AcceptCommand; once the modal call returns, ShowDialog passes that pair to
 * the PDF file manager. Emailing writes the selected documents to temporary PDF files and passes
 * their paths to the email provider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Events;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.NctsService;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;

namespace CYRETIX.Sequoia.Client.Ncts.Printing
{
    /// <summary>
    /// Acts both as the reprint presenter and as the presenter that the modal dialog service hosts,
    /// exposing the view and the commands its buttons use.
    /// </summary>
    public class ReprintNctsReportPresenter : IReprintNctsReportPresenter, IModalDialogPresenter
    {
        #region Class Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
           
        /// <summary>
        /// Document chosen by the print or double-click handlers. GetDialogOutput returns it, and
        /// ShowDialog passes it to the file manager after the dialog closes; it stays null when
        /// nothing was chosen.
        /// </summary>
        IDocumentMetaData m_ReportDocumentToPrint;
        /// <summary>
        /// Action paired with the chosen document: None after a reset, Preview from a double-click,
        /// Print from the print command.
        /// </summary>
        PrintAction m_ActionToTake;
        private BindingSource m_ReportBindingSource;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IPdfDocumentFileManager m_PdfDocumentFileManager;
        private readonly IDocumentStoreServiceClient m_DocumentServiceClient;
        private NctsDeclaration m_NctsDeclaration;
        private ISequoiaEntityGridPresenter<NctsReportEntryViewObject> m_ListPresenter;
        /// <summary>
        /// Filled by EmailCommandHandler from the selected grid rows and read by
        /// GetGeneratedTempFileNames when building temp file names.
        /// </summary>
        private List<IDocumentMetaData> m_ReportDocumentsToPrintEmail;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IEmailProvider m_EmailProvider;
        private INctsServiceClient m_NctsServiceClient;

        #endregion Class Fields

        #region Constructor

        /// <summary>
        /// SetupCommands runs last because it needs DelegateCommandFactory, which is assigned
        /// above. AcceptCommand and CancelCommand are not assigned here, so the handlers that
        /// execute them rely on whoever hosts this presenter having set them.
        /// </summary>
        public ReprintNctsReportPresenter(IModalDialogService modalDialogService,
                                          IReprintNctsReportView reprintNctsReportView,
                                          IMessageBoxService messageBoxService,
                                          IUnityContainer unityContainer,
                                          IDelegateCommandFactory delegateCommandFactory,
                                          ISendMessageService sendMessageService,
                                          IServiceClientFactory serviceClientFactory,
                                          IDomainEntitiesProvider domainEntitiesProvider,
                                          IPdfDocumentFileManager pdfDocumentFileManager,
                                          IFileSystemFactory fileSystemFactory,
                                          IEmailProvider emailProvider,
                                          IEventAggregator eventAggregator)
        {
            ModalDialogService = modalDialogService;
            ReprintNctsReportView = reprintNctsReportView;
            MessageBoxService = messageBoxService;
            UnityContainer = unityContainer;
            DelegateCommandFactory = delegateCommandFactory;
            SendMessageService = sendMessageService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_PdfDocumentFileManager = pdfDocumentFileManager;
            m_FileSystemFactory = fileSystemFactory;
            m_EmailProvider = emailProvider;
            m_DocumentServiceClient = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            EventAggregator = eventAggregator;
            SetupCommands();
        }

        #endregion Constructor

        #region Required Implementations

        #region IModalDialogPresenter Implementation

        public object View
        {
            get { return ReprintNctsReportView; }
        }

        public IRegionManager RegionManager { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand PrintCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand EmailCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand PrintTadCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DoubleClickCommand { get; private set; }

        #endregion IModalDialogPresenter Implementation

        #region Standard Properties

        protected IModalDialogService ModalDialogService { get; private set; }
        protected IReprintNctsReportView ReprintNctsReportView { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IUnityContainer UnityContainer { get; set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected ISubscriptionService SubscriptionService { get; set; }
        protected IEventAggregator EventAggregator { get; set; }

        #endregion

        #endregion Required Implementations

        #region Implementation Of IReprintNctsReportPresenter

        public void ShowDialog(NctsDeclaration declaration)
        {
            // Clearing the previous run's choice means a cancelled dialog does not reuse an
            // earlier document or action.
            m_ReportDocumentToPrint = null;
            m_ActionToTake = PrintAction.None;
            m_ReportBindingSource = null;
       
            // If no grid presenter can be resolved, the user has already been alerted and the
            // dialog is never shown.
            if (!SetupPresenter(declaration))
            {
                return; 
            }

            object output;
            ModalDialogService.ShowDialog(this, out output);
            
            // Runs however the dialog closed; after a cancel it receives a null document and
            // PrintAction.None.
            m_PdfDocumentFileManager.OpenDocumentFromMetaData(m_ReportDocumentToPrint, m_ActionToTake);
        }

        private bool SetupPresenter(NctsDeclaration declaration)
        {
            // Identifiers for both the declaration and its movement are queried together, so
            // reports stored against either one appear in the list.
            var declarationId = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsDeclaration>(declaration.NctsDeclarationID);
            var movementId = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(declaration.NctsMovementID);

            IList<IEntityIdentifier> identifierList = new List<IEntityIdentifier> { declarationId, movementId };
            var reportsToPrint = m_DocumentServiceClient.GetDocumentMetaData(identifierList);

            m_NctsDeclaration = declaration;

            // The view objects are put in a BindingSource so that PrintCommandHandler can later
            // read the current row from it.
            IList<NctsReportEntryViewObject> reportList = reportsToPrint.Select(documentMetaData => new NctsReportEntryViewObject(documentMetaData)).ToList();

            m_ReportBindingSource = new BindingSource();
            m_ReportBindingSource.DataSource = reportList;

            var entryListPresenter = UnityContainer.SafeResolve<ISequoiaEntityGridPresenter<NctsReportEntryViewObject>>();

            // A null result from SafeResolve is treated as unable to reprint: the user is alerted
            // and false stops ShowDialog.
            if (entryListPresenter == null)
            {
                MessageBoxService.Alert(Resources.ReprintNctsDialogTitle,
                                        Resources.ReprintNctsReportUnableToReprintMessage,
                                        Resources.ReprintNctsReportUnableToReprintReason);
                return false;
            }

            entryListPresenter.BuildGrid("view://nctsDeclarationEditor/reprintDocument/list");
            entryListPresenter.DataSource = m_ReportBindingSource;
            // DoubleClickCommand already exists here because the constructor built it through
            // SetupCommands.
            entryListPresenter.DoubleClickCommand = DoubleClickCommand;
            m_ListPresenter = entryListPresenter;

            ReprintNctsReportView.SetListControl(entryListPresenter.View as Control);
            ReprintNctsReportView.Presenter = this;

            DisplayPrintTadButton(declaration);

            return true;
        }

        private void DisplayPrintTadButton(NctsDeclaration declaration)
        {
            // The TAD/TSAD button is hidden unless the declaration's status equals the
            // DeclarationCreated status row.
            if (declaration.NctsDeclarationStatus != NctsDeclarationStatusDataRow.DeclarationCreated(declaration.PersistenceManager))
            {
                ReprintNctsReportView.DisplayAppropriatePrintButton(TadButtonState.DontDisplay);
                return;
            }

            // A nullable SecurityIndicator picks the button: true gives TSAD, while false or no
            // value falls through to TAD. PrintTadCommandHandler and GetReportType use the same
            // rule.
            if (declaration.NctsDeclarationHeader.SecurityIndicator.HasValue)
            {
                if (declaration.NctsDeclarationHeader.SecurityIndicator.Value)
                {
                    ReprintNctsReportView.DisplayAppropriatePrintButton(TadButtonState.Tsad);
                    return;
                }
            }

            ReprintNctsReportView.DisplayAppropriatePrintButton(TadButtonState.Tad);
        }
        public object GetDialogOutput()
        {
            return m_ReportDocumentToPrint;
        }

        #endregion Implementation Of IReprintNctsReportPresenter

        #region Command Setup

        private void SetupCommands()
        {
            PrintCommand = DelegateCommandFactory.CreateDelegateCommand<object>(PrintCommandHandler);
            EmailCommand = DelegateCommandFactory.CreateDelegateCommand<object>(EmailCommandHandler);
            DoubleClickCommand = DelegateCommandFactory.CreateDelegateCommand<IList<NctsReportEntryViewObject>>(DoubleClickCommandHandler);
            PrintTadCommand = DelegateCommandFactory.CreateDelegateCommand<object>(PrintTadCommandHandler);
        }

        #endregion Command Setup

        #region Command Handlers

        /// <summary>
        /// Sends a print request for a TSAD or TAD report, chosen by the same SecurityIndicator
        /// rule as the button, then tells the user it was sent. Fallback movements must first pass
        /// the serial-number check.
        /// </summary>
        private void PrintTadCommandHandler(object obj)
        {
            if (m_NctsDeclaration.NctsMovement.IsFallback)
            {
                if (!CanPrintNctsFallBackReport())
                {
                    return;
                }
            }

            if (m_NctsDeclaration.NctsDeclarationHeader.SecurityIndicator.HasValue)
            {
                if (m_NctsDeclaration.NctsDeclarationHeader.SecurityIndicator.Value)
                {
                    SendMessageService.Send(m_NctsDeclaration, "process://print.tsad.report");
                    DisplayPrintTadAlert(Resources.TsadReportCaption, Resources.TsadReportMainText);
                    return;
                }
            }
            SendMessageService.Send(m_NctsDeclaration, "process://print.tad.report");
            DisplayPrintTadAlert(Resources.TadReportCaption, Resources.TadReportMainText);
        }

        /// <summary>
        /// Returns false after alerting the user when the profile's fallback data is incomplete or
        /// its serial numbers are used up. Otherwise it returns true, publishing a low-count event
        /// when few numbers remain.
        /// </summary>
        private bool CanPrintNctsFallBackReport()
        {
            // The fallback record is looked up by the profile description stored on the
            // declaration header.
            var fallbackProfile = m_NctsServiceClient.GetNctsFallbackForProfile(m_NctsDeclaration.NctsDeclarationHeader.AssociatedProfileDescription);

            if (!HasValidNctsFallbackData(fallbackProfile))
            {
                var reportType = GetReportType();
                var message = string.Format(Resources.NoConfiguredProfileFallbackDataMessageBoxExplanation, reportType);
                DisplayAlertMessage(Resources.FallbackMessageBoxCaption, Resources.NoConfiguredProfileFallbackDataMessageBoxMessage, message);
                return false;
            }

            string endSerialNumber = fallbackProfile.EndSerialNumber;
            string nextSerialNumber = fallbackProfile.NextSerialNumber;
            // Both serial numbers are strings that must parse as integers. For example, end 100
            // and next 95 give a difference of 5.
            var serialNumberDifference = int.Parse(endSerialNumber) - (int.Parse(nextSerialNumber));
            // Only a negative difference blocks printing, so next 100 with end 100 (difference 0)
            // still prints. Next 101 with end 100 gives -1, which is refused.
            if (serialNumberDifference < 0)
            {
                DisplayAlertMessage(Resources.FallbackMessageBoxCaption, Resources.NoFallbackSerialNumbersRemaininMessage, Resources.NoFallbackSerialNumbersRemainingExplanation);
                return false;
            }

            // A difference of 11 or more prints with no warning. From 0 to 10, as in the 5 above,
            // printing goes ahead, but the low-count event is published first.
            if (serialNumberDifference >= 11)
            {
                return true;
            }

            EventAggregator.GetEvent<AvailableNctsFallbackSerialNumberCountLowEvent>().Publish(m_NctsDeclaration.NctsDeclarationHeader.AssociatedProfileDescription);
            return true;
        }

        private bool HasValidNctsFallbackData(INctsProfileFallback objectToValidate)
        {
            // The data is invalid when the record is null or any required field is empty or
            // missing.
            return objectToValidate != null && !DoesObjectContainNullOrEmptyProperties(objectToValidate);
        }
        
        /// <summary>
        /// True if any one of the five string fields is null or empty, or if GuaranteeType is null.
        /// </summary>
        private bool DoesObjectContainNullOrEmptyProperties(INctsProfileFallback objectToValidate)
        {
            return string.IsNullOrEmpty(objectToValidate.EndSerialNumber) || 
                string.IsNullOrEmpty(objectToValidate.NextSerialNumber) ||
                string.IsNullOrEmpty(objectToValidate.GuaranteeReference) ||
                string.IsNullOrEmpty(objectToValidate.BusinessContinuityAuthorisationNumber) ||
                string.IsNullOrEmpty(objectToValidate.AuthorisedConsignor) || 
                objectToValidate.GuaranteeType == null;
        }

        /// <summary>
        /// Passing null as the explanation shows only the caption and the main instruction.
        /// </summary>
        private void DisplayPrintTadAlert(string alertCaption, string alertMainInstruction)
        {
            MessageBoxService.Alert(string.Format(alertCaption), string.Format(alertMainInstruction), null);
        }

        private void DoubleClickCommandHandler(IList<NctsReportEntryViewObject> documentsToPreview)
        {
            // Only a single selected row is previewed; an empty, null or multi-row selection does
            // nothing.
            if (documentsToPreview == null || documentsToPreview.Count != 1) return;

            m_ReportDocumentToPrint = documentsToPreview[0].WrappedEntity;
            m_ActionToTake = PrintAction.Preview;
            // Accepting closes the dialog, so ShowDialog goes on to open the document in preview
            // mode.
            AcceptCommand.Execute(null);
        }

        private void EmailCommandHandler(object obj)
        {
            // Email works on the grid's selected rows, so several documents can be sent at once,
            // whereas printing uses only the binding source's current row.
            var reportsToPrint = m_ListPresenter.SelectedRows;
            
            if (reportsToPrint == null || !reportsToPrint.Any())
            {
                MessageBoxService.Alert(Resources.EmailReportNctsDialogTitle,
                                        Resources.ReprintNctsDialogNoDocumentSelectedMessage,
                                        Resources.NoDocumentToEmailMainText);
                return;
            }
           
            // Rows with no wrapped metadata are dropped before file names are built.
            m_ReportDocumentsToPrintEmail =
                reportsToPrint.Where(x => x.WrappedEntity != null).Select(x => x.WrappedEntity).ToList();
            
            EmailReports();
        }

        private void EmailReports()
        {
            // Created before the try block so the catch can log it; if CreateTempReportFiles
            // throws, it is still empty and the log lists no names.
            IList<string> fileNames = new List<string>();
            try
            {
                fileNames = CreateTempReportFiles();
                
                // No email is opened when there is nothing to attach.
                if (!fileNames.Any())
                {
                    return;
                }

                // Any exception from file creation or from the email provider is caught below,
                // logged with the file names, and shown to the user as an alert.
                m_EmailProvider.CreateEmailWithAttachments(fileNames);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred attempting to email reports with filenames [{0}]", string.Join(",", fileNames)).Exception(ex));
                MessageBoxService.Alert(Resources.TadReportCaption, "Unexpected exception occured when attempting to email reports", 
                    "Unexpected exception occured when attempting to email reports. Please check the log for details.");
            }
        }

        /// <summary>
        /// Writes one temp PDF for each selected document and returns the paths in the same order
        /// as the name dictionary.
        /// </summary>
        private IList<string> CreateTempReportFiles()
        {
            IList<string> fileNames = new List<string>();

            IDictionary<Guid, string> tempReportDetails = GetGeneratedTempFileNames();

            if (!tempReportDetails.Any())
            {
                return fileNames;
            }

            foreach (var report in tempReportDetails)
            {
                GeneratePdf(report.Key, report.Value);
                // The path is added whether or not GeneratePdf found document data to write.
                fileNames.Add(report.Value);
            }
            return fileNames;
        }

        private void GeneratePdf(Guid documentKey, string fileName)
        {
            // The dictionary key is the document's Id, which is turned back into an identifier to
            // fetch the stored content.
            var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(documentKey);
            var pdfFileData = m_DocumentServiceClient.GetDocument(entityIdentifier);
            if (pdfFileData == null)
            {
                return;
            }

            using (var fileStream = m_FileSystemFactory.GetFileWrapper(fileName).OpenWrite())
            {
                // Truncating first means that when a longer file with the same temp name already
                // exists, none of its old bytes remain after the new content.
                fileStream.SetLength(0);
                pdfFileData.CopyTo(fileStream);
            }
        }

        private IDictionary<Guid, string> GetGeneratedTempFileNames()
        {
            IDictionary<Guid, string> tempFileNameDictionary = new Dictionary<Guid, string>();

            foreach (var report in m_ReportDocumentsToPrintEmail)
            {
                var fileName = GenerateFilename(report.Name);
                // Names are compared case-insensitively. If two selected reports are both named
                // "Report", the second gets "Report_" plus its Id before the .pdf extension.
                if (tempFileNameDictionary.Values.Contains(fileName, StringComparer.OrdinalIgnoreCase))
                {
                    fileName = GenerateFilename(PathWrapper.ChangeExtension(report.Name, null) + "_" + report.Id);
                }
                // Keyed by document Id, so each selected document gets exactly one target path.
                tempFileNameDictionary.Add(report.Id, fileName);
            }

            return tempFileNameDictionary;
        }

        private string GenerateFilename(string reportName)
        {
            // All temp reports go into one fixed folder under the user's temp path, which is
            // created on first use.
            var tempPath = PathWrapper.Combine(PathWrapper.GetTempPath(), "CYRETIX Sequoia Declaration Reports To Print");
            IDirectoryWrapper dw = m_FileSystemFactory.GetDirectoryWrapper(tempPath);

            if (!dw.Exists)
            {
                dw.Create();
            }

            // ChangeExtension replaces any extension on the report name with .pdf.
            return PathWrapper.Combine(tempPath, PathWrapper.ChangeExtension(reportName, ".pdf"));
        }

        private void PrintCommandHandler(object obj)
        {
            // The null-conditional operators give a null document when there is no binding source
            // or no current row; that case is handled by the alert below.
            m_ReportDocumentToPrint = ((NctsReportEntryViewObject) m_ReportBindingSource?.Current)?.WrappedEntity;

            if (m_ReportDocumentToPrint == null)
            {
                MessageBoxService.Alert(Resources.ReprintNctsDialogTitle, Resources.ReprintNctsDialogNoDocumentSelectedMessage,
                                        Resources.ReprintEntryDialogSelectDocumentToPrintMessage);
                return;
            }

            m_ActionToTake = PrintAction.Print;
            // Accepting closes the dialog so that ShowDialog sends the document to the file
            // manager with PrintAction.Print.
            AcceptCommand.Execute(null);
        }

        private void DisplayAlertMessage(string caption, string message, string explanation)
        {
            MessageBoxService.Alert(caption, message, explanation);
        }

        /// <summary>
        /// Supplies the "TSAD" or "TAD" label that is inserted into the missing-fallback-data
        /// message, using the same SecurityIndicator rule as the button.
        /// </summary>
        private string GetReportType()
        {
            if (m_NctsDeclaration.NctsDeclarationHeader.SecurityIndicator.HasValue)
            {
                if (m_NctsDeclaration.NctsDeclarationHeader.SecurityIndicator.Value)
                {
                    return "TSAD";
                }
            }

            return "TAD";
        }

        #endregion Command Handlers

        /// <summary>
        /// Closing the host window is treated as a cancel, so no new document or action is
        /// recorded.
        /// </summary>
        public void HostClosed()
        {
            CancelCommand.Execute(null);
        }
    }
}
