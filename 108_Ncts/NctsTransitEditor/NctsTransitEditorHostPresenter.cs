/*
 * Loads one NCTS transit movement into a host view and lets the user edit it: OpenEntity stores
 * the movement ID and query, and FetchData loads the movement and its guarantee amounts on a
 * background worker. The first successful load builds the consignment grid, detail panel and
 * editor nodes, attaches validation to the persistence controller and subscribes to events; later
 * fetches only swap the movement and reset bindings. Commands created in the constructor handle
 * saving, deleting, consignments, lookups, guarantees and linked NCTS documents, mostly saving
 * first through DoSave. HostClosed sets a flag that makes async callbacks and handlers return
 * early.
 */
namespace CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Ncts.ArrivalCreation;
    using CYRETIX.Sequoia.Client.Ncts.Constants;
    using CYRETIX.Sequoia.Client.Ncts.Controllers;
    using CYRETIX.Sequoia.Client.Ncts.DeclarationCreation;
    using CYRETIX.Sequoia.Client.Ncts.Events;
    using CYRETIX.Sequoia.Client.Ncts.Properties;
    using CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeManagement;
    using CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor;
    using CYRETIX.Sequoia.Client.Ncts.UnassignedAgentInventory;
    using CYRETIX.Sequoia.Client.Ncts.UnloadingRemarks;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;
    using CYRETIX.Sequoia.Server.Client.NctsService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using DevExpress.XtraEditors;
    using FensaFen.Common;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

    #endregion

    /// <summary>
    /// Implements behaviour for the NctsTransitEditorHostPresenter
    /// </summary>
    public class NctsTransitEditorHostPresenter : BaseAsynchronousDataViewPresenter, INctsTransitEditorHostPresenter, INctsEditorPresenter<NctsMovement>
    {
        /// <summary>
        /// Static logger used with lambda message builders; it is separate from the
        /// container-resolved m_Logger that LogError writes fetch failures to.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Query built from the opened movement in OpenEntity; both the initial fetch and every
        /// refetch run it, so OpenEntity must run before FetchData.
        /// </summary>
        private RdbQuery m_Query;
        /// <summary>
        /// ID captured in OpenEntity, before any movement is loaded, so the worker threads can
        /// build entity identifiers for server calls without touching m_NctsMovement.
        /// </summary>
        private Guid m_NctsMovementId;
        /// <summary>
        /// Movement being edited; null until OnInitialFetchSuccess sets it, and replaced by
        /// OnRefetchSuccess, so members that read it assume the initial fetch has completed.
        /// </summary>
        private NctsMovement m_NctsMovement;
        /// <summary>
        /// Resolved lazily by LogError on the first logged failure and reused afterwards.
        /// </summary>
        private ILoggerFacade m_Logger;
        /// <summary>
        /// Editor nodes materialised once by LoadNodes so that ReportGeneratedHandler refreshes the
        /// same instances that were loaded and added as tasks.
        /// </summary>
        private IEnumerable<INctsEditorNode> m_NctsEditorNodes;
        /// <summary>
        /// Binds the single movement to the host view and the detail panel; created in
        /// SetupPresenter after the initial fetch.
        /// </summary>
        private BindingSource m_BindingSource;
        /// <summary>
        /// Wraps m_ConsignmentListObjects for the grid; add and remove handlers edit it directly
        /// and then reset its bindings so the grid redraws.
        /// </summary>
        private BindingSource m_ConsignmentListBindingSource;
        /// <summary>
        /// View objects built by ViewObjectController for the movement;
        /// ConsolidatedConsignmentHandled searches this list to find the rows of the shipments it
        /// removes.
        /// </summary>
        private List<ConsignmentListViewObject> m_ConsignmentListObjects;
        /// <summary>
        /// Set by HostClosed; async callbacks and event handlers check it and return so nothing
        /// updates a view that is closing.
        /// </summary>
        private bool m_IsFormClosing;

        /// <summary>
        /// Carries the fetched movement and the three guarantee amounts from the worker delegate to
        /// the completion delegate, which copies the amounts onto the movement; the two reference
        /// amounts stay null unless CanSingleGuaranteeReferencesBeSet succeeded.
        /// </summary>
        private class MovementArgs
        {
            public NctsMovement NctsMovement { get; set; }
            public decimal? PotentialGuaranteeAmount { get; set; }
            public decimal? TotalGuaranteeReferenceAmount { get; set; }
            public decimal? AvailableGuaranteeReferenceAmount { get; set; }
        }

        /// <summary>
        /// Subscription token for Object deleted event
        /// </summary>
        private SubscriptionToken m_ObjectDeletedEventToken;

        /// <summary>
        /// Subscription token for report generated event
        /// </summary>
        private SubscriptionToken m_ReportGeneratedEventToken;

        /// <summary>
        /// The view this presenter is bound to.
        /// </summary>
        private readonly INctsTransitEditorHostView m_HostView;

        // injected dependencies
        private readonly IUnityContainer m_UnityContainer;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IAccountAlertService m_AccountAlertService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IRegionManager m_RegionManager;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IAuthorisationService m_AuthorisationService; 
        private readonly IUserInfoService m_UserInfoService;
        private readonly IEditorUpdateController<INctsTransitEditorHostPresenter> m_UpdateController;
        private readonly INctsServiceClient m_NctsServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Written by DetermineValidGuaranteeAmount on the worker thread and read back into
        /// MovementArgs straight afterwards; it keeps the last value if a later check fails.
        /// </summary>
        private decimal? m_TotalGuaranteeReferenceAmount;
        /// <summary>
        /// Total reference amount minus the amount already allocated; for example a total of 10000
        /// with 2500 allocated gives 7500.
        /// </summary>
        private decimal? m_AvailableGuaranteeReferenceAmount;
        /// <summary>
        /// Refreshed each time CanSingleGuaranteeReferencesBeSet runs; its guarantee reference
        /// picks which valid transit guarantee supplies the amounts.
        /// </summary>
        private IMovementGuarantee m_NctsGuranteeLinkedToMovement;
        /// <summary>
        /// Created on first use through the CacheServiceClient property; it holds the lock key used
        /// while a movement guarantee is created.
        /// </summary>
        private ICacheServiceClient m_CacheServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IUserServiceClient m_UserServiceClient;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        private IUserServiceClient UserServiceClient
        {
            get
            {
                // Lazily asks the factory for a client on first access and caches it; only
                // IsMovementCurrentlyLocked uses it, to name the user holding a lock.
                return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());
            }
        }

        protected ICacheServiceClient CacheServiceClient
        {
            get
            {
                // Same lazy pattern: the first access creates the client and later accesses reuse
                // it.
                return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
            }
        }

        /// <summary>
        /// Filled on demand by GetTotalDeclarationItemCountAssociatedToAllShipments, which checks
        /// for null before each use.
        /// </summary>
        private IDeclarationServiceClient DeclarationServiceClient { get; set; } 

        #region Public Properties

        public INctsEditorPresenterView<NctsMovement> EditorView
        {
            get
            {
                // The host view doubles as the generic editor view required by
                // INctsEditorPresenter.
                return m_HostView;
            }
        }

        /// <summary>
        /// Gets the persistence controller.
        /// </summary>
        public IPersistenceController PersistenceController
        {
            get
            {
                // Re-exposes the controller created in the constructor; every fetch, save and
                // lookup in this presenter shares this one instance, so HasChanges reflects all
                // edits.
                return base.PersistenceController;
            }
        }

        /// <summary>
        /// Gets the contained view.
        /// </summary>
        /// <value>The view.</value>
        public Control View
        {
            get
            {
                // The injected view must derive from Control, otherwise this cast throws when the
                // view is requested.
                return (Control)m_HostView;
            }
        }

        /// <summary>
        /// Gets or sets the List Presenter.
        /// </summary>
        /// <value>The List Presenter.</value>
        protected IToolbarGridPresenter<ConsignmentListViewObject> ListPresenter { get; private set; }

        /// <summary>
        /// Gets the SaveCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Gets the DeleteCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteCommand { get; private set; }

        /// <summary>
        /// Gets the DeclarationCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeclarationCommand { get; private set; }

        /// <summary>
        /// Gets the ArrivalCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ArrivalCommand { get; private set; }

        /// <summary>
        /// Gets the UnloadingRemarksCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand UnloadingRemarksCommand { get; private set; }

        /// <summary>
        /// Gets the OpenExistingDeclarationCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenExistingDeclarationCommand { get; private set; }

        /// <summary>
        /// Gets the OpenExistingArrivalCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenExistingArrivalCommand { get; private set; }

        /// <summary>
        /// Gets the OpenExistingUnloadingRemarksCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenExistingUnloadingRemarksCommand { get; private set; }

        /// <summary>
        /// Gets the CreateNewDeclarationCommand 
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CreateNewDeclarationCommand { get; private set; }

        /// <summary>
        /// Gets the CreateNewArrivalCommand 
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CreateNewArrivalCommand { get; private set; }

        /// <summary>
        /// Gets the CreateNewUnloadingRemarksCommand 
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CreateNewUnloadingRemarksCommand { get; private set; }

        /// <summary>
        /// Gets the ViewConsignorCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ViewConsignorCommand { get; private set; }

        /// <summary>
        /// Gets the ViewConsigneeCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ViewConsigneeCommand { get; private set; }

        /// <summary>
        /// Gets the ConsigneeChangedCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ConsigneeChangedCommand { get; private set; }

        /// <summary>
        /// Gets the ConsignorChangedCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ConsignorChangedCommand { get; private set; }

        /// <summary>
        /// Gets the LookupDispatchCountryCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupDispatchCountryCommand { get; private set; }

        /// <summary>
        /// Gets the LookupDestinationCountryCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupDestinationCountryCommand { get; private set; }

        /// <summary>
        /// Gets the LookupTransportCountryCommand
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupTransportCountryCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether AddInventoryConsignmentCommand 
        /// </summary>
        internal CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AddInventoryConsignmentCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether AddShipmentConsignmentCommand 
        /// </summary>
        internal CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AddShipmentConsignmentCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether AddConsolidationConsignmentCommand 
        /// </summary>
        internal CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AddConsolidationConsignmentCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether OpenConsignmentCommand 
        /// </summary>
        internal CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenConsignmentCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether RemoveConsignmentCommand 
        /// </summary>
        internal CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RemoveConsignmentCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether ConsignmentDoubleClickCommand 
        /// </summary>
        internal CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ConsignmentDoubleClickCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether ShowClientAlertsCommand 
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ShowClientAlertsCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether SelectGuaranteeCommand 
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SelectGuaranteeCommand { get; private set; }

        public Guid MovementId
        {
            get
            {
                // Reads the loaded movement, not m_NctsMovementId, so it only works after the
                // initial fetch has set m_NctsMovement.
                return m_NctsMovement.NctsMovementID;
            }
        }

        /// <summary>
        /// Resolved in SetDetailPanel and may stay null; HostClosing and HostClosed check for null
        /// before forwarding to it.
        /// </summary>
        protected ITransitMovementEditorPresenter TransitMovementEditorPresenter { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="CYRETIX.Sequoia.Composite.WinForms.Events.ICommand{T}"/> to execute when the status button
        /// is clicked.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand StatusCommand { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsTransitEditorHostPresenter"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        /// <param name="persistenceControllerService">The persistence controller service.</param>
        /// <param name="transitEditorHostView">The transit editor host view.</param>
        /// <param name="lookupDialogService">The lookup dialog service.</param>
        /// <param name="eventPublicationService">The event publication service.</param>
        /// <param name="messageBoxService">The message box service to use.</param>
        /// <param name="accountAlertService">The account alert service to use.</param>
        /// <param name="validationDialogService">The validation handling service to use.</param>
        /// <param name="modalDialogService">Service to use for displaying modal dialogs</param>
        /// <param name="regionManager">The region manager to use.</param>
        /// <param name="eventAggregator">The event aggregator to use.</param>
        /// <param name="authorisationService">The authorisation to use.</param>
        /// <param name="userInfoService">The user info service.</param>
        /// <param name="updateController">The update controller to use.</param>
        /// <param name="serviceClientFactory">The service client factory to use when making calls to the server.</param>
        /// <param name="domainEntitiesProvider">Provider of domain related entities.</param>
        /// <param name="sequoiaEntityLookupService">The sequoia entity lookup service.</param>
        public NctsTransitEditorHostPresenter(
            IUnityContainer unityContainer,
            IPersistenceControllerService persistenceControllerService,
            INctsTransitEditorHostView transitEditorHostView,
            ILookupDialogService lookupDialogService,
            IEventPublicationService eventPublicationService,
            IMessageBoxService messageBoxService,
            IAccountAlertService accountAlertService,
            IValidationDialogService validationDialogService,
            IModalDialogService modalDialogService,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IAuthorisationService authorisationService,
            IUserInfoService userInfoService,
            IEditorUpdateController<INctsTransitEditorHostPresenter> updateController,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService sequoiaEntityLookupService)
            : base(transitEditorHostView, unityContainer)
        {
            // The container must be stored before CreateCommands runs at the end of the
            // constructor, because that method resolves the command factory from it.
            m_UnityContainer = unityContainer;
            m_HostView = transitEditorHostView;
            m_LookupDialogService = lookupDialogService;
            m_EventPublicationService = eventPublicationService;
            m_MessageBoxService = messageBoxService;
            m_AccountAlertService = accountAlertService;
            m_ValidationDialogService = validationDialogService;
            m_RegionManager = regionManager;
            m_EventAggregator = eventAggregator;
            m_AuthorisationService = authorisationService;
            m_UserInfoService = userInfoService;
            m_UpdateController = updateController;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_ModalDialogService = modalDialogService;

            // The NCTS client is created eagerly because the fetch workers call it at once, while
            // the cache, user and declaration clients are created on first use from the stored
            // factory.
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            this.m_ServiceClientFactory = serviceClientFactory;

            // Each presenter gets its own persistence controller, so saving here commits only
            // changes made through this editor and its child views.
            base.PersistenceController = persistenceControllerService.CreatePersistenceController();

            // Commands exist from construction onward, before any data is loaded; handlers that
            // read m_NctsMovement rely on the view only invoking them after the initial fetch.
            this.CreateCommands();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Called when the host is closed.
        /// </summary>
        public void HostClosed()
        {
            // Set first so that callbacks and event handlers raised during the unsubscribe calls
            // below already see the form as closing.
            m_IsFormClosing = true;

            // The child editor is only present if SetDetailPanel resolved it.
            if (TransitMovementEditorPresenter != null)
            {
                TransitMovementEditorPresenter.HostClosed();
            }

            if (m_UpdateController != null)
            {
                // Stops the update controller from calling back into this presenter once the host
                // is gone.
                m_UpdateController.UnSubscribe(this);
            }

            // Tokens are only set by BindEvents after a successful initial fetch, so a host closed
            // during or after a failed load has nothing to unsubscribe.
            if (m_ObjectDeletedEventToken != null)
            {
                m_EventAggregator.GetEvent<ObjectDeletedEvent<NctsMovement>>().Unsubscribe(m_ObjectDeletedEventToken);
            }

            if (m_ReportGeneratedEventToken != null)
            {
                m_EventAggregator.GetEvent<ReportGeneratedEvent>().Unsubscribe(m_ReportGeneratedEventToken);
            }

        }

        /// <summary>
        /// Called when the host is closing.
        /// </summary>
        /// <param name="cancel">if set to <c>true</c> the close action should be cancelled.</param>
        public void HostClosing(ref bool cancel)
        {
            // True means the user cancelled the save prompt or the save failed; the close stops
            // and the child editor is not asked.
            cancel = this.CheckForChanges();
            if (cancel)
            {
                return;
            }

            if (TransitMovementEditorPresenter != null)
            {
                // The child editor gets its own chance to cancel only once this presenter is ready
                // to close.
                TransitMovementEditorPresenter.HostClosing(ref cancel);
            }
        }

        /// <summary>
        /// Called when the host should open the Entity.
        /// </summary>
        /// <param name="entityToView">The entity to view.</param>
        public void OpenEntity(NctsMovement entityToView)
        {
            // Stored before FetchData because the worker builds identifiers from this ID, not from
            // the entity passed in.
            m_NctsMovementId = entityToView.NctsMovementID;
            m_Query = RdbLibrary.NctsMovementQueries.GetNctsMovementEntities(entityToView);
            m_HostView.SetFormCaption(Resources.TransitMovementEditorViewCaption);
            // On a fresh presenter this takes the initial-fetch path and builds the UI; on one
            // that has already loaded it only refetches.
            FetchData();
        }

        public void RefetchAndRefresh()
        {
            // Public entry point used by FetchData after the first load; it runs the same
            // background load as the initial fetch but only swaps in the new movement.
            this.RefetchDataAsync();
        }

        private void RefetchDataAsync()
        {
            // A refetch started while closing would later touch a disposed view, so it is skipped.
            if (m_IsFormClosing)
            {
                return;
            }

            // Gives this refetch a fresh marker; the completion delegate passes m_SyncId to the
            // handlers, which return early when the marker and the field differ.
            m_SyncId = Guid.NewGuid();
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                        {
                            // Runs on the worker thread: fetches the movement from the data source
                            // before the cache and asks the server for the potential guarantee
                            // amount. If the query returns no movement, reading MovementType below
                            // throws and the completion delegate takes the error path.
                            var movementArgs = new MovementArgs
                                                   {
                                                       NctsMovement =
                                                           this.PersistenceController.FetchEntities<NctsMovement>(
                                                               m_Query, QueryStrategy.DataSourceThenCache).FirstOrDefault(),
                                                       PotentialGuaranteeAmount =
                                                           this.m_NctsServiceClient
                                                           .GetPotentialGuaranteeAmountForNctsMovement(
                                                               this.m_DomainEntitiesProvider
                                                               .MakeEntityIdentifier
                                                               <INctsMovement>(m_NctsMovementId)),
                                               };

                            // TT00669:
                            if (movementArgs.NctsMovement.MovementType == 1 ||
                                movementArgs.NctsMovement.MovementType == 3)
                            {
                                // Only movement types 1 and 3 get reference amounts. The check
                                // also writes the two amount fields, which are then copied into
                                // MovementArgs.
                                if (this.CanSingleGuaranteeReferencesBeSet())
                                {
                                    movementArgs.TotalGuaranteeReferenceAmount = m_TotalGuaranteeReferenceAmount;
                                    movementArgs.AvailableGuaranteeReferenceAmount = m_AvailableGuaranteeReferenceAmount;
                                }
                            }

                            e.Result = movementArgs;
                        }, (obj, e) =>
                           {
                               // A server or query failure shows the refetch error state instead
                               // of changing the movement.
                               if (e.Error != null)
                               {
                                   this.OnRefetchFail(e.Error, m_SyncId);
                                   return;
                               }

                               // The amounts are assigned on the completion side so the movement
                               // is only changed once the whole background step has succeeded; for
                               // other movement types the two reference amounts are set to null.
                               var returnedData = (MovementArgs) e.Result;
                               returnedData.NctsMovement.PotentialGuaranteeAmount =
                                   returnedData.PotentialGuaranteeAmount;
                               returnedData.NctsMovement.TotalGuaranteeReferenceAmount =
                                   returnedData.TotalGuaranteeReferenceAmount;
                               returnedData.NctsMovement.AvailableGuaranteeReferenceAmount =
                                   returnedData.AvailableGuaranteeReferenceAmount;

                               this.OnRefetchSuccess(
                                   new List<NctsMovement> {returnedData.NctsMovement},
                                   m_SyncId);
                           }).RunWorkerAsync();
        }

        /// <summary>
        /// Shared marker for the current fetch; FetchData and RefetchDataAsync each replace it
        /// before starting a worker.
        /// </summary>
        private Guid m_SyncId = Guid.NewGuid();

        /// <summary>
        /// True until OnInitialFetchSuccess runs; decides whether FetchData builds the editor or
        /// only refetches.
        /// </summary>
        bool m_InitialFetch = true;

        /// <summary>
        /// Decides whether one guarantee reference can supply the amounts: false with no valid
        /// guarantees, false when the movement has no linked guarantee and several exist, and false
        /// when the chosen guarantee has no amount valid today. On true it has set both amount
        /// fields. Example: three valid guarantees and a movement linked to reference B uses B's
        /// amounts.
        /// </summary>
        bool CanSingleGuaranteeReferencesBeSet()
        {
            IList<ITransitGuarantee> transitGuarantees = this.m_NctsServiceClient.GetValidTransitGuarantees();

            if (!transitGuarantees.Any())
            {
                return false;
            }

            // The link lookup always runs, because it is the left operand, so
            // m_NctsGuranteeLinkedToMovement is refreshed on every call even when only one
            // guarantee exists.
            if (!this.IsGuaranteeLinkedToMovement() && transitGuarantees.Count > 1)
            {
                return false;
            }

            // Reference of the linked guarantee, or null when nothing is linked; with a single
            // unlinked guarantee the match below uses null and usually falls back to that
            // guarantee.
            string binGuarantee = m_NctsGuranteeLinkedToMovement != null &&
                                  m_NctsGuranteeLinkedToMovement.TransitGuarantee != null
                                      ? m_NctsGuranteeLinkedToMovement.TransitGuarantee.GuaranteeReference
                                      : null;

            var transitGuarantee = transitGuarantees.FirstOrDefault(x => x.GuaranteeReference == binGuarantee);
            // Falls back to the first guarantee's amounts when no guarantee matches the linked
            // reference or the match has no amount list.
            var guaranteeAmounts = (transitGuarantee != null
                                       ? transitGuarantee.Amounts
                                       : null) ?? transitGuarantees[0].Amounts;

            if (!DetermineValidGuaranteeAmount(guaranteeAmounts))
            {
                return false;
            }

            // Uses the same fallback as the amounts, so the allocated amount is fetched for the
            // guarantee whose total was just taken.
            var guaranteeReference = (transitGuarantee != null
                                         ? transitGuarantee.GuaranteeReference
                                         : null) ?? transitGuarantees[0].GuaranteeReference;
            DetermineAvailableGuaranteeReferenceAmountToSet(guaranteeReference);

            return true;
        }

        bool IsGuaranteeLinkedToMovement()
        {
            // Caches the server result in a field that CanSingleGuaranteeReferencesBeSet reads
            // right after this call.
            m_NctsGuranteeLinkedToMovement = this.GetGuaranteeLinkedToMovement();

            return m_NctsGuranteeLinkedToMovement != null;
        }

        IMovementGuarantee GetGuaranteeLinkedToMovement()
        {
            IEntityIdentifier movementIdentifier =
                this.m_DomainEntitiesProvider.MakeEntityIdentifier
                    <INctsMovement>(m_NctsMovementId);

            // Server call that returns the guarantee attached to the movement, or null when there
            // is none, as the null check in SelectGuaranteeCommandHandler shows.
            return m_NctsServiceClient.GetMovementGuarantee(movementIdentifier);
        }

        /// <summary>
        /// Picks the amount whose validity window contains today, comparing dates only and treating
        /// a missing ValidTo as open-ended; for example, an amount valid from yesterday with no end
        /// date qualifies. With no match it returns false and leaves the field unchanged.
        /// </summary>
        private bool DetermineValidGuaranteeAmount(IList<ITransitGuaranteeAmount> guaranteeAmounts)
        {
            // There shouldn't be multiple ones that are 'valid' today, but FirstOrDefault is used in case there are
            ITransitGuaranteeAmount totalTransitGuaranteeAmount = guaranteeAmounts.FirstOrDefault(
                x =>
                x.ValidFrom.Date <= DateTime.Now.Date &&
                (!x.ValidTo.HasValue || (x.ValidTo.Value.Date >= DateTime.Now.Date)));

            if (totalTransitGuaranteeAmount == null)
            {
                return false;
            }

            m_TotalGuaranteeReferenceAmount = totalTransitGuaranteeAmount.Amount;
            return true;
        }

        private void DetermineAvailableGuaranteeReferenceAmountToSet(string guaranteeReference)
        {
            // The second argument is passed as null; the server returns the amount already
            // allocated against this reference.
            var totalAllocated = m_NctsServiceClient.GetAllocatedGuaranteeAmount(
                guaranteeReference, null);
            // Depends on DetermineValidGuaranteeAmount having set the total first; if either
            // operand is null the lifted subtraction gives null.
            m_AvailableGuaranteeReferenceAmount = this.m_TotalGuaranteeReferenceAmount - totalAllocated;
        }

        private void OnRefetchFail(Exception error, Guid marker)
        {
            // A result carrying a marker other than the current one is ignored.
            if (marker != m_SyncId)
            {
                return;
            }

            // Switches the host view into its error state with a retry option; refetch failures
            // use a different code and activity name than initial-fetch failures.
            m_HostView.ErrorMessage = error.Message;
            m_HostView.ErrorCode = "61001";
            m_HostView.ActivityName = Resources.NctsTransitMovementRefetchFailureActivityName;
            m_HostView.RetryText = Resources.RetryButtonText;
            m_HostView.IsError = true;

            LogError(error);
        }

        private void OnRefetchSuccess(IList entities, Guid marker)
        {
            // Ignores results from a superseded fetch and results arriving after the host began
            // closing.
            if (marker != m_SyncId || m_IsFormClosing) return;

            // Matches on the ID of the movement already shown, so the refetched entity only
            // replaces it when it is the same record.
            var refetchedMovement = entities.Cast<NctsMovement>().FirstOrDefault(x => x.NctsMovementID.Equals(m_NctsMovement.NctsMovementID));

            if (refetchedMovement.IsBusinessObjectNull())
            {
                return;
            }

            m_NctsMovement = refetchedMovement;
            // Tells bound controls to re-read their values without treating it as a schema change,
            // and clears any error state left by a failed refetch.
            m_BindingSource.ResetBindings(false);
            m_HostView.IsError = false;
        }

        /// <summary>
        /// Fetches the data.
        /// </summary>
        public override void FetchData()
        {
            // The first call shows the busy indicator and runs the loading worker that ends in
            // OnInitialFetchSuccess; every later call, including a retry after a failed refetch,
            // goes through RefetchAndRefresh.
            if (m_InitialFetch)
            {
                m_SyncId = Guid.NewGuid();
                m_HostView.IsBusy = true;
                FetchDataAsync();
                return;
            }

            this.RefetchAndRefresh();
        }
        
        /// <summary>
        /// Fetches the data asynchronous.
        /// </summary>
        private void FetchDataAsync()
        {
            // Same background work as RefetchDataAsync, but its completion delegate builds the
            // whole editor instead of swapping the movement.
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    // The movement query and the potential-amount call run off the UI thread; an
                    // empty query result makes MovementType throw and routes to
                    // OnInitialFetchFailed.
                    MovementArgs movementArgs = new MovementArgs
                    {
                        NctsMovement = this.PersistenceController.FetchEntities<NctsMovement>(m_Query, QueryStrategy.DataSourceThenCache).FirstOrDefault(),
                        PotentialGuaranteeAmount = this.m_NctsServiceClient.GetPotentialGuaranteeAmountForNctsMovement
                            (this.m_DomainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(m_NctsMovementId))
                    };

                    // TT00669:
                    if (movementArgs.NctsMovement.MovementType == 1 || movementArgs.NctsMovement.MovementType == 3)
                    {
                        // Only movement types 1 and 3 receive the total and available reference
                        // amounts.
                        if (this.CanSingleGuaranteeReferencesBeSet())
                        {
                            movementArgs.TotalGuaranteeReferenceAmount = m_TotalGuaranteeReferenceAmount;
                            movementArgs.AvailableGuaranteeReferenceAmount = m_AvailableGuaranteeReferenceAmount;
                        }
                    }

                    e.Result = movementArgs;
                },
                (obj, e) =>
                {
                    // Failure leaves m_InitialFetch true, so a retry through FetchData repeats the
                    // full initial load.
                    if (e.Error != null)
                    {
                        this.OnInitialFetchFailed(e.Error, m_SyncId);
                        return;
                    }

                    // Copies the amounts onto the movement before it is handed to the handler that
                    // binds it.
                    MovementArgs returnedData = (MovementArgs)e.Result;
                    returnedData.NctsMovement.PotentialGuaranteeAmount = returnedData.PotentialGuaranteeAmount;
                    returnedData.NctsMovement.TotalGuaranteeReferenceAmount = returnedData.TotalGuaranteeReferenceAmount;
                    returnedData.NctsMovement.AvailableGuaranteeReferenceAmount = returnedData.AvailableGuaranteeReferenceAmount;

                    this.OnInitialFetchSuccess(new List<NctsMovement> { returnedData.NctsMovement }, m_SyncId);
                }).RunWorkerAsync();
        }

        /// <summary>
        /// Checks for unsaved changes and if there are any the user is asked whether to save the changes.
        /// </summary>
        /// <returns>A boolean indicating whether the calling code should stop processing.</returns>
        private bool CheckForChanges()
        {
            // ensure that any pending changes are committed to the entity
            m_HostView.Validate();

            // Returns true to tell the caller to stop: on Cancel, or on Save when DoSave fails.
            // DontSave and no pending changes both return false so closing continues.
            if (PersistenceController.HasChanges)
            {
                // The prompt names the movement by its local reference.
                switch (m_MessageBoxService.PromptSave(m_NctsMovement.LocalReference))
                {
                    case PromptSaveResult.Cancel:
                        {
                            return true;
                        }
                    case PromptSaveResult.Save:
                        {
                            // A failed save (validation, authorisation or persistence) keeps the
                            // editor open.
                            return !this.DoSave();
                        }

                    case PromptSaveResult.DontSave:
                        {
                            // Changes are left as they are; this method only decides whether the
                            // caller stops.
                            return false;
                        }
                }
            }
            return false;
        }

        private void OnInitialFetchFailed(Exception error, Guid marker)
        {
            // A result carrying a marker other than the current one is ignored.
            if (marker != m_SyncId)
            {
                return;
            }

            // Shows the initial-load error state with a retry button instead of the editor
            // contents.
            m_HostView.ErrorMessage = error.Message;
            m_HostView.ErrorCode = "61000";
            m_HostView.ActivityName = Resources.NctsTransitMovementInitialFetchFailureActivityName;
            m_HostView.RetryText = Resources.RetryButtonText;
            m_HostView.IsError = true;

            LogError(error);
        }

        private void LogError(Exception error)
        {
            // Resolved on the first error and kept for later ones.
            if (m_Logger == null)
            {
                m_Logger = m_UnityContainer.SafeResolve<ILoggerFacade>();
            }

            m_Logger.Log(error.Message, Category.Exception, Priority.High);
        }

        /// <summary>
        /// Called when the initial fetch succeeds.
        /// </summary>
        /// <param name="entities"> </param>
        /// <param name="marker">
        /// The marker used to determine if this instance of the fetch method needs to immediately return.
        /// </param>
        private void OnInitialFetchSuccess(IList entities, Guid marker)
        {
            if (marker != m_SyncId)
            {
                return;
            }

            // Takes the single fetched movement; everything set up below reads this field, so it
            // must be assigned first.
            m_NctsMovement = entities.Cast<NctsMovement>().First();

            // Cleared before the setup steps so that any later FetchData only refetches instead of
            // building the editor again.
            m_InitialFetch = false;

            // The grid is added as a task before SetupPresenter adds the node tasks, which fixes
            // the order of tasks in the host view.
            SetupConsignmentsGrid();
            SetupPresenter();
            // Attached only now, so the business-object validation behaviour applies to saves made
            // after the movement is loaded.
            this.SetupPersistenceBehaviour();

            m_HostView.IsBusy = false;

            // Shows any account notes for the consignee and consignor; false suppresses a message
            // when there are none.
            ShowClientAlertsCommandHandler(false);

            m_UpdateController.Subscribe(this);

            // Subscribed last so that report events cannot reach ReportGeneratedHandler before
            // LoadNodes has filled m_NctsEditorNodes.
            this.BindEvents();
        }

        private void OnObjectDeleted(NctsMovement deletedMovement)
        {
            if (m_IsFormClosing)
            {
                return;
            }

            // Deletion events for other movements, or without a movement, are ignored; only the
            // record shown here closes the view.
            if (deletedMovement == null || !BusinessObjectFunctions.AreRecordsTheSame(deletedMovement, m_NctsMovement))
            {
                return;
            }

            // Asks the shell to close this host view because its movement no longer exists.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_HostView);
        }

        /// <summary>
        /// Sets up the persistence behaviour.
        /// </summary>
        private void SetupPersistenceBehaviour()
        {
            // Adds business-object validation for NctsMovement to the controller's save pipeline.
            this.PersistenceController.Behaviours.Attach(
                new BusinessObjectValidationPersistenceBehaviour<NctsMovement>());
        }

        /// <summary>
        /// Binds the events.
        /// </summary>
        private void BindEvents()
        {
            // Tokens are kept so that HostClosed can unsubscribe both handlers.
            m_ReportGeneratedEventToken =
                m_EventAggregator.GetEvent<ReportGeneratedEvent>().Subscribe(ReportGeneratedHandler);

            m_ObjectDeletedEventToken = m_EventAggregator.GetEvent<ObjectDeletedEvent<NctsMovement>>().Subscribe(OnObjectDeleted);
        }

        private void ReportGeneratedHandler(ReportInformation reportInformation)
        {
            if (m_IsFormClosing)
            {
                return;
            }

            // Only reports for the movement shown here refresh the nodes, in display order.
            if (reportInformation.Id.Equals(m_NctsMovement.NctsMovementID))
            {
                foreach (var nctsEditorNode in m_NctsEditorNodes.OrderBy(x => x.DisplayOrder))
                {
                    nctsEditorNode.OnRefresh(m_NctsMovement);
                }
            }
        }

        /// <summary>
        /// Loads the nodes.
        /// </summary>
        private void LoadNodes()
        {
            // ResolveAll returns every registration of INctsEditorNode; ToList fixes that set of
            // instances for later refreshes.
            m_NctsEditorNodes = m_UnityContainer.ResolveAll<INctsEditorNode>().ToList();

            // Lower DisplayOrder values are loaded and added first; nodes with orders 20 and 10
            // would be added as 10, then 20.
            foreach (var nctsEditorNode in m_NctsEditorNodes.OrderBy(x => x.DisplayOrder))
            {
                nctsEditorNode.Load(m_NctsMovement);
                // Lets a node ask the host to bring its task to the front.
                nctsEditorNode.SetFocusEvent += NodeSetFocusHandler;
                m_HostView.AddTask(nctsEditorNode.View, nctsEditorNode.DisplayName, nctsEditorNode.Icon);
            }
        }

        private void NodeSetFocusHandler(object sender, EventArgs e)
        {
            var nctsEditorNode = sender as INctsEditorNode;
            if (nctsEditorNode == null) return;

            // Tasks are activated by display name, the same name used when the node was added in
            // LoadNodes.
            m_HostView.ActivateTask(nctsEditorNode.DisplayName);
        }

        /// <summary>
        /// Sets up the presenter.
        /// </summary>
        private void SetupPresenter()
        {
            // The binding source must exist before SetDetailPanel passes it to the child editor
            // and before the view binds to it.
            m_BindingSource = new BindingSource { DataSource = m_NctsMovement };

            // Gives the view its presenter before any controls or bindings are added.
            m_HostView.SetPresenter(this);
            SetDetailPanel();

            LoadNodes();

            m_HostView.SetupBindings(m_BindingSource);
        }

        /// <summary>
        /// Sets up the detail panel.
        /// </summary>
        private void SetDetailPanel()
        {
            // Resolution may yield null; the editor then runs without a detail panel.
            TransitMovementEditorPresenter = m_UnityContainer.SafeResolve<ITransitMovementEditorPresenter>();
            if (TransitMovementEditorPresenter == null) return;

            // The child editor shares this binding source and persistence controller, so its edits
            // are saved together with the host's.
            TransitMovementEditorPresenter.SetBindingSource(m_BindingSource, PersistenceController);
            m_HostView.AddDetailControl(TransitMovementEditorPresenter.View);
        }

        /// <summary>
        /// Setup Consignments grid presenter
        /// </summary>
        private void SetupConsignmentsGrid()
        {
            // Reuses a previously resolved list presenter if one exists.
            if (ListPresenter == null)
            {
                ListPresenter = m_UnityContainer.SafeResolve<IToolbarGridPresenter<ConsignmentListViewObject>>();
            }

            if (ListPresenter == null) return;

            // build grid
            ListPresenter.BuildGrid(GridBuilderNames.NctsMovementConsignmentListGridBuilderName);

            // set up context menu on grid
            ListPresenter.AddStaticToolbarItem(Resources.ConsignmentListCaption, null, 0);
            ListPresenter.AddParentMenuItem(Resources.ConsignmentListAddChildCaption, Resources.addImage, "movement://addConsignmentUri", 0);
            ListPresenter.AddChildMenuItem(Resources.ConsignmentListAddChildInventoryCaption, null, 0, this.AddInventoryConsignmentCommand, "movement://addConsignmentUri", true);
            ListPresenter.AddChildMenuItem(Resources.ConsignmentListAddChildShipmentCaption, null, 10, this.AddShipmentConsignmentCommand, "movement://addConsignmentUri", true);
            ListPresenter.AddChildMenuItem(Resources.ConsignmentListAddChildConsolidationCaption, null, 20, this.AddConsolidationConsignmentCommand, "movement://addConsignmentUri", true);
            // The same three add commands also appear in the grid's context menu, followed by open
            // (30) and remove (40).
            ListPresenter.AddContextMenuOnly(Resources.ConsignmentListAddInventoryCaption, null, 0, this.AddInventoryConsignmentCommand, true);
            ListPresenter.AddContextMenuOnly(Resources.ConsignmentListAddShipmentCaption, null, 10, this.AddShipmentConsignmentCommand, true);
            ListPresenter.AddContextMenuOnly(Resources.ConsignmentListAddConsolidationCaption, null, 20, this.AddConsolidationConsignmentCommand, true);
            ListPresenter.AddContextMenuItem(Resources.ConsignmentListOpenCaption, Resources.editImage, 30, OpenConsignmentCommand, true);
            ListPresenter.AddContextMenuItem(Resources.ConsignmentListRemoveCaption, Resources.deleteImage, 40, RemoveConsignmentCommand, true);

            // Without a view-object controller the grid has menus but no rows and is not added as
            // a task.
            var viewObjectController = m_UnityContainer.SafeResolve<ViewObjectController>();
            if (viewObjectController == null)
            {
                return;
            }

            // Grid rows are built from the loaded movement; add and remove handlers keep this list
            // in step with the movement afterwards.
            m_ConsignmentListObjects = viewObjectController.GetViewObjects(m_NctsMovement);
            m_ConsignmentListBindingSource = new BindingSource { DataSource = m_ConsignmentListObjects };
            ListPresenter.DataSource = m_ConsignmentListBindingSource;
            ListPresenter.DoubleClickCommand = ConsignmentDoubleClickCommand;
            // Selects the first row, if any, so the grid opens with a current item.
            m_ConsignmentListBindingSource.MoveFirst();

            m_HostView.AddTask(ListPresenter.View, "Consignments", Resources.Cabinet);
        }

        /// <summary>
        /// Create the RDB commands.
        /// </summary>
        private void CreateCommands()
        {
            // Called from the constructor; every command the view can bind to exists before any
            // data is loaded.
            var delegateCommandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();
            // The second argument is an action URI; the save URI is also the one DoSave checks
            // against the authorisation service.
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://ncts/saveTransitMovementChanges");
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://ncts/deleteTransitMovement");
            // The three invoke commands carry no action URI and only route to the matching open or
            // create command.
            DeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(InvokeDeclarationCommandHandler);
            ArrivalCommand = delegateCommandFactory.CreateDelegateCommand<object>(InvokeArrivalCommandHandler);
            UnloadingRemarksCommand = delegateCommandFactory.CreateDelegateCommand<object>(InvokeUnloadingRemarksCommandHandler);
            OpenExistingDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenExistingDeclarationCommandHandler, "action://ncts/declaration/open");
            OpenExistingArrivalCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenExistingArrivalCommandHandler, "action://ncts/arrival/open");
            OpenExistingUnloadingRemarksCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenExistingUnloadingRemarksCommandHandler, "action://ncts/unloadingRemarks/open");
            CreateNewDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateNewDeclarationCommandHandler, "action://ncts/declaration/create");
            CreateNewArrivalCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateNewArrivalCommandHandler, "action://ncts/arrival/create");
            CreateNewUnloadingRemarksCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateNewUnloadingRemarksCommandHandler, "action://ncts/unloadingRemarks/create");
            ViewConsignorCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler);
            ViewConsigneeCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler);
            // Account-change commands receive the chosen account; null or a null entity clears the
            // field.
            ConsigneeChangedCommand = delegateCommandFactory.CreateDelegateCommand<Account>(ConsigneeChangedCommandHandler);
            ConsignorChangedCommand = delegateCommandFactory.CreateDelegateCommand<Account>(ConsignorChangedCommandHandler);
            LookupDispatchCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDispatchCountryCommandHandler);
            LookupDestinationCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationCountryCommandHandler);
            LookupTransportCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupTransportCountryCommandHandler);
            // Consignment commands receive the grid's selected rows as objects.
            AddInventoryConsignmentCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(AddInventoryConsignmentCommandHandler);
            AddShipmentConsignmentCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(AddShipmentConsignmentCommandHandler);
            AddConsolidationConsignmentCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(AddConsolidationConsignmentCommandHandler);
            OpenConsignmentCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenConsignmentCommandHandler);
            RemoveConsignmentCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(RemoveConsignmentCommandHandler);
            ConsignmentDoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<List<ConsignmentListViewObject>>(ConsignmentDoubleClickCommandHandler);
            ShowClientAlertsCommand = delegateCommandFactory.CreateDelegateCommand<bool>(ShowClientAlertsCommandHandler);
            SelectGuaranteeCommand = delegateCommandFactory.CreateDelegateCommand<object>(SelectGuaranteeCommandHandler);
            this.StatusCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(this.StatusCommandHandler);
        }

        /// <summary>
        /// Opens the status history only after a successful save; the identifier is built from the
        /// movement's ID before saving.
        /// </summary>
        private void StatusCommandHandler(object obj)
        {
            var movementIdentifier = this.m_DomainEntitiesProvider.MakeEntityIdentifier<IMovementGuarantee>(m_NctsMovement.NctsMovementID);

            if (this.DoSave())
            {
                this.m_EventAggregator.GetEvent<OpenNctsStatusHistoryEvent>().Publish(movementIdentifier);
            }
        }

        /// <summary>
        /// Movement types 2 and 0 cannot have a guarantee selected. Otherwise it saves, opens the
        /// existing guarantee if there is one, or takes a cache lock and creates one, choosing the
        /// transit guarantee automatically when only one fits.
        /// </summary>
        private void SelectGuaranteeCommandHandler(object obj)
        {
            if (m_NctsMovement.MovementType == 2 || m_NctsMovement.MovementType == 0)
            {
                m_MessageBoxService.Alert(Resources.SelectGuaranteeCaption, Resources.SelectGuaranteeErrorMessage, Resources.SelectGuaranteeErrorExplanation);
                return;
            }

            // Creating the guarantee on the server requires the movement to be saved first.
            if (!this.DoSave())
                return;

            var movementIdentifier = this.m_DomainEntitiesProvider.MakeEntityIdentifier<IMovementGuarantee>(m_NctsMovement.NctsMovementID);
            IMovementGuarantee guarantee = this.m_NctsServiceClient.GetMovementGuarantee(movementIdentifier);

            if (guarantee != null)
            {
                this.m_EventAggregator.GetEvent<OpenMovementGuaranteeEvent>().Publish(guarantee);
                return;
            }

            // One lock key per movement, so two users cannot create a guarantee for the same
            // movement at once.
            var key = string.Format("CREATEMOVEMENTGUARANTEE_{0}", m_NctsMovement.NctsMovementID);

            // Returns before the try block so that a lock held by another user is not expired by
            // the finally clause.
            if (IsMovementCurrentlyLocked(key))
                return;

            try
            {
                // The first non-deleted declaration supplies the profile used to narrow the
                // guarantee choice.
                NctsDeclaration declaration = m_NctsMovement.NctsDeclarations.FirstOrDefault(x => !x.IsDeleted);

                string profileDescription = null;
                if (!declaration.IsBusinessObjectNull())
                {
                    profileDescription = declaration != null && declaration.NctsDeclarationHeader != null
                                         ? declaration.NctsDeclarationHeader.
                                               AssociatedProfileDescription
                                         : null;
                }

                var guaranteeRef = default(ITransitGuarantee);
                var possibleTransitGuarantees = m_NctsServiceClient.GetValidTransitGuarantees();
                // With a profile, only guarantees whose profile matches it case-insensitively
                // remain; for example profile "abc" keeps a guarantee with profile "ABC" and drops
                // one with an empty profile.
                if (!string.IsNullOrEmpty(profileDescription))
                {
                    possibleTransitGuarantees =
                        possibleTransitGuarantees.Where(
                            x =>
                            !string.IsNullOrEmpty(x.ProfileDescription) &&
                            x.ProfileDescription.Equals(
                                profileDescription, StringComparison.InvariantCultureIgnoreCase)).ToList();
                }

                // Exactly one candidate is used without asking; zero or several open the create
                // dialog pre-set with the profile.
                if (possibleTransitGuarantees.Count == 1)
                {
                    guaranteeRef = possibleTransitGuarantees.First();
                }
                else
                {
                    ICreateTransitGuaranteePresenter presenter = m_UnityContainer.Resolve<ICreateTransitGuaranteePresenter>();
                    presenter.SetupPresenter(profileDescription);
                    object returnValue;
                    // Cancelling, or a dialog result that is not a transit guarantee, creates
                    // nothing; the finally clause still releases the lock.
                    if (m_ModalDialogService.ShowDialog(presenter, out returnValue) == MessageDialogResult.Cancel)
                        return;

                    guaranteeRef = returnValue as ITransitGuarantee;

                    if (guaranteeRef == null)
                        return;
                }

                guarantee = m_NctsServiceClient.CreateMovementGuarantee(guaranteeRef.GuaranteeReference, movementIdentifier);

                this.m_EventAggregator.GetEvent<OpenMovementGuaranteeEvent>().Publish(guarantee);
            }
            finally
            {
                // Runs on every exit from the try block, including cancellation and exceptions, so
                // the lock is released.
                CacheServiceClient.Expire(key);
            }
        }

        /// <summary>
        /// Returns true and alerts with the holder's full name when the key is already in the
        /// cache; otherwise stores the current user's ID under the key for 60 minutes and returns
        /// false.
        /// </summary>
        private bool IsMovementCurrentlyLocked(string key)
        {
            var value = CacheServiceClient.Get(key);

            if (string.IsNullOrEmpty(value))
            {
                Logger.Debug(x => x.Message("The key [movement ID {0}] does not exist in the cache", key));

                // Add to the cache
                CacheServiceClient.Put(key, m_UserInfoService.UserId.ToString(), TimeSpan.FromMinutes(60));
            }
            else
            {
                // The cached value is the user ID stored by Put above; it is used to look up the
                // name shown in the alert.
                var userId = Guid.Parse(value);
                var user = UserServiceClient.GetUserInformationById(userId);

                Logger.Debug(x => x.Message("user {1} is currently editing  movement ID {0} ", value, key));

                m_MessageBoxService.Alert(
                    Resources.CreateMovementGuaranteeCaption,
                    string.Format(Resources.CreateMovementGuaranteeMessage, user.FullName));

                return true;
            }

            return false;
        }

        private void ShowClientAlertsCommandHandler(bool showMessageIfNoAlerts)
        {
            // Consignee and consignor are checked together; the flag decides whether a message
            // appears when no notes exist.
            var list = new List<Account> { m_NctsMovement.Consignee, m_NctsMovement.Consignor };
            m_AccountAlertService.CheckAndDisplayAccountNotes(
                list, AccountNoteAlertTypeDataRow.NCTSMovement(m_NctsMovement.PersistenceManager), showMessageIfNoAlerts);
        }

        private void ConsignmentDoubleClickCommandHandler(List<ConsignmentListViewObject> objects)
        {
            // Only a single-row double-click opens a consignment.
            if (objects == null || objects.Count != 1) return;

            OpenConsignment(objects[0]);
        }

        private void OpenConsignmentCommandHandler(IEnumerable<object> obj)
        {
            if (obj == null) return;
            object[] objects = obj.ToArray();
            // Opening works on exactly one selected row; rows that are not consignment view
            // objects become null and are ignored by OpenConsignment.
            if (objects.Length != 1) return;
            OpenConsignment(objects[0] as ConsignmentListViewObject);
        }

        private void OpenConsignment(ConsignmentListViewObject consignmentToOpen)
        {
            if (consignmentToOpen == null) return;

            consignmentToOpen.Open();
        }

        private void AddInventoryConsignmentCommandHandler(IEnumerable<object> nctsMovement)
        {
            // Warns when a declaration already exists; the method returns true, so the add
            // continues.
            if (!CheckConsignmentCanBeAdded()) return;

            var unassignedAgentInventoryViewPresenter = m_UnityContainer.Resolve<IUnassignedAgentInventorySelectionPresenter>();
            // The selection dialog shares this persistence controller, so the chosen inventories
            // belong to the same unit of work as the movement.
            IList<AgentInventory> selectedInventories = unassignedAgentInventoryViewPresenter.GetInventoriesToAssociate(PersistenceController);
            if (!selectedInventories.Any()) return;

            var nctsMovementDataRow = (NctsMovement)m_BindingSource.Current;
            // Inventories already on the movement, skipping consignments whose inventory is a null
            // entity; each selected inventory in this list is not added again.
            List<AgentInventory> itemsAssociatedWithMovement = nctsMovementDataRow.NctsShipmentConsignments.Where(
                inventory => !inventory.AgentInventory.IsNullEntity).Select(inventory => inventory.AgentInventory)
                .ToList();

            foreach (AgentInventory selectedInventory in selectedInventories)
            {
                if (!itemsAssociatedWithMovement.Contains(selectedInventory))
                {
                    // Adds to the movement and to the grid list together so both stay in step.
                    nctsMovementDataRow.AddAgentInventoryConsignment(selectedInventory);
                    var viewObject = new ConsignmentListViewObject(selectedInventory, m_EventPublicationService);
                    m_ConsignmentListBindingSource.Add(viewObject);
                }
            }

            m_ConsignmentListBindingSource.ResetBindings(false);
        }

        private void AddShipmentConsignmentCommandHandler(IEnumerable<object> obj)
        {
            if (!CheckConsignmentCanBeAdded()) return;

            // Arguments read by the lookup presenter: an empty search text, a title, a
            // description, the shared persistence controller, the unassigned-shipment query, the
            // grid layout and a width of 600.
            var lookupDictionary = new Dictionary<string, object>
                                       {
                                           { "LookupText", string.Empty },
                                           { "Title", string.Format(Resources.NctsMovementConsignmentListLookupTitle, Resources.NctsMovementShipmentListShipmentIdentity) },
                                           { "Description", string.Format(Resources.NctsMovementConsignmentListLookupDescription, Resources.NctsMovementShipmentListShipmentIdentity) },
                                           { "PersistenceController", this.PersistenceController },
                                           { "RdbQuery", RdbLibrary.NctsUnassignedShipmentQueries.GetNctsUnassignedShipmentRecords() },
                                           { "GridBuilderName", GridBuilderNames.NctsUnassignedShipmentGridBuilderName },
                                           { "Width", 600 }
                                       };

            // Do Lookup
            var unassignedShipments = m_LookupDialogService.Lookup("lookupDialog://nctsUnassignedShipmentLookupPresenter",
                                                                   lookupDictionary) as List<NctsUnassignedShipmentRecord>;
            // A cancelled lookup or an empty selection changes nothing.
            if (unassignedShipments == null || unassignedShipments.Count == 0) return;
            var shipmentOnMovement =
                ((NctsMovement)m_BindingSource.Current).NctsShipmentConsignments.Where(
                    shipment => !shipment.Shipment.IsNullEntity).Select(shipment => shipment.Shipment).ToList();

            // Rejects the whole selection when selected plus existing shipments would carry more
            // than 999 declaration items; for example 600 existing and 450 selected gives 1050 and
            // is refused, while a total of exactly 999 is allowed.
            if (
                this.GetTotalDeclarationItemCountAssociatedToAllShipments(
                    unassignedShipments.Select(x => x.ShipmentID), shipmentOnMovement) > 
                    999)
            {
                m_MessageBoxService.Alert(Resources.AddConsolidationConsignmentCommandHandlerMaximumItemsExceededCaption, Resources.AddConsolidationConsignmentCommandHandlerMaximumItemsExceededMessage, Resources.AddConsolidationConsignmentCommandHandlerMaximumItemsExceededDetail);
                return;
            }

            foreach (var shipment in unassignedShipments)
            {
                // Each lookup record is refetched as a full Shipment; records that cannot be
                // fetched and shipments already on the movement are skipped.
                Shipment actualShipment = this.GetShipment((shipment).ShipmentID);

                if (actualShipment != null && !shipmentOnMovement.Contains(actualShipment))
                {
                    m_NctsMovement.AddShipmentConsignment(actualShipment);
                    var viewObject = new ConsignmentListViewObject(actualShipment, m_EventPublicationService);
                    m_ConsignmentListBindingSource.Add(viewObject);
                }
            }

            m_ConsignmentListBindingSource.ResetBindings(false);
        }

        private int GetTotalDeclarationItemCountAssociatedToAllShipments(IEnumerable<Guid> shipmentsToAdd, List<Shipment> existingShipments)
        {
            // Identifiers for the shipments to add and those already on the movement go into one
            // server call, which returns a single item count for all of them.
            List<IEntityIdentifier> shipmentIdentifiers = shipmentsToAdd.Select(x => this.m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(x)).ToList();

            shipmentIdentifiers.
                AddRange(existingShipments.Select(x => this.m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(x.ShipmentID)));

            if (this.DeclarationServiceClient == null)
            {
                // The declaration client is created on the first check and reused afterwards.
                this.DeclarationServiceClient = this.m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            }

            return this.DeclarationServiceClient.GetDeclarationItemCountAssociatedToShipments(shipmentIdentifiers);
        }

        private Shipment GetShipment(Guid shipmentId)
        {
            var shipmentQuery = RdbLibrary.ShipmentQueries.GetShipmentById(shipmentId);

            var shipment = PersistenceController.FetchEntities<Shipment>(shipmentQuery);

            // Returns the first shipment for the ID, or null when nothing is found.
            if (shipment == null || !shipment.Any())
            {
                return null;
            }

            return shipment[0];
        }

        private void AddConsolidationConsignmentCommandHandler(IEnumerable<object> obj)
        {
            // Warns when a declaration exists but, as with the other add handlers, does not block
            // the add.
            if (!CheckConsignmentCanBeAdded()) return;

            var lookupDictionary = new Dictionary<string, object>
                                       {
                                           { "LookupText", string.Empty },
                                           { "Title", string.Format(Resources.NctsMovementConsignmentListLookupTitle, Resources.NctsMovementConsignmentListConsolidationIdentity) },
                                           { "Description", string.Format(Resources.NctsMovementConsignmentListLookupDescription, Resources.NctsMovementConsignmentListConsolidationIdentity) },
                                           { "PersistenceController", this.PersistenceController },
                                           { "RdbQuery", RdbLibrary.NctsUnassignedConsolidationQueries.GetNctsUnassignedConsolidationRecords() },
                                           { "GridBuilderName", GridBuilderNames.NctsUnassignedConsolidationGridBuilderName },
                                           { "Width", 600 }
                                       };

            // Do Lookup
            var unassignedConsolidations =
                m_LookupDialogService.Lookup(
                    "lookupDialog://nctsUnassignedConsolidationLookupPresenter", lookupDictionary) as
                List<NctsUnassignedConsolidationRecord>;
            if (unassignedConsolidations == null || unassignedConsolidations.Count == 0) return;

            // Every selected consolidation expands into its non-deleted shipments; the 999-item
            // check and validation run per shipment, not per consolidation.
            IList<Shipment> shipmentsToAdd = unassignedConsolidations.SelectMany(unassignedConsolidationRecord => this.GetShipmentsAssociatedWithConsolidation(unassignedConsolidationRecord.ConsolidationID)).ToList();

            var shipmentsOnMovement =
                ((NctsMovement)m_BindingSource.Current).NctsShipmentConsignments.Where(
                    shipment => !shipment.Shipment.IsNullEntity).Select(shipment => shipment.Shipment).ToList();

            if (
                this.GetTotalDeclarationItemCountAssociatedToAllShipments(
                    shipmentsToAdd.Select(x => x.ShipmentID), shipmentsOnMovement) > 
                    999)
            {
                m_MessageBoxService.Alert(Resources.AddConsolidationConsignmentCommandHandlerMaximumItemsExceededCaption, Resources.AddConsolidationConsignmentCommandHandlerMaximumItemsExceededMessage, Resources.AddConsolidationConsignmentCommandHandlerMaximumItemsExceededDetail);
                return;
            }

            var failedValidationResults = new List<string>();

            foreach (var shipment in shipmentsToAdd)
            {
                if (!shipmentsOnMovement.Contains(shipment))
                {
                    // Shipments failing CanAddShipment are listed by reference and house and
                    // skipped; the rest are added, so a consolidation can be linked only in part.
                    var shipmentValidations = m_NctsMovement.CanAddShipment(shipment).ToList();

                    if (shipmentValidations.Any())
                    {
                        failedValidationResults.Add(string.Format("Shipment {0} - House: {1}", shipment.ShipmentReference, shipment.House));
                    }
                    else
                    {
                        m_NctsMovement.AddShipmentConsignment(shipment);
                        var viewObject = new ConsignmentListViewObject(shipment, m_EventPublicationService);
                        m_ConsignmentListBindingSource.Add(viewObject);
                    }
                }
            }


            // All failures are reported together in one informational alert after the loop.
            if (failedValidationResults.Any())
            {
                m_MessageBoxService.Alert(
                    Resources.NctsTransitUnableToLinkShipmentsCaption,
                    Resources.NctsTransitUnableToLinkShipmentMainInstruction, string.Join(Environment.NewLine, failedValidationResults.ToArray()), DialogIcon.Information);
            }

            m_ConsignmentListBindingSource.ResetBindings(false);
        }

        private IEnumerable<Shipment> GetShipmentsAssociatedWithConsolidation(Guid consolidationId)
        {
            // Queries shipments with the given consolidation ID that are not marked deleted.
            var consolidationsByIdQuery = new RdbQuery(typeof(Shipment), ShipmentDataRow.ConsolidationIDEntityColumn, EntityQueryOp.EQ,
                                                       consolidationId);
            consolidationsByIdQuery.AddClause(ShipmentDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ,
                                              false);

            return PersistenceController.FetchEntities<Shipment>(consolidationsByIdQuery);
        }

        private bool CheckConsignmentCanBeAdded()
        {
            // Only shows a warning when a non-deleted declaration exists; it returns true in every
            // case.
            if (m_NctsMovement.NctsDeclarations.Any(x => !x.IsDeleted))
            {
                m_MessageBoxService.Alert(Resources.TransitMovementDeclarationCreatedCaption, Resources.TransitMovementAddConsignmentDeclarationCreatedAlert, Resources.TransitMovementAddConsignmentDeclarationCreatedDescription);
            }

            return true;
        }
        
        private void RemoveConsignmentCommandHandler(IEnumerable<object> obj)
        {
            if (obj == null) return;
            var objects = obj.ToArray();
            // Removal works on exactly one selected row that is a consignment view object.
            if (objects.Length != 1) return;

            var consignmentView = objects[0] as ConsignmentListViewObject;
            if (consignmentView == null)
            {
                return;
            }

            // Check if its a valid shipment, if so check if its in a consolidation consisting with 1 shipment and prompt
            if (ConsolidatedConsignmentHandled(consignmentView)) return;

            // Answering No leaves the movement and the grid unchanged.
            if (m_MessageBoxService.PromptQuestion(Resources.NctsMovementRemoveConsignmentCaption,
                                                   Resources.NctsMovementRemoveConsignmentPrompt,
                                                   Resources.NctsMovementRemoveConsignmentQuestion) ==
                PromptQuestionResult.No) return;

            // The row leaves the grid before the consignment leaves the movement; both must change
            // for the list to match the movement.
            m_ConsignmentListBindingSource.Remove(consignmentView);
            m_ConsignmentListBindingSource.ResetBindings(false);
            m_NctsMovement.RemoveConsignment(consignmentView.ObjectBeingPresented);

            // Warns after removal when the movement already has a declaration.
            this.CheckExistingDeclaration();
        }

        /// <summary>
        /// Returns false when the caller should run the normal single removal: the row is not a
        /// shipment, has no consolidation, or its consolidation holds exactly one shipment.
        /// Otherwise it prompts and returns true, having either removed every shipment of the
        /// consolidation or, on No, nothing; for example a consolidation of three shipments loses
        /// all three rows after one prompt.
        /// </summary>
        private bool ConsolidatedConsignmentHandled(ConsignmentListViewObject viewObject)
        {
            if (viewObject.ObjectBeingPresented is Shipment == false) return false;

            // Check if its in a consolidation of 1 shipment
            if (
                viewObject.Shipment == null || viewObject.Shipment.Consolidation.IsBusinessObjectNull() ||
                ((ConsolidationDataRow)viewObject.Shipment.Consolidation).Shipments.Count == 1) return false;

            // Prompt user
            if (
                m_MessageBoxService.PromptQuestion(
                    Resources.NctsMovementRemoveConsignmentCaption,
                    Resources.NctsMovementRemoveConsignmentsPrompt,
                    Resources.NctsMovementRemoveConsolidatedShipmentsQuestion, false, Resources.NctsMovementRemoveConsolidatedShipmentsExplanation, DialogIcon.Warning) == PromptQuestionResult.No)
            {
                return true;
            }

            // Remove all the relevant shipments
            foreach (var shipment in ((ConsolidationDataRow)viewObject.Shipment.Consolidation).Shipments)
            {
                // Local copy captured by the Find predicate for this iteration.
                Shipment tempShipment = shipment;
                ConsignmentListViewObject tempViewObject =
                    m_ConsignmentListObjects.Find(x => x.Shipment == tempShipment);

                m_ConsignmentListBindingSource.Remove(tempViewObject);

                m_NctsMovement.RemoveConsignment(shipment);
            }
            // Bindings are reset once after all rows are removed rather than after each one.
            m_ConsignmentListBindingSource.ResetBindings(false);

            this.CheckExistingDeclaration();

            return true;
        }

        private void CheckExistingDeclaration()
        {
            if (m_NctsMovement.NctsDeclarations.Any(x => !x.IsDeleted))
            {
                m_MessageBoxService.Alert(Resources.TransitMovementDeclarationCreatedCaption, Resources.TransitMovementRemoveConsignmentDeclarationCreatedText, Resources.TransitMovementRemoveConsignmentDeclarationCreatedMessage);
            }
        }

        private void LookupTransportCountryCommandHandler(EventArgs<string> eventArgs)
        {
            // The view's text becomes the lookup's starting search; the country is only replaced
            // when the lookup returns one.
            Country foundCountry = this.LookupCountry(
                eventArgs.Data, Resources.LookupTransportNationalityCountryTitle);

            if (!foundCountry.IsBusinessObjectNull())
            {
                m_NctsMovement.TransportCountry = foundCountry;
            }
        }

        private void LookupDestinationCountryCommandHandler(EventArgs<string> eventArgs)
        {
            Country foundCountry = this.LookupCountry(
                eventArgs.Data, Resources.LookupDestinationCountryTitle);

            if (!foundCountry.IsBusinessObjectNull())
            {
                m_NctsMovement.DestinationCountry = foundCountry;
            }
        }

        private void LookupDispatchCountryCommandHandler(EventArgs<string> eventArgs)
        {
            Country foundCountry = this.LookupCountry(
                eventArgs.Data, Resources.LookupDispatchCountryTitle);

            if (!foundCountry.IsBusinessObjectNull())
            {
                m_NctsMovement.DispatchCountry = foundCountry;
            }
        }

        private Country LookupCountry(string searchDefault, string title)
        {
            // The lookup lists all countries and filters them by ISO code and country name,
            // starting from the text the user typed.
            var lookupDictionary = new Dictionary<string, object>
                                       {
                                           { "LookupText", searchDefault },
                                           { "Title", title },
                                           { "Description", Resources.LookupCountryDescription },
                                           { "PersistenceController", PersistenceController },
                                           { "RdbQuery", RdbLibrary.CountryQueries.GetAllCountries() },
                                           {
                                               "FilterColumns",
                                               new[]
                                                   {
                                                       EntityPropertyDescriptors.Country.IsoCode.Name,
                                                       EntityPropertyDescriptors.Country.CountryName.Name
                                                   }
                                           }
                                       };
            // Do Lookup
            return
                m_LookupDialogService.Lookup<Country>((string)null, lookupDictionary);
        }

        private void ConsignorChangedCommandHandler(Account consignor)
        {
            // An empty choice stores the persistence controller's null account instead of null,
            // and shows no notes.
            if (consignor.IsBusinessObjectNull())
            {
                m_NctsMovement.Consignor = this.PersistenceController.GetNullEntity<Account>();
                return;
            }

            m_NctsMovement.Consignor = consignor;
            // Shows the chosen account's notes; false means no message when it has none.
            m_AccountAlertService.CheckAndDisplayAccountNotes(
                new List<Account> { consignor }, AccountNoteAlertTypeDataRow.NCTSMovement(consignor.PersistenceManager), false);
        }

        private void ConsigneeChangedCommandHandler(Account consignee)
        {
            if (consignee.IsBusinessObjectNull())
            {
                // An empty choice stores the null account and skips the notes check.
                m_NctsMovement.Consignee = this.PersistenceController.GetNullEntity<Account>();
                return;
            }

            m_NctsMovement.Consignee = consignee;
            m_AccountAlertService.CheckAndDisplayAccountNotes(new List<Account> { consignee }, AccountNoteAlertTypeDataRow.NCTSMovement(consignee.PersistenceManager), false);
        }

        private void ViewConsigneeCommandHandler(object obj)
        {
            // Opens the account only when one is set.
            if (!m_NctsMovement.Consignee.IsBusinessObjectNull())
            {
                m_EventPublicationService.PublishEvent("event://crm/openAccount", m_NctsMovement.Consignee);
            }
        }

        private void ViewConsignorCommandHandler(object obj)
        {
            if (!m_NctsMovement.Consignor.IsBusinessObjectNull())
            {
                m_EventPublicationService.PublishEvent("event://crm/openAccount", m_NctsMovement.Consignor);
            }
        }

        private void CreateNewUnloadingRemarksCommandHandler(object obj)
        {
            // Unsaved changes must be saved first; a failed save stops the creation.
            if (PersistenceController.HasChanges)
            {
                if (!this.DoSave())
                {
                    return;
                }
            }

            // Unloading remarks need a non-deleted declaration; without one the user is told why
            // and nothing is created.
            if (
                m_NctsMovement.NctsDeclarations.FirstOrDefault(x => !x.IsDeleted).IsBusinessObjectNull())
            {
                m_MessageBoxService.Alert(Resources.UnableToCreateUnloadingRemarksCaption, Resources.UnableToCreateUnloadingRemarksMessage, Resources.UnableToCreateUnloadingRemarksExplanation);
                return;
            }

            if (!m_ValidationDialogService.CheckAndNotify(m_NctsMovement.CanAddUnloadingRemarks(), Resources.NctsMovementUnableToCreateUnloadingRemarksCaption))
            {
                return;
            }

            IUnloadingRemarksEditorPresenter unloadingRemarksEditorPresenter =
                m_UnityContainer.SafeResolve<IUnloadingRemarksEditorPresenter>();
            if (unloadingRemarksEditorPresenter == null) return;

            unloadingRemarksEditorPresenter.Create(BusinessObjectSummary.Create(m_NctsMovement));

            // Each new editor gets a unique URI built from a comb GUID, so repeated creations add
            // separate views to the region.
            string uri = string.Format(
                "{0}new/{1}", "view://ncts/unloadingRemarksEditorView/",
                GuidComb.NewComb());
            // The new editor is added to the child-forms region and activated so it shows at once.
            IRegion region = m_RegionManager.Regions["region://childForms"];
            region.Add(unloadingRemarksEditorPresenter.UnloadingRemarksEditorView, uri);
            region.Activate(unloadingRemarksEditorPresenter.UnloadingRemarksEditorView);
        }


        private void CreateNewArrivalCommandHandler(object obj)
        {
            if (PersistenceController.HasChanges)
            {
                if (!this.DoSave())
                {
                    return;
                }
            }

            // Movement rules for adding an arrival are checked and reported through the validation
            // dialog before the creation dialog opens.
            if (!m_ValidationDialogService.CheckAndNotify(m_NctsMovement.CanAddArrival(), Resources.NctsMovementUnableToCreateArrivalCaption))
            {
                return;
            }

            INctsArrivalCreationPresenter nctsArrivalCreationPresenter = m_UnityContainer.SafeResolve<INctsArrivalCreationPresenter>();
            if (nctsArrivalCreationPresenter == null) return;
            nctsArrivalCreationPresenter.ShowDialog(m_NctsMovement);
        }

        private void CreateNewDeclarationCommandHandler(object obj)
        {
            // The phase check runs before saving, so a blocked creation leaves unsaved changes
            // untouched.
            if (this.IsNctsPhase4Disabled())
            {
                m_MessageBoxService.Alert(Resources.NewDeclarationCommandHandlerUnableToCreateDeclarationCaption, 
                    Resources.NewDeclarationCommandHandlerUnableToCreateDeclarationMessage, 
                    Resources.NewDeclarationCommandHandlerUnableToCreateDeclarationInstruction);
                return;
            }

            if (PersistenceController.HasChanges)
            {
                if (!this.DoSave())
                {
                    return;
                }
            }

            // Movement rules for adding a declaration are shown to the user and stop creation when
            // they fail.
            if (!m_ValidationDialogService.CheckAndNotify(m_NctsMovement.CanAddDeclaration(), Resources.NctsMovementUnableToCreateDeclarationCaption))
            {
                return;
            }

            INctsDeclarationCreationPresenter nctsDeclarationCreationPresenter =
                m_UnityContainer.SafeResolve<INctsDeclarationCreationPresenter>();

            if (nctsDeclarationCreationPresenter == null) return;
            nctsDeclarationCreationPresenter.ShowDialog(m_NctsMovement);
        }

        /// <summary>
        /// Reads the DisableNCTSPhase4Date client setting and returns true only when the current
        /// local time is after it. A missing setting or a value that cannot be parsed returns
        /// false, the latter with a logged error.
        /// </summary>
        private bool IsNctsPhase4Disabled()
        {
            var lookup =
                m_SequoiaEntityLookupService.GetSingleLookup<IDistributedClientSettingLookup>(
                    "Key = 'DisableNCTSPhase4Date'");

            if (lookup == null)
            {
                Logger.Debug(
                    x => x.Message("Cannot find DisableNCTSPhase4Date key in DistributedClientSetting"));

                return false;
            }

            try
            {
                // Parsed with DateTime.Parse, so the current culture decides how the stored value
                // is read.
                DateTime disableDate = DateTime.Parse(lookup.Value);

                if (DateTime.Compare(DateTime.Now, disableDate) > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(
                    x =>
                    x.Message("Unable to parse DisableNCTSPhase4Date value.").Exception(e));
            }

            return false;
        }

        private void OpenExistingUnloadingRemarksCommandHandler(object obj)
        {
            // Opens the movement's existing unloading remarks header through the event aggregator.
            m_EventAggregator.GetEvent<OpenNctsUnloadingRemarksEvent>().Publish(m_NctsMovement.NctsUnloadingRemarksHeader);
        }

        private void OpenExistingArrivalCommandHandler(object obj)
        {
            // First needs at least one non-deleted arrival; InvokeArrivalCommandHandler only
            // routes here when such an arrival exists.
            NctsArrival arrivalToOpen = m_NctsMovement.NctsArrivals.First(x => !x.IsDeleted);
            m_EventAggregator.GetEvent<OpenNctsArrivalEvent>().Publish(arrivalToOpen);
        }

        private void OpenExistingDeclarationCommandHandler(object obj)
        {
            // The result of the save is not checked; the declaration opens whether or not it
            // succeeded.
            this.DoSave();

            NctsDeclaration declarationToOpen = m_NctsMovement.NctsDeclarations.First(x => !x.IsDeleted);
            m_EventAggregator.GetEvent<OpenNctsDeclarationEvent>().Publish(declarationToOpen);
        }

        private void InvokeUnloadingRemarksCommandHandler(object obj)
        {
            // A null-entity header means no remarks exist yet, so creation is chosen over opening.
            if (m_NctsMovement.NctsUnloadingRemarksHeader.IsNullEntity)
            {
                CreateNewUnloadingRemarksCommand.Execute(null);
            }
            else
            {
                OpenExistingUnloadingRemarksCommand.Execute(null);
            }
        }


        private void InvokeArrivalCommandHandler(object obj)
        {
            // Creates when no non-deleted arrival exists, otherwise opens the first one.
            if (m_NctsMovement.NctsArrivals.Count(x => !x.IsDeleted) < 1)
            {
                CreateNewArrivalCommand.Execute(null);
            }
            else
            {
                OpenExistingArrivalCommand.Execute(null);
            }
        }

        private void InvokeDeclarationCommandHandler(object obj)
        {
            // Creates when no non-deleted declaration exists, otherwise opens the first one.
            if (m_NctsMovement.NctsDeclarations.Count(x => !x.IsDeleted) < 1)
            {
                CreateNewDeclarationCommand.Execute(null);
            }
            else
            {
                OpenExistingDeclarationCommand.Execute(null);
            }
        }

        private void DeleteCommandHandler(object obj)
        {
            // Deletion is handed to a resolved controller; if the movement is deleted, the
            // ObjectDeletedEvent handler closes this view.
            var controller = m_UnityContainer.SafeResolve<IDeleteMovementController>();
            if (controller == null) return;

            controller.DeleteMovement(m_NctsMovement);
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        /// <summary>
        /// Save gate used by most commands: the view's validation, then authorisation for the save
        /// action on this movement, then the persistence save. It returns true only when all three
        /// pass and stops at the first failure.
        /// </summary>
        private bool DoSave()
        {
            // Need to validate controls when save is pressed
            if (!m_HostView.Validate()) return false;
            if (!m_AuthorisationService.IsAuthorised("action://ncts/saveTransitMovementChanges", m_NctsMovement)) return false;
            if (!PersistenceController.SaveChanges()) return false;

            return true;
        }

        #endregion
    }
}
