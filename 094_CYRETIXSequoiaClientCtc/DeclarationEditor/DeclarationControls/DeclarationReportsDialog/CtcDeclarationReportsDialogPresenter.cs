/*
 * Shows the stored report documents for one CTC declaration in a grid and lets the user print
 * them, email them, or request a new TAD report. The constructor wires the commands, grid and
 * binding list, and subscribes to a report-generated event. SetPresenter then supplies the
 * declaration identifier and reference numbers and starts the first fetch. Each fetch calls the
 * document store on a background worker and refills the shared binding list, or shows an error
 * view whose retry runs the fetch again. Emailing first copies the selected documents into a temp
 * folder as PDF files, and HostClosed removes the event subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using IPdfDocumentFileManager = CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement.IPdfDocumentFileManager;
using CYRETIX.Sequoia.Client.Ctc.Properties;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
	public class CtcDeclarationReportsDialogPresenter : ICtcDeclarationReportsDialogPresenter
	{
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly ICtcDeclarationReportsDialogView m_View;
		private readonly ISequoiaEntityGridPresenter<CtcDeclarationReportsListViewObject> m_ListPresenter;
		private readonly BindingList<CtcDeclarationReportsListViewObject> m_BindingList;
		private IDocumentStoreServiceClient m_DocumentStoreServiceClient;
		private Action m_RetryDelegate;
		private readonly IMessageBoxService m_MessageBoxService;
		private IEntityIdentifier m_CtcDeclarationIdentifier;
		private readonly IPdfDocumentFileManager m_PdfDocumentFileManager;
		private IList<IDocumentMetaData> m_ReportDocumentsToPrintEmail;
		private readonly IFileSystemFactory m_FileSystemFactory;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IEmailProvider m_EmailProvider;
		private ICtcServiceClient m_CtcServiceClient;
		private string m_LocalReferenceNumber;
		private string m_TraderReferenceNumber;

		/// <summary>
		/// The logger is keyed to this class through reflection on the static initializer's
		/// declaring type, so it is shared by every instance.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IEventAggregator m_EventAggregator;
		private SubscriptionToken m_EventToken;

		/// <summary>
		/// Created through the factory on first use and cached in the field, so later calls reuse
		/// the same client.
		/// </summary>
		private IDocumentStoreServiceClient DocumentStoreServiceClient
		{
			get { return m_DocumentStoreServiceClient ?? (m_DocumentStoreServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>()); }
		}

		private ICtcServiceClient CtcServiceClient
		{
			get { return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>()); }
		}

		public object View
		{
			get { return m_View; }
		}

		public IRegionManager RegionManager { get; set; }

		public ICommand AcceptCommand { get; set; }

		public ICommand CancelCommand { get; set; }

		public ICommand PrintTadReportCommand { get; set; }

		public ICommand ViewPrintCommand { get; set; }

		public ICommand EmailCommand { get; set; }

		public ICommand RetryCommand { get; private set; }

		public CtcDeclarationReportsDialogPresenter(IMessageBoxService messageBoxService, IServiceClientFactory serviceClientFactory, ISequoiaEntityGridPresenter<CtcDeclarationReportsListViewObject> listPresenter,
			ICtcDeclarationReportsDialogView view, IDelegateCommandFactory delegateCommandFactory, IFileSystemFactory fileSystemFactory, IDomainEntitiesProvider domainEntitiesProvider,
			IPdfDocumentFileManager pdfDocumentFileManager , IEmailProvider emailProvider, IEventAggregator eventAggregator)
		{
			m_ServiceClientFactory = serviceClientFactory;
			m_View = view;
			m_PdfDocumentFileManager = pdfDocumentFileManager;
			m_FileSystemFactory = fileSystemFactory;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_EmailProvider = emailProvider;
			m_EventAggregator = eventAggregator;
			m_ListPresenter = listPresenter;

			// Commands are created before the view receives the presenter, so any command
			// properties the view reads at that point are already set.
			CreateCommands(delegateCommandFactory);

			m_View.SetPresenter(this);

			m_MessageBoxService = messageBoxService;

			m_ReportDocumentsToPrintEmail = new List<IDocumentMetaData>();

			// The grid is bound to the binding list through a BindingSource, so later Clear and
			// Add calls on m_BindingList update the grid directly.
			m_ListPresenter.BuildGrid("grid://ctcDeclarationReportsGridBuilder");
			m_BindingList = new BindingList<CtcDeclarationReportsListViewObject>();
			m_ListPresenter.DataSource = new BindingSource(m_BindingList, null);
			m_View.SetGrid(m_ListPresenter.View);
			
			// The subscription token is kept so that HostClosed can unsubscribe.
			BindToEvents();
		}

		private void BindToEvents()
		{
			m_EventToken = m_EventAggregator.GetEvent<CtcDeclarationReportGeneratedEvent>()
				.Subscribe(DeclarationReportGeneratedHandler);
		}

		private void DeclarationReportGeneratedHandler(IEntityIdentifier ctcDeclarationEntityIdentifier)
		{
			// Only events for the declaration shown in this dialog trigger a refetch, and the
			// fetch is started through the view control's SafeInvokeAsync so it begins from that
			// control.
			if (ctcDeclarationEntityIdentifier.Id == m_CtcDeclarationIdentifier.Id)
			{
				((Control)m_View).SafeInvokeAsync(x =>
				{
					FetchReportsAsync();
				});
			}
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // The print-TAD command is backed by the handler that requests a new report, not by a
            // print handler.
            PrintTadReportCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewReportCommandHandler);
            ViewPrintCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewPrintCommandHandler);
            EmailCommand = delegateCommandFactory.CreateDelegateCommand<object>(EmailCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

		public void SetPresenter(PresenterSetupArgs presenterSetupArgs)
		{
			m_CtcDeclarationIdentifier = presenterSetupArgs.CtcDeclarationIdentifier;
			m_LocalReferenceNumber = presenterSetupArgs.LocalReferenceNumber;
			m_TraderReferenceNumber = presenterSetupArgs.TraderReference;

			// This sets only the initial visibility; the fetch hides the button once a TadReport
			// document exists.
			m_View.ToggleNewReportButtonVisible(presenterSetupArgs.ShowNewTadButton);

			//This is provided as a way to refetch the reports
			m_RetryDelegate = FetchReportsAsync;
			FetchReportsAsync();
		}

		private void FetchReportsAsync()
		{
			if (m_CtcDeclarationIdentifier == null)
			{
				// A close command was probably issued before the control completed loading, ignore calling
				// the service.
				return;
			}

			// The first delegate runs the metadata query off the UI thread, and the second handles
			// completion or failure and updates the view.
			var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
				(obj, e) => e.Result = DocumentStoreServiceClient.GetDocumentMetaData(new List<IEntityIdentifier> { m_CtcDeclarationIdentifier }),
				(obj, e) =>
				{
					try
					{
						if (e.Error != null)
						{
							Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CtcDeclarationReportsDialogView").Exception(e.Error));
							ShowErrorView(e.Error);
						}
						else
						{
							var metaDataList = (IList<IDocumentMetaData>)e.Result;

							// The list is cleared before rebuilding so that repeated fetches from
							// retry or the event do not duplicate rows; documents flagged as user
							// documents are left out of the grid.
							m_BindingList.Clear();
							foreach (var metaData in metaDataList.Where(x => x.UserDocument == false))
							{
								var listObject = new CtcDeclarationReportsListViewObject(metaData);
								m_BindingList.Add(listObject);
							}
							
							m_ListPresenter.MoveFirst();

							// The name check runs on the unfiltered list and ignores case, so
							// "tadreport" also hides the button; nothing in this class shows it
							// again afterwards.
							if (metaDataList.Any(x => "TadReport".Equals(x.Name, StringComparison.OrdinalIgnoreCase)))
							{
								m_View.ToggleNewReportButtonVisible(false);
							}

							// Busy is cleared only on success; on failure the error view replaces
							// the content instead.
							m_View.IsBusy = false;
						}
					}
					catch (Exception ex)
					{
						Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CtcDeclarationReportsDialogView").Exception(ex));
						ShowErrorView(ex);
					}
				});
			m_View.IsBusy = true;
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// The error view offers a "Retry" action, which is routed through RetryCommand to
		/// m_RetryDelegate and refetches the list.
		/// </summary>
		private void ShowErrorView(Exception ex)
		{
			Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CtcDeclarationReportsDialogView").Exception(ex));
			m_View.ShowError(
				ErrorCodes.FetchCtcDeclarationReportsErrorCode,
				Resources.CtcDeclarationReportsDialogErrorActivityName,
				Resources.CtcDeclarationReportsDialogErrorMessage,
				"Retry");
		}

		private void EmailCommandHandler(object obj)
		{
			var rows = m_ListPresenter.SelectedRows;
			// An empty or null selection alerts the user and leaves the previous email list
			// untouched.
			if (rows == null || !rows.Any())
			{
				m_MessageBoxService.Alert("Declaration Report", "No document selected", "Select a document to email.");
				return;
			}

			// This replaces the shared list that GetGeneratedTempFileNames reads, and rows without
			// metadata are dropped.
			m_ReportDocumentsToPrintEmail = rows.Where(x => x.MetaData != null).Select(x => x.MetaData).ToList();
			EmailReports();
		}

		private void EmailReports()
		{
			// Starting with an empty list lets the catch block join file names in its log message
			// even when CreateTempReportFiles throws first.
			IList<string> fileNames = new List<string>();
			try
			{
				fileNames = CreateTempReportFiles();
				
				if (fileNames != null && fileNames.Any())
				{
					// An email is created only when at least one file path came back.
					m_EmailProvider.CreateEmailWithAttachments(fileNames);
				}
			}
			catch (Exception ex)
		{
				Logger.Error(x => x.Message("Unexpected exception occurred attempting to email CTC TAD reports with filenames [{0}]",
					string.Join(",", fileNames)).Exception(ex)
				);
				m_MessageBoxService.Alert("CTC TAD Report", "Unexpected exception occured when attempting to email CTC TAD reports", "Unexpected exception occured when attempting to email CTC TAD reports. Please check the log for details.");
				
			}
		}

		private IList<string> CreateTempReportFiles()
		{
			IList<string> filenames = new List<string>();

			var keyValuePair = GetGeneratedTempFileNames();

			if (!keyValuePair.Any())
			{
				return filenames;
			}

			// Each document is written to its temp path, and that path is then collected for the
			// attachment list.
			foreach (var keyValue in keyValuePair)
			{
				GeneratePdf(keyValue.Key, keyValue.Value);
				filenames.Add(keyValue.Value);
			}
			return filenames;
		}

		private void GeneratePdf(Guid documentKey, string fileName)
		{
			// The document is fetched synchronously on the calling thread, using an identifier
			// built from the metadata key.
			var documentStream = DocumentStoreServiceClient.GetDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(documentKey));
			if (documentStream == null)
			{
				// End processing as no stream available
				return;
			}

			using (var writeStream = m_FileSystemFactory.GetFileWrapper(fileName).OpenWrite())
			{
				// Truncating first keeps a shorter document from leaving trailing bytes of a file
				// written earlier to the same temp path.
				writeStream.SetLength(0);
				documentStream.CopyTo(writeStream);
			}
		}

		private IDictionary<Guid, string> GetGeneratedTempFileNames()
		{
			IDictionary<Guid, string> fileNames = new Dictionary<Guid, string>();

			foreach (var metadata in m_ReportDocumentsToPrintEmail)
			{
				var fileName = GenerateFilename(metadata.Name);
				// Name clashes are detected case-insensitively. For example, two documents both
				// named "TadReport" become "TadReport.pdf" and "TadReport_<Id>.pdf". Add throws if
				// the same Id appears twice in the selection.
				if (fileNames.Values.Contains(fileName, StringComparer.OrdinalIgnoreCase))
				{
					fileName = GenerateFilename(PathWrapper.ChangeExtension(metadata.Name, null) + "_" + metadata.Id);
				}
				fileNames.Add(metadata.Id, fileName);
			}

			return fileNames;
		}

		private string GenerateFilename(string reportName)
        {
            // All temp files go into one fixed folder under the user's temp path, and the folder
            // is created on demand.
            var tempFolder = PathWrapper.Combine(PathWrapper.GetTempPath(), "CYRETIX Sequoia CTC Declaration Reports To Print");
            var tempFolderWrapper = m_FileSystemFactory.GetDirectoryWrapper(tempFolder);

            if (!tempFolderWrapper.Exists)
            {
                tempFolderWrapper.Create();
            }

            // ChangeExtension replaces any existing extension, so "Summary.xml" becomes
            // "Summary.pdf" and a name with no extension simply gains ".pdf".
            return PathWrapper.Combine(tempFolder,PathWrapper.ChangeExtension(reportName,".pdf"));
        }

		private void ViewPrintCommandHandler(object obj)
		{
			var selectedReports = m_ListPresenter.SelectedRows;

			if (!selectedReports.Any())
			{
				m_MessageBoxService.Alert("Re-Print Report", "No document selected", "Select a document to print");
				return;
			}

			// Each selected row's metadata is handed to the PDF manager with the Print action, and
			// rows without metadata are skipped.
			var metaData = selectedReports.Select(x => x.MetaData);
			foreach (var documentMetaData in metaData)
			{
				if (documentMetaData == null)
				{
					continue;
				}

				m_PdfDocumentFileManager.OpenDocumentFromMetaData(documentMetaData, PrintAction.Print);
			}
		}

		private void NewReportCommandHandler(object obj)
{
    try
    {
        // The button is disabled before the request and is not re-enabled here, even if the call
        // throws.
        m_View.DisableNewReportButton();
        CtcServiceClient.GenerateTadReport(m_TraderReferenceNumber, m_LocalReferenceNumber);

        // The alert appears once the service call returns; a later
        // CtcDeclarationReportGeneratedEvent for this declaration refetches the list.
        m_MessageBoxService.Alert(Resources.GenerateTadReportCaption, Resources.GenerateTadReportMessage,
            Resources.GenerateTadReportMainInstructions);
    }
    catch (Exception e)
    {
        Logger.Error(x => x.Message("An unexpected exception occurred whilst trying to GenerateImportDeclarationReport")
            .Exception(e));
        // The exception is logged and then rethrown so that the command's caller still sees the
        // failure.
        throw;
    }
}

		private void RetryCommandHandler(object args)
		{
			// The delegate is assigned in SetPresenter and points at FetchReportsAsync, so retry
			// re-runs the whole fetch.
			m_RetryDelegate();
		}


		public object GetDialogOutput()
		{
			// The dialog produces no result for its host.
			return null;
		}

		public void HostClosed()
		{
			// The token is set in the constructor; unsubscribing stops report-generated events
			// from refetching into a closed dialog.
			if (m_EventToken != null)
			{
				m_EventAggregator.GetEvent<CtcDeclarationReportGeneratedEvent>().Unsubscribe(m_EventToken);
			}
		}
	}
}
