/*
 * Runs one shipment editor window. It either loads an existing shipment asynchronously by key or
 * builds a new one from a shipment type, a job or another object, then wires up the type-specific
 * detail panel, the linked-jobs grid, the task nodes and the commands around that single shipment.
 * All state hangs off m_Shipment and a persistence controller created for this presenter alone.
 * Most command handlers call DoSave first; it validates, saves, posts process messages for the
 * shipment and newly linked jobs, and disassociates unlinked jobs. Event subscriptions taken in
 * the constructor and in SetupPresenter are released in HostClosed, which also disposes the
 * persistence controller, so HostClosed has to be the last call made on an instance.
 */
namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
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
    using CYRETIX.Sequoia.Client.Core.Fhl;
    using CYRETIX.Sequoia.Client.Data.Contracts;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Commands;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Server.Client.LicenceService;
    using CYRETIX.Sequoia.Server.Client.MessageLogService;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification;
    using CYRETIX.Sequoia.Server.Client.Shipment;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Presenter for the shipment editor host view. FetchData comes from the asynchronous base
    /// presenter and is overridden below to load the shipment with the key query built by
    /// OpenShipment. The IShipmentEditorHostPresenter members are HostClosing, HostClosed,
    /// RefetchAndRefresh and IsAssociatedToJobHeader, plus the command and view properties.
    /// NewCommandHandler also resolves that interface to open a second editor beside this one.
    /// </summary>
    public class ShipmentEditorHostPresenter : BaseAsynchronousDataViewPresenter, IShipmentEditorHostPresenter
    {
        #region Static Fields

        /// <summary>
        /// A single logger is shared by every instance. It is named after the declaring type, which
        /// is obtained by reflection from the static initialiser, so log lines from all shipment
        /// editors carry the same source.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        ///   The shipment being edited.
        /// </summary>
        private Shipment m_Shipment;

        /// <summary>
        ///   The main binding source.
        /// </summary>
        private BindingSource m_MainBindingSource;

        /// <summary>
        ///   The list binding source.
        /// </summary>
        private BindingSource m_ListBindingSource;

        /// <summary>
        ///   The token used for unsubscribing from the ObjectDeleted event.
        /// </summary>
        private SubscriptionToken m_ObjectDeletedEventToken;

        /// <summary>
        ///   The button state controller
        /// </summary>
        private readonly ButtonStateController m_ButtonStateController;

        /// <summary>
        ///   A value indicating whether the form is closing.
        /// </summary>
        private bool m_IsFormClosing;

        /// <summary>
        ///   The query used to retrieve the data for this form.
        /// </summary>
        private RdbQuery m_Query;

        /// <summary>
        ///   The alert type to use for this shipment.
        /// </summary>
        private AccountNoteAlertType m_AlertType;

        /// <summary>
        ///   The fhl controller
        /// </summary>
        private readonly IFhlController m_FhlController;

        /// <summary>
        ///   The domain entities provider
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        ///   The shipment nodes
        /// </summary>
        private IEnumerable<IShipmentEditorNode> m_ShipmentNodes;

        /// <summary>
        ///   The service client factory
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        ///   The report generated event token
        /// </summary>
        private SubscriptionToken m_ReportGeneratedEventToken;

        /// <summary>
        /// The save consignment event token
        /// </summary>
        private SubscriptionToken m_SaveConsignmentAndPerformActionOnSuccessEventToken;

        /// <summary>
        /// Used to check working user's roles/groups
        ///   </summary>
        private readonly IUserInfoService m_InfoService;

        /// <summary>
        /// Used to check working user's license access
        /// </summary>
        private readonly ILicenceServiceClient m_LicenceService;

        /// <summary>
        ///   The entity link service client
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        /// <summary>
        ///   The shipment saved
        /// </summary>
        private bool m_ShipmentSaved;

        /// <summary>
        ///   The job which shipment was created from.
        /// </summary>
        private JobHeader m_JobWhichShipmentWasCreatedFrom;

        /// <summary>
        ///   The recently added jobs.
        /// </summary>
        private readonly List<JobHeader> m_RecentlyAddedJobs = new List<JobHeader>();

        /// <summary>
        ///   The sync id
        /// </summary>
        private readonly Guid m_SyncId = Guid.NewGuid();

        /// <summary>
        ///   The finalising in progress
        /// </summary>
        private bool m_FinalisingInProgress;

        /// <summary>
        ///   Indicates whether or not the shipment has been deleted
        /// </summary>
        private bool m_ShipmentDeleted;

        /// <summary>
        ///   The list of jobs to disassociate from the shipment
        /// </summary>
        private readonly List<JobHeader> m_JobsToDisassociate = new List<JobHeader>();

        /// <summary>
        ///   The sequoia lookup service
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The json serializer
        /// </summary>
        private readonly IJsonSerializer m_JsonSerializer;

        /// <summary>
        /// Client service to MessageLog
        /// </summary>
        private IMessageLogServiceClient m_MessageLogServiceClient;

        /// <summary>
        ///   Used to store any job header Ids that require updating on a shipment
        /// </summary>
        private readonly IList<Guid> m_UpdatedJobHeaderIds = new List<Guid>();

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Stores the injected services, creates a private persistence controller and subscribes to
        /// events. Nothing is loaded here. A caller must follow with either OpenShipment or
        /// CreateShipment before any command or refresh can work, because m_Shipment, the commands
        /// and the binding sources are all still null at this point.
        /// </summary>
        public ShipmentEditorHostPresenter(IUnityContainer unityContainer,
                                           IMessageBoxService messageBoxService,
                                           IShipmentEditorHostView shipmentEditorHostView,
                                           IEventAggregator eventAggregator,
                                           ISendMessageService sendMessageService,
                                           IPersistenceControllerService persistenceControllerService,
                                           IRegionManager regionManager,
                                           IEventPublicationService eventPublicationService,
                                           IEditorUpdateController<IShipmentEditorHostPresenter> shipmentUpdateController,
                                           IAuthorisationService authorisationService,
                                           IFhlController fhlController,
                                           IDomainEntitiesProvider domainEntitiesProvider,
                                           IServiceClientFactory serviceClientFactory,
                                           IUserInfoService infoService,
                                           ILicenceServiceClient licenceService,
                                           ISequoiaEntityLookupService lookupService,
                                           IValidationDialogService validationDialogService,
                                           IJsonSerializer jsonSerializer)
            : base(shipmentEditorHostView, unityContainer)
        {
            m_FhlController = fhlController;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_InfoService = infoService;
            m_LicenceService = licenceService;

            UnityContainer = unityContainer;
            MessageBoxService = messageBoxService;
            ShipmentEditorHostView = shipmentEditorHostView;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            RegionManager = regionManager;
            EventPublicationService = eventPublicationService;
            m_JsonSerializer = jsonSerializer;

            m_LookupService = lookupService;

            ValidationDialogService = validationDialogService;

            // Each editor gets its own controller from the service rather than a shared one. Its
            // change tracking (HasChanges), its saves and its disposal in HostClosed therefore
            // cover only what this window fetched or created.
            base.PersistenceController = persistenceControllerService.CreatePersistenceController();
            ShipmentUpdateController = shipmentUpdateController;
            AuthorisationService = authorisationService;
            m_ButtonStateController = new ButtonStateController();

            // This call must stay after the assignments above. It uses ShipmentUpdateController
            // and EventAggregator, which would still be null if BindEvents ran earlier.
            BindEvents();
        }

        /// <summary>
        /// Gives the entity linking client, created on first use. Only
        /// IsReportRelatedToThisShipment needs it, so an editor that never receives a report event
        /// never creates one.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                // The null-coalescing assignment stores the client the first time round. Later
                // reads return that same instance instead of asking the factory again.
                return m_EntityLinkingServiceClient ??
                       (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        /// <summary>
        /// Gives the message log client, created on first use in the same way. It is needed only
        /// when the finalisation error codes are read from the shipment's latest message log.
        /// </summary>
        private IMessageLogServiceClient MessageLogServiceClient
        {
            get
            {
                return m_MessageLogServiceClient ??
                       (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>());
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// All command properties stay null until CreateCommands runs inside SetupPresenter. Which
        /// of them get a value depends on whether the shipment is an air export or not.
        /// </summary>
        public ICommand NewCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        public ICommand ShowAccountAlertsCommand { get; private set; }

        public ICommand CreateLinkedJobCommand { get; private set; }

        public ICommand AddExistingJobToCommand { get; private set; }

        public ICommand OpenJobCommand { get; private set; }

        public ICommand UnlinkJobAndShipmentCommand { get; private set; }

        public ICommand FinaliseShipmentCommand { get; private set; }

        public ICommand FinaliseErrorsCommand { get; private set; }

        public ICommand PrintAdsCommand { get; private set; }

        /// <summary>
        /// Only SetupAirExportCommands assigns this command. For every other shipment type it stays
        /// null, which matches the FHL option being shown for air exports only.
        /// </summary>
        public ICommand SendFhlCommand { get; private set; }

        /// <summary>
        /// Unlike the other commands, this one has a public setter. CreateCommands assigns it for
        /// every shipment type whenever a command factory was resolved.
        /// </summary>
        public ICommand OpenDeliveryNoteSelectorCommand { get; set; }

        /// <summary>
        /// The waybill, barcode label, security declaration and manifest commands below are created
        /// only for air exports. The two ocean documentation commands are created only on the
        /// non-air path.
        /// </summary>
        public ICommand OpenWaybillCommand { get; private set; }

        public ICommand OpenBarcodeLabelCommand { get; private set; }

        public ICommand OpenConsignmentSecurityDeclarationCommand { get; private set; }

        public ICommand OpenJobCostingEditorCommand { get; private set; }

        public ICommand PrintManifestCommand { get; private set; }

        public ICommand CreateManifestPdfCommand { get; private set; }

        public ICommand OpenOceanExportDocumentationCommand { get; private set; }

        public ICommand OpenHouseBillOfLadingLabelCommand { get; private set; }


        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public Control View
        {
            // The view is exposed as a WinForms Control so it can be added to a region, as
            // NewCommandHandler does. If the injected view is not a Control, the as-cast gives
            // null.
            get { return ShipmentEditorHostView as Control; }
        }

        /// <summary>
        /// Read-only access to the controller created in the constructor, so outside callers and
        /// detail presenters work with the same fetched entities and the same set of pending
        /// changes as this editor.
        /// </summary>
        public IPersistenceController PersistenceController
        {
            get { return base.PersistenceController; }
        }

        /// <summary>
        /// This command is typed as a sequence of JobHeader, so it binds to the second
        /// OpenJobCommandHandler overload. The context menu's OpenJobCommand takes plain objects
        /// and binds to the first.
        /// </summary>
        public ICommand DoubleClickOpenJobCommand { get; private set; }

        #endregion

        #region Properties

        /// <summary>
        /// Used at run time to resolve detail presenters, editor nodes, managers and services. It
        /// is not limited to construction, so registrations are looked up each time a handler runs.
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Gets the message box service.
        /// </summary>
        /// <value>The message box service.</value>
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Gets the shipment editor host view.
        /// </summary>
        /// <value>The shipment editor host view.</value>
        protected IShipmentEditorHostView ShipmentEditorHostView { get; private set; }

        /// <summary>
        /// Gets the event aggregator.
        /// </summary>
        /// <value>The event aggregator.</value>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Gets the send message service.
        /// </summary>
        /// <value>The send message service.</value>
        protected ISendMessageService SendMessageService { get; private set; }

        /// <summary>
        /// Gets the region manager.
        /// </summary>
        /// <value>The region manager.</value>
        protected IRegionManager RegionManager { get; private set; }

        /// <summary>
        /// Gets the event publication service.
        /// </summary>
        /// <value>The event publication service.</value>
        protected IEventPublicationService EventPublicationService { get; private set; }

        /// <summary>
        /// Shows the list of finalisation errors that FinaliseErrorsCommandHandler builds from the
        /// message log.
        /// </summary>
        protected IValidationDialogService ValidationDialogService { get; private set; }

        /// <summary>
        /// The list presenter.
        /// </summary>
        protected IToolbarGridPresenter<JobHeader> ListPresenter { get; private set; }

        /// <summary>
        /// Gets the shipment detail view's presenter.
        /// </summary>
        protected IShipmentDetailViewPresenter ShipmentDetailViewPresenter { get; private set; }

        /// <summary>
        /// Gets the id of the shipment that this presenter is handling.
        /// </summary>
        public Guid HandledShipmentId { get; private set; }

        /// <summary>
        /// Gets the shipment update controller.
        /// </summary>
        /// <value>The shipment update controller.</value>
        protected IEditorUpdateController<IShipmentEditorHostPresenter> ShipmentUpdateController { get; private set; }

        /// <summary>
        /// Gets the authorisation service.
        /// </summary>
        /// <value>The authorisation service.</value>
        protected IAuthorisationService AuthorisationService { get; private set; }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Loads an existing shipment. The view is marked busy and the form caption is set from the
        /// passed shipment straight away; the data then arrives later through OnDataRetrieved, or
        /// OnFetchFailed if the fetch fails. The passed shipment is used only for its key and
        /// caption. The editor works on the copy fetched through its own controller.
        /// </summary>
        public void OpenShipment(Shipment shipment)
        {
            ShipmentEditorHostView.IsBusy = true;
            m_Query = GenericQueries.GetEntityByKey<Shipment>(shipment);
            SetFormCaption(shipment);
            FetchData();
        }

        /// <summary>
        /// Synchronous path for a new shipment; nothing is fetched from the server. When
        /// MakeShipment returns null (creating from a job gave a null business object), the method
        /// stops and the editor is left without commands or panels. HandledShipmentId is set before
        /// setup so that save requests published for this id are picked up.
        /// </summary>
        public void CreateShipment(object objectToCreateShipmentFrom)
        {
            m_Shipment = MakeShipment(objectToCreateShipmentFrom);
            if (m_Shipment == null)
            {
                return;
            }

            HandledShipmentId = m_Shipment.ShipmentID;
            SetupPresenter(m_Shipment.ShipmentType);
            ToggleRoadShipmentButtons();
            ToggleFinaliseErrorsButton();
        }

        /// <summary>
        /// m_Query has to be set by OpenShipment before this runs. m_SyncId is passed as the
        /// marker, so the failure callback can tell this presenter's fetch apart from any other.
        /// </summary>
        public override void FetchData()
        {
            PersistenceController.FetchEntitiesAsync(m_Query, m_SyncId, OnDataRetrieved, OnFetchFailed);
        }

        /// <summary>
        /// First() takes the first entity returned and throws if the list is empty. A null business
        /// object ends the method here, before any setup or refresh, so the view stays busy.
        /// </summary>
        private void OnDataRetrieved(IList entities, Guid syncId)
        {
            m_Shipment = entities.Cast<Shipment>().First();
            if (m_Shipment.IsBusinessObjectNull())
            {
                return;
            }
            HandledShipmentId = m_Shipment.ShipmentID;
            // SetupPresenter runs only for the first fetch that succeeds. Any later arrival only
            // refreshes the view, so panels, tasks and subscriptions are not added twice.
            if (ShipmentDetailViewPresenter == null)
            {
                SetupPresenter(m_Shipment.ShipmentType);
                // For a shipment already in error, the latest message log is read here so that the
                // errors button is enabled only when at least one error code can be resolved.
                if (m_Shipment.ShipmentState == ShipmentStateDataRow.ErrorInFinalisation(m_Shipment.PersistenceManager))
                {
                    CheckErrorFinalisationMessageAndToggleFinaliseErrorsButton();
                }
            }
            RefreshView();
            // BindEvents normally took this token in the constructor, so the token is already set
            // and nothing happens. The check prevents a second ReportGenerated handler from being
            // attached to the same presenter.
            if (m_ReportGeneratedEventToken == null)
            {
                m_ReportGeneratedEventToken =
                    EventAggregator.GetEvent<ReportGeneratedEvent>().Subscribe(ReportGeneratedHandler);
            }

            // Sets the errors button from the shipment state alone. Being the last write to that
            // button in this method, it decides the final state over the message-log check made
            // above.
            ToggleFinaliseErrorOption(m_Shipment.ShipmentState ==
                                      ShipmentStateDataRow.ErrorInFinalisation(
                                          m_Shipment.PersistenceManager));
            ShipmentEditorHostView.IsBusy = false;

            // The Save, Finalise and Delete buttons are re-evaluated now that the record and its
            // state are known.
            RaiseCanExecuteChangedEvents();

            ToggleRoadShipmentButtons();
        }

        /// <summary>
        /// Leaves the button untouched when the shipment has no latest message log id. Otherwise it
        /// enables the button only if resolving the log's errors gives at least one lookup entry.
        /// </summary>
        private void CheckErrorFinalisationMessageAndToggleFinaliseErrorsButton()
        {
            if (!m_Shipment.LatestMessageLogID.HasValue)
            {
                return;
            }

            if (!GetErrorCodesForMessageLogId().Any())
            {
                ShipmentEditorHostView.ToggleFinaliseErrorsButton(false);
                return;
            }


            ShipmentEditorHostView.ToggleFinaliseErrorsButton(true);
        }

        /// <summary>
        /// Used by both the create and the open paths. It hides the finalise button for road
        /// imports and shows the house bill of lading label button for road imports.
        /// </summary>
        private void ToggleRoadShipmentButtons()
        {
            ToggleFinaliseButton();
            ToggleHouseBillOfLading();
        }

        /// <summary>
        /// Ignores failures reported with a marker other than this presenter's m_SyncId. A matching
        /// failure turns the view into its error state, with the message, an error code and an
        /// activity name, and is logged.
        /// </summary>
        private void OnFetchFailed(Exception error, Guid marker)
        {
            if (marker != m_SyncId)
            {
                return;
            }

            ShipmentEditorHostView.ErrorMessage = error.Message;
            ShipmentEditorHostView.ErrorCode = ErrorCodes.OpenShipmentErrorCode;
            ShipmentEditorHostView.ActivityName = Properties.Resources.OpenShipmentFailureActivityName;
            ShipmentEditorHostView.IsError = true;
            Logger.Error(x => x.Message("An unexpected error occured fatching data").Exception(error));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reacts to edits on the bound shipment. A category change re-applies every field and
        /// button rule that depends on category. A consignor or consignee change shows the alerts
        /// for that one account, without the "no alerts" notice.
        /// </summary>
        private void OnShipmentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Property names are compared with names taken from lambda expressions, so renaming a
            // Shipment property keeps these comparisons in step.
            if (e.PropertyName == Utilities.GetMemberName<Shipment>(x => x.ShipmentCategory))
            {
                EnableHouseFieldBasedOnShipmentCategory();
                EnableMucrFieldBasedOnShipmentCategory();
                EnableMasterFieldBasedOnShipmentCategory();
                ToggleBarcodeLabelButton();
                ToggleAvailableWaybillType();
                ToggleShipmentManifestVisible();
                ToggleConsignmentSecurityDeclaration();
                ToggleOceanDocumentationButton();
                ToggleJobCostingOption();
            }
            else if (e.PropertyName == Utilities.GetMemberName<Shipment>(x => x.Consignor))
            {
                ShowAccountsAlerts(new List<Account> { m_Shipment.Consignor }, false);
            }
            else if (e.PropertyName == Utilities.GetMemberName<Shipment>(x => x.Consignee))
            {
                ShowAccountsAlerts(new List<Account> { m_Shipment.Consignee }, false);
            }
        }

        /// <summary>
        /// The consignment security declaration option is shown for air export shipments and hidden
        /// for every other type.
        /// </summary>
        private void ToggleConsignmentSecurityDeclaration()
        {
            ShipmentEditorHostView.ShowConsignmentSecurityDeclarationOption(m_Shipment.ShipmentType ==
                                                                            ShipmentTypeDataRow.AirExport(
                                                                                m_Shipment.PersistenceManager));
        }

        /// <summary>
        ///   Sets the visibility of the shipment manifest options.
        /// </summary>
        private void ToggleShipmentManifestVisible()
        {
            // The manifest options need both conditions: an air export type and the back-to-back
            // house airway bill category. Either one alone hides them.
            ShipmentEditorHostView.ShowShipmentManifestOptions(m_Shipment.ShipmentType ==
                                                               ShipmentTypeDataRow.AirExport(m_Shipment.PersistenceManager) &&
                                                               m_Shipment.ShipmentCategory ==
                                                               ShipmentCategoryDataRow.BackToBackHouseAirwayBill(
                                                                   m_Shipment.PersistenceManager));
        }

        /// <summary>
        ///   Sets the visibility of the Print ADS Button.
        /// </summary>
        private void TogglePrintAdsVisible()
        {
            // The ADS print option is shown for air exports only. PrintAdsCommandHandler
            // additionally requires the shipment to be finalised.
            ShipmentEditorHostView.ShowPrintAdsOption(m_Shipment.ShipmentType ==
                                                      ShipmentTypeDataRow.AirExport(m_Shipment.PersistenceManager));
        }

        /// <summary>
        /// Sets up the binding source.
        /// </summary>
        private void SetupPresenter(ShipmentType shipmentType)
        {
            // The binding source has to exist before SetDetailPanel, which hands it to the detail
            // presenter. CreateCommands has to run before SetJobList, because the grid's context
            // menu and double-click take the command objects, and those would otherwise still be
            // null.
            m_MainBindingSource = new BindingSource { DataSource = m_Shipment };
            // The subscription is taken for every shipment type; OnObjectDeleted filters for this
            // shipment. The token is kept so HostClosed can unsubscribe.
            m_ObjectDeletedEventToken = EventAggregator.GetEvent<ObjectDeletedEvent<Shipment>>().Subscribe(OnObjectDeleted);
            // The button state controller is pointed at this record. Its RecordFinalised delegate
            // is what CreateCommands hands to the factory together with the Save handler.
            m_ButtonStateController.SetCurrentRecord(m_Shipment);
            // Attached once per setup. The handler reads m_Shipment, so edits to the shipment
            // drive button visibility from here on.
            m_Shipment.PropertyChanged += OnShipmentPropertyChanged;
            CreateCommands();

            // The view receives its presenter before any control or task is added, so those
            // additions already find the presenter set.
            ShipmentEditorHostView.Presenter = this;

            SetDetailPanel(shipmentType);

            SetJobList();

            SetupPersistenceBehaviour();

            // Picks the account alert type for the shipment type and shows the consignor and
            // consignee alerts when the window opens.
            ShowAccountAlerts(shipmentType);

            // The shipment type passed in supplies its own persistence manager for the comparison.
            // The FHL option is shown for air exports only.
            ShipmentEditorHostView.ShowFhlOption(shipmentType ==
                                                 ShipmentTypeDataRow.AirExport(shipmentType.PersistenceManager));

            ShipmentEditorHostView.ShowHouseBillOfLadingLabelButton(shipmentType);

            ToggleConsignmentSecurityDeclaration();
            ToggleShipmentManifestVisible();

            TogglePrintAdsVisible();
            ToggleOceanDocumentationButton();
            ToggleJobCostingOption();

            // Nodes are loaded after the detail panel and the jobs grid, so their tasks are added
            // to the view after the Jobs task.
            LoadNodes();

            // IsAssociatedToJobHeader queues job ids that arrive before m_Shipment exists. If the
            // job this shipment was created from is among them, it is read again from the data
            // source and pointed back at this shipment, so the update made elsewhere is not lost.
            if (m_UpdatedJobHeaderIds.Any() && m_JobWhichShipmentWasCreatedFrom != null &&
                m_UpdatedJobHeaderIds.Contains(m_JobWhichShipmentWasCreatedFrom.JobHeaderID))
            {
                m_JobWhichShipmentWasCreatedFrom =
                    PersistenceController.FetchEntities<JobHeader>(new PrimaryKeyList(m_JobWhichShipmentWasCreatedFrom.PrimaryKey), QueryStrategy.DataSourceOnly)
                                         [0];
                m_JobWhichShipmentWasCreatedFrom.Shipment = m_Shipment;
            }
        }

        /// <summary>
        /// The licence is checked on each call, and this method is called on each refresh and each
        /// category change. It only ever hides the option; when the module is licensed, the view
        /// keeps whatever state it already had.
        /// </summary>
        private void ToggleJobCostingOption()
        {
            var isJobCostingLicensed =
                m_LicenceService.GetLicence().ModuleNames.Any(
                    x => x.Equals("Job Costing", StringComparison.InvariantCultureIgnoreCase));

            if (!isJobCostingLicensed)
            {
                ShipmentEditorHostView.ShowJobCostingEditorOption(false);
            }
        }

        /// <summary>
        /// Resolves every registered editor node and loads them against the shipment. Road
        /// shipments take the separate DisplayRoadNodes path. Other types load the nodes in
        /// DisplayOrder and leave out the "Safety &amp; Security" node.
        /// </summary>
        private void LoadNodes()
        {
            // The resolved nodes are stored as a list, so report handling, refresh and HostClosed
            // work on the same node instances that were loaded and subscribed here.
            m_ShipmentNodes = UnityContainer.ResolveAll<IShipmentEditorNode>().ToList();

            if (IsShipmentOfTypeRoad())
            {
                DisplayRoadNodes();
                return;
            }

            foreach (IShipmentEditorNode node in m_ShipmentNodes.OrderBy(x => x.DisplayOrder))
            {
                if (node.DisplayName == "Safety & Security")
                {
                    continue;
                }

                node.Load(m_Shipment);
                // The handler is removed again in HostClosed. Without that, the node would keep
                // this presenter reachable after the window closes.
                node.SetFocusEvent += NodeSetFocusHandler;
                ShipmentEditorHostView.AddTask(node.View, node.DisplayName, node.Icon);
            }
        }

        /// <summary>
        /// True for road import and road export. Decides which node-loading path LoadNodes takes.
        /// </summary>
        private bool IsShipmentOfTypeRoad()
        {
            return m_Shipment.ShipmentType == ShipmentTypeDataRow.RoadImport(m_Shipment.PersistenceManager)
                   || m_Shipment.ShipmentType == ShipmentTypeDataRow.RoadExport(m_Shipment.PersistenceManager);
        }

        /// <summary>
        /// Finalisation errors are read only for ocean export and air export shipments. For other
        /// types, the errors command does nothing.
        /// </summary>
        private bool ShouldFinaliseErrors()
        {
            return m_Shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(m_Shipment.PersistenceManager) ||
                   m_Shipment.ShipmentType == ShipmentTypeDataRow.AirExport(m_Shipment.PersistenceManager);
        }

        /// <summary>
        /// Displays the road nodes.
        /// </summary>
        private void DisplayRoadNodes()
        {
            // The licence is read once before the loop and reused for the per-node ICS2 check.
            var licence = m_LicenceService.GetLicence();

            // Unlike the non-road path, this loop does not sort by DisplayOrder. The "Freight
            // Status Updates" node is excluded whatever its case.
            foreach (IShipmentEditorNode node in
                m_ShipmentNodes.Where(
                    x => !x.DisplayName.Equals("Freight Status Updates", StringComparison.InvariantCultureIgnoreCase)))
            {
                // The "Safety & Security" node is loaded only when both conditions below hold: the
                // shipment is a road export, and the licence lists a module named ICS2, compared
                // without regard to case.
                if (node.DisplayName == "Safety & Security")
                {
                    if (m_Shipment.ShipmentType != ShipmentTypeDataRow.RoadExport(m_Shipment.PersistenceManager))
                    {
                        continue;
                    }

                    if (!licence.ModuleNames.Any(x => x.Equals("ICS2", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        continue;
                    }
                }

                node.Load(m_Shipment);
                node.SetFocusEvent += NodeSetFocusHandler;
                ShipmentEditorHostView.AddTask(node.View, node.DisplayName, node.Icon);
            }
        }

        /// <summary>
        /// Lets a node bring its own task tab to the front by raising SetFocusEvent. The tab is
        /// found by the node's display name; senders that are not editor nodes are ignored.
        /// </summary>
        private void NodeSetFocusHandler(object sender, EventArgs e)
        {
            if (sender as IShipmentEditorNode == null)
            {
                return;
            }

            ShipmentEditorHostView.ActivateTask(((IShipmentEditorNode)sender).DisplayName);
        }

        /// <summary>
        /// Road imports, road exports and any other type not listed leave m_AlertType null.
        /// ShowAccountsAlerts then returns straight away, both here and later on consignor or
        /// consignee changes.
        /// </summary>
        private void ShowAccountAlerts(ShipmentType shipmentType)
        {
            if (shipmentType == ShipmentTypeDataRow.AirExport(m_Shipment.PersistenceManager))
            {
                m_AlertType = AccountNoteAlertTypeDataRow.AirExportShipment(m_Shipment.PersistenceManager);
            }
            else if (shipmentType == ShipmentTypeDataRow.OceanExport(m_Shipment.PersistenceManager))
            {
                m_AlertType = AccountNoteAlertTypeDataRow.OceanExportShipment(m_Shipment.PersistenceManager);
            }
            else if (shipmentType == ShipmentTypeDataRow.OceanImport(m_Shipment.PersistenceManager))
            {
                m_AlertType = AccountNoteAlertTypeDataRow.OceanImportShipment(m_Shipment.PersistenceManager);
            }

            ShowAccountsAlerts(new List<Account> { m_Shipment.Consignor, m_Shipment.Consignee }, false);
        }

        /// <summary>
        /// Refreshes every node, in display order, when a generated report belongs to this
        /// shipment. Reports for other shipments are ignored.
        /// </summary>
        private void ReportGeneratedHandler(ReportInformation reportInformation)
        {
            if (IsReportRelatedToThisShipment(reportInformation.Id, reportInformation.ReportName))
            {
                foreach (IShipmentEditorNode node in m_ShipmentNodes.OrderBy(x => x.DisplayOrder))
                {
                    node.OnRefresh(m_Shipment);
                }
            }
        }

        /// <summary>
        /// Saves the consignment and perform action on success event handler.
        /// </summary>
        /// <param name="eventArgs">The event args.</param>
        private void SaveConsignmentAndPerformActionOnSuccessEventHandler(SaveConsignmentAndPerformActionOnSuccessEventArgs eventArgs)
        {
            // Reacts only to requests for the shipment this editor handles. The requested action
            // runs only after DoSave succeeds, so a validation failure or a declined prompt
            // cancels it.
            if (m_Shipment == null || eventArgs.ConsignmentIdentifier.Id != HandledShipmentId)
            {
                return;
            }

            if (!DoSave())
            {
                return;
            }

            eventArgs.ActionToInvokeOnSuccess();
        }

        /// <summary>
        /// Matching is tried in this order: the report id equals the shipment id or its
        /// consolidation id; for report names containing "ICS", the id is one of the ICS
        /// declarations linked to the shipment; otherwise it is the job costing header linked to
        /// the shipment. For example, a report keyed on the consolidation id returns true without
        /// any service call.
        /// </summary>
        private bool IsReportRelatedToThisShipment(Guid reportKeyId, string reportName)
        {
            try
            {
                Logger.Debug(x => x.Message("Avout to determine if shipment ID or consoldation ID already set"));
                if (reportKeyId.Equals(m_Shipment.ShipmentID) ||
                    reportKeyId.Equals(m_Shipment.ConsolidationID))
                {
                    return true;
                }

                Logger.Debug(x => x.Message("Making entity identifier from shipment ID"));
                var shipmentEntityIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID);


                // The name test uses string.Contains, which is case-sensitive, so a report name
                // with "ics" in lower case takes the job costing branch.
                if (reportName.Contains("ICS"))
                {
                    Logger.Debug(
                        x => x.Message("About to fetch ICS declaration ids linked to shipment from Entity linking service"));
                    var linkedIcsDeclarationIdentifiers =
                        EntityLinkingServiceClient.GetIcsDeclarationsLinkedToShipment(shipmentEntityIdentifier);
                    return linkedIcsDeclarationIdentifiers != null &&
                        linkedIcsDeclarationIdentifiers.Any(x => x.Id == reportKeyId);
                }

                Logger.Debug(x => x.Message("About to fetch GetJobCostingHeaderIdentifierAssociatedToParent from Entity linking service"));
                var jobCostingHeaderIdentifierAssociatedToParent = EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(shipmentEntityIdentifier);
                return jobCostingHeaderIdentifierAssociatedToParent != null &&
                       reportKeyId.Equals(jobCostingHeaderIdentifierAssociatedToParent.Id);
            }
            catch (Exception ex)
            {
                // Any failure in the checks or the service calls is logged at Info level and
                // treated as "not related", so nodes are not refreshed for that report.
                Logger.Info(log => log.Message("An un expected error occured when determining if report is related to a shipment").Exception(ex));
                return false;
            }
        }

        /// <summary>
        /// Binds the events.
        /// </summary>
        private void BindEvents()
        {
            // Registers this presenter with the editor update controller. HostClosed unregisters
            // it, and finalisation unregisters and registers it again.
            ShipmentUpdateController.Subscribe(this);
            m_ReportGeneratedEventToken =
                EventAggregator.GetEvent<ReportGeneratedEvent>().Subscribe(ReportGeneratedHandler);

            // Subscribes to save requests so other screens can ask this editor to save and then
            // run an action. The token is released in HostClosed.
            m_SaveConsignmentAndPerformActionOnSuccessEventToken = EventAggregator
                .GetEvent<SaveConsignmentAndPerformActionOnSuccessEvent>().Subscribe(SaveConsignmentAndPerformActionOnSuccessEventHandler);
        }

        /// <summary>
        /// Called when an object is deleted.
        /// </summary>
        /// <param name="shipmentBeingDeleted">The shipment being deleted.</param>
        private void OnObjectDeleted(Shipment shipmentBeingDeleted)
        {
            // When the local shipment is detached, any shipment deletion event closes this editor.
            // Otherwise the event must carry the same record, and a null payload is ignored.
            if (m_Shipment.RowState != DataRowState.Detached)
            {
                if (shipmentBeingDeleted == null || !BusinessObjectFunctions.AreRecordsTheSame(shipmentBeingDeleted, m_Shipment))
                {
                    return;
                }
            }

            (ShipmentDetailViewPresenter as IShipmentDetailAirExportViewPresenter)?.AfterShipmentDeleted();
            // Setting this flag makes CheckForChanges skip the save prompt when the view closes as
            // a result of the CloseViewEvent published next.
            m_ShipmentDeleted = true;
            EventAggregator.GetEvent<CloseViewEvent>().Publish(ShipmentEditorHostView);
        }

        /// <summary>
        /// Creates the shipment.
        /// </summary>
        /// <param name="objectToCreateShipmentFrom">The object to create shipment from.</param>
        /// <returns>A newly created shipment.</returns>
        private Shipment MakeShipment(object objectToCreateShipmentFrom)
        {
            // The type is fetched again by primary key through this presenter's controller, so the
            // new shipment is built on a ShipmentType instance held by this editor rather than by
            // the caller.
            if (objectToCreateShipmentFrom is ShipmentType)
            {
                return
                    Shipment.Create(
                        PersistenceController.FetchEntities<ShipmentType>(
                            new PrimaryKeyList(((ShipmentType)objectToCreateShipmentFrom).PrimaryKey))[0]);
            }

            // The job is fetched fresh from the data source before the shipment is created from
            // it. On success it replaces the caller's instance as the source job and is queued in
            // m_RecentlyAddedJobs, so DoSave posts a job save message for it.
            if (objectToCreateShipmentFrom is JobHeader)
            {
                m_JobWhichShipmentWasCreatedFrom = objectToCreateShipmentFrom as JobHeader;
                var job =
                    PersistenceController.FetchEntities<JobHeader>(
                        new PrimaryKeyList(((JobHeader)objectToCreateShipmentFrom).PrimaryKey), QueryStrategy.DataSourceOnly)[0];
                var shipment = PersistenceController.CreateEntity(pm => Shipment.Create(pm, job));
                if (shipment.IsBusinessObjectNull())
                {
                    return null;
                }

                m_JobWhichShipmentWasCreatedFrom = job;
                m_RecentlyAddedJobs.Add(job);
                return shipment;
            }

            // Any other kind of object is passed unchanged to the Shipment.Create overload that
            // takes a plain object, inside the controller's entity creation.
            return PersistenceController.CreateEntity(pm => Shipment.Create(pm, objectToCreateShipmentFrom));
        }

        /// <summary>
        /// Sets the detail panel.
        /// </summary>
        /// <param name="shipmentType">Type of the shipment.</param>
        private void SetDetailPanel(ShipmentType shipmentType)
        {
            // Selects the detail presenter by named registration. A type that is not air export,
            // ocean export, road import or road export falls through to the ocean import panel.
            if (shipmentType == ShipmentTypeDataRow.AirExport(shipmentType.PersistenceManager))
            {
                ShipmentDetailViewPresenter =
                    UnityContainer.SafeResolve<IShipmentDetailViewPresenter>(
                        "shipmentDetailPresenter://exportAir");
            }
            else if (shipmentType == ShipmentTypeDataRow.OceanExport(shipmentType.PersistenceManager))
            {
                ShipmentDetailViewPresenter =
                    UnityContainer.SafeResolve<IShipmentDetailViewPresenter>(
                        "shipmentDetailPresenter://oceanExport");
            }
            else if (shipmentType == ShipmentTypeDataRow.RoadImport(shipmentType.PersistenceManager))
            {
                ShipmentDetailViewPresenter =
                    UnityContainer.SafeResolve<IShipmentDetailViewPresenter>(
                        "shipmentDetailPresenter://roadImport");
            }
            else if (shipmentType == ShipmentTypeDataRow.RoadExport(shipmentType.PersistenceManager))
            {
                ShipmentDetailViewPresenter =
                    UnityContainer.SafeResolve<IShipmentDetailViewPresenter>(
                        "shipmentDetailPresenter://roadExport");
            }
            else
            {
                ShipmentDetailViewPresenter =
                    UnityContainer.SafeResolve<IShipmentDetailViewPresenter>(
                        "shipmentDetailPresenter://oceanImport");
            }

            // If no presenter is registered under that name, the detail panel, caption and panel
            // sizing are skipped.
            if (ShipmentDetailViewPresenter == null)
            {
                return;
            }

            // The detail panel binds to the same binding source and controller as this presenter,
            // so edits there show up in HasChanges here.
            ShipmentDetailViewPresenter.SetBindingSource(m_MainBindingSource, PersistenceController);

            // The detail panel saves through DoSave, so its saves pass the same validation, master
            // number check and process messages as the toolbar Save.
            ShipmentDetailViewPresenter.SaveChanges = DoSave;

            ShipmentDetailViewPresenter.SetupKeyInformation();

            // Replaces the reference-based caption set by OpenShipment with the type's
            // description.
            ShipmentEditorHostView.SetFormCaption(shipmentType.Description);

            ShipmentEditorHostView.AdjustPanelSize(shipmentType);

            ShipmentEditorHostView.AddShipmentDetailControl(
                ShipmentDetailViewPresenter.View as Control);
        }

        /// <summary>
        /// Sets the job list.
        /// </summary>
        private void SetJobList()
        {
            // Binding to the JobHeaders relation by name keeps the grid in step with the jobs
            // linked to this shipment as jobs are linked or unlinked.
            m_ListBindingSource = new BindingSource(m_Shipment, EntityPropertyDescriptors.Shipment.JobHeaders.Name);

            ListPresenter = UnityContainer.Resolve<IToolbarGridPresenter<JobHeader>>();
            ListPresenter.BuildGrid(GridBuilderNames.ShipmentEditorJobListGridBuilderName);
            ListPresenter.DataSource = m_ListBindingSource;
            ListPresenter.SetFocusFirstColumn(0);
            ListPresenter.ShowToolBarText = true;
            ListPresenter.AddStaticToolbarItem(Properties.Resources.ShipmentEditorHostPresenterGridCaption);
            // Context menu order is set by the numbers 100 to 400: new, add existing, open,
            // remove. Each entry binds to a command that CreateCommands has already created.
            ListPresenter.AddContextMenuItem(Properties.Resources.ShipmentEditorHostPresenterGridContextMenuNewOption,
                                             Properties.Resources.exportAddImage, 100, CreateLinkedJobCommand);
            ListPresenter.AddContextMenuItem(Properties.Resources.ShipmentEditorHostPresenterGridContextMenuAddOption,
                                             Properties.Resources.exportAddJobToShipmentImage, 200, AddExistingJobToCommand);
            ListPresenter.AddContextMenuItem(Properties.Resources.ShipmentEditorHostPresenterGridContextMenuOpenOption,
                                             Properties.Resources.exportEditJobImage, 300, OpenJobCommand);
            ListPresenter.AddContextMenuItem(Properties.Resources.ShipmentEditorHostPresenterGridContextMenuRemoveOption,
                                             Properties.Resources.exportRemoveJobFromShipmentImage, 400, UnlinkJobAndShipmentCommand);
            ListPresenter.DoubleClickCommand = DoubleClickOpenJobCommand;

            // The jobs grid is added as a task named "Jobs", ahead of the editor nodes that
            // LoadNodes adds.
            ShipmentEditorHostView.AddTask(ListPresenter.View, "Jobs", Properties.Resources.Job);
        }

        /// <summary>
        /// Sets up the persistence behaviour.
        /// </summary>
        private void SetupPersistenceBehaviour()
        {
            // Adds business object validation for Shipment entities to this controller's
            // behaviours. SetupPresenter runs once per presenter, so it is attached once.
            PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<Shipment>());
        }

        /// <summary>
        /// Sets the form caption.
        /// </summary>
        private void SetFormCaption(Shipment shipment)
        {
            // Used by OpenShipment before the data is loaded, so the window has a title while it
            // is busy.
            ShipmentEditorHostView.SetFormCaption(GetFormCaption(shipment));
        }

        /// <summary>
        /// Gets the form caption.
        /// </summary>
        /// <param name="shipment">The shipment.</param>
        /// <returns>A <see cref="String"/> being the form caption.</returns>
        private static string GetFormCaption(Shipment shipment)
        {
            // The three checks cover separate shipment types, so at most one sets the caption. The
            // chosen resource is used as a format string with the shipment reference as its
            // argument; when no type matches, a fixed text is used instead.
            string caption = null;
            if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                caption = Properties.Resources.ShipmentEditorHostPresenterAirCaption;
            }

            if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(shipment.PersistenceManager) ||
                shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(shipment.PersistenceManager))
            {
                caption = Properties.Resources.ShipmentEditorHostPresenterOceanCaption;
            }

            if (shipment.ShipmentType == ShipmentTypeDataRow.RoadImport(shipment.PersistenceManager) ||
                shipment.ShipmentType == ShipmentTypeDataRow.RoadExport(shipment.PersistenceManager))
            {
                caption = Properties.Resources.ShipmentEditorHostPresenterRoadCaption;
            }

            return string.Format(String.IsNullOrEmpty(caption) ? "Unable to determine shipment type" : caption,
                                 shipment.ShipmentReference);
        }

        /// <summary>
        /// Creates the commands.
        /// </summary>
        private void CreateCommands()
        {
            // Without a registered command factory, every command stays null. Air exports get the
            // air command set; every other type, including road and ocean import, gets the ocean
            // export set. The action URIs given to the factory are what CheckForChanges checks
            // with the authorisation service.
            var factory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (factory == null)
            {
                return;
            }


            if (m_Shipment.ShipmentType == ShipmentTypeDataRow.AirExport(m_Shipment.PersistenceManager))
            {
                SetupAirExportCommands(factory);
            }
            else
            {
                SetupOceanExportCommands(factory);
            }

            // Account alerts and the delivery note selector are created for every shipment type,
            // after the type-specific set.
            ShowAccountAlertsCommand = factory.CreateDelegateCommand<object>(ShowAccountAlertsCommandHandler);

            OpenDeliveryNoteSelectorCommand =
                factory.CreateDelegateCommand<object>(OpenDeliveryNoteSelectorCommandHandler);
        }

        /// <summary>
        /// Open delivery note selector command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OpenDeliveryNoteSelectorCommandHandler(object obj)
        {
            // Saves first so the selector works on persisted data. A failed or cancelled save
            // stops the event from being published.
            if (!DoSave())
            {
                return;
            }

            EventAggregator.GetEvent<OpenDeliveryNoteSelectorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID));
        }

        /// <summary>
        /// In this set, only Save is created with the button state controller's RecordFinalised
        /// delegate. Delete uses the consolidation delete action URI here, as it does in the air
        /// set.
        /// </summary>
        private void SetupOceanExportCommands(IDelegateCommandFactory factory)
        {
            NewCommand = factory.CreateDelegateCommand<object>(
                NewCommandHandler,
                "action://export/exportModule/createExportOceanShipment");

            SaveCommand = factory.CreateDelegateCommand<object>(
                SaveCommandHandler,
                m_ButtonStateController.RecordFinalised,
                "action://export/shipmentEditor/saveExportOceanShipment");

            DeleteCommand = factory.CreateDelegateCommand<Shipment>(
                DeleteCommandHandler,
                "action://export/consolidationEditor/deleteConsolidation");

            CreateLinkedJobCommand = factory.CreateDelegateCommand<object>(
                CreateLinkedJobCommandHandler, "action://export/shipmentEditor/createExportOceanJob");

            AddExistingJobToCommand = factory.CreateDelegateCommand<object>(
                AddExistingJobToCommandHandler, "action://export/shipmentEditor/addExistingExportOceanJob");

            OpenJobCommand = factory.CreateDelegateCommand<IEnumerable<object>>(
                OpenJobCommandHandler, "action://export/exportModule/openExportOceanJob");

            UnlinkJobAndShipmentCommand = factory.CreateDelegateCommand<List<object>>(
                UnlinkJobAndShipmentCommandHandler, "action://export/shipmentEditor/unlinkOceanJobAndShipment");

            DoubleClickOpenJobCommand = factory.CreateDelegateCommand<IEnumerable<JobHeader>>(
                OpenJobCommandHandler, "action://export/exportModule/openExportOceanJob");

            FinaliseShipmentCommand = factory.CreateDelegateCommand<object>(
                FinaliseShipmentCommandHandler, "action://export/shipment/finaliseExportOceanShipment");

            // Created without an action URI. It is gated only by the type and message-log checks
            // inside its handler.
            FinaliseErrorsCommand = factory.CreateDelegateCommand<object>(FinaliseErrorsCommandHandler);

            PrintAdsCommand = factory.CreateDelegateCommand<object>(
                PrintAdsCommandHandler, "action://export/shipmentEditor/printShipmentAds");

            OpenOceanExportDocumentationCommand =
                factory.CreateDelegateCommand<object>(
                    OpenOceanExportDocumentationCommandHandler, "action://export/createOceanDocument");

            // The house bill of lading label shares the ocean document action URI with the
            // documentation command above.
            OpenHouseBillOfLadingLabelCommand =
                factory.CreateDelegateCommand<object>(OpenHouseBillOfLadingLabelCommandHandler,
                                                      "action://export/createOceanDocument");

            OpenJobCostingEditorCommand = factory.CreateDelegateCommand<object>(OpenJobCostingEditorCommmendHandler);
        }

        /// <summary>
        /// Same core commands as the ocean set, with the air action URIs, plus FHL, waybill,
        /// barcode label, security declaration and the two manifest commands.
        /// </summary>
        private void SetupAirExportCommands(IDelegateCommandFactory factory)
        {
            NewCommand = factory.CreateDelegateCommand<object>(
                NewCommandHandler,
                "action://export/exportModule/createExportAirShipment");

            SaveCommand = factory.CreateDelegateCommand<object>(
                SaveCommandHandler,
                m_ButtonStateController.RecordFinalised,
                "action://export/shipmentEditor/saveExportAirShipment");

            DeleteCommand = factory.CreateDelegateCommand<Shipment>(
                DeleteCommandHandler,
                "action://export/consolidationEditor/deleteConsolidation");

            CreateLinkedJobCommand = factory.CreateDelegateCommand<object>(
                CreateLinkedJobCommandHandler, "action://export/shipmentEditor/createExportAirJob");

            AddExistingJobToCommand = factory.CreateDelegateCommand<object>(
                AddExistingJobToCommandHandler, "action://export/shipmentEditor/addExistingExportAirJob");

            OpenJobCommand = factory.CreateDelegateCommand<IEnumerable<object>>(
                OpenJobCommandHandler, "action://export/exportModule/openExportAirJob");

            UnlinkJobAndShipmentCommand = factory.CreateDelegateCommand<List<object>>(
                UnlinkJobAndShipmentCommandHandler,
                "action://export/shipmentEditor/unlinkAirJobAndShipment");

            DoubleClickOpenJobCommand = factory.CreateDelegateCommand<IEnumerable<JobHeader>>(
                OpenJobCommandHandler, "action://export/exportModule/openExportAirJob");

            FinaliseShipmentCommand = factory.CreateDelegateCommand<object>(
                FinaliseShipmentCommandHandler, "action://export/shipment/finaliseExportAirShipment");

            FinaliseErrorsCommand = factory.CreateDelegateCommand<object>(FinaliseErrorsCommandHandler);

            PrintAdsCommand = factory.CreateDelegateCommand<object>(
                PrintAdsCommandHandler, "action://export/shipmentEditor/printShipmentAds");

            SendFhlCommand = factory.CreateDelegateCommand<object>(
                SendFhlCommandHandler, "action://export/send/fhl");

            OpenWaybillCommand = factory.CreateDelegateCommand<object>(
                OpenWaybillCommandHandler, "action://export/createAirWaybill");

            OpenBarcodeLabelCommand = factory.CreateDelegateCommand<object>(OpenBarcodeLabelCommandHandler);

            OpenConsignmentSecurityDeclarationCommand =
                factory.CreateDelegateCommand<object>(OpenConsignmentSecurityDeclarationCommandHandler, "action://export/createCsd");

            PrintManifestCommand = factory.CreateDelegateCommand<object>(PrintShipmentManifestCommandHandler);

            CreateManifestPdfCommand = factory.CreateDelegateCommand<object>(CreateShipmentManifestCommandHandler);

            OpenJobCostingEditorCommand = factory.CreateDelegateCommand<object>(OpenJobCostingEditorCommmendHandler);
        }

        /// <summary>
        /// The order is save, then licence, then role; the editor opens only if all three pass.
        /// Both helper methods return true when the user is blocked and show their own alert.
        /// </summary>
        private void OpenJobCostingEditorCommmendHandler(object obj)
        {
            if (!DoSave())
            {
                return;
            }

            if (DetermineJobCostingLicence())
            {
                return;
            }

            if (DetermineJobCostingRole())
            {
                return;
            }

            EventAggregator.GetEvent<OpenJobCostingEditorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID));
        }

        /// <summary>
        /// Returns true, meaning blocked, when none of the user's roles has the role type key "JC",
        /// compared without regard to case. The alert uses the role instruction text.
        /// </summary>
        private bool DetermineJobCostingRole()
        {
            var authorised = m_InfoService.Roles.Any(
                    x => x.RoleTypeDefinition.RoleTypeKey.Equals("JC", StringComparison.InvariantCultureIgnoreCase));

            if (!authorised)
            {
                MessageBoxService.Alert(
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.AuthorisationServiceNotAuthorisedAlertCaption,
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.AuthorisationServiceNotAuthorisedAlertMessage,
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.AuthorisationServiceNotAuthorisedAlertInstructionRole);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true, meaning blocked, when the licence has no module named "Job Costing". The
        /// alert uses the licence instruction text.
        /// </summary>
        private bool DetermineJobCostingLicence()
        {
            var authorised = m_LicenceService.GetLicence().ModuleNames.Any(x => x.Equals("Job Costing", StringComparison.InvariantCultureIgnoreCase));

            if (!authorised)
            {
                MessageBoxService.Alert(
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.AuthorisationServiceNotAuthorisedAlertCaption,
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.AuthorisationServiceNotAuthorisedAlertMessage,
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.AuthorisationServiceNotAuthorisedAlertInstructionLicense);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the ocean export documentation command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OpenOceanExportDocumentationCommandHandler(object obj)
        {
            // Saves before publishing, so the document editor reads current data. A master bill of
            // lading opens the master document; any other category opens the house document.
            if (!DoSave())
            {
                return;
            }

            var shipmentIdentifier =
               m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID);
            var documentType = m_Shipment.ShipmentCategory ==
                               ShipmentCategoryDataRow.MasterBillOfLading(
                                   m_Shipment.PersistenceManager)
                                   ? OceanDocumentType.ShipmentMaster
                                   : OceanDocumentType.ShipmentHouse;

            EventAggregator.GetEvent<OpenOceanDocumentEditorEvent>().
                Publish(new OpenOceanDocumentEditorEventPayload(shipmentIdentifier, documentType));
        }

        /// <summary>
        /// Opens the house bill of lading label command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OpenHouseBillOfLadingLabelCommandHandler(object obj)
        {
            // Saves, then publishes the shipment identifier for the house bill of lading label
            // editor.
            if (!DoSave())
            {
                return;
            }

            var shipmentIdentifier =
               m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID);

            EventAggregator.GetEvent<OpenHouseBillOfLadingLabelEvent>().Publish(shipmentIdentifier);
        }

        /// <summary>
        /// Creates the shipment manifest command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void CreateShipmentManifestCommandHandler(object obj)
        {
            // The empty-jobs check comes before DoSave, so a shipment without jobs is neither
            // saved nor sent. Generation is a direct service call, and the confirmation is shown
            // once that call returns.
            if (!m_Shipment.JobHeaders.Any())
            {
                MessageBoxService.Alert(
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestNoJobsErrorCatpion,
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestNoJobsErrorInstruction,
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestNoJobsErrorText);
                return;
            }

            if (!DoSave())
            {
                return;
            }

            // Generation goes through the shipment service client rather than the event
            // aggregator, so it runs synchronously on this thread.
            var shipmentSericeClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
            shipmentSericeClient.GenerateManifest(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID));
            MessageBoxService.Alert(CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestWindowCaption,
                                CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestPdfWindowInstruction, null);
        }

        /// <summary>
        /// Prints the shipment manifest command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void PrintShipmentManifestCommandHandler(object obj)
        {
            // Same flow as the PDF manifest: the jobs check, then save, then a service call, but
            // asking the service to print the manifest.
            if (!m_Shipment.JobHeaders.Any())
            {
                MessageBoxService.Alert(
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestNoJobsErrorCatpion,
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestNoJobsErrorInstruction,
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestNoJobsErrorText);
                return;
            }

            if (!DoSave())
            {
                return;
            }

            var shipmentSericeClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
            shipmentSericeClient.PrintManifest(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID));
            MessageBoxService.Alert(CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestWindowCaption,
                                    CYRETIX.Sequoia.Client.Core.Properties.Resources.ShipmentManifestMessage, null);
        }

        /// <summary>
        /// Saves, then publishes the shipment identifier for the consignment security declaration
        /// editor.
        /// </summary>
        private void OpenConsignmentSecurityDeclarationCommandHandler(object obj)
        {
            if (!DoSave())
            {
                return;
            }

            EventAggregator.GetEvent<OpenConsignmentSecurityDeclarationEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID));
        }

        /// <summary>
        /// Opens the barcode label command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OpenBarcodeLabelCommandHandler(object obj)
        {
            // The command parameter must be a BarcodeLabelButtonType; any other object makes the
            // cast throw before the label type is worked out.
            if (!DoSave())
            {
                return;
            }

            var barcodeLabelType =
                DetermineBarcodeLabelType((BarcodeLabelButtonType)obj);

            EventAggregator.GetEvent<OpenBarCodeLabelTypeEvent>().Publish(new OpenBarCodeLabelRequest
            {
                BarcodeLabelType = barcodeLabelType,
                EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID)
            });
        }

        /// <summary>
        /// Determines the type of the barcode label.
        /// </summary>
        /// <param name="barcodeLabelButtonType">Type of the barcode label button.</param>
        /// <returns>The barcode label type to use.</returns>
        private BarcodeLabelType DetermineBarcodeLabelType(BarcodeLabelButtonType barcodeLabelButtonType)
        {
            // The Master button gives Master plus Consignee for house and co-load house airway
            // bills, and Master alone for other categories. The House button always gives Master
            // plus Consignee. Any value other than exactly Master or House throws
            // ArgumentException.
            switch (barcodeLabelButtonType)
            {
                case BarcodeLabelButtonType.Master:
                    return m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(m_Shipment.PersistenceManager) || m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.CoLoadHouseAirwayBill(m_Shipment.PersistenceManager) ? BarcodeLabelType.Master | BarcodeLabelType.Consignee : BarcodeLabelType.Master;
                case BarcodeLabelButtonType.House:
                    return BarcodeLabelType.Master | BarcodeLabelType.Consignee;
                default:
                    throw new ArgumentException("barcodeLabelButtonType");
            }
        }

        /// <summary>
        /// Opens the waybill command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OpenWaybillCommandHandler(object obj)
        {
            // The parameter must be a WaybillButtonType. The save runs before the cast, so a wrong
            // parameter type fails only after saving.
            if (!DoSave())
            {
                return;
            }

            var airWaybillType =
                DetermineAirWaybillType((WaybillButtonType)obj);

            EventAggregator.GetEvent<OpenAirWaybillEvent>().Publish(new OpenAirWaybillRequest
                                                                        {
                                                                            AirWaybillType = airWaybillType,
                                                                            EntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(m_Shipment.ShipmentID)
                                                                        });
        }

        /// <summary>
        /// Determines the type of the air waybill.
        /// </summary>
        /// <param name="airWaybillType">Type of the air waybill.</param>
        /// <returns>The air waybill type to use.</returns>
        private AirWaybillType DetermineAirWaybillType(WaybillButtonType airWaybillType)
        {
            // The Master button gives MasterHouse when the category is house airway bill, and
            // Master otherwise. The House button gives MasterHouse, the MasterHouse button gives
            // Master, and any other value throws ArgumentOutOfRangeException.
            switch (airWaybillType)
            {
                case WaybillButtonType.Master:
                    return m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(m_Shipment.PersistenceManager) ? AirWaybillType.MasterHouse : AirWaybillType.Master;
                case WaybillButtonType.House:
                    return AirWaybillType.MasterHouse;
                case WaybillButtonType.MasterHouse:
                    return AirWaybillType.Master;
                default:
                    throw new ArgumentOutOfRangeException("airWaybillType");
            }
        }

        /// <summary>
        /// Sends the FHL command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void SendFhlCommandHandler(object obj)
        {
            // Saves only when there are pending changes. With a clean controller, the view is not
            // validated before the FHL is sent for the shipment reference.
            if (PersistenceController.HasChanges && !DoSave())
            {
                return;
            }

            m_FhlController.SendFhl(m_Shipment.ShipmentReference);
        }

        /// <summary>
        /// Invokes the account note viewer.
        /// </summary>
        /// <param name="obj">Dummy parameter.</param>
        private void ShowAccountAlertsCommandHandler(object obj)
        {
            // An explicit request from the user, so indicateNoAlerts is true and the service can
            // report that there is nothing to show.
            var accounts = new List<Account>
                               {
                                   m_Shipment.Consignor,
                                   m_Shipment.Consignee
                               };

            ShowAccountsAlerts(accounts, true);
        }

        /// <summary>
        /// Shows the account alerts.
        /// </summary>
        /// <param name="accounts">The accounts.</param>
        private void ShowAccountsAlerts(IEnumerable<Account> accounts, bool indicateNoAlerts)
        {
            // Returns without showing anything before the shipment exists or when the shipment
            // type has no alert type. The alert service is resolved on each call, and a null
            // result also ends the call.
            if (m_Shipment == null || m_AlertType == null)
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

        /// <summary>
        /// Prints the ADS report for a finalised shipment.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void PrintAdsCommandHandler(object obj)
        {
            // Check the state of the shipment.
            if (m_Shipment.ShipmentState != ShipmentStateDataRow.ShipmentFinalised(m_Shipment.PersistenceManager))
            {
                // Only a finalised shipment can print the ADS report. Any other state shows the
                // explanation and stops here.
                MessageBoxService.Alert(Properties.Resources.PrintAdsReportCaption,
                                        Properties.Resources.UnableToPrintAdsReportMessage,
                                        Properties.Resources.ShipmentStateProhibitsAdsReportPrintingText);
                return;
            }

            // Attempt to send the message to the process library.
            if (SendMessageService.Send(m_Shipment, "process://print.shipmentadsreport.report"))
            {
                // The confirmation appears only when the send service reports success. A failed
                // send shows nothing from this handler.
                MessageBoxService.Alert(Properties.Resources.PrintAdsReportCaption,
                                        Properties.Resources.AdsReportPrintedConfirmationMessage, null);
            }
        }

        /// <summary>
        /// Turns each resolved error code into one failed validation result and shows them together
        /// in the validation dialog. For a lookup with code E1, description D and text T, the
        /// message is "E1 D" with "T" on the next line.
        /// </summary>
        private void FinaliseErrorsCommandHandler(object obj)
        {
            if (!ShouldFinaliseErrors())
            {
                return;
            }

            if (!m_Shipment.LatestMessageLogID.HasValue)
            {
                return;
            }

            IEnumerable<IInventoryLinkedExportQuasalixErrorCodeLookup> errorCodeQuasalixLookups =
                GetErrorCodesForMessageLogId();

            IList<IFailedValidationResult> failedValidationResults = new List<IFailedValidationResult>();
            foreach (IInventoryLinkedExportQuasalixErrorCodeLookup inventoryLinkedExportQuasalixErrorCodeLookup in
                errorCodeQuasalixLookups)
            {
                var validationMessage = new StringBuilder();
                validationMessage.Append(inventoryLinkedExportQuasalixErrorCodeLookup.ErrorCode + " " +
                                         inventoryLinkedExportQuasalixErrorCodeLookup.QuasalixDescription);
                validationMessage.AppendLine();
                validationMessage.Append(inventoryLinkedExportQuasalixErrorCodeLookup.DescriptiveText);
                failedValidationResults.Add(new FailedValidationResult { ErrorMessage = validationMessage.ToString() });
            }

            // The dialog gets a fixed title, a heading and a help reference, along with the list
            // built above.
            ValidationDialogService.CheckAndNotify(failedValidationResults, "Finalisation Errors",
                                                   "Finalisation Errors Reported by QUASALIX",
                                                   "https://help.vendor.example/user-guides/exports/finalisation-errors");
        }

        /// <summary>
        /// Callers check LatestMessageLogID first, because .Value is read here. A missing log or a
        /// message type other than the two handled gives an empty list, so no errors are shown.
        /// </summary>
        private IEnumerable<IInventoryLinkedExportQuasalixErrorCodeLookup> GetErrorCodesForMessageLogId()
        {
            var entityIdentifier =
                m_DomainEntitiesProvider.MakeEntityIdentifier<IMessageLog>(m_Shipment.LatestMessageLogID.Value);
            var latestMessageLog = MessageLogServiceClient.GetMessage(entityIdentifier);

            if (latestMessageLog == null)
            {
                return new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();
            }

            // The message type decides which response shape the JSON body is read into. Both
            // shapes expose ResponseMessage.Nack.Errors.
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

        /// <summary>
        /// Reads the close-MUCR failure body as JSON. A null ResponseMessage or an empty error list
        /// gives an empty result. Otherwise each error string is mapped to a lookup entry;
        /// unmatched codes are dropped and repeated codes give repeated entries.
        /// </summary>
        private IEnumerable<IInventoryLinkedExportQuasalixErrorCodeLookup> HandleCloseMucrFailedMessageType(
            IMessageLog latestMessageLog)
        {
            var messageResponse =
                m_JsonSerializer.JsonDeserialize<ExportNotificationCloseMucrFailedMessageResponse>(
                    latestMessageLog.Message);

            if (messageResponse.ResponseMessage == null ||
                messageResponse.ResponseMessage.Nack.Errors.Count == 0)
            {
                return new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();
            }

            List<IInventoryLinkedExportQuasalixErrorCodeLookup> inventoryLinkedExportQuasalixErrorCodeLookups =
                new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();

            foreach (string error in messageResponse.ResponseMessage.Nack.Errors)
            {
                // The first two characters are the code, and Substring throws on a shorter string.
                // Single quotes are doubled because the code goes inside a quoted filter
                // expression. For example, "12 text" gives the filter [ErrorCode] = '12'.
                string errorCode = error.Substring(0, 2).Replace("'", "''");

                IInventoryLinkedExportQuasalixErrorCodeLookup quasalixErrorCode =
                    m_LookupService.GetSingleLookup<IInventoryLinkedExportQuasalixErrorCodeLookup>(
                        $" [ErrorCode] = '{errorCode}'");

                if (quasalixErrorCode != null)
                {
                    inventoryLinkedExportQuasalixErrorCodeLookups.Add(quasalixErrorCode);
                }
            }

            return inventoryLinkedExportQuasalixErrorCodeLookups;
        }

        /// <summary>
        /// Same mapping as the close-MUCR handler, except that the body is read as an association
        /// failure response.
        /// </summary>
        private IEnumerable<IInventoryLinkedExportQuasalixErrorCodeLookup> HandleAssociationFailedMessageType(
            IMessageLog latestMessageLog)
        {
            var messageResponse =
                m_JsonSerializer.JsonDeserialize<InventoryLinkedExportNotificationMessageResponse>(
                    latestMessageLog.Message);

            if (messageResponse.ResponseMessage == null ||
                messageResponse.ResponseMessage.Nack.Errors.Count == 0)
            {
                return new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();
            }

            List<IInventoryLinkedExportQuasalixErrorCodeLookup> inventoryLinkedExportQuasalixErrorCodeLookups =
                new List<IInventoryLinkedExportQuasalixErrorCodeLookup>();

            foreach (string error in messageResponse.ResponseMessage.Nack.Errors)
            {
                // The code comes from the first two characters with single quotes doubled, exactly
                // as in the close-MUCR handler, so both message types resolve codes the same way.
                string errorCode = error.Substring(0, 2).Replace("'", "''");

                IInventoryLinkedExportQuasalixErrorCodeLookup quasalixErrorCode =
                    m_LookupService.GetSingleLookup<IInventoryLinkedExportQuasalixErrorCodeLookup>(
                        $" [ErrorCode] = '{errorCode}'");

                if (quasalixErrorCode != null)
                {
                    inventoryLinkedExportQuasalixErrorCodeLookups.Add(quasalixErrorCode);
                }
            }

            return inventoryLinkedExportQuasalixErrorCodeLookups;
        }

        /// <summary>
        /// Finalises the shipment, or unfinalises it when it is already finalised.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void FinaliseShipmentCommandHandler(object obj)
        {
            // Checks run in this order: finalisation rules, the in-progress guard, then view
            // validation and consolidation. If the shipment is already finalised or finalising,
            // the command works as unfinalise. Otherwise it stamps, saves and hands the shipment
            // to ShipmentFinalisationManager.
            if (!CanFinaliseShipment())
            {
                return;
            }

            // Guards against the command running again while it is still running. HostClosing also
            // refuses to close while this flag is set.
            if (m_FinalisingInProgress)
            {
                return;
            }

            if (!ValidateViewAndShipmentConsolidated())
            {
                return;
            }

            // Every return from here on clears the flag again, on both the unfinalise and the
            // finalise paths.
            m_FinalisingInProgress = true;

            if (m_Shipment.ShipmentState == ShipmentStateDataRow.FinalisationInProgress(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(m_Shipment.PersistenceManager))
            {
                var result = MessageBoxService.PromptQuestion(Properties.Resources.UnfinaliseShipmentTitle,
                                                 Properties.Resources.UnfinaliseShipmentQuestion,
                                                 Properties.Resources.UnfinaliseShipmentText);

                if (result == PromptQuestionResult.Yes)
                {
                    // The change to the unfinalised state and the cleared delivery date are made
                    // in memory only. They reach the database on the user's next save.
                    m_Shipment.ShipmentState = ShipmentStateDataRow.ShipmentUnfinalised(m_Shipment.PersistenceManager);
                    m_Shipment.DeliveryDestinationDate = null;
                    RefreshView();
                }

                m_FinalisingInProgress = false;
                return;
            }

            // Finalising saves straight through the controller instead of DoSave. The master
            // number prompt and the modified-shipment process message are therefore not part of
            // this path.
            m_Shipment.ModifiedOn = DateTime.Now;
            m_Shipment.ModifiedBy = (Guid)PersistenceController.LoggedInUser.Id;

            // A failed save ends finalisation before any event, disassociation or handover takes
            // place.
            if (!PersistenceController.SaveChanges())
            {
                m_FinalisingInProgress = false;
                return;
            }

            // Tells listeners that the shipment made from this job now exists, just as DoSave does
            // after a successful save.
            if (m_JobWhichShipmentWasCreatedFrom != null)
            {
                EventAggregator.GetEvent<NewShipmentCreatedFromJobEvent>().Publish(
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(
                        m_JobWhichShipmentWasCreatedFrom.JobHeaderID));
            }

            // Jobs unlinked since the last save are disassociated through the job service now.
            // Failures are reported per job and do not stop the loop.
            foreach (JobHeader jobHeader in m_JobsToDisassociate)
            {
                DisassociateJobHeadersFromShipmentViaJobServiceClient(jobHeader);
            }

            m_JobsToDisassociate.Clear();

            // Drops this presenter's registration with the editor update controller and adds it
            // again, just before finalisation starts.
            ShipmentUpdateController.UnSubscribe(this);
            ShipmentUpdateController.Subscribe(this);

            ShipmentFinalisationManager.FinaliseShipment(m_Shipment, UnityContainer, PersistenceController);

            m_FinalisingInProgress = false;

            // Finalise, Save and Delete are re-evaluated after the handover, since the shipment
            // state may have changed.
            RaiseCanExecuteChangedEvents();
        }

        /// <summary>
        /// Asks the job service to disassociate the job's DUCRs from the shipment. Any failure is
        /// logged and shown to the user and then swallowed, so the caller moves on to the next job.
        /// </summary>
        private void DisassociateJobHeadersFromShipmentViaJobServiceClient(JobHeader jobHeader)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking Job service to disassociate Job [{0}] from shipment [{1}]",
                    jobHeader.JobReference, m_Shipment.ShipmentReference));
                var jobService = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                var jobIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);
                jobService.DisassociateJobDucrsFromShipment(jobIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when trying to disassociate job [{0}] from shipment [{1}]. See error logs", jobHeader.JobReference, m_Shipment.ShipmentReference).Exception(ex));
                MessageBoxService.Alert("Disassociate job from Shipment", "An unexpected error occurred",
                                "An unexpected error occurred when trying to disassociate job from shipment. If this problem persists, please contact the CYRETIX Helpdesk", DialogIcon.Error);
            }
        }

        /// <summary>
        /// Determines whether this instance [can finalise shipment].
        /// </summary>
        /// <returns><c>true</c> if this instance [can finalise shipment]; otherwise, <c>false</c>.</returns>
        private bool CanFinaliseShipment()
        {
            // Ocean imports can always be finalised, and so can any shipment once CDS export
            // inventory linking is enabled. Otherwise, a linked job's CDS declaration with a
            // movement reference number blocks air export, ocean export and road import. It blocks
            // a road export only if the shipment also has a master UCR.
            if (m_Shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(m_Shipment.PersistenceManager))
            {
                return true;
            }

            if (IsCdsExportsInventoryLinkingEnabled())
            {
                return true;
            }

            // The check looks across all linked jobs. One declaration with a non-empty
            // MovementReferenceNumber is enough.
            var hasLinkedAcceptedCdsdeclaration = m_Shipment.JobHeaders
                .SelectMany(x => x.CdsDeclarations)
                .Any(x => !string.IsNullOrEmpty(x.MovementReferenceNumber));

            if (m_Shipment.ShipmentType != ShipmentTypeDataRow.RoadExport(m_Shipment.PersistenceManager))
            {
                return ProcessExportAirOrOceanShipments(hasLinkedAcceptedCdsdeclaration);
            }

            return ProcessRoadShipments(hasLinkedAcceptedCdsdeclaration);
        }

        /// <summary>
        /// For the non-road-export types, any accepted linked declaration blocks finalisation with
        /// an explanation; without one, finalisation may go ahead.
        /// </summary>
        private bool ProcessExportAirOrOceanShipments(bool hasLinkedAcceptedCdsdeclaration)
        {
            if (!hasLinkedAcceptedCdsdeclaration)
            {
                return true;
            }

            MessageBoxService.Alert(Properties.Resources.ShipmentUnableToFinaliseCaption,
                Properties.Resources.ShipmentUnableToFinaliseMessage,
                Properties.Resources.ShipmentUnableToFinaliseExplanation);

            return false;
        }


        /// <summary>
        /// Blocks a road export only when it is inventory linked and has an accepted declaration.
        /// For example, a road export with a declared movement reference but an empty master UCR
        /// can be finalised.
        /// </summary>
        private bool ProcessRoadShipments(bool hasLinkedAcceptedCdsdeclaration)
        {
            if (m_Shipment.ShipmentType != ShipmentTypeDataRow.RoadExport(m_Shipment.PersistenceManager))
            {
                return true;
            }

            if (DontAllowFinalisationOfInventoryLinkedCdsDeclarationRoadShipments(hasLinkedAcceptedCdsdeclaration))
            {
                MessageBoxService.Alert(Properties.Resources.ShipmentUnableToFinaliseCaption,
                    Properties.Resources.ShipmentUnableToFinaliseMessage,
                    Properties.Resources.ShipmentUnableToFinaliseExplanation);

                return false;
            }
            return true;
        }

        private bool DontAllowFinalisationOfInventoryLinkedCdsDeclarationRoadShipments(
            bool hasLinkedAcceptedCdsdeclaration)
        {
            return IsInventoryLinkedRoadShipment() && hasLinkedAcceptedCdsdeclaration;
        }

        /// <summary>
        /// A road export counts as inventory linked once its MasterUcr holds any text.
        /// </summary>
        private bool IsInventoryLinkedRoadShipment()
        {
            return m_Shipment.ShipmentType == ShipmentTypeDataRow.RoadExport(m_Shipment.PersistenceManager) &&
                   !string.IsNullOrEmpty(m_Shipment.MasterUcr);
        }

        /// <summary>
        /// Reads a client setting holding a moment in time. The answer is true only when the
        /// current local time is strictly later. A missing key logs at debug level and gives false;
        /// a value that cannot be parsed logs an error and gives false.
        /// </summary>
        private bool IsCdsExportsInventoryLinkingEnabled()
        {
            var cdsExportInventoryLinkingSetting =
                m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableCdsExportsInventoryLinking'");

            if (cdsExportInventoryLinkingSetting == null)
            {
                Logger.Debug(log => log.Message("Cannot find EnableCdsExportsInventoryLinking key in DistributedClientSetting"));
                return false;
            }

            try
            {
                // DateTime.Parse reads the value using the current culture, so the format stored
                // in the setting has to match the culture of the client machine.
                var dateToCheckAgainst = DateTime.Parse(cdsExportInventoryLinkingSetting.Value);
                if (DateTime.Compare(DateTime.Now, dateToCheckAgainst) > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to parse EnableCdsExportsInventoryLinking value.").Exception(e));
            }
            return false;
        }

        /// <summary>
        /// Validates the view and shipment consolidated.
        /// </summary>
        /// <returns><c>true</c> if view can be validated with no issues found and shipment consolidation does not apply; otherwise, <c>false</c>.</returns>
        private bool ValidateViewAndShipmentConsolidated()
        {
            // The view validation runs first. A shipment that belongs to a consolidation can be
            // neither finalised nor unfinalised here; the alert text depends on which of the two
            // was attempted.
            if (!ShipmentEditorHostView.Validate())
            {
                return false;
            }

            if (!m_Shipment.Consolidation.IsBusinessObjectNull())
            {
                if (m_Shipment.ShipmentState == ShipmentStateDataRow.FinalisationInProgress(m_Shipment.PersistenceManager) ||
                    m_Shipment.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(m_Shipment.PersistenceManager))
                {
                    MessageBoxService.Alert(Properties.Resources.UnfinaliseShipmentTitle,
                                            Properties.Resources.UnableToUnfinaliseDescription,
                                            Properties.Resources.ShipmentConsolidatedMessage);
                }
                else
                {
                    MessageBoxService.Alert(Properties.Resources.UnfinaliseShipmentTitle,
                                       Properties.Resources.UnableToFinaliseDecription,
                                       Properties.Resources.ShipmentConsolidatedMessage);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Finalised or finalising shipments get locked controls and the unfinalise caption.
        /// Otherwise the controls are unlocked and the house and MUCR rules are applied again. All
        /// category-based buttons and every node are then refreshed.
        /// </summary>
        private void RefreshView()
        {
            if (m_Shipment.ShipmentState == ShipmentStateDataRow.FinalisationInProgress(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.SetControlsFinalised(true);
                ShipmentEditorHostView.SetFinaliseButtonCaption(
                    Properties.Resources.ConsolidationEditorPresenterUnfinaliseButtonCaption);
            }
            else
            {
                ShipmentEditorHostView.SetControlsFinalised(false);
                ShipmentEditorHostView.SetFinaliseButtonCaption(
                    Properties.Resources.ConsolidationEditorPresenterFinaliseButtonCaption);
                EnableHouseFieldBasedOnShipmentCategory();
                EnableMucrFieldBasedOnShipmentCategory();
            }

            // The consolidation hyperlink is switched on here when a consolidation exists; this
            // method never switches it off.
            if (!m_Shipment.Consolidation.IsBusinessObjectNull())
            {
                ShipmentEditorHostView.ToggleConsolidationHyperLink(true);
            }

            // Called on the detail presenter directly, so a detail panel must have been resolved
            // by the time the view is refreshed.
            ShipmentDetailViewPresenter.ToggleConsolidationHyperlink();
            ToggleBarcodeLabelButton();
            ToggleAvailableWaybillType();
            ToggleShipmentManifestVisible();
            ToggleConsignmentSecurityDeclaration();
            ToggleOceanDocumentationButton();
            ToggleJobCostingOption();
            ToggleFinaliseErrorsButton();

            foreach (IShipmentEditorNode node in m_ShipmentNodes)
            {
                node.OnRefresh(m_Shipment);
            }

            RaiseCanExecuteChangedEvents();
        }

        /// <summary>
        /// Enables the errors button when the shipment is in the error-in-finalisation state and
        /// disables it otherwise.
        /// </summary>
        private void ToggleFinaliseErrorsButton()
        {
            ShipmentEditorHostView.ToggleFinaliseErrorsButton(m_Shipment.ShipmentState == ShipmentStateDataRow.ErrorInFinalisation(m_Shipment.PersistenceManager));
        }

        /// <summary>
        /// The finalise button is hidden for road imports and shown for every other type.
        /// </summary>
        private void ToggleFinaliseButton()
        {
            ShipmentEditorHostView.ShowFinaliseButton(
                !(m_Shipment.ShipmentType == ShipmentTypeDataRow.RoadImport(m_Shipment.PersistenceManager)));
        }


        /// <summary>
        /// Passes an explicit flag through to the view. OnDataRetrieved computes that flag from the
        /// shipment state.
        /// </summary>
        private void ToggleFinaliseErrorOption(bool enable)
        {
            ShipmentEditorHostView.ToggleFinaliseErrorsButton(enable);
        }

        /// <summary>
        ///   Toggles the house bill of lading button
        /// </summary>
        private void ToggleHouseBillOfLading()
        {
            // Acts only for road imports. For other types, the button state set in SetupPresenter
            // stays as it is.
            if (m_Shipment.ShipmentType == ShipmentTypeDataRow.RoadImport(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowHouseBillOfLadingLabelButton(m_Shipment.ShipmentType);
            }
        }

        /// <summary>
        /// Toggles the barcode label button.
        /// </summary>
        private void ToggleBarcodeLabelButton()
        {
            // Shipments that are not air exports, and shipments without a category, first get no
            // barcode button.
            if (m_Shipment.ShipmentType != ShipmentTypeDataRow.AirExport(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentCategory.IsNullEntity)
            {
                ShipmentEditorHostView.ShowBarcodeLabelButton(BarcodeLabelButtonType.None);
            }

            // Basic airway bill shows Master, house and co-load house show House, and back-to-back
            // house shows both. Any other category leaves the button as already set.
            if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowBarcodeLabelButton(BarcodeLabelButtonType.Master);
            }
            else if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowBarcodeLabelButton(BarcodeLabelButtonType.House);
            }
            else if (m_Shipment.ShipmentCategory ==
                     ShipmentCategoryDataRow.BackToBackHouseAirwayBill(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowBarcodeLabelButton(BarcodeLabelButtonType.Master |
                                                              BarcodeLabelButtonType.House);
            }
            else if (m_Shipment.ShipmentCategory ==
                     ShipmentCategoryDataRow.CoLoadHouseAirwayBill(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowBarcodeLabelButton(BarcodeLabelButtonType.House);
            }
        }

        /// <summary>
        /// Toggles the ocean documentation editor button.
        /// </summary>
        private void ToggleOceanDocumentationButton()
        {
            // Anything other than an ocean export with a category hides the documentation button
            // and returns.
            if (m_Shipment.ShipmentType != ShipmentTypeDataRow.OceanExport(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentCategory.IsNullEntity)
            {
                ShipmentEditorHostView.ShowOceanDocumentationEditorButton(null);
                return;
            }

            // Master bill of lading shows the master document and house bill of lading shows the
            // house document. Any other ocean category leaves the button unchanged.
            if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.MasterBillOfLading(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowOceanDocumentationEditorButton(OceanDocumentType.ShipmentMaster);
            }
            else if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowOceanDocumentationEditorButton(OceanDocumentType.ShipmentHouse);
            }
        }

        /// <summary>
        /// Toggles the type of the available waybill.
        /// </summary>
        private void ToggleAvailableWaybillType()
        {
            // Shipments that are not air exports, and shipments without a category, first get no
            // waybill button.
            if (m_Shipment.ShipmentType != ShipmentTypeDataRow.AirExport(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentCategory.IsNullEntity)
            {
                ShipmentEditorHostView.ShowWaybillButton(WaybillButtonType.None);
            }

            // Basic shows Master, house shows House, back-to-back house shows Master and House,
            // and co-load house shows MasterHouse. Other categories leave the button as already
            // set.
            if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowWaybillButton(WaybillButtonType.Master);
            }
            else if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowWaybillButton(WaybillButtonType.House);
            }
            else if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowWaybillButton(WaybillButtonType.Master | WaybillButtonType.House);
            }
            else if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.CoLoadHouseAirwayBill(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.ShowWaybillButton(WaybillButtonType.MasterHouse);
            }
        }

        /// <summary>
        /// Enables the house field.
        /// </summary>
        private void EnableHouseFieldBasedOnShipmentCategory()
        {
            // The house field is enabled for the five house-style categories, air and ocean alike.
            if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.CoLoadHouseAirwayBill(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.House(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.SetHouseEnabled(true);
            }
            else
            {
                // Outside those categories, any house value is cleared before the field is
                // disabled, so a value left over from an earlier category is not saved.
                if (!string.IsNullOrEmpty(m_Shipment.House))
                {
                    m_Shipment.House = string.Empty;
                }

                ShipmentEditorHostView.SetHouseEnabled(false);
            }
        }

        /// <summary>
        /// Enables the Master field.
        /// </summary>
        private void EnableMasterFieldBasedOnShipmentCategory()
        {
            // Only the house airway bill category disables the master field, and any master value
            // is cleared first. Every other category enables it.
            if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(m_Shipment.PersistenceManager))
            {
                if (!string.IsNullOrEmpty(m_Shipment.Master))
                {
                    m_Shipment.Master = string.Empty;
                }

                ShipmentEditorHostView.SetMasterEnabled(false);
            }
            else
            {
                ShipmentEditorHostView.SetMasterEnabled(true);
            }
        }

        /// <summary>
        /// Enables the Mucr field.
        /// </summary>
        private void EnableMucrFieldBasedOnShipmentCategory()
        {
            // MUCR becomes read-only for house bills of lading and house airway bills, and
            // editable for every other category.
            if (m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(m_Shipment.PersistenceManager))
            {
                ShipmentEditorHostView.SetMucrReadOnly(true);
            }
            else
            {
                ShipmentEditorHostView.SetMucrReadOnly(false);
            }
        }

        /// <summary>
        /// Unlinks the job and shipment command handler.
        /// </summary>
        /// <param name="jobHeaders">The job headers.</param>
        private void UnlinkJobAndShipmentCommandHandler(List<object> jobHeaders)
        {
            // Unlinking is refused while the shipment is finalised or finalising. The grid must
            // pass exactly one selected item, and it has to be a job.
            if (m_Shipment.ShipmentState == ShipmentStateDataRow.FinalisationInProgress(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(m_Shipment.PersistenceManager))
            {
                MessageBoxService.Alert(Properties.Resources.RemoveJobCaption, Properties.Resources.UnableToRemoveJobTitle, Properties.Resources.DeletedJobNotAllowedMessage);
                return;
            }

            if (jobHeaders == null || jobHeaders.Count != 1)
            {
                return;
            }

            var jobHeaderToDelete = jobHeaders[0] as JobHeader;
            if (jobHeaderToDelete.IsBusinessObjectNull())
            {
                return;
            }

            var download =
                UnityContainer.Resolve<IUnlinkJobFromShipmentManager>();
            // The unlink manager works inside this editor's controller, so the change stays
            // pending until the next save.
            download.UnLinkShipment(jobHeaderToDelete, PersistenceController, null,
                                    UnlinkJobFromShipmentDirection.UnlinkJobFromShipment);

            // Once the unlink has taken effect, the job is no longer queued for a job save message
            // and is queued for disassociation at the next save or finalisation. Adding is skipped
            // for jobs already queued.
            if (jobHeaderToDelete.Shipment.IsBusinessObjectNull())
            {
                if (m_RecentlyAddedJobs.Contains(jobHeaderToDelete))
                {
                    m_RecentlyAddedJobs.Remove(jobHeaderToDelete);
                }

                if (!m_JobsToDisassociate.Contains(jobHeaderToDelete))
                {
                    m_JobsToDisassociate.Add(jobHeaderToDelete);
                }
            }
        }

        /// <summary>
        /// Opens the job command handler.
        /// </summary>
        /// <param name="selectedObjects">The selected objects.</param>
        private void OpenJobCommandHandler(IEnumerable<object> selectedObjects)
        {
            // Publishes the open-job event only when exactly one item is selected and it is a
            // non-null job business object.
            var selection = selectedObjects.ToList();

            if (selection.Count() != 1)
            {
                return;
            }

            var jobHeader = selection.First() as JobHeader;
            if (!jobHeader.IsBusinessObjectNull())
            {
                EventPublicationService.PublishEvent("event://job/openJob", jobHeader);
            }
        }

        /// <summary>
        /// Opens the job command handler.
        /// </summary>
        /// <param name="selectedObjects">The selected objects.</param>
        private void OpenJobCommandHandler(IEnumerable<JobHeader> selectedObjects)
        {
            // Typed overload used by the grid double-click. It applies the same single-selection
            // rule without a cast.
            var selection = selectedObjects.ToList();

            if (selection.Count() != 1)
            {
                return;
            }

            var jobHeader = selection.First();
            if (!jobHeader.IsBusinessObjectNull())
            {
                EventPublicationService.PublishEvent("event://job/openJob", jobHeader);
            }
        }

        /// <summary>
        /// Adds the existing job to command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void AddExistingJobToCommandHandler(object obj)
        {
            // Adding jobs is refused while the shipment is finalised or finalising. The link
            // manager is optional, and the command does nothing if it is not registered.
            if (m_Shipment.ShipmentState == ShipmentStateDataRow.FinalisationInProgress(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(m_Shipment.PersistenceManager))
            {
                MessageBoxService.Alert(Properties.Resources.AddJobToShipmentDialogTitle, Properties.Resources.UnableToAddJobTitle, Properties.Resources.AddNewJobNotAllowedMessage);
                return;
            }

            var manager = UnityContainer.SafeResolve<ILinkShipmentToJobManager>();

            if (manager == null)
            {
                return;
            }

            // look up the job and link shipment
            var jobs = manager.LookupAndLink(m_Shipment, PersistenceController);

            // Each linked job is queued once for a job save message. It is also taken off the
            // disassociation list, so unlinking a job and then re-adding it before saving leaves
            // it linked and untouched.
            foreach (var job in jobs)
            {
                if (!m_RecentlyAddedJobs.Contains(job))
                {
                    m_RecentlyAddedJobs.Add(job);
                }

                if (m_JobsToDisassociate.Contains(job))
                {
                    m_JobsToDisassociate.Remove(job);
                }
            }
        }

        /// <summary>
        /// Creates the linked job command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void CreateLinkedJobCommandHandler(object obj)
        {
            // The shipment is saved first when there are pending changes, so the new job is
            // created against a persisted shipment. The shipment is published inside a list as the
            // event payload.
            if (m_Shipment.ShipmentState == ShipmentStateDataRow.FinalisationInProgress(m_Shipment.PersistenceManager) ||
                m_Shipment.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(m_Shipment.PersistenceManager))
            {
                MessageBoxService.Alert(Properties.Resources.AddJobToShipmentDialogTitle, Properties.Resources.UnableToAddJobTitle, Properties.Resources.AddNewJobNotAllowedMessage);
                return;
            }

            if (PersistenceController.HasChanges && !DoSave())
            {
                return;
            }

            EventPublicationService.PublishEvent("event://job/newJob", new List<object> { m_Shipment });
        }

        /// <summary>
        /// Deletes the shipment.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void DeleteCommandHandler(object obj)
        {
            // Deletion is handed to the delete manager, which is disposed when the call returns.
            // Closing the editor follows from the ObjectDeleted handling.
            using (var download = UnityContainer.Resolve<IDeleteShipmentManager>())
            {
                download.DeleteShipment(m_Shipment);
            }
        }

        /// <summary>
        /// Handles the SaveCommand.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void SaveCommandHandler(object obj)
        {
            // The result is ignored; DoSave itself reports validation or save problems to the
            // user.
            DoSave();
        }

        /// <summary>
        /// Opens a separate editor for a new shipment of the same type, in the child forms region.
        /// The new editor has its own persistence controller.
        /// </summary>
        private void NewCommandHandler(object obj)
        {
            var newShipmentPresenter = UnityContainer.Resolve<IShipmentEditorHostPresenter>();
            newShipmentPresenter.CreateShipment(m_Shipment.ShipmentType);
            RegionManager.Regions["region://childForms"].Add(newShipmentPresenter.View);
        }

        #endregion

        #region Implementation of IShipmentEditorHostPresenter

        /// <summary>
        /// Hosts the closing.
        /// </summary>
        /// <param name="cancel">if set to <c>true</c> if the close should be cancelled.</param>
        public void HostClosing(ref bool cancel)
        {
            // Closing is refused while finalisation is running. Otherwise CheckForChanges decides
            // whether the close goes ahead.
            if (m_FinalisingInProgress)
            {
                cancel = true;
                return;
            }

            cancel = CheckForChanges();
        }

        /// <summary>
        /// Checks for changes.
        /// </summary>
        /// <returns><c>true</c> if changes found; otherwise; <c>false</c>.</returns>
        private bool CheckForChanges()
        {
            // Returns true to cancel the close. A deleted or detached shipment closes without a
            // prompt. When there are changes, Cancel keeps the window open, Yes closes only if the
            // user may save and the save succeeds, and No closes and discards.
            if (m_ShipmentDeleted)
            {
                return false;
            }

            if (m_Shipment == null || m_Shipment.RowState == DataRowState.Detached)
            {
                return false;
            }
            if (PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSave(GetFormCaption(m_Shipment)))
                {
                    case PromptSaveResult.Cancel:
                        return true;
                    case PromptSaveResult.Yes:
                        // The Save command's action URI decides whether this user may save. An
                        // unauthorised user cannot close by choosing Yes and must choose No or
                        // Cancel.
                        if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, null))
                        {
                            return true;
                        }

                        if (!DoSave())
                        {
                            return true;
                        }
                        break;
                    case PromptSaveResult.No:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Does the save.
        /// </summary>
        /// <returns><c>true</c> if save worked; otherwise <c>false</c>.</returns>
        private bool DoSave()
        {
            // View validation and the master number check come first. When nothing changed, the
            // method returns true straight away, without messages or disassociation.
            if (!ShipmentEditorHostView.Validate())
            {
                return false;
            }

            if (!ValidateMasterConsignmentNumber())
            {
                return false;
            }

            if (!PersistenceController.HasChanges)
            {
                return true;
            }

            // The modified stamp is set just before saving, so it counts as part of the change set
            // being saved.
            m_Shipment.ModifiedOn = DateTime.Now;
            m_Shipment.ModifiedBy = (Guid)PersistenceController.LoggedInUser.Id;

            if (!PersistenceController.SaveChanges())
            {
                return false;
            }

            // Marks that a save has happened at least once, which stops HostClosed from publishing
            // ShipmentNotSavedEvent.
            m_ShipmentSaved = true;

            (ShipmentDetailViewPresenter as IShipmentDetailAirExportViewPresenter)?.AfterShipmentSaved();

            // A failed send ends the method with false after the data is already saved. The queued
            // job lists are then kept and are processed again on the next save.
            if (!SendMessageService.Send(m_Shipment,
                                          "process://process.modified.shipment"))
            {
                return false;
            }

            // Each job linked since the last successful save gets its own save message. The first
            // failure stops the loop and keeps both queues.
            foreach (JobHeader job in m_RecentlyAddedJobs)
            {
                if (!SendMessageService.Send(job, "process://process.save.job"))
                {
                    return false;
                }
            }

            //Disassociate jobHeaders from shipment
            foreach (JobHeader jobHeader in m_JobsToDisassociate)
            {
                // Disassociation runs only after all messages were sent. Its failures are reported
                // to the user but do not make the save return false.
                DisassociateJobHeadersFromShipmentViaJobServiceClient(jobHeader);
            }

            // Both queues are emptied only on this fully successful path, so each job is processed
            // once per successful save.
            m_RecentlyAddedJobs.Clear();

            m_JobsToDisassociate.Clear();

            RaiseCanExecuteChangedEvents();

            // Published after every successful save that had changes, not only the first, as long
            // as a source job exists.
            if (m_JobWhichShipmentWasCreatedFrom != null)
            {
                EventAggregator.GetEvent<NewShipmentCreatedFromJobEvent>().Publish(
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(
                        m_JobWhichShipmentWasCreatedFrom.JobHeaderID));
            }

            return true;
        }

        /// <summary>
        /// A unique master record passes. Otherwise the user is asked whether to save anyway, with
        /// the message naming a bill of lading for ocean shipments and an airway bill for others.
        /// Only Yes lets the save continue.
        /// </summary>
        private bool ValidateMasterConsignmentNumber()
        {
            if (m_Shipment.CheckForUniqueMasterRecord())
            {
                return true;
            }

            var result = MessageBoxService.PromptQuestion(Properties.Resources.SaveCaption,
                                             Properties.Resources.SaveChangesQuestion,
                                             string.Format(Properties.Resources.ShipmentDetailsAlreadyUsedMessage
                                                  , m_Shipment.IsOcean ? Properties.Resources.BillOfLading : Properties.Resources.AirWaybill));

            return (result == PromptQuestionResult.Yes);
        }

        /// <summary>
        /// Teardown: from here on RefetchAndRefresh does nothing, pending job queues are dropped,
        /// every subscription and node handler is released, and child presenters and nodes are
        /// closed. The persistence controller is disposed last, after everything else is done.
        /// </summary>
        public void HostClosed()
        {
            m_IsFormClosing = true;

            if (m_RecentlyAddedJobs != null)
            {
                m_RecentlyAddedJobs.Clear();
            }

            ListPresenter?.HostClosed();
            ShipmentUpdateController.UnSubscribe(this);
            if (m_ObjectDeletedEventToken != null)
            {
                EventAggregator.GetEvent<ObjectDeletedEvent<Shipment>>().Unsubscribe(m_ObjectDeletedEventToken);
            }

            if (m_ReportGeneratedEventToken != null)
            {
                EventAggregator.GetEvent<ReportGeneratedEvent>().Unsubscribe(m_ReportGeneratedEventToken);
            }

            if (m_SaveConsignmentAndPerformActionOnSuccessEventToken != null)
            {
                EventAggregator.GetEvent<SaveConsignmentAndPerformActionOnSuccessEvent>()
                    .Unsubscribe(m_SaveConsignmentAndPerformActionOnSuccessEventToken);
            }

            ShipmentDetailViewPresenter?.HostClosed();

            if (m_ShipmentNodes != null)
            {
                foreach (IShipmentEditorNode node in m_ShipmentNodes)
                {
                    node.SetFocusEvent -= NodeSetFocusHandler;
                    node.HostClosed();
                }
            }

            // If the shipment was made from a job and never saved, listeners are told about that
            // job, so they can react to the shipment not existing.
            if (!m_ShipmentSaved)
            {
                if (m_JobWhichShipmentWasCreatedFrom != null)
                {
                    EventAggregator.GetEvent<ShipmentNotSavedEvent>().Publish(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(
                            m_JobWhichShipmentWasCreatedFrom.JobHeaderID));
                }
            }

            PersistenceController.Dispose();
        }

        /// <summary>
        /// Refetches this instance and refreshes the view with the data.
        /// </summary>
        public void RefetchAndRefresh()
        {
            // After HostClosed this is a no-op, since the controller it would use has been
            // disposed.
            if (m_IsFormClosing)
            {
                return;
            }

            // The result is not kept. The fetch is done for its effect on the shipment entities
            // held in this editor's controller, reading straight from the data source.
            PersistenceController.FetchEntities<Shipment>(ShipmentQueries.GetShipmentEntities(m_Shipment), QueryStrategy.DataSourceOnly);

            if (m_JobWhichShipmentWasCreatedFrom != null)
            {
                // The source job is fetched again and pointed back at this shipment, as
                // SetupPresenter does for queued job updates.
                m_JobWhichShipmentWasCreatedFrom =
                    PersistenceController.FetchEntities<JobHeader>(
                        new PrimaryKeyList(m_JobWhichShipmentWasCreatedFrom.PrimaryKey), QueryStrategy.DataSourceOnly)[0];
                m_JobWhichShipmentWasCreatedFrom.Shipment = m_Shipment;
            }

            // ResetBindings(false) tells bound controls that the values changed but not the
            // schema, so the form and the jobs grid re-read their data.
            m_MainBindingSource.ResetBindings(false);
            m_ListBindingSource.ResetBindings(false);

            // Only the air export detail presenter has a fallback status to refresh; other detail
            // presenters are skipped.
            if (ShipmentDetailViewPresenter is IShipmentDetailAirExportViewPresenter)
            {
                ((IShipmentDetailAirExportViewPresenter)ShipmentDetailViewPresenter).RefreshFallbackStatus();
            }

            RefreshView();
        }

        /// <summary>
        /// Determines whether the shipment is associated to the job header.
        /// </summary>
        /// <param name="jobHeaderId">The job header id.</param>
        /// <returns><c>true</c> if the shipment is associated to the job header; otherwise <c>false</c>.</returns>
        public bool IsAssociatedToJobHeader(Guid jobHeaderId)
        {
            // Before a shipment exists, the job id is queued for SetupPresenter and false is
            // returned. Afterwards, a job counts as associated if it is linked to the shipment or
            // is still waiting to be saved in m_RecentlyAddedJobs.
            if (m_Shipment == null)
            {
                //as the shipment doesn't exist yet we should store the job id so we can update it later
                m_UpdatedJobHeaderIds.Add(jobHeaderId);
                return false;
            }

            return m_Shipment.JobHeaders.Any(jobHeader => jobHeader.JobHeaderID == jobHeaderId) ||
                   m_RecentlyAddedJobs.Any(x => x.JobHeaderID == jobHeaderId);
        }

        #endregion

        /// <summary>
        /// Only Finalise, Save and Delete are re-evaluated here; other buttons change through their
        /// own toggle methods. The casts require the factory to have produced DelegateCommand
        /// instances with these exact type arguments.
        /// </summary>
        private void RaiseCanExecuteChangedEvents()
        {
            ((DelegateCommand<object>)FinaliseShipmentCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<object>)SaveCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<Shipment>)DeleteCommand).RaiseCanExecuteChanged();
        }
    }
}
