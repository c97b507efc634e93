/*
 * Shows the stored, system-generated reports for one customs declaration in a grid and lets the
 * user request a new report, print or email selected reports, or open the final supplementary
 * report. SetPresenter must run first: it records the declaration's identifier, type, status and
 * reference number, then starts a background fetch of document metadata whose result refills the
 * binding list behind the grid. A report-generated event for the same declaration starts that
 * fetch again on the view's thread, so a new report shows up without a manual refresh. Emailing
 * downloads each selected report into a temp folder and attaches those files, and HostClosed drops
 * the event subscription.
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
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    public class DeclarationReportsDialogPresenter : IDeclarationReportsDialogPresenter
    {
        /// <summary>
        /// Static, so every presenter instance shares one logger tied to this declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDeclarationReportsDialogView m_View;
        private readonly ISequoiaEntityGridPresenter<DeclarationReportsListViewObject> m_ListPresenter;
        private readonly BindingList<DeclarationReportsListViewObject> m_BindingList;
        /// <summary>
        /// Filled lazily by the DocumentStoreServiceClient property and used by the metadata fetch;
        /// the separate m_DocumentServiceClient is created in the constructor and used for PDF
        /// downloads.
        /// </summary>
        private IDocumentStoreServiceClient m_DocumentStoreServiceClient;
        /// <summary>
        /// Assigned in SetPresenter; RetryCommandHandler calls it without a null check, so Retry is
        /// only usable after SetPresenter.
        /// </summary>
        private Action m_RetryDelegate;
        private readonly IMessageBoxService m_MessageBoxService;
        private IEntityIdentifier m_CdsDeclarationIdentifier;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Holds "Import" or "Export"; it picks the report generation call and fills the
        /// placeholder in the new-report instruction text.
        /// </summary>
        private string m_CdsDeclarationType;
        private SubscriptionToken m_EventToken;
        private readonly IPdfDocumentFileManager m_PdfDocumentFileManager;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Snapshot of the selected metadata that the email path reads; each email command replaces
        /// it.
        /// </summary>
        private IList<IDocumentMetaData> m_ReportDocumentsToPrintEmail;
        private readonly IEmailProvider m_EmailProvider;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDocumentStoreServiceClient m_DocumentServiceClient;
        
        private ICdsDeclarationStatusLookup m_DeclarationStatus;
        private string m_LocalReferenceNumber;

        public IRegionManager RegionManager { get; set; }
        public object View { get { return m_View; } }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewReportCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ViewPrintCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand EmailCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewFsdReportCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; private set; }

        private IDocumentStoreServiceClient DocumentStoreServiceClient
        {
            get
            {
                // Created on first access and cached, so later fetches reuse the same client.
                return m_DocumentStoreServiceClient ?? (m_DocumentStoreServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>());
            }
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        public DeclarationReportsDialogPresenter(IPdfDocumentFileManager pdfDocumentFileManager, IDomainEntitiesProvider domainEntitiesProvider, 
            IMessageBoxService messageBoxService, IServiceClientFactory serviceClientFactory, ISequoiaEntityGridPresenter<DeclarationReportsListViewObject> listPresenter, IDeclarationReportsDialogView view, 
            IDelegateCommandFactory delegateCommandFactory, IEventAggregator eventAggregator, IEmailProvider emailProvider, IFileSystemFactory fileSystemFactory)
        {
            m_PdfDocumentFileManager = pdfDocumentFileManager;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_View = view;
            m_EventAggregator = eventAggregator;
            m_EmailProvider = emailProvider;
            m_FileSystemFactory = fileSystemFactory;
            m_DocumentServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            m_ListPresenter = listPresenter;

            // Commands are created before the view receives the presenter, so they are already
            // non-null when the view can first read them.
            CreateCommands(delegateCommandFactory);

            m_View.SetPresenter(this);
            m_MessageBoxService = messageBoxService;
            m_ReportDocumentsToPrintEmail = new List<IDocumentMetaData>();

            // Builds the grid's columns from a named builder definition before a data source is
            // attached.
            m_ListPresenter.BuildGrid("grid://declarationReportsGridBuilder");

            // The binding list is the only store behind the grid; FetchReportsAsync clears and
            // refills it, and the BindingSource passes those changes to the grid.
            m_BindingList = new BindingList<DeclarationReportsListViewObject>();
            var bindingSource = new BindingSource(m_BindingList, null);

            m_ListPresenter.DataSource = bindingSource;
            m_View.SetGrid(m_ListPresenter.View);

            // The returned token is kept so HostClosed can unsubscribe this handler.
            BindToEvents();
        }

        private void BindToEvents()
        {
            m_EventToken = m_EventAggregator.GetEvent<CdsDeclarationReportGeneratedEvent>().Subscribe(DeclarationReportGeneratedHandler);
        }

        private void DeclarationReportGeneratedHandler(IEntityIdentifier obj)
        {
            // Only events for this dialog's declaration trigger a refetch; ids are compared, not
            // identifier instances.
            if (obj.Id == m_CdsDeclarationIdentifier.Id)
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
            NewFsdReportCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewFsdReportCommandHandler);
        }

        private void NewFsdReportCommandHandler(object obj)
        {
            // The status id is compared with one fixed identifier; only that status may open the
            // final supplementary report, and any other status gets an explanatory alert instead.
            if(m_DeclarationStatus.Id == Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6"))
            {
                // Only the local reference number is published; a subscriber to this event shows
                // the report.
                m_EventAggregator.GetEvent<ShowFsdDeclarationReportEvent>()
                    .Publish(new ShowFsdDeclarationReportEventPayload { LocalReferenceNumber = m_LocalReferenceNumber });
            }
            else
            {
                m_MessageBoxService.Alert(Resources.FsdDeclarationReportCaption, Resources.FsdDeclarationReportMessage, Resources.FsdDeclarationReportExplanation);      
            }
        }

        public void SetPresenter(PresenterSetupArgs presenterSetupArgs)
        {
            // The final supplementary report button state comes from the setup arguments on every
            // call.
            m_View.ToggleFsdReportButton(presenterSetupArgs.IsFinalSupplementaryDeclaration);
            m_CdsDeclarationIdentifier = presenterSetupArgs.CdsDeclarationIdentifier;
            // Any declaration that is not an import is treated as an export.
            m_CdsDeclarationType = presenterSetupArgs.IsImport ? "Import" : "Export";
            m_DeclarationStatus = presenterSetupArgs.DeclarationStatus;
            m_LocalReferenceNumber = presenterSetupArgs.LocalReferenceNumber;
            // Retry reruns the same metadata fetch as the initial load.
            m_RetryDelegate = () => FetchReportsAsync();

            FetchReportsAsync();
        }

        private void FetchReportsAsync()
        {
            // With no declaration identifier there is nothing to query, so no worker starts and
            // the busy state is left unchanged.
            if (m_CdsDeclarationIdentifier == null)
            {
                return;
            }

            // The first delegate does the service call and stores the metadata list in e.Result;
            // the second handles success or failure once the work ends.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                    delegate(object obj, DoWorkEventArgs e)
                        {
                            // The declaration identifier is wrapped in a one-element list; every
                            // document tied to it comes back, including user uploads that are
                            // filtered out later.
                            e.Result = DocumentStoreServiceClient.GetDocumentMetaData(new List<IEntityIdentifier>
                                                                                         {
                                                                                             m_CdsDeclarationIdentifier
                                                                                         });
                        },
                        delegate(object obj, RunWorkerCompletedEventArgs e)
                        {
                            try
                            {
                                // An exception thrown in the work delegate arrives here as
                                // e.Error; reading e.Result in that case would rethrow, so the
                                // error branch avoids it.
                                if (e.Error != null)
                                {
                                    Logger.Error(x => x.Message("An unexpected exception occured when setting up the DeclarationReportsDialogView").Exception(e.Error));
                                    ShowErrorView(e.Error);
                                }
                                else
                                {
                                    // The cast relies on the work delegate having set an IList of
                                    // document metadata.
                                    var documentMetaDatas = (IList<IDocumentMetaData>)e.Result;
                                    // Clearing first makes a refetch replace the rows instead of
                                    // adding duplicates.
                                    m_BindingList.Clear();

                                    // User-uploaded documents are skipped, so only generated
                                    // reports are listed; for example, three documents with one
                                    // marked UserDocument give two rows.
                                    foreach (var documentMetaData in documentMetaDatas.Where(x => !x.UserDocument))
                                    {
                                        var declarationReportsListViewObject = new DeclarationReportsListViewObject(documentMetaData);
                                        m_BindingList.Add(declarationReportsListViewObject);
                                    }

                                    // Selects the first row so print or email has a default
                                    // selection after every refresh.
                                    m_ListPresenter.MoveFirst();
                                    // Re-enables the button that NewReportCommandHandler disables,
                                    // so it stays off until a refetch (such as one from the
                                    // report-generated event) completes.
                                    m_View.ToggleNewReportButton(true);
                                    // Busy is cleared only on success; the error paths show the
                                    // error view instead.
                                    m_View.IsBusy = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures while building rows also lead to the error view rather
                                // than escaping the completion delegate.
                                Logger.Error(x => x.Message("An unexpected exception occured when setting up the DeclarationReportsDialogView").Exception(ex));
                                ShowErrorView(ex);
                            }
                        });

            // Busy is set before the worker starts, so the view is busy for the whole fetch.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();

        }

        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when setting up the DeclarationReportsDialogView").Exception(ex));
            // Shows the error view with a fixed code, resource texts and a Retry label.
            m_View.ShowError("810011", Resources.DeclarationReportsDialogErrorActivityName, Resources.DeclarationReportsDialogErrorMessage, "Retry");
        }

        private void EmailCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            // A null or empty selection shows an alert and emails nothing.
            if (selectedRows == null || !selectedRows.Any())
            {
                m_MessageBoxService.Alert(Resources.CdsDeclarationReportCaption, Resources.CdsDeclarationPrintReportAction,
                                          Resources.DeclarationReportsEmailReportMessage);
                return;
            }

            // Rows without metadata are dropped, so only downloadable documents reach the email
            // path.
            m_ReportDocumentsToPrintEmail =
                selectedRows.Where(x => x.MetaData != null).Select(x => x.MetaData).ToList();
            EmailReports();
        }

        private void EmailReports()
        {
            // Starting with an empty list lets the catch block join the names even when
            // CreateTempReportFiles throws before returning.
            IList<string> fileNames = new List<string>();
            try
            {
                fileNames = CreateTempReportFiles();
                // With no files to attach, no email is created.
                if (fileNames == null || !fileNames.Any())
                {
                    return;
                }
                m_EmailProvider.CreateEmailWithAttachments(fileNames);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred attempting to email CDS reports with filenames [{0}]",string.Join(",",fileNames)).Exception(ex));
                // Both the log entry and the alert are produced for any exception from file
                // creation or from the email provider.
                m_MessageBoxService.Alert(Resources.CdsDeclarationPrintReportCaption, "Unexpected exception occured when attempting to email CDS reports", "Unexpected exception occured when attempting to email CDS reports. Please check the log for details.");
            }
        }

        private IList<string> CreateTempReportFiles()
        {
            IList<string> tempFileNames = new List<string>();
            // Maps each selected document id to its temp file path; each document is then
            // downloaded to its path.
            var documentFileNames = GetGeneratedTempFileNames();
            if (!(documentFileNames.Any()))
            {
                return tempFileNames;
            }
            foreach (var documentFileName in documentFileNames)
            {
                GeneratePdf(documentFileName.Key, documentFileName.Value);
                tempFileNames.Add(documentFileName.Value);
            }
            return tempFileNames;
        }

        private IDictionary<Guid, string> GetGeneratedTempFileNames()
        {
            IDictionary<Guid, string> generatedTempFileNames = new Dictionary<Guid, string>();
            foreach (var documentMetaData in m_ReportDocumentsToPrintEmail)
            {
                var fileName = GenerateFilename(documentMetaData.Name);
                if (generatedTempFileNames.Values.Contains(fileName, StringComparer.OrdinalIgnoreCase))
                {
                    fileName = GenerateFilename(PathWrapper.ChangeExtension(documentMetaData.Name, null) + "_" + documentMetaData.Id);
                }
                // Keyed by document id, so selecting the same document twice would make Add throw;
                // that exception reaches the catch in EmailReports.
                generatedTempFileNames.Add(documentMetaData.Id, fileName);
            }

            return generatedTempFileNames;
        }

        private string GenerateFilename(string reportName)
        {
            // Every file goes into one fixed subfolder of the user's temp path, which is created
            // on demand.
            var folderPath = PathWrapper.Combine(PathWrapper.GetTempPath(), "CYRETIX Sequoia Declaration Reports To Print");
            var tempDir = m_FileSystemFactory.GetDirectoryWrapper(folderPath);
            if (!tempDir.Exists)
            {
                tempDir.Create();
            }
            // ChangeExtension forces a .pdf extension, so "Declaration.docx" becomes
            // "Declaration.pdf", and a name without an extension gets ".pdf" appended.
            var reportFileName = PathWrapper.ChangeExtension(reportName, ".pdf");
            return PathWrapper.Combine(folderPath, reportFileName);
        }

        private void GeneratePdf(Guid documentKey, string fileName)
        {
            // The document key is turned into an entity identifier before the store is asked for
            // the document's content stream.
            var storeStream = m_DocumentServiceClient.GetDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(documentKey));

            // When the store returns no stream, no file is written for that document.
            if (storeStream == null)
            {                                               
                return;
            }
            using (Stream outputFileStream = m_FileSystemFactory.GetFileWrapper(fileName).OpenWrite())
            {
                // Truncating first means an older, longer file at the same path leaves no trailing
                // bytes after the copy.
                outputFileStream.SetLength(0);
                storeStream.CopyTo(outputFileStream);
            }
        }

        private void ViewPrintCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            // An empty selection shows an alert and prints nothing.
            if (!selectedRows.Any())
            {
                m_MessageBoxService.Alert(Resources.CdsDeclarationPrintReportCaption, Resources.CdsDeclarationPrintReportAction,
                                          Resources.CdsDeclarationPrintReportMessage);
                return;
            }
            var selectedMetaDatas = selectedRows.Select(x => x.MetaData);

            foreach (var selectedMetaData in selectedMetaDatas)
            {
                if (selectedMetaData != null)
                {
                    // Each selected document is opened separately with the Print action; rows
                    // without metadata are skipped.
                    m_PdfDocumentFileManager.OpenDocumentFromMetaData(selectedMetaData, PrintAction.Print);
                }
            }
        }

        private void NewReportCommandHandler(object obj)
        {
            try
            {
                // Disabled here and re-enabled only when a later metadata fetch succeeds, which
                // keeps repeat clicks from starting more generation requests.
                m_View.DisableNewReportButton();
                GenerateCdsDeclarationReport();
                // The instruction alert is shown only after the generation call returns without
                // throwing; the declaration type fills its format placeholder.
                m_MessageBoxService.Alert(Resources.DeclarationReportsDialogPresenterNewReportCaption,
                                          string.Format(Resources.
                                                            DeclarationReportsDialogPresenterNewReportInstruction,
                                                        m_CdsDeclarationType),
                                          Resources.DeclarationReportsDialogPresenterNewReportMessage);
            }
            catch (Exception e)
            {
                Logger.Error(
                    x => x.Message("An unexpected exception occured whilst trying to GenerateImportDeclarationReport").
                             Exception(e));
                // The exception is logged and then rethrown, so the alert is not shown and the
                // caller receives the original error.
                throw;
            }
        }

        private void GenerateCdsDeclarationReport()
        {
            // The comparison is ordinal and case-sensitive, which matches the exact "Import" value
            // set in SetPresenter.
            if (m_CdsDeclarationType.Equals("Import"))
            {
                // Both settings objects ask for a normal, printable report rather than a
                // pre-lodged one.
                CdsDeclarationServiceClient.GenerateImportDeclarationReport(m_CdsDeclarationIdentifier, new GenerateImportDeclarationReportSettings { SuppressPrint = false, IsPreLodgedDeclarationReport = false});                
            }
            else
            {
                CdsDeclarationServiceClient.GenerateExportDeclarationReport(m_CdsDeclarationIdentifier, new GenerateExportDeclarationReportSettings { SuppressPrint = false, IsPreLodgedDeclarationReport = false});                
            }
        }

        private void RetryCommandHandler(object args)
        {
            // Runs whatever SetPresenter stored, which is the metadata fetch.
            m_RetryDelegate();
        }

        public object GetDialogOutput()
        {
            // The dialog returns no result to its host.
            return null;
        }

        public void HostClosed()
        {
            // Unsubscribing stops the aggregator from calling back into this presenter after the
            // dialog is closed.
            if (m_EventToken != null)
            {
                m_EventAggregator.GetEvent<CdsDeclarationReportGeneratedEvent>().Unsubscribe(m_EventToken);
            } 
        }
    }
}
