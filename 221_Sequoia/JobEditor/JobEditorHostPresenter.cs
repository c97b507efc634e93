/*
 * Drives a job editor window. It loads one JobHeader through a persistence controller owned by
 * this presenter, then resolves an IJobBuilder from the job type's builder key to create page
 * presenters and a detail presenter that share one binding source. After that it keeps the editor
 * current by handling aggregator events and refetching when asked. Every call to SaveChanges in
 * this class is made by DoSave, which runs the CanSave chain, commits, saves each page, then
 * publishes JobSavedEvent and sends workflow messages. OpenJob must run first, because most
 * members use the job, pages and detail presenter that OnDataRetrieved builds, and HostClosed
 * tears them down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DepTask;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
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
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.Client.Job.DeleteJob;
using CYRETIX.Sequoia.Client.Job.Events;
using CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using DialogResult = CYRETIX.Sequoia.Client.Interface.Services.PromptQuestionResult;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    /// <summary>
    /// The presenter for the Job Editor.
    /// </summary>
    /// <remarks>
    /// This presenter handles getting the Job, and wiring up the functionality of the job events.
    ///  </remarks>
    public class JobEditorHostPresenter :
        BaseAsynchronousDataViewPresenter,
        IJobEditorHostPresenter
    {
        /// <summary>
        /// Only read by the lazy JobServiceClient and CdsDeclarationServiceClient properties, so no
        /// service client is created until the first call needs one.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Turns raw Guids into IEntityIdentifier values for service calls and for the payload of
        /// JobSavedEvent.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// GetCurrentMethod runs inside the constructor here, because field initializers execute
        /// there, so DeclaringType resolves to this presenter class.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set from the first fetched entity in OnDataRetrieved and null before that. Most handlers
        /// and RefreshJobEditor dereference it without a null check, so they rely on the first load
        /// having finished.
        /// </summary>
        private JobHeader m_JobHeader;
        /// <summary>
        /// Wraps m_JobHeader and is handed to both the job pages and the detail presenter, so every
        /// view binds to the same header instance. A new one is created on each full load.
        /// </summary>
        private System.Windows.Forms.BindingSource m_MainBindingSource;
        /// <summary>
        /// Built by AddJobPages and null until then. CheckForChanges and HostClosed test for null,
        /// while CanSave, SavePages, ValidatePages and RefreshJobEditor assume it is set.
        /// </summary>
        private IJobPagePresenter[] m_PagePresenters;
        /// <summary>
        /// Subscription tokens are kept only so that HostClosed can unsubscribe each aggregator
        /// event when the editor goes away.
        /// </summary>
        private SubscriptionToken m_ObjectDeletedEventToken;
        private SubscriptionToken m_LinkJobToExistingDeclarationEventToken;
        /// <summary>
        /// Set at the start of HostClosed. After that, RefetchAndRefresh returns at once, so a late
        /// event cannot start a fetch on a disposed controller.
        /// </summary>
        private bool m_IsFormClosing;
        /// <summary>
        /// Assigned near the end of OnDataRetrieved. While it is still null, OnDataRetrieved treats
        /// the call as the first build, so CreateCommands and the view's Presenter assignment run
        /// only then.
        /// </summary>
        private IJobDetailPresenter m_JobDetailPresenter;
        /// <summary>
        /// Copy of the job's ShipmentID, or Guid.Empty when it has none. IsLinkedToShipment reads
        /// it; StoreShipmentId refreshes it after each load and refetch.
        /// </summary>
        private Guid m_LinkedShipment = Guid.Empty;
        /// <summary>
        /// Marker sent with each async fetch. OnFetchFailed, OnRefetchFail and OnRefetchSuccess
        /// compare the marker that comes back with this field and ignore any reply from a request
        /// that a newer RefetchAndRefresh has replaced.
        /// </summary>
        private Guid m_SyncId = Guid.NewGuid();
        /// <summary>
        /// Tells FetchData whether to run the keyed first load (true) or a refetch of the loaded
        /// job (false). OpenJob sets it and OnDataRetrieved clears it.
        /// </summary>
        private bool m_InitialFetch = true;
        /// <summary>
        /// Key query built by OpenJob. Only the first fetch runs it; refetches build their own
        /// query from the loaded header.
        /// </summary>
        private RdbQuery m_Query;
        /// <summary>
        /// Set by UpdateJobFromDeclaration after a builder has changed the job from a declaration.
        /// While it is true, DoSave sends the joblinksupdated message after a save that removed no
        /// declarations.
        /// </summary>
        private bool m_UpdateLinkedEntities;
        /// <summary>
        /// Ids of CDS declarations linked during this session. UpdateDataWarehouseDb sends all of
        /// them after each successful save.
        /// </summary>
        private readonly IList<Guid> m_LinkedCdsDeclarationIds = new List<Guid>();
        /// <summary>
        /// Chosen by ShowAlerts from the job type. If the type matches none of the six known types
        /// it stays as it was, null on the first load, and the parameterless-list ShowAccountAlerts
        /// overload then does nothing.
        /// </summary>
        private AccountNoteAlertType m_AlertType;

        /// <summary>
        /// All Declarations linked to the JobHeader when it's first loaded.
        /// </summary>
        private IList<Declaration> m_AssociatedDeclarations;

        /// <summary>
        /// Tokens for the declaration-linking, DEP-creation, note-deletion, report and shipment
        /// events. Each is released in HostClosed.
        /// </summary>
        private SubscriptionToken m_CreateDepFromDeclarationEventToken;
        private SubscriptionToken m_CollectionNoteEventToken;
        private SubscriptionToken m_DeliveryNoteEventToken;
        private SubscriptionToken m_ReportGeneratedEventToken;
        /// <summary>
        /// Backing fields for the lazily created service clients below.
        /// </summary>
        private IJobServiceClient m_JobServiceClient;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private SubscriptionToken m_ShipmentSavedEventToken;

        /// <summary>
        /// Creates the job service client from the factory on first access and returns the same
        /// cached instance afterwards.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        /// <summary>
        /// Same lazy create-and-cache pattern as JobServiceClient, for the CDS declaration service.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_CdsDeclarationServiceClient ??
                       (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        /// <summary>
        /// Gets the job header.
        /// </summary>
        /// <value>
        /// The job header.
        /// </value>
        public JobHeader JobHeader
        {
            get { return m_JobHeader; }
        }

        /// <summary>
        /// Uses an 'as' cast, so this returns null when the injected view is not a WinForms
        /// Control.
        /// </summary>
        public System.Windows.Forms.Control View
        {
            get { return JobEditorHostView as System.Windows.Forms.Control; }
        }

        /// <summary>
        /// All commands stay null until CreateCommands runs during the first successful load.
        /// </summary>
        public ICommand NewCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        public ICommand PrintCommand{ get; private set; }

        public ICommand GeneratePdfCommand { get; private set; }

        public ICommand ShowCustomerAlertsCommand { get; private set; }

        /// <summary>
        /// Gets the Unity container.
        /// </summary>
        /// <value>The unity container.</value>
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Gets the message box service.
        /// </summary>
        /// <value>The message box service.</value>
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Guid.Empty until OnDataRetrieved copies the loaded header's id into it.
        /// </summary>
        public Guid JobHeaderId { get; private set; }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public IJobEditorHostView JobEditorHostView { get; private set; }

        /// <summary>
        /// Gets the lookup dialog service.
        /// </summary>
        /// <value>The lookup dialog service.</value>
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// Gets the list converter service.
        /// </summary>
        /// <value>The list converter service.</value>
        protected IListConverterService ListConverterService { get; private set; }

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
        /// Helper service that will verify whether there are any Validation Errors / Warnings in our JobHeader.
        /// </summary>
        protected IValidationDialogService ValidationDialogService { get; private set; }

        /// <summary>
        /// Service to update the job when certain actions are performed such as: Linking a declaration.
        /// Unlinking a declaration.
        /// Linking an Assignment Badge that is attached to an azl gatepass with no consignee reference.
        /// </summary>
        protected IEditorUpdateController<IJobEditorHostPresenter> JobUpdateController { get; private set; }

        /// <summary>
        /// Gets the authorisation service.
        /// </summary>
        /// <value>The authorisation service.</value>
        protected IAuthorisationService AuthorisationService { get; private set; }

        /// <summary>
        /// Gets the event publication service.
        /// </summary>
        /// <value>
        /// The event publication service.
        /// </value>
        protected IEventPublicationService EventPublicationService { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobEditorHostPresenter"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="jobEditorHostView">The job editor host view.</param>
        /// <param name="lookupDialogService">The lookup dialog service.</param>
        /// <param name="listConverterService">The list converter service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="sendMessageService">The send message service.</param>
        /// <param name="persistenceControllerService">The persistence controller service.</param>
        /// <param name="jobUpdateController">The job update controller.</param>
        /// <param name="authorisationService">The authorisation service.</param>
        /// <param name="eventPublicationService">The event publication service.</param>
        /// <param name="validationDialogService">The validation dialog service.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public JobEditorHostPresenter(IUnityContainer unityContainer, IMessageBoxService messageBoxService,
            IJobEditorHostView jobEditorHostView, ILookupDialogService lookupDialogService, IListConverterService listConverterService, IEventAggregator eventAggregator,
            ISendMessageService sendMessageService, IPersistenceControllerService persistenceControllerService, IEditorUpdateController<IJobEditorHostPresenter> jobUpdateController,
            IAuthorisationService authorisationService, IEventPublicationService eventPublicationService, IValidationDialogService validationDialogService,
            IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
            : base(jobEditorHostView, unityContainer)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            UnityContainer = unityContainer;
            MessageBoxService = messageBoxService;
            JobEditorHostView = jobEditorHostView;
            LookupDialogService = lookupDialogService;
            ListConverterService = listConverterService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            // Each presenter creates its own persistence controller, which is then shared with the
            // pages, the detail presenter, DepManager and DeleteJobManager. HostClosed disposes
            // it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            JobUpdateController = jobUpdateController;
            AuthorisationService = authorisationService;
            EventPublicationService = eventPublicationService;
            ValidationDialogService = validationDialogService;
        }

        /// <summary>
        /// Opens the job.
        /// </summary>
        /// <param name="jobHeader">The job header.</param>
        public void OpenJob(JobHeader jobHeader)
        {
            // Resets m_InitialFetch so that FetchData runs the keyed query instead of a refetch.
            // The caption comes from the header passed in, so it shows before the fetched data
            // arrives.
            m_Logger.DebugFormat("Opening job: {0}", jobHeader.JobReference);

            m_InitialFetch = true;
            m_Query = GenericQueries.GetEntityByKey(jobHeader);
            SetFormCaption(jobHeader);
            FetchData();
        }

        /// <summary>
        /// Fetches the data.
        /// </summary>
        public override void FetchData()
        {
            // The first call shows the busy state and starts the keyed async fetch. Any later call
            // reuses RefetchAndRefresh, which keeps the existing header and merges fresh data into
            // it.
            m_Logger.Debug("Fetching data for job");

            if(m_InitialFetch)
            {
                m_Logger.DebugFormat("First Fetch using query: {0}", m_Query);

                JobEditorHostView.IsBusy = true;
                // OnDataRetrieved builds the editor on success and OnFetchFailed shows the error
                // panel. Both receive m_SyncId back as the marker.
                PersistenceController.FetchEntitiesAsync(m_Query, m_SyncId, OnDataRetrieved, OnFetchFailed);
            }
            else
            {
                m_Logger.DebugFormat("Refetching and refreshing job using: {0}", m_Query);

                RefetchAndRefresh();
            }
        }

        private void OnFetchFailed(Exception error, Guid marker)
        {
            // Drops failures from a request that a newer one has replaced, so an old error cannot
            // cover a current editor.
            if (marker != m_SyncId)
                return;

            JobEditorHostView.ErrorMessage = error.Message;
            // Uses the initial-fetch error code. OnRefetchFail uses JobHeaderReFetchDataError, so
            // the two failure paths can be told apart.
            JobEditorHostView.ErrorCode = Constants.ErrorCodes.JobHeaderFetchDataError;
            JobEditorHostView.ActivityName = Resources.JobDataFailureActivityName;
            JobEditorHostView.RetryText = Resources.RetryButtonText;
            JobEditorHostView.IsError = true;
            LogError(error);
        }

        private void LogError(Exception error)
        {
            // Shared by the initial-fetch and refetch failure paths. The logged text names the
            // persistence controller in both cases.
            m_Logger.Error(x => x.Message("The attempt to fetch job details via the persistence controller failed with the following message: {0}", error.Message).Exception(error));
        }

        /// <summary>
        /// Called when data is retrieved from the PersistenceController.
        /// </summary>
        /// <param name="entities">The entities retrieved.</param>
        /// <param name="marker">The Marker is used to identify this specific call.</param>
        private void OnDataRetrieved(IList entities, Guid marker)
        {
            // First() throws if the fetch returned no entities, and Cast throws if the first
            // element is not a JobHeader. Only the first element is used.
            m_JobHeader = entities.Cast<JobHeader>().First();

            m_Logger.DebugFormat("Data for job: {0} retrieved", m_JobHeader.JobReference);
            m_Logger.DebugFormat("Rowversion for job: {0} is {1}", m_JobHeader.JobReference, m_JobHeader.RowVersion);

            // A null business object returns before anything is built, so no pages, commands or
            // subscriptions exist for it.
            if (m_JobHeader.IsBusinessObjectNull())
                return;

            // Uses the save order that the header defines as the controller's default, so
            // dependent entities are committed in that order on SaveChanges.
            PersistenceController.SetDefaultSaveOrder(m_JobHeader.GetSaveOrder());
            // Lets a change of Customer, Consignee or Consignor raise account alerts at once.
            // HostClosed detaches this handler.
            m_JobHeader.PropertyChanged += JobHeaderOnPropertyChanged;

            // Snapshot of the declarations at load time. DoSave compares it with the current
            // collection to find the declarations the user unlinked.
            m_AssociatedDeclarations = m_JobHeader.Declarations.ToList();

            StoreShipmentId();

            // m_JobDetailPresenter is only assigned later in this method, so this block runs on
            // the first build only.
            if (m_JobDetailPresenter == null)
            {
                CreateCommands();
                JobEditorHostView.Presenter = this;
            }

            m_Logger.DebugFormat("Building job: {0}, type: {1}", m_JobHeader.JobReference, m_JobHeader.JobType.BuilderKey);

            // The job type's builder key names the IJobBuilder registration. That builder supplies
            // both the page presenters and the key of the detail presenter.
            var jobBuilder = UnityContainer.Resolve<IJobBuilder>(m_JobHeader.JobType.BuilderKey);

            m_MainBindingSource = new System.Windows.Forms.BindingSource();
            m_MainBindingSource.DataSource = m_JobHeader;

            // Subscribes to deletion, note, report and shipment events. Each handler filters the
            // payload down to this job.
            m_ObjectDeletedEventToken = EventAggregator.GetEvent<ObjectDeletedEvent<JobHeader>>().Subscribe(OnObjectDeleted);
            m_CollectionNoteEventToken = EventAggregator.GetEvent<CollectionNoteDeletedEvent>().Subscribe(OnCollectionNoteDeletedHandler);
            m_DeliveryNoteEventToken = EventAggregator.GetEvent<DeliveryNoteDeletedEvent>().Subscribe(OnDeliveryNoteDeletedHandler);
            m_ReportGeneratedEventToken = EventAggregator.GetEvent<ReportGeneratedEvent>().Subscribe(OnReportGeneratedHandler);
            m_ShipmentSavedEventToken = EventAggregator.GetEvent<NewShipmentCreatedFromJobEvent>().Subscribe(OnShipmentSaved);

            // Pages are added before AddJobDetail, and persistence behaviours are attached before
            // JobUpdateController subscribes this presenter.
            AddJobPages(jobBuilder);
            SetupPersistenceBehaviour();

            JobHeaderId = m_JobHeader.JobHeaderID;

            // Registers this presenter with the update controller; HostClosed unregisters it.
            JobUpdateController.Subscribe(this);

            AddJobDetail(jobBuilder);

            JobEditorHostView.IsBusy = false;
            // Clearing the flag here means any later FetchData call becomes a RefetchAndRefresh.
            m_InitialFetch = false;
            // ShowAlerts and RefreshJobEditor both need the pages and detail presenter built
            // above, so they run last.
            ShowAlerts();
            RefreshJobEditor();
        }

        /// <summary>
        /// Handles NewShipmentCreatedFromJobEvent, whose payload identifies a job rather than the
        /// shipment.
        /// </summary>
        private void OnShipmentSaved(IEntityIdentifier jobIdentifier)
        {
            /*
             * If CreateNewJob process occurs (by opening a Shipment and creating a Job off it)
             * And the shipment had previously been opened by the user, its possible to end up in 
             * an in-memory issue, where opening the same Job results in a stale Job object being loaded
             * 
             * This check will ensure if we are editing the Shipment on this Job, to refetch and refresh
             * the Job, to ensure we have a fresh Job loaded
             */

            if (m_JobHeader.JobHeaderID != jobIdentifier.Id)
                return;

            RefetchAndRefresh();
        }

        /// <summary>
        /// Asks the job service for every entity related to this job and refreshes only the
        /// Documents page when the generated report's id is among them. Single throws unless
        /// exactly one page has the title "Documents".
        /// </summary>
        private void OnReportGeneratedHandler(ReportInformation reportInformation)
        {
            Guid generatedReportId = reportInformation.Id;
            var idToMatchAgainst = GetIdsAssociatedWithJob();
            bool reportRelatesToJob = idToMatchAgainst.Any(x => x.Id == generatedReportId);

            if (!reportRelatesToJob) return;

            var documentsPresenter = m_PagePresenters.Single(x => x.Title == "Documents");
            documentsPresenter.RefreshPage();
        }

        /// <summary>
        /// Makes up to four synchronous service calls, with no pause between them, and returns the
        /// first successful result.
        /// </summary>
        private IList<IEntityIdentifier> GetIdsAssociatedWithJob()
        {
            // get all ids associated with the job
            var jobId = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(m_JobHeader.JobHeaderID);
            
            // Attempts 0 to 3 run. The first three failures are logged at debug level and the
            // fourth at warn level before the loop ends. For example, if every call throws, the
            // log has three debug entries, one warning, and then the empty list.
            for (var attempt = 0; attempt <= 3; attempt++)
            {
                try
                {
                    return JobServiceClient.GetEntitiesRelatedToJob(jobId, m_JobHeader.JobReference);
                }
                catch (Exception exception)
                {
                    if (attempt < 3)
                        m_Logger.Debug(msg => msg.Message(string.Format("An unexpected error occurred  while getting job related entities for job reference [{0}]", 
                            m_JobHeader.JobReference)).Exception(exception));
                    else
                        m_Logger.Warn(msg => msg.Message(string.Format("Unable to retrieve entities related to job [{0}] after 3 attempts, giving up.", 
                            m_JobHeader.JobReference)).Exception(exception));
                }
            }

            // An empty list after repeated failures makes the report handler treat the report as
            // unrelated, so nothing is refreshed.
            return new List<IEntityIdentifier>();
        }

        private void JobHeaderOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Each branch compares the raised property name with the member name resolved from an
            // expression and raises alerts only for the account that changed, without the "no
            // alerts" indicator. This path calls the list overload directly, so it does not pass
            // the m_AlertType null check.
            if (propertyChangedEventArgs.PropertyName == Utilities.GetMemberName<JobHeader>(x => x.Customer))
            {
                ShowAccountAlerts(new List<Account> { m_JobHeader.Customer }, false);
                return;
            }

            if (propertyChangedEventArgs.PropertyName == Utilities.GetMemberName<JobHeader>(x => x.Consignee))
            {
                ShowAccountAlerts(new List<Account> { m_JobHeader.Consignee }, false);
                return;
            }

            if (propertyChangedEventArgs.PropertyName == Utilities.GetMemberName<JobHeader>(x => x.Consignor))
            {
                ShowAccountAlerts(new List<Account> { m_JobHeader.Consignor }, false);
                return;
            }
        }

        private void ShowAlerts()
        {
            // Maps each of the six air, ocean and road import or export job types to the matching
            // account-note alert type. JobType is compared with the lookup row fetched through the
            // job's own persistence manager.
            if (m_JobHeader.JobType == JobTypeDataRow.AirExport(m_JobHeader.PersistenceManager))
            {
                m_AlertType = AccountNoteAlertTypeDataRow.AirExportJob(m_JobHeader.PersistenceManager);
            }
            else if (m_JobHeader.JobType == JobTypeDataRow.AirImport(m_JobHeader.PersistenceManager))
            {
                m_AlertType = AccountNoteAlertTypeDataRow.AirImportJob(m_JobHeader.PersistenceManager);
            }
            else if (m_JobHeader.JobType == JobTypeDataRow.OceanExport(m_JobHeader.PersistenceManager))
            {
                m_AlertType = AccountNoteAlertTypeDataRow.OceanExportJob(m_JobHeader.PersistenceManager);
            }
            else if (m_JobHeader.JobType == JobTypeDataRow.OceanImport(m_JobHeader.PersistenceManager))
            {
                m_AlertType = AccountNoteAlertTypeDataRow.OceanImportJob(m_JobHeader.PersistenceManager);
            }
            else if (m_JobHeader.JobType == JobTypeDataRow.RoadExport(m_JobHeader.PersistenceManager))
            {
                m_AlertType = AccountNoteAlertTypeDataRow.RoadExportJob(m_JobHeader.PersistenceManager);
            }
            else if (m_JobHeader.JobType == JobTypeDataRow.RoadImport(m_JobHeader.PersistenceManager))
            {
                m_AlertType = AccountNoteAlertTypeDataRow.RoadImportJob(m_JobHeader.PersistenceManager);
            }

            // On load, no indicator is shown when there are no alerts. ShowCustomerAlertsCommand
            // passes true instead.
            ShowAccountAlerts(false);
        }

        private void ShowAccountAlerts(bool showNoAlertIndicator)
        {
            // Returns when no job is loaded or the job type had no matching alert type.
            if (m_JobHeader == null || m_AlertType == null) return;

            // All three accounts are passed as they are, with no filtering of unset ones.
            var accounts = new List<Account> { m_JobHeader.Customer, m_JobHeader.Consignee, m_JobHeader.Consignor };

            ShowAccountAlerts(accounts, showNoAlertIndicator);
        }

        private void ShowAccountAlerts(IEnumerable<Account> accounts, bool showNoAlertIndicator)
        {
            // Resolved on each call. If the container returns null, the alert is skipped.
            var accountAlertService = UnityContainer.Resolve<IAccountAlertService>();

            if (accountAlertService == null) return;

            accountAlertService.CheckAndDisplayAccountNotes(accounts, m_AlertType, showNoAlertIndicator);
        }

        private void OnObjectDeleted(JobHeader jobBeingDeleted)
        {
            // Matches by record identity through AreRecordsTheSame rather than by reference,
            // because the deleted header may be a different instance. A match publishes
            // CloseViewEvent for this view.
            if (jobBeingDeleted == null) return;
            if (!BusinessObjectFunctions.AreRecordsTheSame(jobBeingDeleted, m_JobHeader)) return;

            EventAggregator.GetEvent<CloseViewEvent>().Publish(JobEditorHostView);
        }

        private void OnCollectionNoteDeletedHandler(IEntityIdentifier entityIdentifier)
        {
            // Refreshes the pages only when one of the job's task statuses points at the deleted
            // collection note. Task statuses without a collection note are skipped.
            if (m_JobHeader == null) return;
            if (m_JobHeader.JobTaskStatuses == null) return;

            bool refresh = m_JobHeader.JobTaskStatuses.Any(x =>
                                                           x.CollectionNote.IsBusinessObjectNotNull() &&
                                                           x.CollectionNote.CollectionNoteID.Equals(entityIdentifier.Id));
            if (refresh)
                RefreshJobEditor();
        }

        private void OnDeliveryNoteDeletedHandler(IEntityIdentifier entityIdentifier)
        {
            // Same rule as the collection-note handler, applied to delivery notes.
            if (m_JobHeader == null) return;
            if (m_JobHeader.JobTaskStatuses == null) return;

            bool refresh = m_JobHeader.JobTaskStatuses.Any(x =>
                                                           x.DeliveryNote.IsBusinessObjectNotNull() &&
                                                           x.DeliveryNote.DeliveryNoteID.Equals(entityIdentifier.Id));
            if (refresh)
                RefreshJobEditor();
        }

        private void SetupPersistenceBehaviour()
        {
            // Attaches business-object validation behaviours for JobHeader and Account entities to
            // this presenter's persistence controller.
            PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<JobHeader>());
            PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<Account>());
        }

        /// <summary>
        /// Resolves the details view for the given job builder and adds it to the host view.
        /// </summary>
        /// <param name="jobBuilder">The job builder to use.</param>
        private void AddJobDetail(IJobBuilder jobBuilder)
        {
            // Resolves the detail presenter by the key that the job builder gives. It gets the
            // same binding source and persistence controller as the pages.
            m_JobDetailPresenter = UnityContainer.Resolve<IJobDetailPresenter>(jobBuilder.DetailPresenterKey);

            m_JobDetailPresenter.SetupPresenter(m_MainBindingSource, PersistenceController);

            JobEditorHostView.AddJobDetailView(m_JobDetailPresenter.View);
        }

        /// <summary>
        /// Resolves the job pages for the given job builder and adds them to the host view.
        /// </summary>
        /// <param name="jobBuilder">The job builder to use.</param>
        private void AddJobPages(IJobBuilder jobBuilder)
        {
            // Materialises the builder's pages once. Each page receives delegates for refreshing
            // the whole editor and for running DoSave, so a save started from a page passes the
            // same CanSave checks.
            m_PagePresenters = jobBuilder.GetJobPages(m_MainBindingSource, PersistenceController).ToArray();

            foreach (var page in m_PagePresenters)
            {
                page.RefreshJobEditor = RefreshJobEditor;
                page.SaveJob = DoSave;
            }

            JobEditorHostView.AddJobPages(m_PagePresenters);
        }

        /// <summary>
        /// Sets the form caption based on the current job type and reference number
        /// </summary>
        private void SetFormCaption(JobHeader jobHeader)
        {
            // For example, a job type described as "Air Export" with reference "J100" gives the
            // caption "Air Export - J100".
            JobEditorHostView.SetFormCaption(string.Format("{0} - {1}", jobHeader.JobType.Description, jobHeader.JobReference));
        }

        /// <summary>
        /// Initializes all of the commands used by the control.
        /// </summary>
        protected void CreateCommands()
        {
            // Each command is created through the resolved factory with an action string.
            // GeneratePdfCommand uses the same print-job action string as PrintCommand, and
            // ShowCustomerAlertsCommand has none.
            var factory = UnityContainer.Resolve<IDelegateCommandFactory>();
            NewCommand = factory.CreateDelegateCommand<object>(NewCommandHandler, "action://jobs/jobModule/createJob");
            SaveCommand = factory.CreateDelegateCommand<object>(SaveCommandHandler, "action://jobs/jobEditor/saveJob");
            DeleteCommand = factory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://jobs/jobModule/deleteJob");
            PrintCommand = factory.CreateDelegateCommand<object>(PrintCommandHandler, "action://jobs/jobEditor/printJob");
            
            GeneratePdfCommand = factory.CreateDelegateCommand<object>(GeneratePdfCommandHandler, "action://jobs/jobEditor/printJob");
            ShowCustomerAlertsCommand = factory.CreateDelegateCommand<object>(ShowCustomerAlertsCommandHandler);

            // These two subscriptions are made here, and so only on the first build, rather than
            // with the other events in OnDataRetrieved.
            m_LinkJobToExistingDeclarationEventToken = EventAggregator.GetEvent<LinkJobToExistingDeclarationEvent>().Subscribe(LinkJobToExistingDeclarationEventHandler);

            m_CreateDepFromDeclarationEventToken = EventAggregator.GetEvent<CreateDepFromDeclarationEvent>().Subscribe(CreateDepFromDeclarationEventHandler);
        }

        private void CreateDepFromDeclarationEventHandler(CreateDepFromDeclarationEventArgs arguments)
        { 
            // The event is broadcast to every open editor, so only the one holding the same
            // JobHeader instance (reference equality) handles it.
            if (!ReferenceEquals(m_JobHeader, arguments.JobHeader))
                return;

            // Validates before the DEP task exists so that a failing check leaves the job
            // untouched. DoSave then runs CanSave again after the task has been added.
            if (!CanSave())
                return;
                   
            var depManager = new DepManager(UnityContainer, PersistenceController);

            depManager.CreateNewDepTask(m_JobHeader, arguments.JobTaskStatus);

            // The editor is refreshed only when the save succeeded, so the new DEP task appears in
            // the form only once it is persisted.
            if (!DoSave())
                return;

            // Refresh so the new dep task is loaded into the form.
            RefreshJobEditor();
        }

        private void ShowCustomerAlertsCommandHandler(object obj)
        {
            ShowAccountAlerts(true);
        }

        private void PrintCommandHandler(object obj)
        {
            // Printing requires a successful save and then the user's confirmation. The report
            // request runs on a thread-pool thread so the UI does not wait for the service call.
            if (!DoSave())
                return;

            if (!ConfirmCreateReport("Print")) return;

            new ThreadPoolWrapper().QueueUserWorkItem(x => JobServiceClient.PrintJobReport(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(m_JobHeader.JobHeaderID)));
        }

        private bool ConfirmCreateReport(string printType)
        {
            // The buttons carry ids 0 (Print) and 1 (Cancel). Only a result of 0 confirms. With
            // printType "Print", the title reads "Print Job Report".
            var result = MessageBoxService.PromptCustom(new CustomDialogConfig
                                                               {
                                                                   MainIcon = DialogIcon.Question,
                                                                   WindowTitle = string.Format("{0} Job Report", printType),
                                                                   MainInstruction = string.Format("{0} Job Report?", printType),
                                                                   MessageText = string.Format("Are you sure you want to {0} this Job Report?", printType),
                                                                   Buttons = new[] { new CustomDialogButton(0, "Print"),
                                                                                         new CustomDialogButton(1, "Cancel")
                                                                   }
                                                               });

            return result == 0;
        }

        private void GeneratePdfCommandHandler(object obj)
        {
            // Saves first, tells the user with an alert, then queues the report generation call
            // with false as its second argument on the thread pool.
            if (!DoSave())
                return;

            MessageBoxService.Alert(Resources.JobEditorHostPresenterGeneratePdfCommandHandlerAlertCaption, 
                Resources.JobEditorHostPresenterGeneratePdfCommandHandlerAlertInstruction, 
                Resources.JobEditorHostPresenterGeneratePdfCommandHandlerAlertMessage);

            new ThreadPoolWrapper().QueueUserWorkItem(x => JobServiceClient.GenerateJobReport(
                m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(m_JobHeader.JobHeaderID), false));
        }
        
        /// <summary>
        /// Handles the job commands delete event.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            // A DeleteJobManager is resolved for each delete, given this presenter's persistence
            // controller, and disposed when the using block ends.
            using (IDeleteJobManager deleteJobManager = UnityContainer.Resolve<DeleteJobManager>())
            {
                deleteJobManager.PersistenceController = PersistenceController;
                deleteJobManager.DeleteJob(m_JobHeader);
            }
        }

        /// <summary>
        /// Handles the job commands save event.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            // DoSave's result is not used by the command.
            DoSave();
        }

        private void NewCommandHandler(object obj)
        {
            // Publishes NewJobEvent with a null payload.
            EventAggregator.GetEvent<NewJobEvent>().Publish(null);
        }

        /// <summary>
        /// Called by the Module when the Host is being closed.
        /// </summary>
        /// <param name="cancel">True to cancel the close.</param>
        public void HostClosing(ref bool cancel)
        {
            // Setting cancel to true keeps the host open.
            cancel = CheckForChanges();
        }

        /// <summary>
        /// Checks for changes, and prompts the user to save if required.
        /// </summary>
        /// <returns>True if the save is cancelled.</returns>
        private bool CheckForChanges()
        {
            // The result of Validate is ignored here; only the change checks below decide whether
            // to prompt.
            JobEditorHostView.Validate();

            // The job counts as dirty if the controller has changes or any page reports IsDirty.
            // Cancel keeps the window open, Save keeps it open only when DoSave fails, and Don't
            // closes without saving. Any other result falls through to false.
            if (PersistenceController.HasChanges || (m_PagePresenters != null && m_PagePresenters.Any(x => x.IsDirty)))
            {
                switch (MessageBoxService.PromptSave(string.Format("{0} - {1}",
                                                                m_JobHeader.JobType.Description,
                                                                m_JobHeader.JobReference)))
                {
                    case PromptSaveResult.Cancel:
                        return true;
                    case PromptSaveResult.Save:
                        return !DoSave();
                    case PromptSaveResult.Dont:
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance can save.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance can save; otherwise, <c>false</c>.
        /// </returns>
        private bool CanSave()
        {
            // Checks run in this order: view validation, save authorisation, the cross-job
            // declaration check, an early true when nothing changed, detail warnings, UCN reuse,
            // the shipment master record, stamping ModifiedOn/ModifiedBy, and page validation. The
            // stamp is written before page validation, so it stays on the job even when a page
            // then fails.
            m_Logger.DebugFormat("Rowversion before saving job: {0} is {1}", m_JobHeader.JobReference, m_JobHeader.RowVersion);
            m_Logger.DebugFormat("Validating view for job: {0}", m_JobHeader.JobReference);

            if (!JobEditorHostView.Validate())
                return false;

            m_Logger.DebugFormat("Checking Save authorisation for job: {0}", m_JobHeader.JobReference);

            if (!AuthorisationService.IsAuthorised("action://jobs/jobEditor/saveJob", m_JobHeader))
                return false;

            if (!ValidateDeclarationAssociatedWithAnotherJob())
                return false;

            // With no changes this returns true, so DoSave still calls SaveChanges, saves the
            // pages and sends the workflow message.
            if (!PersistenceController.HasChanges && m_PagePresenters.All(x => !x.IsDirty))
            {
                m_Logger.DebugFormat("No new changes to save for job: {0}...", m_JobHeader.JobReference);
                return true;
            }

            m_Logger.DebugFormat("Validating job: {0}", m_JobHeader.JobReference);

            if (!m_JobDetailPresenter.ValidateWarnings())
                return false;

            if (!IsUniqueConsignmentUnique())
                return false;
                
            // When the shipment's master record is not unique, the user is asked whether to save
            // anyway. The text names a bill of lading for ocean shipments and an air waybill
            // otherwise. Only No stops the save.
            if (m_JobHeader.Shipment.IsBusinessObjectNotNull())
            {
                m_Logger.DebugFormat("Handling shipment on job: {0}", m_JobHeader.JobReference);

                if (!m_JobHeader.Shipment.CheckForUniqueMasterRecord())
                {
                    var result =
                        MessageBoxService.PromptQuestion(
                            Resources.JobEditorHostPresenterWarningCaption,
                            Resources.SaveChangesQuestion,
                            string.Format(Resources.ShipmentDetailsAlreadyUsedMessage,
                                          m_JobHeader.Shipment.IsOcean
                                              ? Resources.BillOfLading
                                              : Resources.AirWaybill));

                    if (result == DialogResult.No)
                    {
                        return false;
                    }
                }
            }

            // DateTime.Now gives local time. The cast assumes LoggedInUser.Id holds a Guid.
            m_JobHeader.ModifiedOn = DateTime.Now;
            m_JobHeader.ModifiedBy = (Guid)PersistenceController.LoggedInUser.Id;

            if (!ValidatePages())
                return false;

            return true;
        }

        private bool IsUniqueConsignmentUnique()
        {
            // The check runs only when a UCN is set. If the UCN is on jobs J1 and J2 and this job
            // is J3, the user sees J1 and J2 on separate lines and must answer Yes to go on. If J3
            // is already in the list, there is no prompt.
            if (!String.IsNullOrEmpty(m_JobHeader.UniqueConsignmentReference))
            {
                m_Logger.Debug(x => x.Message("Verifying job reference(s) associate with unique consignment number : {0} already exists", m_JobHeader.UniqueConsignmentReference));

                var jobsContaingUcn = JobServiceClient.GetJobsContainingUcn(m_JobHeader.UniqueConsignmentReference);

                if (jobsContaingUcn.Count > 0 && !jobsContaingUcn.Contains(m_JobHeader.JobReference))
                {
                    var jobs = string.Join(Environment.NewLine, jobsContaingUcn);

                    var result = MessageBoxService.PromptQuestion(Resources.DetectTheDuplicateUniqueConsignmentNumberCaption,
                                                                      Resources.ReUseDuplicateUniqueConsignmentNumberQuestion,
                                                                      string.Format(
                                                                          Resources.UniqueConsignmentNumberPreviouslyUsedOnTheJobsMessage,
                                                                          Environment.NewLine, jobs));

                    if (result != DialogResult.Yes)
                        return false;
                }
            }

            return true;
        }

        private bool DoSave()
        {
            // CanSave runs before IsBusy is set, so its prompts appear while the view is not busy.
            // The finally block clears the busy state on every exit, including exceptions.
            if (!CanSave())
                return false;

            try
            {
                JobEditorHostView.IsBusy = true;

                try
                {
                    m_Logger.DebugFormat("Saving changes for job: {0}", m_JobHeader.JobReference);
                    // The controller is committed before the pages save. If a page then fails, the
                    // controller's changes are already saved.
                    if (!PersistenceController.SaveChanges())
                    {
                        m_Logger.DebugFormat("Save failed for job: {0}", m_JobHeader.JobReference);
                        return false;
                    }
                    
                    if (!SavePages())
                        return false;
                    
                    // The data-warehouse update and JobSavedEvent happen only after both the
                    // controller and all pages have saved.
                    UpdateDataWarehouseDb();
                    EventAggregator.GetEvent<JobSavedEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(m_JobHeader.JobHeaderID));
                }
                catch (Exception ex)
                {
                    m_Logger.Error(x => x.Message("An unhandled exception occured when saving").Exception(ex));
                    // The exception is logged and rethrown, so callers still see it and the
                    // finally block still clears the busy state.
                    throw;
                }

                m_Logger.DebugFormat("Starting workflow for job: {0} after job saved", m_JobHeader.JobReference);

                // The save workflow is sent after persistence. If the message fails, DoSave
                // returns false even though the data is already saved.
                if(!SendMessageService.Send(m_JobHeader, "process://process.save.job"))
                    return false;

                // Finds declarations in the load-time snapshot that are no longer on the job.
                // ToList evaluates this once, before the check that follows.
                IEnumerable<Declaration> removedDeclarations =
                    m_AssociatedDeclarations.Where(declaration => IsDeclarationRemoved(declaration)).ToList();

                // When declarations were removed, the after-links-removed messages decide the
                // result, and the joblinksupdated message is not sent on that save.
                if (removedDeclarations.Any())
                    return DoAfterJobLinksRemoved(removedDeclarations);

                if (m_UpdateLinkedEntities)
                    SendMessageService.Send(m_JobHeader, "process://process.joblinksupdated.job");

                return true;
            }
            finally
            {
                JobEditorHostView.IsBusy = false;
            }
        }

        private bool IsDeclarationRemoved(Declaration declaration)
        {
            // Membership uses the collection's Contains, comparing each snapshot entry with the
            // job's current declarations.
            return !m_JobHeader.Declarations.Contains(declaration);
        }

        private bool ValidateDeclarationAssociatedWithAnotherJob()
        {
            if (m_JobHeader.Declarations.Any())
            {
                foreach (Declaration declaration in m_JobHeader.Declarations)
                {
                    // Runs one data-source-only query per declaration, skipping any cached
                    // results, for JobDeclaration rows that link it to a different job. The first
                    // hit shows a warning and stops the save.
                    if (PersistenceController.FetchEntities<JobDeclaration>(JobDeclarationQueries.GetJobDeclarationByDeclarationExcludingJobHeader(declaration, m_JobHeader), QueryStrategy.DataSourceOnly).Any())
                    {
                        var message = new StringBuilder();
                        if (declaration.DeclarationType.IsRemoval)
                        {
                            // Removal declarations are named only as "Removal" in the warning.
                            message.Append("Removal");
                        }
                        else
                        {
                            // For example, UCR "ABC" with part number "2" gives "Declaration ABC -
                            // 2"; without a part number it is "Declaration ABC".
                            message.AppendFormat("Declaration {0}", declaration.SadHeader.DeclarationUcr);

                            if (!string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber))
                            {
                                message.AppendFormat(" - {0}", declaration.SadHeader.DeclartionUcrPartNumber);
                            }
                        }

                        MessageBoxService.Alert(Resources.JobEditorHostPresenterWarningCaption, 
                            string.Format(Resources.DeclarationXAssociatedWithAnotherJobMessage, message),
                            Resources.DeclarationAssociatedWithAnotherJobSaveFailReason, DialogIcon.Warning);

                        return false;
                    }
                }
            }

            return true;
        }

        private bool ValidatePages()
        {
            // Flattens the errors from every page into one list, so all pages are validated before
            // ValidationDialogService decides whether saving may continue.
            var results = m_PagePresenters.SelectMany(pagePresenter => pagePresenter.Validate(), (pagePresenter, validationError) => validationError)
                .ToList();

            return ValidationDialogService.CheckAndNotify(results);
        }

        private bool SavePages()
        {
            // Pages save in their builder order, and saving stops at the first page that fails.
            // Pages before it remain saved.
            foreach (var page in m_PagePresenters)
            {
                m_Logger.DebugFormat("Saving page: {0}", page.Title);

                if (!page.Save())
                {
                    m_Logger.DebugFormat("Failed saving page: {0}", page.Title);
                    return false;
                }
            }

            
            return true;
        }

      
        private bool DoAfterJobLinksRemoved(IEnumerable<Declaration> removedDeclarations)
        {
            // Sends one message per removed declaration and stops at the first failure, returning
            // that failure.
            bool success = true;
            foreach (Declaration declaration in removedDeclarations)
            {
                success = SendMessageService.Send(declaration, "process://process.afterlinksremoved.job");

                if (!success)
                    break;
            }
            return success;
        }

        /// <summary>
        /// Gets called when the host view is closing.
        /// </summary>
        /// <remarks>
        /// This exists so that any persistent associations with the view can be removed when the view is closing. The HostClosed method
        /// from the Module will not be triggered in this is the case, which stops the view's references being garbage collected.
        /// </remarks>
        public void HostClosed()
        {
            // The flag is set first so that a refetch requested during teardown is skipped.
            m_IsFormClosing = true;

            if (m_JobHeader != null)
                m_JobHeader.PropertyChanged -= JobHeaderOnPropertyChanged;

            if (JobUpdateController != null)
                JobUpdateController.UnSubscribe(this);

            if (m_PagePresenters != null)
                foreach (var page in m_PagePresenters)
                    page.HostClosed();

            if (m_JobDetailPresenter != null)
                m_JobDetailPresenter.HostClosed();

            // The controller is disposed after the pages and detail presenter have closed, and
            // then nulled so later code sees that it is gone.
            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
                PersistenceController = null;
            }

            // Releases every aggregator subscription, including the two that CreateCommands made.
            EventAggregator.GetEvent<LinkJobToExistingDeclarationEvent>().Unsubscribe(m_LinkJobToExistingDeclarationEventToken);
            EventAggregator.GetEvent<ObjectDeletedEvent<JobHeader>>().Unsubscribe(m_ObjectDeletedEventToken);
            EventAggregator.GetEvent<CreateDepFromDeclarationEvent>().Unsubscribe(m_CreateDepFromDeclarationEventToken);
            EventAggregator.GetEvent<CollectionNoteDeletedEvent>().Unsubscribe(m_CollectionNoteEventToken);
            EventAggregator.GetEvent<DeliveryNoteDeletedEvent>().Unsubscribe(m_DeliveryNoteEventToken);
            EventAggregator.GetEvent<ReportGeneratedEvent>().Unsubscribe(m_ReportGeneratedEventToken);
            EventAggregator.GetEvent<NewShipmentCreatedFromJobEvent>().Unsubscribe(m_ShipmentSavedEventToken);
        }

        /// <summary>
        /// Refreshes the job editor
        /// </summary>
        public void RefreshJobEditor()
        {
            // Uses the header, pages and detail presenter without null checks, so it is only valid
            // after OnDataRetrieved has built the editor.
            m_Logger.DebugFormat("Refreshing pages for job: {0}", m_JobHeader.JobReference);

            foreach (var page in m_PagePresenters)
                page.RefreshPage();

            // Makes the detail "Controls" group read-only whenever the job reports that its fields
            // cannot be edited.
            m_JobDetailPresenter.SetReadOnly("Controls", !m_JobHeader.CanEditFields());
        }

        /// <summary>
        /// Refetch and refresh.
        /// </summary>
        public void RefetchAndRefresh()
        {
            // A new marker makes replies from any request still in flight fail the marker checks.
            if (m_IsFormClosing) return;

            m_SyncId = Guid.NewGuid();
            try
            {
                m_Logger.Debug(x => x.Message("About to refetch job entities for JobHeader with reference: [{0}]", m_JobHeader.JobReference));

                // Loads the job's entity graph with OverwriteChanges, so values on the fetched
                // entities are replaced by the data source's values even where they have unsaved
                // local edits.
                PersistenceController.FetchEntitiesAsync<JobHeader>(
                    JobHeaderQueries.GetJobEntities(m_JobHeader),
                    m_SyncId,
                    OnRefetchSuccess,
                    OnRefetchFail,
                    new QueryStrategy(FetchStrategy.Normal, MergeStrategy.OverwriteChanges));
            }
            catch(Exception exception)
            {
                // An exception thrown while starting the fetch goes to the failure handler with
                // the current marker, so it passes the marker check and shows the error.
                OnRefetchFail(exception, m_SyncId);
            }
        }

        private void OnRefetchFail(Exception error, Guid marker)
        {
            if (marker != m_SyncId)
                return;

            // The view is checked for null before the error panel is filled in.
            if (JobEditorHostView != null)
            {
                JobEditorHostView.ErrorMessage = error.Message;
                JobEditorHostView.ErrorCode = Constants.ErrorCodes.JobHeaderReFetchDataError;
                JobEditorHostView.ActivityName = Resources.JobDataFailureActivityName;
                JobEditorHostView.RetryText = Resources.RetryButtonText;
                JobEditorHostView.IsError = true;
            }

            LogError(error);
        }

        /// <summary>
        /// Does not read the returned list. It keeps the existing m_JobHeader and relies on the
        /// fetch merging into the entities already held, then clears the error state and retakes
        /// the declaration snapshot.
        /// </summary>
        private void OnRefetchSuccess(IList entities, Guid marker)
        {
            if (marker != m_SyncId)
                return;

            StoreShipmentId();

            RefreshJobEditor();

            JobEditorHostView.IsError = false;

            m_AssociatedDeclarations = m_JobHeader.Declarations.ToList();
        }

        private void StoreShipmentId()
        {
            // Stores Guid.Empty when the job has no shipment.
            m_LinkedShipment = m_JobHeader.ShipmentID.HasValue ? m_JobHeader.ShipmentID.Value : Guid.Empty;
        }

        public bool IsLinkedToShipment(Guid id)
        {
            return m_LinkedShipment == id;
        }

        public bool IsLinkedToDepHeader(Guid depHeaderId)
        {
            // Looks for the DEP header among the DEP headers of three collections: CDS
            // declarations, CDS offline export declarations, and Declarations. All three are
            // searched, and a match in any one returns true.
            bool result = m_JobHeader.CdsDeclarations.SelectMany(declaration => 
                    declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader })
                    .Where(a => a.depHeader.DepHeaderID == depHeaderId)
                    .Select(a => a.depHeader).Any();

            bool result2 = m_JobHeader.CdsOfflineExportDeclarations.SelectMany(declaration =>
                    declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader })
                    .Where(a => a.depHeader.DepHeaderID == depHeaderId)
                    .Select(a => a.depHeader).Any();
                    
            return m_JobHeader.Declarations.SelectMany(declaration =>
                    declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader })
                    .Where(a => a.depHeader.DepHeaderID == depHeaderId)
                    .Select(a => a.depHeader).Any() || result || result2;
        }

        private void LinkJobToExistingDeclarationEventHandler(LinkJobToExistingDeclarationEventArgs eventArgs)
        {
            // The event is broadcast, so only the editor whose loaded job has the same JobHeaderID
            // handles it. Ids are compared here, not references.
            Check.ArgumentNotNull(eventArgs.JobHeader, typeof(JobHeader).Name);
            
            if (eventArgs.JobHeader.JobHeaderID != m_JobHeader.JobHeaderID)
                return;
            
           Check.ArgumentNotNull(eventArgs, MethodBase.GetCurrentMethod().GetParameters()[0].Name);
            Check.ArgumentNotNull(eventArgs.PersistenceController, typeof(IPersistenceController).Name);

            // Opens the link-to-existing-declaration lookup with badges and filters for this job
            // type. A null result, such as a cancelled dialog, ends the handler.
            Dictionary<string, object> linkJobToExistingChiefOrCdsDeclarationDialogParameters = GetLinkJobToExistingChiefOrCdsDeclarationDialogParameters(eventArgs);

            object dialogResult = LookupDialogService.Lookup("lookupDialog://linkToExistingDeclaration", linkJobToExistingChiefOrCdsDeclarationDialogParameters);

            if (dialogResult == null)
                return;
            
            // For a full Declaration, the link is validated and the job builder applies it.
            // Nothing is saved here, so the change stays pending until the next save. The editor
            // refreshes even when validation rejects the link.
            var declaration = dialogResult as Declaration;
            if (declaration != null)
            {
                if (declaration.IsBusinessObjectNull())
                    return;

                if (ValidateJobDeclarationLink(eventArgs.JobHeader, declaration))
                {
                    UpdateJobFromDeclaration(eventArgs.JobHeader, declaration, eventArgs.PersistenceController);
                }
               
                RefreshJobEditor();
                return;
            }

            // Same as the Declaration branch, using the declaration wrapped by the unassigned
            // result.
            var unassignedDeclaration = dialogResult as UnassignedDeclaration;
            if (unassignedDeclaration != null)
            {
                if (unassignedDeclaration.IsBusinessObjectNull())
                    return;

                if (ValidateJobDeclarationLink(eventArgs.JobHeader, unassignedDeclaration.Declaration))
                {
                    UpdateJobFromDeclaration(eventArgs.JobHeader, unassignedDeclaration.Declaration, eventArgs.PersistenceController);
                }

                RefreshJobEditor();

                return;
            }

            // For a CDS summary, the full declaration is fetched by id and validated when a
            // validation presenter resolves. The job is saved before the builder applies the
            // declaration, and the id is recorded for the data-warehouse update on the next save.
            var unassignedCdsDeclarationSummary = dialogResult as UnassignedCdsDeclarationSummary;
            if (unassignedCdsDeclarationSummary != null)
            {
                try
                {
                    var jobDeclarationValidationPresenter =  UnityContainer.Resolve<IJobDeclarationLinkValidationPresenter>();

                    var cdsDeclaration = CdsDeclarationServiceClient.GetDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(unassignedCdsDeclarationSummary.CdsDeclarationId));
                    
                    if (jobDeclarationValidationPresenter != null)
                    {
                        // JobHeader returns m_JobHeader, which is the same job as
                        // eventArgs.JobHeader because the ids matched above.
                        if (cdsDeclaration == null || !jobDeclarationValidationPresenter.ValidateJobDeclarationLink(JobHeader, cdsDeclaration))
                            return;
                    }

                    if (!DoSave())
                        return;

                    UpdateJobFromDeclaration(eventArgs.JobHeader, cdsDeclaration, eventArgs.PersistenceController);

                    RefreshJobEditor();

                    m_LinkedCdsDeclarationIds.Add(cdsDeclaration.Id);
                }
                catch(Exception ex)
                {
                    m_Logger.Error(x => x.Message("An unexpected exception occured when trying to link a CDS Declaration to a Job Header").Exception(ex));
                    throw;
                }
                return;
            }

            // For a safety-and-security summary, the job is saved and the summary object itself is
            // passed to the builder, without link validation.
            var unassignedSafetyAndSecurityDeclarationSummary = dialogResult as UnassignedSafetyAndSecurityDeclarationSummary;
            if (unassignedSafetyAndSecurityDeclarationSummary != null)
            {
                try
                {
                    if (!DoSave())
                        return;

                    UpdateJobFromDeclaration(eventArgs.JobHeader, unassignedSafetyAndSecurityDeclarationSummary, eventArgs.PersistenceController);

                    RefreshJobEditor();
                }
                catch (Exception ex)
                {
                    m_Logger.Error(x => x.Message("An unexpected exception occured when trying to link a CDS Declaration to a Job Header").Exception(ex));
                    throw;
                }
                return;
            }
        }

        private void UpdateDataWarehouseDb()
        {
            // The id list lives as long as the presenter, so each later save includes every CDS
            // declaration linked so far. The service is called only when the list is not empty.
            IList<IEntityIdentifier> linkedCdsDeclarationIds = m_LinkedCdsDeclarationIds.Select(linkedCdsDeclarationId => m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(linkedCdsDeclarationId)).ToList();

            if (linkedCdsDeclarationIds.Any())
                CdsDeclarationServiceClient.UpdateDataWarehouseCdsDeclarations(linkedCdsDeclarationIds);
        }

        private void UpdateJobFromDeclaration(JobHeader jobHeader, object objectToUpdateFrom, IPersistenceController persistenceController)
        {
            // Maps each of the six job types to a builder key. These keys are chosen here and can
            // differ from JobType.BuilderKey, which is used when the editor is built.
            var jobType = jobHeader.JobType;
            string jobBuilderKey = null;

            if (jobType == JobTypeDataRow.AirImport(jobHeader.PersistenceManager))
                jobBuilderKey = "builder://import/air";
            else if (jobType == JobTypeDataRow.AirExport(jobHeader.PersistenceManager))
                jobBuilderKey = "builder://export/air";
            else if (jobType == JobTypeDataRow.OceanExport(jobHeader.PersistenceManager))
                jobBuilderKey = "builder://export/ocean";
            else if (jobType == JobTypeDataRow.OceanImport(jobHeader.PersistenceManager))
                jobBuilderKey = "builder://import/ocean";
            else if (jobType == JobTypeDataRow.RoadExport(jobHeader.PersistenceManager))
                jobBuilderKey = "builder://export/road";
            else if (jobType == JobTypeDataRow.RoadImport(jobHeader.PersistenceManager))
                jobBuilderKey = "builder://import/road";

            // A job type that matches none of the six, or a builder that does not resolve, returns
            // without changing the job.
            if (string.IsNullOrEmpty(jobBuilderKey)) return;
            
            var jobBuilder = UnityContainer.SafeResolve<IJobBuilder>(jobBuilderKey);

            if (jobBuilder == null)
                return;

            jobBuilder.BuildJob(jobHeader, persistenceController, objectToUpdateFrom);

            // Marks the job so that the next successful save without removed declarations sends
            // the joblinksupdated message.
            m_UpdateLinkedEntities = true;
        }

        private static Dictionary<string, object> GetLinkJobToExistingChiefOrCdsDeclarationDialogParameters(LinkJobToExistingDeclarationEventArgs eventArgs)
        {
            IEnumerable<Badge> badges = GetBadgesByJobType(eventArgs.JobHeader.JobType,
                                                           eventArgs.PersistenceController);

            // Declarations linked to agent inventory are excluded for ocean import jobs and for
            // any job that already has an agent inventory.
            bool excludeDeclarationsLinkedToAgentInventory = eventArgs.JobHeader.JobType == JobTypeDataRow.OceanImport(eventArgs.JobHeader.PersistenceManager) ||
                    eventArgs.JobHeader.AgentInventory.IsBusinessObjectNotNull();

            // The dialog reads these parameters by key name, so the keys must stay exactly as
            // written.
            var linkJobToExistingChiefOrCdsDeclarationDialogParameters = new Dictionary<string, object>
                                                                              {
                                                                                  { 
                                                                                      "Title",
                                                                                      Resources.LinkDeclarationDialogCaption
                                                                                  },
                                                                                  {
                                                                                      "Description",
                                                                                      Resources.LinkDeclarationDialogDescription
                                                                                  },
                                                                                  {
                                                                                      "PersistenceController",
                                                                                      eventArgs.PersistenceController
                                                                                  },
                                                                                  {
                                                                                      "Badges",
                                                                                      badges
                                                                                  },
                                                                                  {
                                                                                      "JobType",
                                                                                      eventArgs.JobHeader.JobType
                                                                                  },
                                                                                  {
                                                                                      "ExcludeDeclarationsLinkedToAgentInventory",
                                                                                      excludeDeclarationsLinkedToAgentInventory
                                                                                  }
                                                                              };
            return linkJobToExistingChiefOrCdsDeclarationDialogParameters;
        }

        private static IEnumerable<Badge> GetBadgesByJobType(JobType jobType, IPersistenceController persistenceController)
        {
            RdbQuery query;

            // Five job types have their own badge query. Every other type, road import included,
            // gets the import road query. Each query is for the logged-in user of the controller
            // passed in.
            if (jobType == JobTypeDataRow.AirExport(jobType.PersistenceManager))
            {
                query = BadgeQueries.GetAllExportAirCodesQuery(persistenceController.LoggedInUser);
            }
            else if (jobType == JobTypeDataRow.AirImport(jobType.PersistenceManager))
            {
                query = BadgeQueries.GetAllImportAirCodesQuery(persistenceController.LoggedInUser);
            }
            else if (jobType == JobTypeDataRow.OceanExport(jobType.PersistenceManager))
            {
                query = BadgeQueries.GetAllExportOceanCodesQuery(persistenceController.LoggedInUser);
            }
            else if (jobType == JobTypeDataRow.OceanImport(jobType.PersistenceManager))
            {
                query = BadgeQueries.GetAllImportOceanCodesQuery(persistenceController.LoggedInUser);
            }
            else if (jobType == JobTypeDataRow.RoadExport(jobType.PersistenceManager))
            {
                query = BadgeQueries.GetAllExportRoadCodesQuery(persistenceController.LoggedInUser);
            }
            else
            {
                query = BadgeQueries.GetAllImportRoadCodesQuery(persistenceController.LoggedInUser);
            }

            return persistenceController.FetchEntities<Badge>(query);
        }

        private bool ValidateJobDeclarationLink(JobHeader jobHeader, Declaration declaration)
        {
            // Shows the job's own CanAssignDeclaration results first and stops if the validation
            // dialog rejects them. The link validation presenter then makes the final decision.
            if (!ValidationDialogService.CheckAndNotify(jobHeader.CanAssignDeclaration(declaration))) return false;
            
            var jobDeclarationValidationPresenter =
                UnityContainer.Resolve<IJobDeclarationLinkValidationPresenter>();

            return jobDeclarationValidationPresenter.ValidateJobDeclarationLink(jobHeader, declaration);
        }

        /// <summary>
        /// Checks if there is a JobTaskStatus with a specific Id on this Job
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public bool HasTask(Guid taskId)
        {
            // Does a linear scan of the job's task statuses and returns true on the first id
            // match.
            foreach (var jobTaskStatus in m_JobHeader.JobTaskStatuses)
            {
                if (jobTaskStatus.JobTaskStatusID == taskId) return true;
            }

            return false;
        }
    }
}
