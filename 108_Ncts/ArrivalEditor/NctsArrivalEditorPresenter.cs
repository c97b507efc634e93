using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.ArrivalEditor.ListPresenter;
using CYRETIX.Sequoia.Client.Ncts.ArrivalErrors;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms.Notification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using ILoggingService = CYRETIX.Common.Logging.ILoggingService;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor
{
    /// <summary>
    /// Presenter for NctsArrivalEditor
    /// </summary>
    public class NctsArrivalEditorPresenter :
        BaseAsynchronousDataViewPresenter,
        INctsArrivalEditorPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUserInfoService m_UserInfoService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private bool m_Disposed;
        private IBackgroundWorker m_BackGroundWorker;
        private NctsArrival m_Arrival;
        private NctsArrival m_NctsArrivalToUseForInitialFetch;
        private bool m_Deleting;
        private readonly Guid m_SyncId = Guid.NewGuid();
        private BusinessObjectValidationPersistenceBehaviour<NctsArrival> m_ValidationBehaviour;
        private BackgroundEntityValidator m_BackgroundValidator;

        private BindingSource m_MainBindingSource;
        private BindingSource m_DestinationTraderBindingSource;
        private BindingSource m_EventsBindingSource;
        private string m_CurrentTinValue;
        private ErrorMessageHandlerBehaviour m_ErrorMessageHandlerBehaviour;

        #region Interface properties

        /// <summary>
        /// Gets the arrival editor view.
        /// </summary>
        /// <value>The arrival editor view.</value>
        public INctsEditorPresenterView<NctsArrival> EditorView
        {
            get { return ArrivalView; }
        }

        /// <summary>
        /// Gets the presenter's view.
        /// </summary>
        /// <value>The presenter's view.</value>
        public Control View
        {
            get { return (Control) ArrivalView; }
        }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        /// <value>The save command.</value>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Gets the delete command.
        /// </summary>
        /// <value>The delete command.</value>
        public ICommand DeleteCommand { get; private set; }

        /// <summary>
        /// Gets the send command.
        /// </summary>
        /// <value>The send command.</value>
        public ICommand SendCommand { get; private set; }

        /// <summary>
        /// Gets the errors command.
        /// </summary>
        /// <value>The errors command.</value>
        public ICommand ErrorsCommand { get; private set; }

        /// <summary>
        /// Gets the print command.
        /// </summary>
        /// <value>The print command.</value>
        public ICommand PrintCommand { get; private set; }

        /// <summary>
        /// Gets the lookup account command.
        /// </summary>
        /// <value>
        /// The lookup arrival account command.
        /// </value>
        public ICommand LookupAccountCommand { get; private set; }

        /// <summary>
        /// Gets the lookup trader tin command.
        /// </summary>
        /// <value>
        /// The lookup arrival trader tin command.
        /// </value>
        public ICommand LookupTraderTinCommand { get; private set; }

        /// <summary>
        /// Gets the lookup trader name command.
        /// </summary>
        /// <value>
        /// The lookup arrival trader name command.
        /// </value>
        public ICommand LookupTraderNameCommand { get; private set; }

        /// <summary>
        /// Gets the lookup trader country command.
        /// </summary>
        /// <value>
        /// The lookup trader country command.
        /// </value>
        public ICommand LookupTraderCountryCommand { get; private set; }

        /// <summary>
        /// Gets the lookup presentation office command.
        /// </summary>
        /// <value>
        /// The lookup presentation office command.
        /// </value>
        public ICommand LookupPresentationOfficeCommand { get; private set; }

        public ICommand LookupEventCountryCommand { get; private set; }

        public ICommand LookupIncidentCountryCommand { get; private set; }

        public ICommand LookupTranshipmentCountryCommand { get; private set; }

        public ICommand LookupTranshipmentTransportCountryCommand { get; private set; }

        #endregion

        #region Protected properties

        /// <summary>
        /// Gets the arrival view.
        /// </summary>
        /// <value>The arrival view.</value>
        protected INctsArrivalEditorView ArrivalView { get; private set; }

        /// <summary>
        /// Gets the unity container.
        /// </summary>
        /// <value>The unity container.</value>
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Gets the message box service.
        /// </summary>
        /// <value>The message box service.</value>
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Gets the authorisation service.
        /// </summary>
        /// <value>The authorisation service.</value>
        protected IAuthorisationService AuthorisationService { get; private set; }

        /// <summary>
        /// Gets the validation dialog service.
        /// </summary>
        /// <value>The validation dialog service.</value>
        protected IValidationDialogService ValidationDialogService { get; private set; }

        /// <summary>
        /// Gets the settings service.
        /// </summary>
        /// <value>The settings service.</value>
        protected ISettingsService SettingsService { get; private set; }

        /// <summary>
        /// Gets the send message service.
        /// </summary>
        /// <value>The send message service.</value>
        protected ISendMessageService SendMessageService { get; private set; }
        
        /// <summary>
        /// Gets the event aggregator.
        /// </summary>
        /// <value>The event aggregator.</value>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Gets the seals list presenter.
        /// </summary>
        /// <value>The seals list presenter.</value>
        protected IArrivalListPresenter SealsListPresenter { get; private set; }

        /// <summary>
        /// Gets the containers list presenter.
        /// </summary>
        /// <value>The containers list presenter.</value>
        protected IArrivalListPresenter ContainersListPresenter { get; private set; }

        /// <summary>
        /// Gets the events list presenter.
        /// </summary>
        /// <value>The events list presenter.</value>
        protected IEventsListPresenter EventsListPresenter { get; private set; }

        protected INctsArrivalErrorsPresenter ErrorsPresenter { get; private set; }

        #endregion

        /// <summary>
        /// Initialises a new instance of the NctsArrivalEditorPresenter class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="view">The arrival view.</param>
        /// <param name="persistenceControllerService">The persistence controller service.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="authorisationService">The authorisation service.</param>
        /// <param name="validationDialogService">The validation dialog service.</param>
        /// <param name="settingsService">The settings service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="sendMessageService">The send message service.</param>
        public NctsArrivalEditorPresenter(
            IUnityContainer container,
            INctsArrivalEditorView view,
            IPersistenceControllerService persistenceControllerService,
            IMessageBoxService messageBoxService,
            IAuthorisationService authorisationService,
            IValidationDialogService validationDialogService,
            ISettingsService settingsService,
            IEventAggregator eventAggregator,
            ISendMessageService sendMessageService,
            IUserInfoService userInfoService,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(view, container)
        {
            m_UserInfoService = userInfoService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            UnityContainer = container;
            ArrivalView = view;
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            MessageBoxService = messageBoxService;
            AuthorisationService = authorisationService;
            ValidationDialogService = validationDialogService;
            SettingsService = settingsService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;

            ArrivalView.SetFormCaption(Resources.NctsArrivalEditorFormCaption);

            CreateCommands();
        }

        /// <summary>
        /// Finaliser for the arrival editor presenter.
        /// </summary>
        ~NctsArrivalEditorPresenter()
        {
            Dispose(false);
        }

        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://ncts/arrival/save");
            DeleteCommand = commandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://ncts/arrival/delete");
            SendCommand = commandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://ncts/arrival/send");

            PrintCommand = commandFactory.CreateDelegateCommand<object>(PrintCommandHandler);
            ErrorsCommand = commandFactory.CreateDelegateCommand<object>(ErrorsCommandHandler);

            LookupAccountCommand = commandFactory.CreateDelegateCommand<object>(LookupAccountCommandHandler);
            LookupTraderTinCommand = commandFactory.CreateDelegateCommand<object>(LookupTraderCommandHandler);
            LookupTraderNameCommand = commandFactory.CreateDelegateCommand<object>(LookupTraderCommandHandler);
            LookupTraderCountryCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupTraderCountryCommandHandler);
            LookupPresentationOfficeCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupPresentationOfficeCommandHandler);
            LookupEventCountryCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupEventCountryCommandHandler);
            LookupIncidentCountryCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupIncidentCountryCommandHandler);
            LookupTranshipmentCountryCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupTranshipmentCountryCommandHandler);
            LookupTranshipmentTransportCountryCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupTranshipmentTransportCountryCommandHandler);
        }

        /// <summary>
        /// Opens the arrival for editing.
        /// </summary>
        /// <param name="entityToView">The arrival to edit.</param>
        public void OpenEntity(NctsArrival entityToView)
        {
            m_NctsArrivalToUseForInitialFetch = entityToView;
            ArrivalView.IsBusy = true;
            FetchData();
        }

        public void Create(BusinessObjectSummary nctsMovementSummary, BusinessObjectSummary nctsProfileSummary, BusinessObjectSummary procedureTypeSummary)
        {
            ArrivalView.IsBusy = true;
            m_BackGroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
            m_BackGroundWorker.DoWork += OnBackGroundWorkerDoWork;
            m_BackGroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
            m_BackGroundWorker.RunWorkerAsync(new BackgroundCreationArguments
            {
                NctsMovementSummary = nctsMovementSummary, 
                NctsProfileSummary = nctsProfileSummary,
                ProcedureTypeSummary = procedureTypeSummary
            });
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_BackGroundWorker = null;

            if (e.Error != null)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to create an NCTS Arrival").Exception(e.Error));
                ArrivalView.ErrorMessage = e.Error.Message;
                ArrivalView.ActivityName = "Creating Ncts arrival.";
                ArrivalView.IsError = true;
                return;
            }

            SetupPresenter();
        }

        private class BackgroundCreationArguments
        {
            public BusinessObjectSummary NctsMovementSummary { get; set; }
            public BusinessObjectSummary NctsProfileSummary { get; set; }
            public BusinessObjectSummary ProcedureTypeSummary { get; set; }
        }

        private void OnBackGroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var arguments = (BackgroundCreationArguments) e.Argument;

            var nctsMovement = PersistenceController.CreateEntity<NctsMovement>(pm => (NctsMovement) arguments.NctsMovementSummary.GetBusinessObject(pm));
            NctsProfile nctsProfile = arguments.NctsProfileSummary != null
                ? PersistenceController.CreateEntity<NctsProfile>(pm => (NctsProfile)arguments.NctsProfileSummary.GetBusinessObject(pm))
                : PersistenceController.GetNullEntity<NctsProfile>();
            var procedureType = PersistenceController.CreateEntity<ProcedureType>(pm => (ProcedureType) arguments.ProcedureTypeSummary.GetBusinessObject(pm));

            m_Arrival = NctsArrival.CreateArrival(nctsMovement, nctsProfile, procedureType);
        }

        /// <summary>
        /// Occurs when the initial data fetch is successful.
        /// </summary>
        /// <param name="entities">The fetched entities.</param>
        private void OnInitialFetchSuccess(IList entities, Guid marker)
        {
            m_Arrival = entities.Cast<NctsArrival>().First();
            m_NctsArrivalToUseForInitialFetch = null;

            if (m_Arrival.IsBusinessObjectNull())
            {
                return;
            }

            SetupPresenter();
        }

        /// <summary>
        /// Sets up the arrival presenter.
        /// </summary>
        private void SetupPresenter()
        {
            // Setup behaviour
            m_ValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<NctsArrival>();

            CheckConstraintErrorMessage nctsDeclarationMrnMessage = new CheckConstraintErrorMessage
            {
                ConstraintName = "DF_NctsMovement_MovementReference",
                AlertMessage = new AlertMessage
                { 
                    WindowCaption = Resources.DefaultSaveFailedCaption, 
                    MainInstruction = Resources.MovementReferenceNumberAlreadyExistsErrorMessage, 
                    MessageText = Resources.MovementReferenceNumberAlreadyExistsInstruction
                }
            };

            m_ErrorMessageHandlerBehaviour = new ErrorMessageHandlerBehaviour(MessageBoxService);
            m_ErrorMessageHandlerBehaviour.AddMessage(nctsDeclarationMrnMessage);
            
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
            PersistenceController.Behaviours.Attach(m_ErrorMessageHandlerBehaviour);

            m_CurrentTinValue = m_Arrival.DestinationParty.TraderIdentityNumber;

            ArrivalView.SetPresenter(this);
            SetupView();
            SetupValidation();
        }

        /// <summary>
        /// Sets up the arrival editor validation.
        /// </summary>
        private void SetupValidation()
        {
            m_BackgroundValidator = new BackgroundEntityValidator(m_Arrival);
            BackgroundEntityValidatorBinder binder = new BackgroundEntityValidatorBinder(m_BackgroundValidator, ArrivalView.ValidationNotification);

            m_Arrival.BusinessObjectModified += OnArrivalChanged;

            ArrivalView.ValidationNotification.IntialiseToolbar(SettingsService.GetValueWithDefault("settings://lastNctsArrivalMessageFilter", MessageFilter.All));
            ArrivalView.ValidationNotification.Size = SettingsService.GetValue<Size>("settings://lastNctsArrivalMessageWindowSize");
        }

        /// <summary>
        /// Occurs when the arrival changes.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event args for the event.</param>
        private void OnArrivalChanged(object sender, PropertyChangedEventArgs e)
        {
            m_MainBindingSource.ResetBindings(false);
            m_DestinationTraderBindingSource.ResetBindings(false);
            m_EventsBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Sets up the view.
        /// </summary>
        private void SetupView()
        {
            m_MainBindingSource = new BindingSource(m_Arrival, string.Empty);
            m_DestinationTraderBindingSource = new BindingSource(m_Arrival.DestinationParty, string.Empty);
            m_EventsBindingSource = new BindingSource(m_MainBindingSource, CYRETIX.Common.Utilities.GetMemberName<NctsArrival>(x => x.NctsEvents));
            ArrivalView.SetupBindings(m_MainBindingSource, m_DestinationTraderBindingSource, m_EventsBindingSource);
            SetupGrids();

            m_EventsBindingSource.CurrentChanged -= OnEventsBindingSourceCurrentChanged;
            m_EventsBindingSource.CurrentChanged += OnEventsBindingSourceCurrentChanged;
            RefreshEventBindings();

            UpdateViewMode();

            ArrivalView.IsBusy = false;
        }

        /// <summary>
        /// Sets up the grids.
        /// </summary>
        private void SetupGrids()
        {
            SetupEventsGrid();
            SetupSealGrid();
            SetupContainerGrid();

            ArrivalView.HostEventControl(EventsListPresenter.View);
            ArrivalView.HostSealsControl(SealsListPresenter.View);
            ArrivalView.HostContainersControl(ContainersListPresenter.View);
        }

        /// <summary>
        /// Sets up the Events grid.
        /// </summary>
        private void SetupEventsGrid()
        {
            EventsListPresenter = UnityContainer.Resolve<EventsListPresenter>();
            EventsListPresenter.SetArrivalRecord(m_Arrival);
            EventsListPresenter.SetupPresenter(m_EventsBindingSource, PersistenceController);
        }

        /// <summary>
        /// Sets up the Seals grid.
        /// </summary>
        private void SetupSealGrid()
        {
            SealsListPresenter = UnityContainer.Resolve<SealsListPresenter>();
            SealsListPresenter.SetupPresenter(m_EventsBindingSource);
        }

        /// <summary>
        /// Sets up the Containers grid.
        /// </summary>
        private void SetupContainerGrid()
        {
            ContainersListPresenter = UnityContainer.Resolve<ContainersListPresenter>();
            ContainersListPresenter.SetupPresenter(m_EventsBindingSource);
        }

        /// <summary>
        /// Updates the view mode.
        /// </summary>
        private void UpdateViewMode()
        {
            NctsArrivalViewState state = m_Arrival.NctsEvents.Count == 0 ? NctsArrivalViewState.EventLocked : NctsArrivalViewState.EventUnlocked;

            ArrivalView.SetViewState(state);
            SealsListPresenter.SetViewState(state);
            ContainersListPresenter.SetViewState(state);

            // If the NctsMovement has an NctsDeclaration then we need to lock the Movement Reference MRN - as creating
            // an Ncts Arrival is then linked to the source Declaration
            if (m_Arrival.NctsMovement.NctsDeclarations.Any(x => x.IsDeleted == false))
            {
                ArrivalView.LockMovementReference();
            }
        }

        /// <summary>
        /// Occurs when the events binding source current changes.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The event args for the event.</param>
        private void OnEventsBindingSourceCurrentChanged(object sender, EventArgs e)
        {
            RefreshEventBindings();
        }

        /// <summary>
        /// Refreshes the bindings on to the current event.
        /// </summary>
        private void RefreshEventBindings()
        {
            ArrivalView.SetIncidentBinding(new BindingSource(m_EventsBindingSource, CYRETIX.Common.Utilities.GetMemberName<NctsEvent>(x => x.EventIncident)));
            ArrivalView.SetTranshipmentBinding(new BindingSource(m_EventsBindingSource, CYRETIX.Common.Utilities.GetMemberName<NctsEvent>(x => x.EventTranshipment)));

            UpdateViewMode();

            // If there are no items then we want to clear out the entity lookups for transhipment and incident
            if (m_EventsBindingSource.Count == 0)
            {
                ArrivalView.ClearEventEntityLookupBindings();
            }
        }

        /// <summary>
        /// Fetches the data.
        /// </summary>
        public override void FetchData()
        {
            NctsArrival arrival = m_NctsArrivalToUseForInitialFetch.IsBusinessObjectNull() ? m_Arrival : m_NctsArrivalToUseForInitialFetch;

            if (arrival != null)
            {
                RdbQuery query = RdbLibrary.NctsArrivalQueries.GetArrivalWithSpans(arrival);
                PersistenceController.FetchEntitiesAsync<NctsArrival>(query, m_SyncId, OnInitialFetchSuccess, OnInitialFetchFailure, FensaFen.Persistence.QueryStrategy.DataSourceOnly);
            }
        }

        /// <summary>
        /// Occurs when the initial fetch fails.
        /// </summary>
        /// <param name="error">The exception that caused <see cref="FensaFen.Persistence.PersistenceManager.FetchEntities"/> to fail.</param>
        private void OnInitialFetchFailure(Exception error, Guid marker)
        {
            if (marker != m_SyncId)
            {
                return;
            }

            ArrivalView.ErrorMessage = error.Message;
            ArrivalView.ErrorCode = "61022";
            ArrivalView.ActivityName = "Fetching Ncts arrival data.";
            ArrivalView.IsError = true;
        }

        /// <summary>
        /// Occurs when the lookup arrival account command is executed.
        /// </summary>
        /// <param name="obj">An object.</param>
        private void LookupAccountCommandHandler(object obj)
        {
            // Grab the filter
            string filter = obj is string ? obj.ToString() : string.Empty;
            if (string.IsNullOrEmpty(filter.Trim()) || filter == m_CurrentTinValue)
            {
                return;
            }

            IList<LookupNctsAccount> nctsAccounts = PersistenceController.FetchEntities<LookupNctsAccount>(RdbLibrary.LookupNctsAccountQueries.GetLiveAccountsByMatchingShortCodeOrEori(filter));

            if (nctsAccounts.Count == 0)
            {
                return;
            }

            if (nctsAccounts.Count == 1)
            {
                PopulatePartyFromAccount(nctsAccounts[0].Account);
                return;
            }

            CheckForSingleEoriMatch(nctsAccounts, filter);
        }

        /// <summary>
        /// If we have more than one fetched account, we want to see if there is only one exact match we can use.
        /// </summary>
        /// <param name="nctsAccounts">The Ncts accounts we have fetched based on the shortcode or EORI.</param>
        /// <param name="filter">The filter we have used to get the accounts, that may contain an exact match for us to use. If not, we will
        /// fall back to the original method of performing a lookup check.</param>
        private void CheckForSingleEoriMatch(IEnumerable<LookupNctsAccount> nctsAccounts, string filter)
        {
            IList<Account> exactEoriMatch = nctsAccounts.Where(nctsAccount => nctsAccount.Account.Eori == filter
                                                                               || nctsAccount.Account.CrmNctsDefault.NctsDeclarationTraderIdentity == filter)
                                                                          .Select(nctsAccount => nctsAccount.Account).ToList();
            if(exactEoriMatch.Count() == 1)
            {
                PopulatePartyFromAccount(exactEoriMatch.First());
            }
            else
            {
                // No joy, back to the old method
                PerformAccountLookup(filter);
            }
        }

        /// <summary>
        /// Occurs when one of the lookup trader commands is executed.
        /// </summary>
        /// <param name="obj">An object.</param>
        private void LookupTraderCommandHandler(object obj)
        {
            // Grab the arg
            string arg = obj is string ? obj.ToString() : string.Empty;
            PerformAccountLookup(arg);
        }

        /// <summary>
        /// Performs a Ncts Account lookup.
        /// </summary>
        /// <param name="initialFilter">The initial filter for the lookup.</param>
        private void PerformAccountLookup(string initialFilter)
        {
            var manager = UnityContainer.Resolve<ArrivalLookupManager>();
            LookupNctsAccount nctsAccount = manager.LookupNctsAccount(initialFilter, PersistenceController) as LookupNctsAccount;

            if (nctsAccount.IsBusinessObjectNull())
            {
                return;
            }

            PopulatePartyFromAccount(nctsAccount.Account);
        }

        /// <summary>
        /// Populates a party from the account.
        /// </summary>
        /// <param name="account">The account to use to populate the party.</param>
        private void PopulatePartyFromAccount(Account account)
        {
            m_Arrival.DestinationParty.Account = account;
            m_Arrival.DestinationParty.TraderIdentityNumber = string.IsNullOrEmpty(account.CrmNctsDefault.NctsDeclarationTraderIdentity)
                                                            ? account.Eori : account.CrmNctsDefault.NctsDeclarationTraderIdentity;
            m_CurrentTinValue = m_Arrival.DestinationParty.TraderIdentityNumber;
            m_Arrival.DestinationParty.Name = account.Name;

            AccountAddress address = account.PrimaryAddress;
            if (address.IsBusinessObjectNull())
            {
                return;
            }

            m_Arrival.DestinationParty.Street = address.Street1;
            m_Arrival.DestinationParty.City = address.City;
            m_Arrival.DestinationParty.PostCode = address.PostCode;
            m_Arrival.DestinationParty.Country = address.Country;
        }

        /// <summary>
        /// Occurs when the lookup transhipment transport country command is executed.
        /// </summary>
        /// <param name="eventArgs">The event args for the command.</param>
        private void LookupTranshipmentTransportCountryCommandHandler(EventArgs<string> eventArgs)
        {
            var currentEvent = m_EventsBindingSource.Current as NctsEvent;
            if (currentEvent.IsBusinessObjectNull())
            {
                return;
            }

            var manager = UnityContainer.Resolve<ArrivalLookupManager>();
            Country country = manager.LookupCountry(eventArgs.Data, Resources.NctsTranshipmentTransportCountryLookupTitle, PersistenceController);

            if (!country.IsBusinessObjectNull())
            {
                currentEvent.EventTranshipment.TransportCountry = country;
            }
        }

        /// <summary>
        /// Occurs when the lookup transhipment country command is executed.
        /// </summary>
        /// <param name="eventArgs">The event args for the command.</param>
        private void LookupTranshipmentCountryCommandHandler(EventArgs<string> eventArgs)
        {
            var currentEvent = m_EventsBindingSource.Current as NctsEvent;
            if (currentEvent.IsBusinessObjectNull())
            {
                return;
            }

            var manager = UnityContainer.Resolve<ArrivalLookupManager>();
            Country country = manager.LookupCountry(eventArgs.Data, Resources.NctsTranshipmentEndorsementCountryLookupTitle, PersistenceController);

            if (!country.IsBusinessObjectNull())
            {
                currentEvent.EventTranshipment.EndorsementCountry = country;
            }
        }

        /// <summary>
        /// Occurs when the lookup incident country command is executed.
        /// </summary>
        /// <param name="eventArgs">The event args for the command.</param>
        private void LookupIncidentCountryCommandHandler(EventArgs<string> eventArgs)
        {
            var currentEvent = m_EventsBindingSource.Current as NctsEvent;

            if (currentEvent.IsBusinessObjectNull())
            {
                return;
            }

            var manager = UnityContainer.Resolve<ArrivalLookupManager>();
            Country country = manager.LookupCountry(eventArgs.Data, Resources.NctsIncidentEndorsementCountryLookupTitle, PersistenceController);

            if (!country.IsBusinessObjectNull())
            {
                currentEvent.EventIncident.EndorsementCountry = country;
            }
        }

        /// <summary>
        /// Occurs when the lookup event country command is executed.
        /// </summary>
        /// <param name="eventArgs">The event args for the command.</param>
        private void LookupEventCountryCommandHandler(EventArgs<string> eventArgs)
        {
            var currentEvent = m_EventsBindingSource.Current as NctsEvent;

            if (currentEvent.IsBusinessObjectNull())
            {
                return;
            }

            var manager = UnityContainer.Resolve<ArrivalLookupManager>();
            Country country = manager.LookupCountry(eventArgs.Data, Resources.NctsEventCountryLookupTitle, PersistenceController);

            if (!country.IsBusinessObjectNull())
            {
                currentEvent.Country = country;
            }
        }

        /// <summary>
        /// Occurs when the lookup arrival trader country command is executed.
        /// </summary>
        /// <param name="eventArgs">The event args for the command.</param>
        private void LookupTraderCountryCommandHandler(EventArgs<string> eventArgs)
        {
            var manager = UnityContainer.Resolve<ArrivalLookupManager>();
            Country country = manager.LookupCountry(eventArgs.Data, Resources.NctsArrivalDestinationTraderCountryLookupTitle, PersistenceController);

            if (!country.IsBusinessObjectNull())
            {
                m_Arrival.DestinationParty.Country = country;
            }
        }

        /// <summary>
        /// Occurs when the lookup arrival presentation office command is executed.
        /// </summary>
        /// <param name="eventArgs">The event args for the command.</param>
        private void LookupPresentationOfficeCommandHandler(EventArgs<string> eventArgs)
        {
            var manager = UnityContainer.Resolve<ArrivalLookupManager>();

            EuCustomsOffice customsOffice = manager.LookupEuCustomsOffice(eventArgs.Data, PersistenceController);
            if (!customsOffice.IsBusinessObjectNull())
            {
                m_Arrival.PresentationCustomsOffice = customsOffice;
            }
        }

        /// <summary>
        /// Occurs when the errors command is executed.
        /// </summary>
        /// <param name="obj">An object.</param>
        private void ErrorsCommandHandler(object obj)
        {
            if(ErrorsPresenter == null)
            {
                ErrorsPresenter = UnityContainer.Resolve<INctsArrivalErrorsPresenter>();
            }

            ErrorsPresenter.ShowDialog(m_Arrival);
        }

        /// <summary>
        /// Occurs when the print command is executed.
        /// </summary>
        /// <param name="obj">An object.</param>
        private void PrintCommandHandler(object obj)
        {
            MessageBoxService.AlertNotImplemented();
        }

        /// <summary>
        /// Occurs when the delete command is executed.
        /// </summary>
        /// <param name="obj">An object.</param>
        private void DeleteCommandHandler(object obj)
        {
            if (!ValidationDialogService.CheckAndNotify(m_Arrival.CanDeleteArrival(), Resources.NctsArrivalUnableToDeleteCaption))
            {
                return;
            }

            if (MessageBoxService.PromptDelete(Properties.Resources.NctsArrivalEntityToDelete) == PromptDeleteResult.Cancelled)
            {
                return;
            }

            PersistenceController.Behaviours.Detach(m_ValidationBehaviour);
            PersistenceController.Behaviours.Detach(m_ErrorMessageHandlerBehaviour);

            m_Arrival.Delete();

            if (!PersistenceController.SaveChanges(new FensaFen.Persistence.Entity[] { m_Arrival, m_Arrival.NctsMovement }))
            {
                PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
            PersistenceController.Behaviours.Attach(m_ErrorMessageHandlerBehaviour);
                return;
            }

            // Send an update for the Ncts Movement, to remove the link with the Ncts Arrival
            SendMessageService.Send(m_Arrival.NctsMovement, "process://process.nctsmovementupdated.nctsmovement");

            m_Deleting = true;
            EventAggregator.GetEvent<CloseViewEvent>().Publish(ArrivalView);
        }

        /// <summary>
        /// Occurs when the Send command is executed.
        /// </summary>
        /// <param name="obj">An object.</param>
        private void SendCommandHandler(object obj)
        {
            if (m_Arrival.ArrivalStatus == ArrivalStatus.ArrivalTransmitted(m_Arrival.PersistenceManager))
            {
                CustomDialogConfig config = new CustomDialogConfig
                {
                    WindowTitle = Resources.NctsArrivalEditorPresenterConfirmSendWhenDeclarationTransmittedCaption,
                    MainInstruction = Resources.NctsArrivalEditorPresenterConfirmSendWhenDeclarationTransmittedMessageText,
                    MessageText = Resources.NctsArrivalEditorPresenterConfirmSendWhenDeclarationTransmittedMainInstruction,
                    Buttons = new[] { new CustomDialogButton(0, "Send"), new CustomDialogButton(1, "Cancel") },
                    DefaultButtonId = 1
                };

                if (MessageBoxService.PromptCustom(config) == 1)
                {
                    return;
                }
            }

            if (!SaveAndSend())
            {
                return;
            }

            EventAggregator.GetEvent<CloseViewEvent>().Publish(ArrivalView);
        }

        /// <summary>
        /// Saves and sends the Ncts Arrival.
        /// </summary>
        /// <returns>True if the save and send was successful; otherwise, False.</returns>
        private bool SaveAndSend()
        {
            if (!DoSave())
            {
                return false;
            }

            SendNctsMessage();

            return true;
        }

        private void SendNctsMessage()
        {
            var messageClient = m_ServiceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>();

            // Grab the user entity
            IUserInformation userInformation = GetUserInformation();

            m_Arrival.DeleteErrors();

            try
            {
                messageClient.SendNctsArrival(m_DomainEntitiesProvider.MakeEntityIdentifier<INctsArrival>(m_Arrival.ArrivalID), userInformation);
            }
            catch(Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to send NCTS Arrival via CTC").Exception(e));
                throw;
            }
        }

        private IUserInformation GetUserInformation()
        {
            var userClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();
            try
            {
                return userClient.GetUserInformationById(m_UserInfoService.UserId);
            }
            catch(Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to get user information.").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Occurs when the save command is handled.
        /// </summary>
        /// <param name="obj">An object.</param>
        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        /// <summary>
        /// Perform the save.
        /// </summary>
        /// <returns>True if the save was successful; otherwise, False.</returns>
        private bool DoSave()
        {
            if (!ArrivalView.Validate())
            {
                return false;
            }

            m_Arrival.BeforeSave();

            if (!PersistenceController.SaveChanges())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks for changes and asks the user to save them if needed.
        /// </summary>
        /// <param name="cancel">Set to True if the closing of the view should be cancelled.</param>
        public void HostClosing(ref bool cancel)
        {
            if (!m_Deleting)
            {
                cancel = CheckForChanges();
            }
        }

        private bool CheckForChanges()
        {
            if (PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        return true;

                    case PromptSaveResult.Yes:
                        if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_Arrival))
                        {
                            return true;
                        }

                        return !DoSave();
                    case PromptSaveResult.No:
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Occurs when the view is closed.
        /// </summary>
        public void HostClosed()
        {
            Dispose();
        }

        #region IDisposable Members

        /// <summary>
        /// Releases all of the unmanaged and managed resources held by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources held by this instance, and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">True to release managed resources as well; otherwise, only unmanaged resources are released.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (ArrivalView.ValidationNotification != null)
                    {
                        SettingsService.SetValue("settings://lastNctsArrivalMessageFilter", ArrivalView.ValidationNotification.Filter);
                        SettingsService.SetValue("settings://lastNctsArrivalMessageWindowSize", ArrivalView.ValidationNotification.Size);

                        ArrivalView.ValidationNotification.HostClosed();
                    }

                    if (m_BackgroundValidator != null)
                    {
                        m_BackgroundValidator.UnbindEvents();
                        m_BackgroundValidator.CancelValidationAsync(m_Arrival, m_Arrival);
                        m_BackgroundValidator = null;
                    }

                    if (m_Arrival != null)
                    {
                        m_Arrival.UnbindEvents();
                    }

                    if (EventsListPresenter != null)
                    {
                        EventsListPresenter.HostClosed();
                        EventsListPresenter = null;
                    }

                    if (SealsListPresenter != null)
                    {
                        SealsListPresenter.HostClosed();
                        SealsListPresenter = null;
                    }

                    if (ContainersListPresenter != null)
                    {
                        ContainersListPresenter.HostClosed();
                        ContainersListPresenter = null;
                    }

                    if (m_EventsBindingSource != null)
                    {
                        m_EventsBindingSource.Dispose();
                        m_EventsBindingSource = null;
                    }

                    m_ValidationBehaviour = null;
            m_ErrorMessageHandlerBehaviour = null;
            
                    m_Arrival = null;

                    if (PersistenceController != null)
                    {
                        PersistenceController.Dispose();
                        PersistenceController = null;
                    }

                    if (SaveCommand != null)
                    {
                        SaveCommand.Dispose();
                        SaveCommand = null;
                    }

                    if (SendCommand != null)
                    {
                        SendCommand.Dispose();
                        SendCommand = null;
                    }

                    if (DeleteCommand != null)
                    {
                        DeleteCommand.Dispose();
                        DeleteCommand = null;
                    }

                    if (ErrorsCommand != null)
                    {
                        ErrorsCommand.Dispose();
                        ErrorsCommand = null;
                    }

                    if (PrintCommand != null)
                    {
                        PrintCommand.Dispose();
                        PrintCommand = null;
                    }

                    if (LookupAccountCommand != null)
                    {
                        LookupAccountCommand.Dispose();
                        LookupAccountCommand = null;
                    }

                    if (LookupTraderTinCommand != null)
                    {
                        LookupTraderTinCommand.Dispose();
                        LookupTraderTinCommand = null;
                    }

                    if (LookupTraderNameCommand != null)
                    {
                        LookupTraderNameCommand.Dispose();
                        LookupTraderNameCommand = null;
                    }

                    if (LookupTraderCountryCommand != null)
                    {
                        LookupTraderCountryCommand.Dispose();
                        LookupTraderCountryCommand = null;
                    }

                    if (LookupPresentationOfficeCommand != null)
                    {
                        LookupPresentationOfficeCommand.Dispose();
                        LookupPresentationOfficeCommand = null;
                    }

                    if (LookupEventCountryCommand != null)
                    {
                        LookupEventCountryCommand.Dispose();
                        LookupEventCountryCommand = null;
                    }

                    if (LookupIncidentCountryCommand != null)
                    {
                        LookupIncidentCountryCommand.Dispose();
                        LookupIncidentCountryCommand = null;
                    }

                    if (LookupTranshipmentCountryCommand != null)
                    {
                        LookupTranshipmentCountryCommand.Dispose();
                        LookupTranshipmentCountryCommand = null;
                    }

                    if (LookupTranshipmentTransportCountryCommand != null)
                    {
                        LookupTranshipmentTransportCountryCommand.Dispose();
                        LookupTranshipmentTransportCountryCommand = null;
                    }
                }

                m_Disposed = true;
            }
        }

        #endregion
    }
}
