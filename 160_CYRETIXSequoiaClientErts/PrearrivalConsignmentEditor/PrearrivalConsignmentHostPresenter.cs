/*
 * Hosts the editor for one pre-arrival consignment record. It either creates a new basic record
 * synchronously or loads an existing one by key through an asynchronous fetch. Both paths then
 * build commands, a one-item binding source, the host view and a child page presenter resolved
 * from the container. View mode is worked out from the consignment category and inventory status
 * and pushed to both the host and the child. Saving runs view validation, business validation, a
 * flight-date prompt and persistence in that order, and sending may also update central inventory.
 * CreateNewEntity or OpenEntity must run before any command or save, because the record and the
 * commands stay null until SetupPresenter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using FensaFen.Common;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using CYRETIX.Sequoia.Client.Erts.Events;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Constants;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using Resources = CYRETIX.Sequoia.Client.Erts.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Erts.PrearrivalConsignmentEditor
    {
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using ErtsValidation = CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation;
    /// <summary>
    /// The view passed to the constructor is cast to IBaseAsynchronousDataView for the base class,
    /// so it must implement that interface as well as IConsignmentEditorHostView.
    /// </summary>
    public class PrearrivalConsignmentHostPresenter : BaseAsynchronousDataViewPresenter, IErtsPrearrivalConsignmentEditorHostPresenter
        {
        #region Fields

        /// <summary>
        /// Used only to build the entity identifiers published by the job costing and collection
        /// note handlers.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Chooses the branch in SetViewMode; it comes from the caller in CreateNewEntity and from
        /// the consignment category in OnDataRetrieved.
        /// </summary>
        private ErtsInventoryType m_ErtsInventoryType;
        /// <summary>
        /// The single record under edit; it is null until CreateNewEntity or OnDataRetrieved
        /// assigns it, and most handlers dereference it without a check.
        /// </summary>
        private ErtsInventory m_RecordBeingEdited;
        /// <summary>
        /// Wraps a one-element list holding the record, and the same instance is given to both the
        /// host view and the child page presenter so they bind one shared current item.
        /// </summary>
        private BindingSource m_MainBindingSource;
        private IConsignmentEditorPagePresenter m_PrearrivalEditorPresenter;
        /// <summary>
        /// Set by CheckFlightDateRequirements when the user declines arrival; it makes SendAndSave
        /// stop after persisting, skipping the central inventory update. It is reset to false at
        /// the start of every flight-date check.
        /// </summary>
        private bool m_SaveOnly;
        /// <summary>
        /// Kept so HostClosed can remove the deletion subscription made in Initialise.
        /// </summary>
        private SubscriptionToken m_ObjectDeletedEventToken;
        /// <summary>
        /// True only while HostClosing runs its change check, or after it lets the close proceed;
        /// while set, ValidateMasterCheckDigit accepts any value without prompting.
        /// </summary>
        private bool m_FormClosing;
        /// <summary>
        /// Built by OpenEntity and reused by every FetchData call, so a refetch reloads the same
        /// key.
        /// </summary>
        private RdbQuery m_Query;
        /// <summary>
        /// Fixed for the presenter's lifetime and passed with each fetch; OnFetchFailed ignores
        /// failures that carry a different marker.
        /// </summary>
        private Guid m_SyncId = Guid.NewGuid();
        /// <summary>
        /// Queried each time SetupPresenter runs, to decide whether the job costing option is
        /// hidden.
        /// </summary>
        readonly ILicenceServiceClient m_LicenceService;
        #endregion

        #region Construction and Setup
        public PrearrivalConsignmentHostPresenter(IUnityContainer container, 
            IConsignmentEditorHostView view, 
            IPersistenceControllerService persistenceControllerService,
            IListConverterService listConverterService,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            ISendMessageService sendMessageService,
            IValidationDialogService validateBusinessObjectDialogService,
            IClientQuanebexMessageProcessingService clientQuanebexMessageProcessingService,
            IDomainEntitiesProvider domainEntitiesProvider,
            ILicenceServiceClient licenceService)
            : base((IBaseAsynchronousDataView)view, container)
            {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // This presenter creates its own persistence controller; HasChanges, SaveChanges and
            // the fetches all use it, and HostClosed disposes it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            View = view;
            ListConverterService = listConverterService;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            ValidateBusinessObjectDialogService = validateBusinessObjectDialogService;
            ClientQuanebexMessageProcessingService = clientQuanebexMessageProcessingService;
            m_LicenceService = licenceService;
            Initialise();
            }

        private void Initialise()
            {
            // Links the view back to this presenter before anything else is set up.
            View.Presenter = this;
            // The subscription starts in the constructor, before any record exists, so a deletion
            // event can arrive while m_RecordBeingEdited is still null.
            m_ObjectDeletedEventToken = EventAggregator.GetEvent<ObjectDeletedEvent<ErtsInventory>>().Subscribe(OnObjectDeleted);
            }

        /// <summary>
        /// Closes this editor when the deleted ErtsInventory is the record being edited; other
        /// objects and other records are ignored.
        /// </summary>
        void OnObjectDeleted(object obj)
            {
            var dr = obj as ErtsInventory;
            if (dr == null || !BusinessObjectFunctions.AreRecordsTheSame(dr, m_RecordBeingEdited))
                {
                return;
                }
            this.EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }

        void OpenJobCostingCommandHandler(object obj)
            {
            // A record still in AwaitingCreation status gets a warning instead of opening job
            // costing; otherwise an identifier built from ErtsInventoryID is published.
            if (m_RecordBeingEdited.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(m_RecordBeingEdited.PersistenceManager))
                {
                MessageBoxService.Alert(Resources.CannotOpenJobCostingCaption,
                    Resources.CannotOpenJobCostingMessage,
                    Resources.CannotOpenJobCostingExplanation, DialogIcon.Warning);
                return;
                }
            EventAggregator.GetEvent<OpenJobCostingEditorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(m_RecordBeingEdited.ErtsInventoryID));
            }

        private void OpenCollectionNoteSelectorCommandHandler(object obj)
            {
            // The same AwaitingCreation guard as the job costing handler applies before a
            // collection note selector can be opened.
            if (m_RecordBeingEdited.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(m_RecordBeingEdited.PersistenceManager))
                {
                MessageBoxService.Alert(Resources.CannotOpenCollectionNoteCaption,
                    Resources.CannotOpenCollectionNoteMessage,
                    Resources.CannotOpenCollectionNoteExplanation, DialogIcon.Warning);
                return;
                }
            EventAggregator.GetEvent<OpenCollectionNoteSelectorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(m_RecordBeingEdited.ErtsInventoryID));
            }

        #endregion

        #region Properties

        /// <summary>
        /// The commands are assigned in CreateCommands during SetupPresenter; before that, or if no
        /// command factory resolves, they remain null.
        /// </summary>
        public ICommand SendCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand OpenCollectionNoteSelectorCommand { get; set; }
        public ICommand OpenJobCostingCommand { get; set; }
        public ICommand NewCommand { get; private set; }
        public IConsignmentEditorHostView View { get; private set; }
        /// <summary>
        /// Holds the last mode passed to SetViewMode(ErtsConsignmentViewMode).
        /// </summary>
        public ErtsConsignmentViewMode ErtsConsignmentViewMode { get; private set; }


        protected IUnityContainer Container { get; set; }
        protected IListConverterService ListConverterService { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IEventAggregator EventAggregator { get; set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected IValidationDialogService ValidateBusinessObjectDialogService { get; set; }
        protected IClientQuanebexMessageProcessingService ClientQuanebexMessageProcessingService { get; set; }
        /// <summary>
        /// Not set by the constructor; LogError resolves it on first use.
        /// </summary>
        protected ILoggerFacade Logger { get; set; }
        #endregion

        #region Methods

        #region Create/Open Prearrival Entity
        public void CreateNewEntity(ErtsInventoryType ertsInventoryType)
            {
            // Only PreArrivalBasic may be created here; any other type throws before any record is
            // made.
            if (ertsInventoryType != ErtsInventoryType.PreArrivalBasic)
                {
                throw new InvalidOperationException();
                }
            m_ErtsInventoryType = ertsInventoryType;
            // The record is created synchronously, so unlike OpenEntity no fetch runs and the busy
            // flag is never touched.
            m_RecordBeingEdited = PersistenceController.CreateEntity(pm => ErtsInventory.CreatePreArrivalBasicRecord(pm));
            SetupPresenter();
            SetViewMode();
            }

        public void OpenEntity(ErtsInventory ertsInventory)
            {
            // The entity passed in only supplies the key; the full record replaces it when
            // OnDataRetrieved runs.
            m_Query = RdbLibrary.GenericQueries.GetEntityByKey<ErtsInventory>(ertsInventory);
            // The caption is set from the passed entity so the form has a title while the
            // asynchronous fetch is still running.
            SetFormCaption(ertsInventory);
            FetchData();
            }
        #endregion

        #region FetchDataAsync
        public override void FetchData()
            {
            // The busy flag is cleared at the end of OnDataRetrieved; the failure path shows an
            // error state instead.
            View.IsBusy = true;
            PersistenceController.FetchEntitiesAsync(m_Query, m_SyncId, OnDataRetrieved, OnFetchFailed);
            }

        private void OnDataRetrieved(System.Collections.IList entities, Guid syncId)
            {
            // First() throws when the fetch returns no rows, so at least one entity is expected
            // for the key.
            m_RecordBeingEdited = entities.Cast<ErtsInventory>().First();
            // For a null business object, setup is skipped and the view stays busy.
            if (m_RecordBeingEdited.IsBusinessObjectNull()) return;
            // When a record is opened the caller gives no type, so it is derived from the
            // consignment category.
            m_ErtsInventoryType = GetPreArrivalType(m_RecordBeingEdited);
            SetupPresenter();
            SetViewMode();
            View.IsBusy = false;
            }

        private void OnFetchFailed(Exception error, Guid marker)
            {
            // Failures tagged with another sync id are dropped without changing the view or
            // logging.
            if (marker != m_SyncId)
                {
                return;
                }
            View.ErrorMessage = error.Message;
            View.ErrorCode = ErrorCodes.ErtsConsignmentOpenErrorCode;
            View.ActivityName = Resources.FailureActivityName;
            View.IsError = true;
            LogError(error);
            }
        #endregion

        #region Logging
        private void LogError(Exception error)
            {
            // The logger is resolved once through SafeResolve, and later errors reuse it.
            if (Logger == null)
                {
                Logger = Container.SafeResolve<ILoggerFacade>();
                }
            Logger.Log(error.Message, Category.Exception, Priority.High);
            }
        #endregion

        #region View Mode Setup
        void SetViewMode()
            {
            // PreArrivalBasic and PreArrivalHouse have their own branches; any other type,
            // including PreArrivalMaster, falls to the master branch.
            switch (m_ErtsInventoryType)
                {
                case ErtsInventoryType.PreArrivalBasic:
                    SetViewModeForBasic();
                    break;
                case ErtsInventoryType.PreArrivalHouse:
                    SetViewModeForHouse();
                    break;
                default:
                    SetViewModeForMaster();
                    break;
                }
            }

        void SetViewModeForBasic()
            {
            // Example: a basic record whose status is TransmissionFailed counts as not
            // transmitted, so it gets the Creating mode rather than Created.
            SetViewMode(IsRecordTransmitted() ? ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreated : ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreating);
            }

        void SetViewModeForHouse()
            {
            // House mode ignores status; only whether the parent inventory is the null business
            // object matters, and a missing parent gives the orphaned mode.
            SetViewMode(m_RecordBeingEdited.ParentErtsInventory.IsBusinessObjectNull() ? ErtsConsignmentViewMode.OrphanedPrearrivalHouseConsignmentCreated : ErtsConsignmentViewMode.PrearrivalHouseConsignmentCreated);
            }

        void SetViewModeForMaster()
            {
            // An untransmitted master record gets the consolidation-creating mode.
            SetViewMode(IsRecordTransmitted() ? ErtsConsignmentViewMode.PrearrivalMasterConsignmentCreated : ErtsConsignmentViewMode.PrearrivalMasterConsolidationCreating);
            }

        public void SetViewMode(ErtsConsignmentViewMode viewModeToSet)
            {
            ErtsConsignmentViewMode = viewModeToSet;
            View.SetViewMode(viewModeToSet);
            // The child presenter must already exist, which holds because SetupPresenter, and with
            // it SetupConsignmentView, runs before every SetViewMode call in this class.
            m_PrearrivalEditorPresenter.SetViewMode(viewModeToSet);
            }

        private bool IsRecordTransmitted()
            {
            // Transmitted means the status is set and is none of InventoryError, AwaitingCreation
            // or TransmissionFailed; every other status counts as transmitted.
            return !m_RecordBeingEdited.ErtsInventoryStatus.IsBusinessObjectNull() &&
                    m_RecordBeingEdited.ErtsInventoryStatus != ErtsInventoryStatusDataRow.InventoryError(m_RecordBeingEdited.PersistenceManager) &&
                    m_RecordBeingEdited.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingCreation(m_RecordBeingEdited.PersistenceManager) &&
                    m_RecordBeingEdited.ErtsInventoryStatus != ErtsInventoryStatusDataRow.TransmissionFailed(m_RecordBeingEdited.PersistenceManager);
            }
        #endregion

        private static ErtsInventoryType GetPreArrivalType(ErtsInventory inventory)
            {
            // Basic and House categories map to their own types; any other category, including an
            // unset one, maps to PreArrivalMaster.
            return (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(inventory.PersistenceManager)) ? ErtsInventoryType.PreArrivalBasic : ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(inventory.PersistenceManager)) ? ErtsInventoryType.PreArrivalHouse : ErtsInventoryType.PreArrivalMaster);

            }

        void SetupPresenter()
            {            
            // The order matters: the binding source exists before the host and child views receive
            // it, and the property-changed handler is attached only after the child presenter
            // exists, because the handler calls SetViewMode, which reaches the child.
            CreateCommands();
            // A one-item list makes the record the binding source's current item.
            List<ErtsInventory> store = new List<ErtsInventory> { m_RecordBeingEdited };
            m_MainBindingSource = new BindingSource {DataSource = store};
            ToggleJobCostingOption();
            SetHostView();
            SetupConsignmentView();            
            // The handler is attached on every SetupPresenter call and is never detached in the
            // code shown.
            m_RecordBeingEdited.PropertyChanged += RecordBeingEditedPropertyChanged;
            RaiseCanExecuteChangedEvents();
            }

        private void ToggleJobCostingOption()
            {
            // The module name is compared without regard to case; when "Job Costing" is absent the
            // option is hidden, and nothing here ever shows it again.
            if (!m_LicenceService.GetLicence().ModuleNames.Any(x => x.Equals("Job Costing", StringComparison.InvariantCultureIgnoreCase)))
                {
                View.ShowJobCostingEditorOption(false);
                }
            }

        private void RecordBeingEditedPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
            // Only changes to category or status can switch the mode: a basic category gives the
            // basic creating mode, a master category gives the master consolidation mode, and a
            // house category leaves the mode unchanged.
            if(e.PropertyName == EntityPropertyDescriptors.ErtsInventory.ConsignmentCategory.Name
                || e.PropertyName == EntityPropertyDescriptors.ErtsInventory.ErtsInventoryStatus.Name)
                {
                if(m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(m_RecordBeingEdited.PersistenceManager))
                    {
                    SetViewMode(ErtsConsignmentViewMode.PrearrivalBasicConsignmentCreating);
                    }
                else if(m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(m_RecordBeingEdited.PersistenceManager))
                    {
                    SetViewMode(ErtsConsignmentViewMode.PrearrivalMasterConsolidationCreating);
                    }
                }
            // Command availability is refreshed after any property change, not just category or
            // status.
            RaiseCanExecuteChangedEvents();
            }


        void SetupConsignmentView()
            {
            // The child is resolved by named registration, then given the shared binding source
            // and this presenter's persistence controller so both edit the same record and save
            // through one controller.
            m_PrearrivalEditorPresenter = Container.Resolve<IConsignmentEditorPagePresenter>("presenter://ertsConsignmentEditorPresenter");
            m_PrearrivalEditorPresenter.SetMainBindingSource(m_MainBindingSource);
            m_PrearrivalEditorPresenter.SetupPresenter(PersistenceController);
            View.AddViewToNewTab(m_PrearrivalEditorPresenter.View, m_PrearrivalEditorPresenter.PageCaption);
            }

        private void SetHostView()
            {
            View.SetBindingSource(m_MainBindingSource);
            View.BindControlCommands();
            // The logged-in user's ERTS badges are fetched synchronously, and the Badge of each
            // row fills the shed list.
            var query = RdbLibrary.BadgeQueries.GetAllErtsBadgeCodesForUserQuery(PersistenceController.LoggedInUser);
            List<Badge> badges = PersistenceController.FetchEntities<ErtsBadgeView>(query).Select(badge => badge.Badge).ToList();
            View.SetupShedList(badges);
            SetFormCaption(m_RecordBeingEdited);
            }

        void SetFormCaption(ErtsInventory recordBeingEdited)
            {
            if (recordBeingEdited.IsBusinessObjectNull()) return;
            // Example: a saved master record with prefix 125, master 12345678 and house H1 gives
            // the PrearrivalCaption text followed by " Master : 125-12345678 - H1".
            StringBuilder caption = new StringBuilder(Resources.PrearrivalCaption);
            caption.Append(" ");
            if (recordBeingEdited.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(recordBeingEdited.PersistenceManager))
                {
                caption.Append("Basic");
                }
            else if (recordBeingEdited.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(recordBeingEdited.PersistenceManager))
                {
                caption.Append("Master");
                }
            else if (recordBeingEdited.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(recordBeingEdited.PersistenceManager))
                {
                caption.Append("House");
                }

            // A newly added row shows only the category, because its waybill fields are not yet
            // filled.
            if (recordBeingEdited.RowState != System.Data.DataRowState.Added)
                {
                caption.AppendFormat(" : {0}-{1}", recordBeingEdited.AirWaybillPrefix, recordBeingEdited.AirWaybillMaster);
                if (!string.IsNullOrEmpty(recordBeingEdited.AirWaybillHouse))
                    {
                        caption.AppendFormat(" - {0}", recordBeingEdited.AirWaybillHouse);
                    }
                }
            View.SetFormCaption(caption.ToString());
            }


        public void HostClosing(ref bool cancel)
            {
            // The flag is set before the change check, so master check-digit validation during the
            // prompt passes silently; if the close is cancelled the flag is cleared again.
            m_FormClosing = true;
            cancel = CheckForChanges();
            if(cancel)
                {
                m_FormClosing = false;
                }
            }

        public void HostClosed()
            {
            // The child presenter is absent if setup never ran, for example when a fetch failed.
            if(m_PrearrivalEditorPresenter != null)
                {
                m_PrearrivalEditorPresenter.HostClosed();
                }
            EventAggregator.GetEvent<ObjectDeletedEvent<ErtsInventory>>().Unsubscribe(m_ObjectDeletedEventToken);
            // After disposal the presenter cannot fetch or save.
            PersistenceController.Dispose();
            }

        bool CheckForChanges()
            {       
            // The return value becomes HostClosing's cancel flag. No pending changes gives false,
            // and a missing authorisation service gives true.
            if(PersistenceController.HasChanges)
                {
                var authorisationService = Container.SafeResolve<IAuthorisationService>();
                if (authorisationService == null)
                    {
                    return true;
                    }
                PromptSaveResult saveResult;
                // A transmitted record gets a save prompt; otherwise a send prompt is shown, and
                // choosing Send without authorisation for SendCommand's action is downgraded to
                // DontSave.
                if(m_RecordBeingEdited.DataTransmitted)
                    {
                    saveResult = MessageBoxService.PromptSave();
                    }
                else
                    {
                    PromptSendResult saveAndSendResult = MessageBoxService.PromptSend();
                    if ((saveAndSendResult == PromptSendResult.Send)
                        && (!authorisationService.IsAuthorised(SendCommand.ActionUri, null)))
                        {
                        saveResult = PromptSaveResult.DontSave;
                        }
                    else
                        {
                        // The cast relies on PromptSendResult values lining up with
                        // PromptSaveResult values.
                        saveResult = (PromptSaveResult)saveAndSendResult;
                        }                    
                    }
                // DontSave returns true; Save returns the negation of SendAndSave, so a failed
                // save keeps the form open; any other result returns false.
                switch (saveResult)
                    {
	                    case PromptSaveResult.DontSave:
                            return true;
                        case PromptSaveResult.Save:
                            return !SendAndSave();
                        default:
                            return false;
                    }
                }
            return false;
            }

        private bool SendAndSave()
            {
            // Returns false if DoSave stops at any step.
            if (DoSave())
                {
                // No central update follows save-only mode, or a PrearrivalCreated record with no
                // flight date; both cases count as success.
                if ((m_SaveOnly) || ((m_RecordBeingEdited.ErtsInventoryStatus == ErtsInventoryStatusDataRow.PrearrivalCreated(m_RecordBeingEdited.PersistenceManager))
                    && (!m_RecordBeingEdited.FlightDate.HasValue)))
                    {
                    return true;
                    }
                try
                    {
                    // By this point the changes are already persisted, so if this update fails the
                    // method returns false after showing the exception message, with the save
                    // still in place.
                    ClientQuanebexMessageProcessingService.UpdateCentralInventory(m_RecordBeingEdited.ErtsInventoryID);
                    }
                catch (Exception exception)
                    {
                    MessageBoxService.PromptCustom(
                                new CustomDialogConfig
                                    {
                                        MainIcon = DialogIcon.Warning,
                                        WindowTitle = Resources.ErtsSendFailedCaption,
                                        MainInstruction = Resources.ErtsSendFailedMessage,
                                        MessageText = Resources.ErtsSendFailedText,
                                        FooterText = exception.Message,
                                        Buttons = new[] {new CustomDialogButton(0, Resources.OkCaption)}
                                    });
                    return false;
                    }
                return true;
                }
            return false;
            }

        bool CheckFlightDateRequirements()
            {
            m_SaveOnly = false;
            // The user is prompted only when the flight date falls on today's local date; no
            // flight date, or any other date, passes straight through. Example: a flight dated
            // yesterday gives no prompt and returns true.
            if (m_RecordBeingEdited.FlightDate.HasValue)
                {
                if (m_RecordBeingEdited.FlightDate.Value.Date == DateTime.Now.Date)
                    {
                    var promptResult = MessageBoxService.PromptQuestion(Resources.PrearrivalCaption,
                                                                        Resources.PrearrivalConsignmentEditorArrivePrearrivalPrompt,
                                                                        null, true);
                    switch (promptResult)
                        {                        
                    case PromptQuestionResult.Yes:
                        // Answering Yes marks the record as arrived before persistence, so the
                        // arrival is written in the same save.
                        m_RecordBeingEdited.ArrivePreArrival();
                        return true;
                    case PromptQuestionResult.No:
                        m_SaveOnly = true;
                        return true;
                    // Any answer other than Yes or No aborts the whole save.
                    default:
                        return false;
                        }
                    }
                }
            return true;
            }

        bool DoSave()
            {
            // Each step stops the pipeline at its first failure, and persistence runs only after
            // every check passes.
            if(!View.Validate())
                {
                return false;
                }
            if (!ValidatePrearrival())
                {
                return false;
                }
            if(!CheckFlightDateRequirements())
                {
                return false;
                }
            if (!PersistenceController.SaveChanges())
                {
                return false;
                }
            // Command state is refreshed only after a successful save.
            RaiseCanExecuteChangedEvents();
            return true;
            }

        bool ValidatePrearrival()
            {
            // The NPX master check runs only after business validation passes, and the user can
            // accept a mismatch by answering Yes.
            bool validationResult = ValidateBusinessObjectDialogService.CheckAndNotify(m_RecordBeingEdited.ValidateThis());
            if(validationResult && !m_RecordBeingEdited.ValidateNpxMasterConsignment())
                {
                return MessageBoxService.PromptQuestion(Resources.ErtsConsignmentCaption, Resources.HouseNpxMismatchMessage, Resources.HouseNpxMismatchText) ==
                       PromptQuestionResult.Yes;
                }
            return validationResult;
            }

        void CreateCommands()
            {
            // Without a command factory nothing is assigned, so the commands keep their earlier
            // values, or stay null on the first call.
            var commandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if(commandFactory == null)
                {
                return;
                }
            // Send and Delete can always execute, and both carry action URIs; CheckForChanges
            // passes SendCommand's URI to the authorisation service.
            SendCommand =  commandFactory.CreateDelegateCommand<ErtsInventory>(SendCommandHandler, ertsInventory => true, "action://erts/ertsEditor/sendPreArrivalConsignment");
            DeleteCommand =  commandFactory.CreateDelegateCommand<ErtsInventory>(DeleteCommandHandler, ertsInventory => true, "action://erts/ertsEditor/deletePreArrivalConsignment");
            NewCommand =  commandFactory.CreateDelegateCommand<object>(NewCommandHandler, "action://erts/ertsEditor/createPreArrivalConsignment");
            // The two open commands get no action URI and no can-execute predicate.
            OpenCollectionNoteSelectorCommand = commandFactory.CreateDelegateCommand<object>(OpenCollectionNoteSelectorCommandHandler);
            OpenJobCostingCommand = commandFactory.CreateDelegateCommand<object>(OpenJobCostingCommandHandler);
            }

        private void NewCommandHandler(object args)
            {
            // New always requests a basic pre-arrival consignment, whatever type is being edited.
            EventAggregator.GetEvent<NewErtsConsignmentEvent>().Publish(ErtsInventoryType.PreArrivalBasic);
            }

        private void DeleteCommandHandler(ErtsInventory ertsInventory)
            {
            // The resolved delete controller receives the command's argument, not
            // m_RecordBeingEdited directly.
            var editor = Container.Resolve<IDeleteErtsController>();
            if(editor != null)
                {
                editor.DeleteErtsConsignment(ertsInventory);
                }
            }


        private void SendCommandHandler(ErtsInventory ertsInventory)
            {
            // The editor closes only when both the save and any central update succeed.
            if (SendAndSave())
                {
                EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
            }

        /// <summary>
        /// Both casts assume the factory returned the concrete DelegateCommand&lt;ErtsInventory&gt;
        /// type.
        /// </summary>
        void RaiseCanExecuteChangedEvents()
            {
            ((CYRETIX.Sequoia.Composite.WinForms.Commands.DelegateCommand<ErtsInventory>)SendCommand).RaiseCanExecuteChanged();
            ((CYRETIX.Sequoia.Composite.WinForms.Commands.DelegateCommand<ErtsInventory>)DeleteCommand).RaiseCanExecuteChanged();
            }

        #endregion

        public bool ValidateMasterCheckDigit(string master)
            {
            // The method returns true, meaning accept, without prompting when there is no record,
            // while closing, when the value is not 12 characters long, when the status is not
            // AwaitingCreation, or when the checksum passes.
            if(m_RecordBeingEdited.IsBusinessObjectNull())
                {
                return true;
                }
            if (m_FormClosing || master.Length != 12)
                {
                return true;
                }
            if(m_RecordBeingEdited.ErtsInventoryStatus!=ErtsInventoryStatusDataRow.AwaitingCreation(m_RecordBeingEdited.PersistenceManager) )
                {
                return true;
                }
            // The first four characters are dropped and the remaining eight go to the checksum
            // rule.
            if (ErtsValidation.WaybillCheckSumRule.ValidateMasterNumber(master.Substring(4)))
                {
                return true;
                }
            var promptResult = MessageBoxService.PromptQuestion(Resources.ConsignmentEditorPresenterCheckDigitValidationMessageCaption, Resources.ConsignmentEditorPresenterNotifyCheckDigitValidationFailedMessage, Resources.ConsignmentEditorPresenterNotifyCheckDigitValidationFailedText);
            // On a checksum failure the user may still accept the number by answering Yes.
            return (promptResult == PromptQuestionResult.Yes);
            }

        public bool SaveChanges()
            {
            // The public save runs only the validation and persistence pipeline; it neither
            // updates central inventory nor closes the view.
            return DoSave();
            }
        }
    }
