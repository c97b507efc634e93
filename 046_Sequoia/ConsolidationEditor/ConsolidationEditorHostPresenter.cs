/*
 * Hosts the editor for one consolidation: it loads the consolidation asynchronously, picks and
 * embeds a detail presenter that matches the consolidation type, and switches view options on or
 * off from the type, state and licence. OpenConsolidation stores the query and starts FetchData.
 * The first successful OnDataRetrieved runs SetupPresenter, which builds the binding source,
 * commands, subscriptions and detail panel; later fetches only refresh the view. Most commands go
 * through DoSave first, which validates, checks for duplicates, saves through the shared
 * PersistenceController and then sends follow-up messages. HostClosing may veto closing, and
 * HostClosed unsubscribes everything and disposes the persistence controller, so the presenter
 * can't be used after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Core.Enums;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
	public class ConsolidationEditorHostPresenter : BaseAsynchronousDataViewPresenter, IConsolidationEditorHostPresenter
	{
		#region ILoggingService

		/// <summary>
		/// Static logger shared by every instance of this presenter, used for debug and error
		/// traces around saving, report matching and service calls.
		/// </summary>
		private static readonly ILoggingService m_Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		#region Data

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		/// <summary>
		/// The loaded consolidation; null until the first fetch succeeds, and most members below
		/// dereference it without a check, so they assume a completed load.
		/// </summary>
		private Consolidation m_Consolidation;
		/// <summary>
		/// Query built by OpenConsolidation; both FetchData and RefetchAndRefresh re-run it, so it
		/// must be set before either is called.
		/// </summary>
		private IEntityQuery m_Query;
		/// <summary>
		/// Created once in SetupPresenter with the consolidation as its data source and handed to
		/// the detail presenter; RefreshView and RefetchAndRefresh reset its bindings.
		/// </summary>
		private BindingSource m_MainBindingSource;
		private SubscriptionToken m_ObjectDeletedEventToken;
		private SubscriptionToken m_ReportGeneratedEventToken;
		/// <summary>
		/// True once closing has started; RefetchAndRefresh returns early while it is set, and
		/// HostClosing clears it again when the close is cancelled.
		/// </summary>
		private bool m_IsFormClosing;
		/// <summary>
		/// Guards FetchData against overlapping fetches; cleared by a successful OnDataRetrieved or
		/// by OnFetchFailed.
		/// </summary>
		private bool m_IsBusy;
		private readonly IUserInfoService m_InfoService;
		private readonly ILicenceServiceClient m_LicenceService;
		private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
		/// <summary>
		/// Alert category for account notes, picked from the consolidation type in
		/// ShowAccountAlerts; ShowAccountsAlerts does nothing while it is null.
		/// </summary>
		private AccountNoteAlertType m_AlertType;
		/// <summary>
		/// Set while FinaliseCommandHandler runs; it blocks a second finalise and makes HostClosing
		/// cancel the close.
		/// </summary>
		private bool m_FinalisingInProcess;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IValidationDialogService m_ValidationDialogService;
		private SubscriptionToken m_SaveConsignmentAndPerformActionOnSuccessEventToken;
		/// <summary>
		/// Token for the current fetch. Each FetchData and HostClosed replaces it, so callbacks
		/// carrying an older value are ignored.
		/// </summary>
		private Guid m_SyncId = Guid.NewGuid();
		private IMessageLogServiceClient m_MessageLogServiceClient;
		private readonly IJsonSerializer m_JsonSerializer;

		#endregion Data

		#region <Construction>

		public ConsolidationEditorHostPresenter(IPersistenceControllerService persistenceControllerService,
												IMessageBoxService messageBoxService,
												IUnityContainer unityContainer,
												ILookupDialogService lookupDialogService,
												IListConverterService listConverterService,
												IEventPublicationService eventPublicationService,
												IEventAggregator eventAggregator,
												IValidationDialogService validationDialogService,
												ISendMessageService sendMessageService,
												IEditorUpdateController<IConsolidationEditorHostPresenter> consolidationUpdateController,
												IConsolidationEditorHostView consolidationEditorHostView,
												IAuthorisationService authorisationService,
												IDomainEntitiesProvider domainEntitiesProvider,
												IServiceClientFactory serviceClientFactory,
												IUserInfoService infoService,
												ILicenceServiceClient licenceService,
												ISequoiaEntityLookupService lookupService,
												IJsonSerializer jsonSerializer)
			: base(consolidationEditorHostView, unityContainer)
		{
			// Stores the injected services. PersistenceController is created here per presenter,
			// so this editor's unsaved changes are kept apart from other editors and are disposed
			// in HostClosed.
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ServiceClientFactory = serviceClientFactory;
			MessageBoxService = messageBoxService;
			UnityContainer = unityContainer;
			LookupDialogService = lookupDialogService;
			ListConverterService = listConverterService;
			EventPublicationService = eventPublicationService;
			EventAggregator = eventAggregator;
			// The same validation dialog service is kept both in the field and in the protected
			// property; DisplayValidationErrors uses the field and the other methods use the
			// property.
			m_ValidationDialogService = validationDialogService;
			ValidationDialogService = validationDialogService;
			PersistenceController = persistenceControllerService.CreatePersistenceController();
			ConsolidationUpdateController = consolidationUpdateController;
			SendMessageService = sendMessageService;
			ConsolidationEditorView = consolidationEditorHostView;
			AuthorisationService = authorisationService;
			m_InfoService = infoService;
			m_LicenceService = licenceService;
			m_LookupService = lookupService;
			m_JsonSerializer = jsonSerializer;
		}

		#endregion

		#region <IConsolidationEditorPresenter Implementation>

		public Control View
		{
			get
			{
				// Returns null when the view isn't a Control.
				return ConsolidationEditorView as Control;
			}
		}

		#region Services

		IEntityLinkingServiceClient EntityLinkingServiceClient
		{
			// Created through the factory on first use and cached for the rest of the presenter's
			// life.
			get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
		}

		private IMessageLogServiceClient MessageLogServiceClient
		{
			// Lazily created and cached the same way as the entity linking client.
			get { return m_MessageLogServiceClient ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>()); }
		}

		#endregion

		#region Commands

		public ICommand NewConsolidationCommand
		{
			get;
			private set;
		}

		public ICommand SaveConsolidationCommand
		{
			get;
			private set;
		}

		public ICommand DeleteConsolidationCommand
		{
			get;
			private set;
		}

		public ICommand FinaliseConsolidationCommand
		{
			get;
			private set;
		}

		public ICommand PrintAdsCommand
		{
			get;
			private set;
		}

		public ICommand ShowAccountAlertsCommand
		{
			get;
			private set;
		}

		public ICommand OpenDeliveryNoteSelectorCommand
		{
			get;
			set;
		}

		public ICommand OpenWaybillCommand
		{
			get;
			private set;
		}

		public ICommand OpenBarcodeLabelCommand
		{
			get;
			private set;
		}

		public ICommand OpenConsignmentSecurityDeclarationCommand
		{
			get;
			private set;
		}

		public ICommand PrintManifestCommand
		{
			get;
			private set;
		}

		public ICommand CreateManifestPdfCommand
		{
			get;
			private set;
		}

		public ICommand OpenOceanExportDocumentationCommand
		{
			get;
			set;
		}

		public ICommand OpenJobCostingEditorCommand
		{
			get;
			set;
		}

		public ICommand FinaliseErrorsCommand { get; set; }

		#endregion

		#region Properties

		public Guid ConsolidationId
		{
			// Reads the loaded consolidation, so it is only valid after the first successful
			// fetch.
			get { return m_Consolidation.ConsolidationID; }
		}

		#endregion

		#endregion 

		#region Implementation

		protected IMessageBoxService MessageBoxService
		{
			get;
			private set;
		}

		protected IUnityContainer UnityContainer
		{
			get;
			private set;
		}

		protected ILookupDialogService LookupDialogService
		{
			get;
			private set;
		}

		protected IListConverterService ListConverterService
		{
			get;
			private set;
		}

		protected IEventPublicationService EventPublicationService
		{
			get;
			private set;
		}

		protected ISendMessageService SendMessageService
		{
			get;
			private set;
		}

		protected IEventAggregator EventAggregator
		{
			get;
			private set;
		}

		protected IValidationDialogService ValidationDialogService
		{
			get;
			private set;
		}

		protected IConsolidationEditorHostView ConsolidationEditorView
		{
			get;
			set;
		}

		protected IAuthorisationService AuthorisationService
		{
			get;
			set;
		}

		protected IEditorUpdateController<IConsolidationEditorHostPresenter> ConsolidationUpdateController
		{
			get;
			private set;
		}

		/// <summary>
		/// Id of the loaded consolidation, set in OnDataRetrieved; the save-and-act event handler
		/// compares incoming identifiers against it.
		/// </summary>
		protected Guid HandledConsolidationId { get; private set; }

		protected ILoggerFacade Logger
		{
			get;
			private set;
		}

		/// <summary>
		/// Type-specific detail presenter resolved in SetDetailPanel; its being null is also how
		/// OnDataRetrieved tells a first load from a refresh.
		/// </summary>
		protected IConsolidationEditorPresenter ConsolidationEditorPresenter
		{
			get;
			private set;
		}

		public void OpenConsolidation(Consolidation consolidation)
		{
			// Marks the view busy before the asynchronous fetch; OnDataRetrieved clears it once
			// the data is shown.
			ConsolidationEditorView.IsBusy = true;
			var query = ConsolidationQueries.GetConsolidationEntities(consolidation);
			m_Query = query;
			SetFormCaption(consolidation);
			FetchData();
		}

		public override void FetchData()
		{
			// A fetch already in flight wins; this call is dropped rather than queued.
			if (m_IsBusy)
			{
				return;
			}
			m_IsBusy = true;
			// A new token per fetch lets OnDataRetrieved and OnFetchFailed discard results from an
			// earlier or abandoned fetch.
			m_SyncId = Guid.NewGuid();
			PersistenceController.FetchEntitiesAsync(m_Query,m_SyncId, OnDataRetrieved, OnFetchFailed, QueryStrategy.DataSourceOnly);
		}

		#region Events Subscribed

		private void OnDataRetrieved(IList entities, Guid syncId)
		{
			// Stale result from a superseded fetch or one that finished after HostClosed; it is
			// ignored.
			if (m_SyncId != syncId)
			{
				return;
			}
			// An empty result is treated as a failure and reported through the same path as a
			// fetch error.
			if (entities == null || entities.Count == 0)
			{
				OnFetchFailed(new InvalidOperationException("Retrieved entities are empty"), m_SyncId);
				return;
			}

			// Cast is lazy, so only the first entity is converted; the query's first result must
			// be the consolidation itself.
			m_Consolidation = entities != null 
				? entities.Cast<Consolidation>().First() : null;
			if (BusinessObjectFunctions.IsBusinessObjectNull(m_Consolidation))
			{
				return;
			}

			if (m_Consolidation != null)
			{
				HandledConsolidationId = m_Consolidation.ConsolidationID;
				// Setup runs only on the first load; later fetches reuse the existing commands,
				// subscriptions and detail panel.
				if (ConsolidationEditorPresenter == null)
				{
					SetupPresenter(m_Consolidation.ConsolidationType);
				}
				// In the error-in-finalisation state, the finalise-errors button also depends on
				// whether the latest message log yields any known error codes.
				if (m_Consolidation.ConsolidationState == ConsolidationStateDataRow.ErrorInFinalisation(m_Consolidation.PersistenceManager))
				{
					CheckErrorFinalisationMessageAndToggleFinaliseErrorsButton();
				}
			}
			
			RefreshView();
			// Subscribed once; the token check keeps repeated fetches from adding duplicate
			// handlers.
			if (m_ReportGeneratedEventToken == null)
			{
				m_ReportGeneratedEventToken = EventAggregator.GetEvent<ReportGeneratedEvent>().Subscribe(ReportGeneratedHandler);
			}

			ConsolidationEditorView.IsBusy = false;
			RaiseCanExecuteChangedEvents();
			m_IsBusy = false;
		}

		private void CheckErrorFinalisationMessageAndToggleFinaliseErrorsButton()
		{
			// Without a message log id there are no error codes to look up, so the button is left
			// as it is.
			if (!m_Consolidation.LatestMessageLogID.HasValue)
			{
				return;
			}

			var errorCodes = GetErrorCodesForMessageLogId();
			if (errorCodes.Any())
			{
				ConsolidationEditorView.ToggleFinaliseErrorsButton(true);
				return;
			}
			ConsolidationEditorView.ToggleFinaliseErrorsButton(false);
		}

		private void OnFetchFailed(Exception error, Guid marker)
		{
			// Only failures for the current fetch are shown; older ones are dropped just as in
			// OnDataRetrieved.
			if (marker != m_SyncId)
			{
				return;
			}
			// Shows the error on the view and releases the fetch guard, but leaves the busy
			// indicator as it is.
			if (ConsolidationEditorView != null)
			{
				ConsolidationEditorView.ErrorMessage = error.Message;
				ConsolidationEditorView.ErrorCode = ErrorCodes.OpenConsolidationErrorCode;
				ConsolidationEditorView.ActivityName = Resources.OpenConsolidationFailureActivityName;
				ConsolidationEditorView.IsError = true;
			}

			LogError(error);
			m_IsBusy = false;
		}

		#endregion

		#region 

		private void LogError(Exception error)
		{
			// The logger facade is resolved from the container on first use and then kept.
			if (Logger == null)
			{
				Logger = UnityContainer.SafeResolve<ILoggerFacade>();
			}

			Logger.Log(error.Message, Category.Exception, Priority.High);
		}

		private void RefreshView()
		{
			// Both finalisation in progress and finalised lock the controls and turn the finalise
			// button into an unfinalise button; every other state leaves them editable.
			if (m_Consolidation.ConsolidationState == ConsolidationStateDataRow.FinalisationInProgress(m_Consolidation.PersistenceManager) ||
				(m_Consolidation.ConsolidationState == ConsolidationStateDataRow.ConsolidationFinalised(m_Consolidation.PersistenceManager)))
			{
				ConsolidationEditorView.SetControlsFinalised(true);
				ConsolidationEditorView.SetFinaliseButtonCaption(Resources.ConsolidationEditorPresenterUnfinaliseButtonCaption);
			}
			else
			{
				ConsolidationEditorView.SetControlsFinalised(false);
				ConsolidationEditorView.SetFinaliseButtonCaption(Resources.ConsolidationEditorPresenterFinaliseButtonCaption);
			}

			// These calls dereference ConsolidationEditorPresenter and m_MainBindingSource, so
			// RefreshView may only run after SetupPresenter.
			UpdateViewMaxGrossWeight();
			ToggleWaybillButton();
			ToggleBarcodeLabelButton();
			ToggleOceanExportDocumentation();
			ToggleJobCostingOption();
			ToggleFinaliseOption();
			TogglePrintManifestOption();
			ToggleCreateManifestOption();
			ToggleFinaliseErrorsButton();
			m_MainBindingSource.ResetBindings(false);
			ConsolidationEditorPresenter.RebuildShipmentList();
			ConsolidationEditorPresenter.RefreshNodes();
		}

		private void ToggleBarcodeLabelButton()
		{
			// Only air export consolidations get the master barcode label button; every other type
			// gets none.
			ConsolidationEditorView.ShowBarcodeLabelButton(m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager)
				? BarcodeLabelButtonType.Master
				: BarcodeLabelButtonType.None);
		}

		private void ToggleConsignmentSecurityDeclaration()
		{
			ConsolidationEditorView.ShowConsignmentSecurityDeclarationOption(m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager));
		}

		private void TogglePrintAds()
		{
			bool showOption = m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager);
			ConsolidationEditorView.ShowPrintAdsOption(showOption);
		}

		private void ToggleOceanExportDocumentation()
		{
			bool showOption = m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.OceanExport(m_Consolidation.PersistenceManager);
			ConsolidationEditorView.ShowOceanExportDocumentationOption(showOption);
		}

		private void OnConsolidationPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Property names are compared with names taken from expressions, so a property rename
			// keeps these checks in step.
			if (e.PropertyName == Utilities.GetMemberName<Consolidation>(x => x.MaximumGrossWeight))
			{
				UpdateViewMaxGrossWeight();
				return;
			}

			if (e.PropertyName == Utilities.GetMemberName<Consolidation>(x => x.Consignor))
			{
				// A consignor or consignee change shows alerts for the new account only, and
				// passes false so nothing is shown when it has no alerts.
				ShowAccountsAlerts(new [] { m_Consolidation.Consignor }, false);

				return;
			}

			if (e.PropertyName == Utilities.GetMemberName<Consolidation>(x => x.Consignee))
			{
				ShowAccountsAlerts(new[] { m_Consolidation.Consignee }, false);

				return;
			}

			if (e.PropertyName == Utilities.GetMemberName<Consolidation>(x => x.ConsolidationCategory))
			{
				// The waybill button depends on the category, so a category change re-evaluates
				// it.
				ToggleWaybillButton();
			}
		}

		private void ToggleWaybillButton()
		{
			// The three checks aren't exclusive; each matching one calls ShowWaybillButton, and
			// the view is left with the last call made.
			if ((m_Consolidation.ConsolidationType != ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
			    || m_Consolidation.ConsolidationCategory.IsNullEntity)
			{
				ConsolidationEditorView.ShowWaybillButton(WaybillButtonType.None);
			}

			if (m_Consolidation.ConsolidationCategory == ConsolidationCategoryDataRow.MasterAirWaybill(m_Consolidation.PersistenceManager))
			{
				ConsolidationEditorView.ShowWaybillButton(WaybillButtonType.Master);
			}

			if (m_Consolidation.ConsolidationCategory == ConsolidationCategoryDataRow.ColoadMasterHouseAirWaybill(m_Consolidation.PersistenceManager))
			{
				ConsolidationEditorView.ShowWaybillButton(WaybillButtonType.MasterHouse);
			}
		}

		private void UpdateViewMaxGrossWeight()
		{
			ConsolidationEditorPresenter.UpdateViewMaxGrossWeight();
		}

		private void SetupPresenter(ConsolidationType consolidationType)
		{
			// Must exist before SetDetailPanel, which passes it to the detail presenter.
			m_MainBindingSource = new BindingSource
			{
				DataSource = m_Consolidation
			};
			// The consolidation's PropertyChanged handler is attached here and detached in
			// HostClosed.
			m_ObjectDeletedEventToken = EventAggregator.GetEvent<ObjectDeletedEvent<Shipment>>().Subscribe(OnObjectDeleted);
			m_Consolidation.PropertyChanged += OnConsolidationPropertyChanged;

			CreateCommands();
			BindEvents();

			// Resolves and embeds the detail presenter; the later Toggle calls and RefreshView
			// rely on the commands and panel set up by now.
			SetDetailPanel(consolidationType);

			if (ConsolidationEditorView.Presenter == null)
			{
				ConsolidationEditorView.Presenter = this;
			}

			// Sets m_AlertType before showing alerts; until this runs, the PropertyChanged
			// handler's alert calls return early.
			ShowAccountAlerts(consolidationType);
			
			ToggleConsignmentSecurityDeclaration();
			TogglePrintAds();
			ToggleOceanExportDocumentation();
			ToggleJobCostingOption();
			ToggleFinaliseOption();
			TogglePrintManifestOption();
			ToggleCreateManifestOption();
			ToggleFinaliseErrorsButton();
		}

		private void ToggleFinaliseErrorsButton()
		{
			// Driven only by the state: shown in the error-in-finalisation state, hidden
			// otherwise.
			ConsolidationEditorView.ToggleFinaliseErrorsButton(m_Consolidation.ConsolidationState == ConsolidationStateDataRow.ErrorInFinalisation(m_Consolidation.PersistenceManager));
		}

		private void ToggleFinaliseOption()
		{
			// Road import is the only type without a finalise option.
			ConsolidationEditorView.ShowFinaliseEditorOption(m_Consolidation.ConsolidationType != ConsolidationTypeDataRow.RoadImport(m_Consolidation.PersistenceManager));
		}

		private void TogglePrintManifestOption()
		{
			// The print and create manifest options are hidden for both road types, which leaves
			// air and ocean export.
			ConsolidationEditorView.ShowPrintManifestEditorOption(m_Consolidation.ConsolidationType != ConsolidationTypeDataRow.RoadImport(m_Consolidation.PersistenceManager)
			                                                      && m_Consolidation.ConsolidationType != ConsolidationTypeDataRow.RoadExport(m_Consolidation.PersistenceManager));
		}

		private void ToggleCreateManifestOption()
		{
			ConsolidationEditorView.ShowCreateManifestEditorOption(m_Consolidation.ConsolidationType != ConsolidationTypeDataRow.RoadImport(m_Consolidation.PersistenceManager)
			                                                       && m_Consolidation.ConsolidationType != ConsolidationTypeDataRow.RoadExport(m_Consolidation.PersistenceManager));
		}

		private void ToggleJobCostingOption()
		{
			// Module names are matched case-insensitively. This only hides the option; nothing
			// here shows it again.
			if (!m_LicenceService.GetLicence().ModuleNames.Any(x => x.Equals("Job Costing", StringComparison.InvariantCultureIgnoreCase)))
			{
				ConsolidationEditorView.ShowJobCostingEditorOption(false);
			}
		}

		#endregion Events Subscribed

		#region Report Generated Events Handling

		/// <summary>
		/// Handler for a event indicating that a report has been generated
		/// </summary>
		/// <param name="reportInformation"></param>
		private void ReportGeneratedHandler(ReportInformation reportInformation)
		{
			// Refreshes the detail presenter's nodes only for reports that belong to this
			// consolidation.
			if (IsReportRelatedToThisConsolidation(reportInformation.Id, reportInformation.ReportName))
			{
				ConsolidationEditorPresenter.RefreshNodes();
			}
		}

		private bool IsReportRelatedToThisConsolidation(Guid reportKeyId, string reportName)
		{
			// The report matches directly when its key is the consolidation id.
			if(reportKeyId.Equals(m_Consolidation.ConsolidationID))
			{
				return true;
			}
			IEntityIdentifier consolidationEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID);
			// Report names containing ICS are checked only against the ICS declarations linked to
			// this consolidation; the job costing check below is skipped for them.
			if (reportName.Contains("ICS"))
			{
				m_Logger.Debug(x => 
					x.Message("About to fetch ICS declaration ids linked to shipment from Entity linking service"));
				IList<IEntityIdentifier> icsReportDeclarationEntityIdentifiers = EntityLinkingServiceClient
					.GetIcsDeclarationsLinkedToConsolidation(consolidationEntityIdentifier);
				return icsReportDeclarationEntityIdentifiers != null &&
					   icsReportDeclarationEntityIdentifiers.Any(x => x.Id == reportKeyId);
			}
			// Every other report matches only when its key is the job costing header linked to
			// this consolidation; a null link means no match.
			IEntityIdentifier jobCostingEntityIdentifier = EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(consolidationEntityIdentifier);
			return jobCostingEntityIdentifier != null && reportKeyId.Equals(jobCostingEntityIdentifier.Id);
		}

		#endregion 

		#region Command Handlers

		private void OpenWaybillCommandHandler(object obj)
		{
			// Skips quietly if the detail presenter or its command is missing, for example on
			// non-air consolidations where the command isn't set up.
			if (ConsolidationEditorPresenter == null ||
				ConsolidationEditorPresenter.OpenWaybillCommand == null)
			{
				return;
			}

			// A failed or refused save stops the action, so the detail command only runs against
			// saved data.
			if (!DoSave())
			{
				return;
			}

			ConsolidationEditorPresenter.OpenWaybillCommand.Execute(obj);
		}

		private void OpenConsignmentSecurityDeclarationCommandHandler(object obj)
		{
			if (ConsolidationEditorPresenter == null ||
				ConsolidationEditorPresenter.OpenConsignmentSecurityDeclarationCommand == null)
			{
				return;
			}

			if (!DoSave())
			{
				return;
			}

			ConsolidationEditorPresenter.OpenConsignmentSecurityDeclarationCommand.Execute(obj);
		}

		private void OpenBarcodeLabelCommandHandler(object obj)
		{
			if (ConsolidationEditorPresenter == null ||
				ConsolidationEditorPresenter.OpenBarcodeLabelCommand == null)
			{
				return;
			}

			if (!DoSave())
			{
				return;
			}

			ConsolidationEditorPresenter.OpenBarcodeLabelCommand.Execute(obj);
		}

		private void OpenJobCostingEditorCommandHandler(object obj)
		{
			// Same pattern as the other open handlers, followed by licence and role checks.
			if (ConsolidationEditorPresenter?.OpenJobCostingEditorCommand == null)
				return;

			if (!DoSave())
				return;

			// The Determine methods return true when access is refused, after they have shown an
			// alert, so true means stop.
			if (DetermineJobCostingLicence())
				return;

			if (DetermineJobCostingRole())
				return;

			ConsolidationEditorPresenter.OpenJobCostingEditorCommand.Execute(obj);
		}

		private bool DetermineJobCostingRole()
		{
			// Role type keys are matched case-insensitively; a user without the required role gets
			// the not-authorised alert with the role instruction.
			if (!m_InfoService.Roles.Any(x => x.RoleTypeDefinition.RoleTypeKey.Equals("JC", StringComparison.InvariantCultureIgnoreCase)))
			{
				MessageBoxService.Alert(Resources.AuthorisationServiceNotAuthorisedAlertCaption,
										Resources.AuthorisationServiceNotAuthorisedAlertMessage,
										Resources.AuthorisationServiceNotAuthorisedAlertInstructionRole);
				return true;
			}
			return false;
		}

		private bool DetermineJobCostingLicence()
		{
			// Same licence test as ToggleJobCostingOption, but this one tells the user why access
			// was refused.
			if (!m_LicenceService.GetLicence().ModuleNames.Any(x => x.Equals("Job Costing", StringComparison.InvariantCultureIgnoreCase)))
			{
				MessageBoxService.Alert(Resources.AuthorisationServiceNotAuthorisedAlertCaption,
										Resources.AuthorisationServiceNotAuthorisedAlertMessage,
										Resources.AuthorisationServiceNotAuthorisedAlertInstructionLicense);
				return true;
			}
			return false;
		}

		private void ShowAccountAlerts(ConsolidationType consolidationType)
		{
			// Maps the four consolidation types to their alert categories; any other type leaves
			// m_AlertType unchanged, so while it is null no alerts are shown.
			if (consolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
			{
				m_AlertType = AccountNoteAlertTypeDataRow.AirExportConsol(m_Consolidation.PersistenceManager);
			}
			else if (consolidationType == ConsolidationTypeDataRow.RoadImport(m_Consolidation.PersistenceManager))
			{
				m_AlertType = AccountNoteAlertTypeDataRow.RoadImportConsol(m_Consolidation.PersistenceManager);
			}
			else if (consolidationType == ConsolidationTypeDataRow.RoadExport(m_Consolidation.PersistenceManager))
			{
				m_AlertType = AccountNoteAlertTypeDataRow.RoadExportConsol(m_Consolidation.PersistenceManager);
			}
			else if (consolidationType == ConsolidationTypeDataRow.OceanExport(m_Consolidation.PersistenceManager))
			{
				m_AlertType = AccountNoteAlertTypeDataRow.OceanExportConsol(m_Consolidation.PersistenceManager);
			}

			// Passes false so the user is only interrupted when notes exist.
			ShowAccountsAlerts(new[] { m_Consolidation.Consignor, m_Consolidation.Consignee}, false);
		}

		private void SetDetailPanel(ConsolidationType consolidationType)
		{
			// Each type resolves a named registration; any type other than air export, road import
			// and road export falls through to the ocean export presenter.
			if (consolidationType == ConsolidationTypeDataRow.AirExport(consolidationType.PersistenceManager))
			{
				//Air export
				ConsolidationEditorPresenter = UnityContainer.SafeResolve<IConsolidationEditorPresenter>("consolidationDetailPresenter://exportAir");
			}
			else if (consolidationType == ConsolidationTypeDataRow.RoadImport(consolidationType.PersistenceManager))
			{
				//road import
				ConsolidationEditorPresenter = UnityContainer.SafeResolve<IConsolidationEditorPresenter>("consolidationDetailPresenter://roadImport");
			}
			else if (consolidationType == ConsolidationTypeDataRow.RoadExport(consolidationType.PersistenceManager))
			{
				//road export
				ConsolidationEditorPresenter = UnityContainer.SafeResolve<IConsolidationEditorPresenter>("consolidationDetailPresenter://roadExport");
			}
			else
			{
				//ocean export
				ConsolidationEditorPresenter = UnityContainer.SafeResolve<IConsolidationEditorPresenter>("consolidationDetailPresenter://oceanExport");
			}

			// If resolution fails, nothing is bound or added to the view.
			if (ConsolidationEditorPresenter == null)
			{
				return;
			}

			ConsolidationEditorPresenter.SetBindingSource(m_MainBindingSource, PersistenceController);
			ConsolidationEditorView.AddShipmentDetailControl(ConsolidationEditorPresenter.View as Control);
		}

		private void OnObjectDeleted(Shipment obj)
		{
		}

		private void BindEvents()
		{
			// Registers with the update controller; HostClosed calls UnSubscribe.
			ConsolidationUpdateController.Subscribe(this);
			m_SaveConsignmentAndPerformActionOnSuccessEventToken = 
				EventAggregator.GetEvent<SaveConsignmentAndPerformActionOnSuccessEvent>()
				.Subscribe(SaveConsignmentAndPerformActionOnSuccessEventHandler);
		}

		private void SaveConsignmentAndPerformActionOnSuccessEventHandler(SaveConsignmentAndPerformActionOnSuccessEventArgs eventArgs)
		{
			// Ignored until a consolidation is loaded.
			if(m_Consolidation == null)
			{
				return;
			}

			// The event goes to every open editor; only the one whose consolidation id matches
			// acts on it.
			if(!eventArgs.ConsignmentIdentifier.Id.Equals(HandledConsolidationId))
			{
				return;
			}

			if(!DoSave())
			{
				return;
			}

			// The caller's action runs only after a successful save.
			eventArgs.ActionToInvokeOnSuccess.Invoke();
		}

		private void CreateCommands()
		{
			var factory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
			// Without a command factory no commands are created, and the command properties stay
			// null.
			if (factory == null)
			{
				return;
			}

			// Air export gets the waybill, barcode label and security declaration commands; every
			// other type gets the ocean set, which includes ocean documentation.
			if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
			{
				CreateAirExportCommands(factory);
			}
			else
			{
				CreateOceanExportCommands(factory);
			}

			ShowAccountAlertsCommand = factory.CreateDelegateCommand<object>(ShowAccountAlertsCommandHandler);
			OpenDeliveryNoteSelectorCommand = factory.CreateDelegateCommand<object>(OpenDeliveryNoteSelectorCommandHandler);
			PrintManifestCommand = factory.CreateDelegateCommand<object>(PrintManifestCommandHandler);
			CreateManifestPdfCommand = factory.CreateDelegateCommand<object>(CreateManifestPdfCommandHandler);
		}

		private void FinaliseErrorsCommandHandler(object obj)
		{
			// Nothing is shown without a latest message log.
			if (!m_Consolidation.LatestMessageLogID.HasValue)
			{
				return;
			}
			var errors = GetErrorCodesForMessageLogId();
			IList<IFailedValidationResult> validationResults = new List<IFailedValidationResult>();
			// Each code becomes one message: an entry with code 12 gives "12 <description>" on the
			// first line and its descriptive text on the second.
			foreach (var error in errors)
			{
				var descriptiveText = new StringBuilder();
				descriptiveText.Append(error.ErrorCode + " " + error.QuasalixDescription);
				descriptiveText.AppendLine();
				descriptiveText.Append(error.DescriptiveText);
				FailedValidationResult failedValidationResult = new FailedValidationResult {ErrorMessage = descriptiveText.ToString()};
				validationResults.Add(failedValidationResult);
			}

			ValidationDialogService.CheckAndNotify(validationResults, "Finalisation Errors", "Finalisation Errors Reported by QUASALIX", "https://help.vendor.example/user-guides/exports/finalisation-errors");
		}

		private IEnumerable<IInventoryLinkedExportQuasalixErrorCodeLookup> GetErrorCodesForMessageLogId()
		{
			// Callers must first check that LatestMessageLogID has a value, since .Value is read
			// without a check.
			var messageLogIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IMessageLog>(m_Consolidation.LatestMessageLogID.Value);
			var latestMessageLog = MessageLogServiceClient.GetMessage(messageLogIdentifier);
			if (latestMessageLog == null)
			{
				return new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();
			}
			// Only the two failure message types are parsed; a missing log or any other type gives
			// an empty list.
			switch (latestMessageLog.MessageType)
			{
				case "CloseMucrFailed":
					return HandleCloseMucrFailedMessageType(latestMessageLog);
				case "AssociationFailed":
					return HandleAssociationFailedMessageType(latestMessageLog);
				default: 
					return new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();
			}
		}

		private IEnumerable<IInventoryLinkedExportQuasalixErrorCodeLookup> HandleCloseMucrFailedMessageType(IMessageLog latestMessageLog)
		{
			var deserializedObject = m_JsonSerializer.JsonDeserialize<ExportNotificationCloseMucrFailedMessageResponse>(latestMessageLog.Message);
			// An absent response or an empty error list gives no codes.
			if (deserializedObject.ResponseMessage == null || deserializedObject.ResponseMessage.Nack.Errors.Count == 0)
			{
				return new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();
			}
			List<IInventoryLinkedExportQuasalixErrorCodeLookup> errorCodes = new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();
			foreach (var error in deserializedObject.ResponseMessage.Nack.Errors)
			{
				// The first 2 characters are the error code value
				var errorCode = error.Substring(0, 2);
				// Single quotes are doubled before the code is put into the lookup filter, so a
				// quote in the message can't end the string literal.
				var errorCodeLookup = m_LookupService.GetSingleLookup<IInventoryLinkedExportQuasalixErrorCodeLookup>(string.Format(" [ErrorCode] = '{0}'", errorCode.Replace("'", "''")));
				// Codes missing from the lookup table are skipped; repeated codes give repeated
				// entries.
				if (errorCodeLookup != null)
				{
					errorCodes.Add(errorCodeLookup);
				}
			}
			return errorCodes;
		}

		private IEnumerable<IInventoryLinkedExportQuasalixErrorCodeLookup> HandleAssociationFailedMessageType(IMessageLog latestMessageLog)
		{
			// Same parsing as the close-MUCR case, but deserialised into the association response
			// type.
			var deserializedObject = m_JsonSerializer.JsonDeserialize<InventoryLinkedExportNotificationMessageResponse>(latestMessageLog.Message);
			if (deserializedObject.ResponseMessage == null || deserializedObject.ResponseMessage.Nack.Errors.Count == 0)
			{
				return new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();
			}
			List<IInventoryLinkedExportQuasalixErrorCodeLookup> errorCodes = new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();
			foreach (var error in deserializedObject.ResponseMessage.Nack.Errors)
			{
				// The first 2 characters are the error code value
				var errorCode = error.Substring(0, 2);
				var errorCodeLookup = m_LookupService.GetSingleLookup<IInventoryLinkedExportQuasalixErrorCodeLookup>(string.Format(" [ErrorCode] = '{0}'", errorCode.Replace("'", "''")));
				if (errorCodeLookup != null)
				{
					errorCodes.Add(errorCodeLookup);
				}
			}
			return errorCodes;
		}

		/// <summary>
		/// Handler for print manifest command
		/// </summary>
		/// <param name="obj"></param>
		private void PrintManifestCommandHandler(object obj)
		{
			// The manifest needs at least one shipment; otherwise an alert is shown and nothing is
			// saved.
			if (!m_Consolidation.Shipments.Any())
			{
				MessageBoxService.Alert(Resources.ConsolidationManifestNoShipmentsErrorCaption,
				                        Resources.ConsolidationManifestNoShipmentsErrorInstruction,
				                        Resources.ConsolidationManifestNoShipmentsErrorText);
				return;
			}

			if (!DoSave())
			{
				return;
			}
			var client = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
			// Air export uses the air manifest call; every other type that reaches here uses the
			// ocean call, since the option is hidden for road types.
			if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
			{
				client.PrintManifest(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID));
			}
			else
			{
				client.PrintOceanConsolidationManifest(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID));

			}
			// Confirms the request once the call returns.
			MessageBoxService.Alert(Resources.ConsolidationManifestWindowCaption, Resources.ConsolidationManifestMessage);
		}

		/// <summary>
		/// Handler for create manifest pdf command
		/// </summary>
		/// <param name="obj"></param>
		private void CreateManifestPdfCommandHandler(object obj)
		{
			// Same shipment check and save order as PrintManifestCommandHandler, but it asks the
			// service to generate the manifest PDF.
			if (!m_Consolidation.Shipments.Any())
			{
				MessageBoxService.Alert(Resources.ConsolidationManifestNoShipmentsErrorCaption,
				                        Resources.ConsolidationManifestNoShipmentsErrorInstruction,
				                        Resources.ConsolidationManifestNoShipmentsErrorText);
				return;
			}

			if (!DoSave())
			{
				return;
			}
			var client = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
			if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
			{
				client.GenerateManifest(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID));
			}
			else
			{
				client.GenerateOceanConsolidationManifest(
					m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID));
			}

			MessageBoxService.Alert(Resources.ConsolidationManifestWindowCaption, Resources.ConsolidationManifestPdfGenerationMessage);
		}

		/// <summary>
		/// Open the Delivery Note Selector Form
		/// </summary>
		/// <param name="obj"></param>
		private void OpenDeliveryNoteSelectorCommandHandler(object obj)
		{
			if (!DoSave())
			{
				return;
			}

			// The selector is opened by publishing an event with the consolidation's identifier,
			// only after a successful save.
			EventAggregator.GetEvent<OpenDeliveryNoteSelectorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID));
		}

		private void CreateOceanExportCommands(IDelegateCommandFactory factory)
		{
			// The second argument is an action string; the save string here is the same one
			// CheckForChanges checks with AuthorisationService before saving on close.
			NewConsolidationCommand = factory.CreateDelegateCommand<object>(NewCommandHandler, "action://export/exportModule/createConsolidation");
			SaveConsolidationCommand = factory.CreateDelegateCommand<object>(SaveCommandHandler, "action://export/consolidationEditor/saveConsolidation");
			DeleteConsolidationCommand = factory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://export/consolidationEditor/deleteConsolidation");
			FinaliseConsolidationCommand = factory.CreateDelegateCommand<object>(FinaliseCommandHandler, "action://export/consolidationEditor/finaliseExportOceanConsolidation");
			PrintAdsCommand = factory.CreateDelegateCommand<object>(PrintAdsCommandHandler, "action://export/consolidationEditor/printAdsConsolidation");
			OpenOceanExportDocumentationCommand = factory.CreateDelegateCommand<object>(OpenOceanExportDocumentationCommandHandler, "action://export/createOceanDocument");
			OpenJobCostingEditorCommand = factory.CreateDelegateCommand<object>(OpenJobCostingEditorCommandHandler);
			FinaliseErrorsCommand = factory.CreateDelegateCommand<object>(FinaliseErrorsCommandHandler);
		}

		private void CreateAirExportCommands(IDelegateCommandFactory factory)
		{
			NewConsolidationCommand = factory.CreateDelegateCommand<object>(NewCommandHandler, "action://export/exportModule/createConsolidation");
			SaveConsolidationCommand = factory.CreateDelegateCommand<object>(SaveCommandHandler, "action://export/consolidationEditor/saveConsolidation");
			DeleteConsolidationCommand = factory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://export/consolidationEditor/deleteConsolidation");
			FinaliseConsolidationCommand = factory.CreateDelegateCommand<object>(FinaliseCommandHandler, "action://export/consolidationEditor/finaliseExportAirConsolidation");
			PrintAdsCommand = factory.CreateDelegateCommand<object>(PrintAdsCommandHandler, "action://export/consolidationEditor/printAdsConsolidation");
			OpenWaybillCommand = factory.CreateDelegateCommand<object>(OpenWaybillCommandHandler);
			OpenBarcodeLabelCommand = factory.CreateDelegateCommand<object>(OpenBarcodeLabelCommandHandler);
			OpenConsignmentSecurityDeclarationCommand = factory.CreateDelegateCommand<object>(OpenConsignmentSecurityDeclarationCommandHandler);
			OpenJobCostingEditorCommand = factory.CreateDelegateCommand<object>(OpenJobCostingEditorCommandHandler);
			FinaliseErrorsCommand = factory.CreateDelegateCommand<object>(FinaliseErrorsCommandHandler);
		}

		private void ShowAccountAlertsCommandHandler(object obj)
		{
			// Passes true so the user is told when neither account has alerts.
			var accounts = new List<Account> { m_Consolidation.Consignor, m_Consolidation.Consignee };
			ShowAccountsAlerts(accounts, true);
		}

		private void ShowAccountsAlerts(IEnumerable<Account> accounts, bool indicateNoAlerts)
		{
			// Does nothing before a load or when the type mapped to no alert category.
			if (m_Consolidation == null || m_AlertType == null)
			{
				return;
			}

			var accountAlertService = UnityContainer.Resolve<IAccountAlertService>();
			if (accountAlertService == null)
			{
				return;
			}

			accountAlertService.CheckAndDisplayAccountNotes(accounts, m_AlertType, indicateNoAlerts);
		}

		private void FinaliseCommandHandler(object obj)
		{
			// Blocks finalising exports with a master UCR when a shipment task already has a CDS
			// declaration with a movement reference number.
			if (!CanFinaliseConsolidation())
			{
				return;
			}

			// Re-entry guard; the flag is cleared on every return path after it is set below.
			if (m_FinalisingInProcess)
			{
				return;
			}

			if (!ConsolidationEditorView.Validate())
			{
				return;
			}

			m_FinalisingInProcess = true;

			// A consolidation that is already finalised, or being finalised, is unfinalised
			// instead, after a Yes from the user; answering No still clears the guard.
			if ((m_Consolidation.ConsolidationState == ConsolidationStateDataRow.FinalisationInProgress(m_Consolidation.PersistenceManager)) ||
				(m_Consolidation.ConsolidationState == ConsolidationStateDataRow.ConsolidationFinalised(m_Consolidation.PersistenceManager)))
			{
				if (MessageBoxService.PromptQuestion(Resources.UnfinliseConsolidationTitle,
				                                     Resources.UnfinliseConsolidationQuestion,
				                                     Resources.UnfinaliseConsolidationText) == PromptQuestionResult.Yes)
				{
					m_Consolidation.UnfinaliseConsolidation();
					m_Logger.Debug("Calling DoSave() after Unfinalising");
					// The result of this save isn't checked; the view is refreshed either way.
					DoSave();
					RefreshView();
				}

				m_FinalisingInProcess = false;
				return;
			}

			// The shipments pending disassociation are captured before DoSave runs, then removed
			// from the persistence controller once the save succeeds.
			var shipments =
				m_Consolidation.Shipments.Where(shipment => shipment.IsPendingDisassociation).ToList();

			m_Logger.Debug("Calling DoSave() before showing Finalisation editor");
			bool result = DoSave();
			if (result == false)
			{
				m_FinalisingInProcess = false;
				return;
			}

			PersistenceController.RemoveEntities(shipments);

			FinaliseConsolidation();

			m_FinalisingInProcess = false;
		}

		private bool IsConsoldationOfTypeExport()
		{
			// Road import is the only one of the four consolidation types that isn't treated as an
			// export.
			return m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.RoadExport(m_Consolidation.PersistenceManager)
					|| m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.OceanExport(m_Consolidation.PersistenceManager)
					|| m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager);
		}

		private bool CanFinaliseConsolidation()
		{
			// Once inventory linking is active, the CDS declaration check below is skipped.
			if (IsCdsExportsInventoryLinkingEnabled())
			{
				return true;
			}

			// Only export consolidations with a master UCR go on to the shipment scan.
			if (!IsConsoldationOfTypeExport() || string.IsNullOrEmpty(m_Consolidation.MasterUcr))
			{
				return true;
			}

			// Scans every job task status of every shipment and stops at the first with a CDS
			// declaration and a movement reference number, showing an alert and returning false.
			foreach (var shipment in m_Consolidation.Shipments)
			{
				foreach (var jobHeader in shipment.JobHeaders)
				{
					foreach (var jobTaskStatus in jobHeader.JobTaskStatuses)
					{
						if (!BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus.CdsDeclaration)
							&& !string.IsNullOrEmpty(jobTaskStatus.CdsDeclaration.MovementReferenceNumber))
						{
							MessageBoxService.Alert(Resources.ConsolidationUnableToFinaliseCaption,
								Resources.ConsolidationUnableToFinaliseMessage,
								Resources.ConsolidationUnableToFinaliseExplanation);
							return false;
						}
					}
				}
			}
			
			return true;
		}

		private bool IsCdsExportsInventoryLinkingEnabled()
		{
			// The setting holds a date; a missing setting means linking is off.
			var distributedSetting = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableCdsExportsInventoryLinking'");
			if (distributedSetting == null)
			{
				m_Logger.Debug(x => x.Message("Cannot find EnableCdsExportsInventoryLinking key in DistributedClientSetting"));
				return false;
			}
			try
			{
				DateTime? dateTimeFromInventoryLinkDate = DateTime.Parse(distributedSetting.Value);
				// Linking counts as enabled only once the current local time is past the stored
				// date, so a future date gives false.
				if (DateTime.Compare(DateTime.Now, dateTimeFromInventoryLinkDate.Value) > 0 )
				{
					//if inventory linking date is in the past
					return true;
				}
			}
			catch (Exception e)
			{
				// An unparsable value is logged and treated as not enabled.
				m_Logger.Error(x => x.Message("Unable to parse EnableCdsExportsInventoryLinking value.").Exception(e));
			}
			return false;
		}

		private bool ValidateConsolidation()
		{
			// Only error-level failures are collected; the dialog service decides from them
			// whether the save may go on.
			var failedValidationResults = m_Consolidation.ValidateThis(FailedValidationType.Error);
			return ValidationDialogService.CheckAndNotify(failedValidationResults, Resources.ConsolidationCannotSaveChangesCaption);
		}

		private void FinaliseConsolidation()
		{
			// If the manager can't be resolved, finalising does nothing.
			var finaliseConsolidationManager = UnityContainer.SafeResolve<FinaliseConsolidationManager>();
			if (finaliseConsolidationManager == null)
			{
				return;
			}
			finaliseConsolidationManager.FinaliseConsolidation(m_Consolidation, PersistenceController);
			RaiseCanExecuteChangedEvents();
		}

		/// <summary>
		/// Print Ads
		/// </summary>
		/// <param name="obj"></param>
		private void PrintAdsCommandHandler(object obj)
		{
			// The ADS report is only allowed on a finalised consolidation.
			if (m_Consolidation.ConsolidationState != ConsolidationStateDataRow.ConsolidationFinalised(m_Consolidation.PersistenceManager))
			{
				MessageBoxService.Alert(Resources.PrintAdsReportCaption, Resources.UnableToPrintAdsReportMessage, Resources.ConsolidationStateProhibitsAdsReportPrintingText);
				return;
			}

			// Hands the consolidation to the print process; the confirmation is shown right after
			// sending.
			SendMessageService.Send(m_Consolidation, "process://print.consolidationadsreport.report");
			MessageBoxService.Alert(Resources.PrintAdsReportCaption, Resources.AdsReportPrintedConfirmationMessage);
		}

		private void DeleteCommandHandler(object obj)
		{
			var deletionManager = UnityContainer.SafeResolve<IConsolidationDeletionManager>();
			if (deletionManager == null)
			{
				return;
			}
			// The detail presenter's post-delete step and the close event only follow a successful
			// deletion.
			if (deletionManager.DeleteConsolidation(m_Consolidation, PersistenceController))
			{
				ConsolidationEditorPresenter.PostDeleteCommand?.Execute(null);
				EventAggregator.GetEvent<CloseViewEvent>().Publish(ConsolidationEditorView);
			}
		}

		/// <summary>
		/// Save the consolidation.
		/// </summary>
		/// <param name="obj"></param>
		private void SaveCommandHandler(object obj)
		{
			m_Logger.Debug("Calling DoSave() from Save button command handler");
			DoSave();
		}

		/// <summary>
		/// Handler for the new consolidation command.
		/// </summary>
		/// <param name="obj"></param>
		private void NewCommandHandler(object obj)
		{
			// Only shows a not-implemented alert.
			MessageBoxService.AlertNotImplemented();
		}

		#endregion 

		#region HostClosing

		public void HostClosing(ref bool cancel)
		{
			// Closing is refused while finalising runs.
			if (m_FinalisingInProcess)
			{
				cancel = true;
				return;
			}

			m_IsFormClosing = true;

			// True from CheckForChanges means cancel; the closing flag is then cleared so
			// refreshes work again.
			cancel = CheckForChanges();
			if (cancel)
			{
				m_IsFormClosing = false;
			}
		}

		private void SetFormCaption(Consolidation consolidation)
		{
			ConsolidationEditorView.SetFormCaption(GetFormCaption(consolidation));
		}

		private static string GetFormCaption(Consolidation consolidation)
		{
			// Caption is built from the type description and the reference through a resource
			// format string.
			return string.Format(Resources.ConsolidationEditorFormCaptionFormat, consolidation.ConsolidationType.Description, consolidation.ConsolidationReference);
		}

		private bool CheckForChanges()
		{
			if (PersistenceController.HasChanges)
			{
				// Cancel keeps the form open; Save keeps it open if the user may not save or the
				// save fails; Don't Save lets it close.
				switch (MessageBoxService.PromptSave(GetFormCaption(m_Consolidation)))
				{
					case PromptSaveResult.Cancel:
						return true;
					case PromptSaveResult.Save:
						if (!AuthorisationService.IsAuthorised("action://export/consolidationEditor/saveConsolidation", null))
						{
							return true;
						}
						m_Logger.Debug("Calling DoSave() during HostClosing");
						return !DoSave();
					case PromptSaveResult.DontSave:
						break;
				}
			}

			return false;
		}

		private bool DoSave()
		{
			// With shipments pending disassociation the consolidation is refetched first; during
			// HostClosing the closing flag makes that refetch return at once.
			if (m_Consolidation.Shipments.Where(shipment => shipment.IsPendingDisassociation).Any())
			{
				RefetchAndRefresh();
			}

			// Checks run in order: view validation, the duplicate master document prompt, then
			// domain validation; any failure stops the save.
			if (!ConsolidationEditorView.Validate())
			{
				return false;
			}

			if (!ConsolidationIsUniqueForLastSixMonths())
			{
				return false;
			}
			if (!ValidateConsolidation())
			{
				return false;
			}
			// With nothing to save this counts as success and sends none of the follow-up
			// messages.
			if (!PersistenceController.HasChanges)
			{
				return true;
			}
			
			m_Logger.Debug("Saving changes..");
			if (!PersistenceController.SaveChanges())
			{
				return false;
			}
			
			// Errors from the disassociation call are shown inside that method and don't change
			// the result of the save.
			SendDisassociationMessages();
			ConsolidationEditorPresenter.PostSaveCommand?.Execute(null);
			m_Logger.Debug("Invoking AfterConsolidationModified workflow");
			// Starts the modified-consolidation workflow for the saved consolidation.
			SendMessageService.Send(m_Consolidation, "process://process.modified.consolidation");
			return true;
		}

		private void SendDisassociationMessages()
		{
			// Nothing is sent unless some shipment is pending disassociation.
			if (!m_Consolidation.Shipments.Where(shipment => shipment.IsPendingDisassociation).Any())
				return;

			DisassociatePendingShipmentDucrsFromConsolidationViaShipmentServiceClient();
		}

		private void DisassociatePendingShipmentDucrsFromConsolidationViaShipmentServiceClient()
		{
			try
			{
				m_Logger.Debug(x => x.Message("Invoking Shipment service to Disassociate Pending Shipment Ducrs From Consolidation [{0}]", m_Consolidation.ConsolidationReference));
				var client = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
				IEntityIdentifier consolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID);
				client.DisassociatePendingShipmentDucrsFromConsolidation(consolidationIdentifier);
			}
			catch (FaultException<ShipmentStateDoesNotAllowFinalisationFault> faultException)
			{
				DisplayValidationErrors(faultException);
			}
			catch (Exception ex)
			{
				m_Logger.Error(x => x.Message("An unexpected error occurred when trying to disassociate shipment DUCR's from consolidation [{0}]. See error logs", m_Consolidation.ConsolidationReference)
					.Exception(ex));
				MessageBoxService.Alert("Disassociate shipments from consolidation", "An unexpected error occurred", "An unexpected error occurred when trying to disassociate shipment DUCR's from consolidation. If this problem persists, please contact the CYRETIX Helpdesk", DialogIcon.Exclamation);
			}
		}

		private void DisplayValidationErrors(FaultException<ShipmentStateDoesNotAllowFinalisationFault> faultException)
		{
			// Each server message becomes an error-level validation result for the dialog.
			List<IFailedValidationResult> validationResults = faultException.Detail.ValidationErrors
					.Select(validationResult => new FailedValidationResult
						{
							ErrorMessage = validationResult,
							ErrorType = FailedValidationType.Error
						}).Cast<IFailedValidationResult>().ToList();

			m_ValidationDialogService.CheckAndNotify(validationResults, "Unable disassociate shipments from consolidation");
		}

		private bool ConsolidationIsUniqueForLastSixMonths()
		{
			// Without a master document there is nothing to compare, so it counts as unique.
			if (string.IsNullOrEmpty(m_Consolidation.MasterDocument))
			{
				return true;
			}

			// Any consolidation from the last six months that the query matches counts as a
			// duplicate.
			var duplicateConsolidations = PersistenceController.FetchEntities<Consolidation>(ConsolidationQueries.GetMatchingConsolidationsForLastSixMonths(m_Consolidation));
			if (duplicateConsolidations.Count == 0)
			{
				return true;
			}
			string strDescription = m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager)
				? Resources.ConsolidationEditorPresenterDuplicateAirConsolidationDescription
				: Resources.ConsolidationEditorPresenterDuplicateOceanConsolidationDescription;

			// The user can still go ahead: answering Yes lets the save continue.
			return (MessageBoxService.PromptQuestion(GetFormCaption(m_Consolidation),
			                                         Resources.ConsolidationEditorPresenterDuplicateConsolidationMessage,
			                                         strDescription) == PromptQuestionResult.Yes);
		}

		public void HostClosed()
		{
			m_IsFormClosing = true;
			// A new token makes any fetch still in flight drop its result instead of touching a
			// closed view.
			m_SyncId = Guid.NewGuid();

			// Calls the detail presenter's close hook, then removes every subscription made in
			// SetupPresenter, OnDataRetrieved and BindEvents.
			ConsolidationEditorPresenter?.HostClosedCommand?.Execute(null);
			ConsolidationUpdateController.UnSubscribe(this);
			EventAggregator.GetEvent<ObjectDeletedEvent<Shipment>>().Unsubscribe(m_ObjectDeletedEventToken);
			EventAggregator.GetEvent<ReportGeneratedEvent>().Unsubscribe(m_ReportGeneratedEventToken);
			EventAggregator.GetEvent<SaveConsignmentAndPerformActionOnSuccessEvent>()
				.Unsubscribe(m_SaveConsignmentAndPerformActionOnSuccessEventToken);
			
			// The PropertyChanged handler is only detached when a consolidation was loaded.
			if (m_Consolidation != null)
			{
				m_Consolidation.PropertyChanged -= OnConsolidationPropertyChanged;
			}

			((IDisposable)PersistenceController).Dispose();
		}

		public void RefetchAndRefresh()
		{
			if (m_IsFormClosing)
			{
				return;
			}
			// Runs the stored query synchronously with an explicit fetch and merge strategy, so
			// the loaded entities take the refetched values.
			PersistenceController.FetchEntities<Consolidation>(m_Query, new QueryStrategy((FetchStrategy)2, (MergeStrategy)4));
			// Checked again so a refresh isn't applied once closing has begun.
			if (m_IsFormClosing)
			{
				return;
			}
			RefreshView();
			m_MainBindingSource.ResetBindings(false);
		}

		private void RaiseCanExecuteChangedEvents()
		{
			((DelegateCommand<object>)FinaliseConsolidationCommand).RaiseCanExecuteChanged();
		}

		#endregion 

		public bool IsLinkedToShipment(Guid shipmentId)
		{
			// True when any shipment in the consolidation has the given id.
			return m_Consolidation.Shipments.Any(shipment => shipment.ShipmentID == shipmentId);
		}

		public void OnConsolidationSaved()
		{
			// Refetches and refreshes the view, then lets the finalise command re-evaluate whether
			// it can run.
			RefetchAndRefresh();
			RaiseCanExecuteChangedEvents();
		}

		private void OpenOceanExportDocumentationCommandHandler(object obj)
		{
			// The documentation editor opens only after a successful save, through an event
			// carrying the consolidation identifier.
			if (!DoSave())			
				return;

			var eventPayload = new OpenOceanDocumentEditorEventPayload(
				m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID), OceanDocumentType.Consolidation);
			EventAggregator.GetEvent<OpenOceanDocumentEditorEvent>().Publish(eventPayload);
		}

		#endregion IConsolidationEditorPresenter Implementation
	}
}
