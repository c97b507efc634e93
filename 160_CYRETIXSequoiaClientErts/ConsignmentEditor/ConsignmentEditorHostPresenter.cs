/*
 * Runs the editor window for one ErtsInventory consignment. It either fetches an existing record
 * by key or creates a new Basic or Master record, then builds the page presenters, sidebar nodes,
 * bound controls and commands around that record. The view mode comes from the record's category,
 * or for intershed transfers from its pre-arrival category, and is pushed to the button
 * controller, the view and every page presenter. Save, Send, Delete, Finalise, Collection Note and
 * Job Costing run through commands that share m_RecordBeingEdited and m_ButtonController. Server
 * subscription messages and aggregator events cause a refetch guarded by m_SyncId, or close the
 * view, and HostClosed releases every subscription and disposes the persistence controller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using CYRETIX.Sequoia.Client.Erts.Constants;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using DevExpress.XtraGrid.Columns;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Client.Erts.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

using CYRETIX.Sequoia.Client.Interface.Events;
using CloseViewEvent = CYRETIX.Sequoia.Client.Interface.Events.CloseViewEvent;
using BindingSource = System.Windows.Forms.BindingSource;
using CYRETIX.Sequoia.Client.Erts.FinalisationConfirmation;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Erts.DuplicateAwb;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Client.Interface.Views;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using ErtsValidation = CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation;



namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    /// <summary>
    /// Apart from the constructor, members expect m_RecordBeingEdited to have been set, either by
    /// the fetch that OpenEntity starts or by CreateNewEntity. They also expect SetupPresenter to
    /// have created the button controller, the commands and the page presenters.
    /// </summary>
    internal class ConsignmentEditorHostPresenter : BaseAsynchronousDataViewPresenter, IConsignmentEditorHostPresenter
    {
        #region Private Fields

        /// <summary>
        /// This is the single record the editor shows. OnRefreshData replaces it with a freshly
        /// fetched instance, so handlers must read the field when they run and not keep an earlier
        /// reference.
        /// </summary>
        private ErtsInventory m_RecordBeingEdited;
        /// <summary>
        /// Supplies the CanExecute predicates for Send, Delete and Save. It is created anew in
        /// SetupPresenter, told the view mode in SetViewMode, and locked around a save in DoSave.
        /// </summary>
        private ButtonStateController m_ButtonController;
        /// <summary>
        /// Holds the SDC code captured when the record was loaded. At save time it is compared with
        /// the record's current SdcCode to decide whether release notes must be removed.
        /// </summary>
        private SdcCode m_CurrentSdcCode;
        /// <summary>
        /// Stays true only while HostClosing is checking for changes, so that
        /// ValidateMasterCheckDigit accepts a value without prompting during that check.
        /// </summary>
        private bool m_FormClosing;
        /// <summary>
        /// Wraps the edited record for data binding and is shared with every page presenter.
        /// OnRefreshData calls ResetBindings on it so controls re-read the values.
        /// </summary>
        private BindingSource m_MainBindingSource;
        /// <summary>
        /// Token from the ObjectDeletedEvent subscription made in Initialise. HostClosed uses it to
        /// unsubscribe.
        /// </summary>
        private SubscriptionToken m_ObjectDeletedEventToken;
        /// <summary>
        /// Holds the tab page presenters, sorted by PageOrder. SetViewMode and HostClosed fan out
        /// to each of them, so this field must be filled before the first SetViewMode call.
        /// </summary>
        private IConsignmentEditorPagePresenter[] m_SubordinatePresenters;
        /// <summary>
        /// Marks the most recent asynchronous fetch. Fetch callbacks that carry a different marker
        /// are ignored, so a slow earlier fetch cannot overwrite the result of a later one.
        /// </summary>
        private Guid m_SyncId;
        /// <summary>
        /// Set by OpenEntity and reused by FetchData, so a later FetchData call repeats the same
        /// by-key query.
        /// </summary>
        private RdbQuery m_Query;
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private SubscriptionServiceToken m_ReceiptCreatedSubscriptionToken;
        /// <summary>
        /// Holds the ids of the record, its parent and its grandparent, whichever exist. Receipt
        /// and status messages about any other id are ignored. SetupBindingSource fills it.
        /// </summary>
        private Guid[] m_ConsignmentRelatedIds;
        /// <summary>
        /// A split that DeleteSplit was asked to remove before the record had loaded.
        /// OnDataRetrieved applies it once the record is available.
        /// </summary>
        private ErtsInventory m_SplitToDeleteOnOpen;
        private SubscriptionServiceToken m_StatusChangedSubscriptionToken;
        private SubscriptionServiceToken m_QuanebexRecordUnFinalisedSubscriptionToken;
        private SubscriptionServiceToken m_QuanebexRecordFinalisedSubscriptionToken;
        /// <summary>
        /// Sidebar nodes resolved in LoadNodes. ReportGeneratedHandler refreshes every one of them.
        /// </summary>
        private IEnumerable<IQuanebexEditorNode> m_QuanebexEditorNodes;
        /// <summary>
        /// Cache behind the EntityLinkingServiceClient property, filled on first use.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUserInfoService m_UserInformationService;
        private readonly ILicenceServiceClient m_LicenceService;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsignmentEditorHostPresenter"/> class.
        /// </summary>
        /// <param name="container">The current container.</param>
        /// <param name="view">The view.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="persistenceControllerService">The persistence controller service.</param>
        /// <param name="listConverterService">The list converter service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="sendMessageService">The send message service.</param>
        /// <param name="validateBusinessObjectDialogService">The validation dialog service.</param>
        /// <param name="clientQuanebexMessageProcessingService">The client message processing service</param>
        /// <param name="subscriptionService">The client's subscription service</param>
        /// <param name="userInformationService">The users information service</param>
        /// <param name="serviceClientFactory">The service client factory</param>
        /// <param name="domainEntitiesProvider">The domain entities provider</param>
        /// <param name="licenceService">The licence service</param>
        public ConsignmentEditorHostPresenter(IUnityContainer container, IConsignmentEditorHostView view, IPersistenceControllerService persistenceControllerService, IListConverterService listConverterService, IMessageBoxService messageBoxService, IEventAggregator eventAggregator,
            ISendMessageService sendMessageService, IValidationDialogService validateBusinessObjectDialogService, IClientQuanebexMessageProcessingService clientQuanebexMessageProcessingService, ISubscriptionService subscriptionService, IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, IUserInfoService userInformationService, ILicenceServiceClient licenceService)
            : base(view, container)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_UserInformationService = userInformationService;
            m_LicenceService = licenceService;
            // The presenter creates its own persistence controller. Its HasChanges and SaveChanges
            // drive closing and saving, and HostClosed disposes it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            View = view;
            ListConverterService = listConverterService;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            ValidateBusinessObjectDialogService = validateBusinessObjectDialogService;
            ClientQuanebexMessageProcessingService = clientQuanebexMessageProcessingService;
            SubscriptionService = subscriptionService;

            // Initialise runs last because it uses EventAggregator and SubscriptionService, which
            // are assigned just above.
            Initialise();
        }

        private void Initialise()
        {
            // The view gets its back-reference before any subscription exists, so the view can
            // call into the presenter as soon as events start to arrive.
            View.Presenter = this;
            m_ObjectDeletedEventToken = EventAggregator.GetEvent<ObjectDeletedEvent<ErtsInventory>>().Subscribe(OnObjectDeleted);
            // There is one token per server message name. The same token instances are later
            // passed to Unsubscribe in HostClosed.
            m_ReceiptCreatedSubscriptionToken = new SubscriptionServiceToken(SubscriptionMessageNames.ErtsReceiptCommittedMessageName);
            m_StatusChangedSubscriptionToken = new SubscriptionServiceToken(SubscriptionMessageNames.ErtsStatusChangeName);
            m_QuanebexRecordUnFinalisedSubscriptionToken = new SubscriptionServiceToken(SubscriptionMessageNames.QuanebexRecordUnFinalisedEventName);
            m_QuanebexRecordFinalisedSubscriptionToken = new SubscriptionServiceToken(SubscriptionMessageNames.QuanebexRecordFinalisedEventName);
            SubscriptionService.Subscribe(m_ReceiptCreatedSubscriptionToken, NewReceiptCreatedHandler);
            SubscriptionService.Subscribe(m_StatusChangedSubscriptionToken, StatusChangedEventHandler);
            SubscriptionService.Subscribe(m_QuanebexRecordUnFinalisedSubscriptionToken, QuanebexRecordUnFinalisedHandler);
            SubscriptionService.Subscribe(m_QuanebexRecordFinalisedSubscriptionToken, QuanebexRecordFinalisedHandler);
        }

        /// <summary>
        /// The payload is a binary-serialised EntityIdentifierDto. If the edited record itself was
        /// finalised, the editor closes. If a child or grandchild was finalised, the record is
        /// refetched. Any other id is ignored.
        /// </summary>
        private void QuanebexRecordFinalisedHandler(object sender, MessageReceivedEventArgs e)
        {
            var content = e.Content as byte[];
            var entityIdentifier = Utilities.BinaryDeserializeObject<EntityIdentifierDto>(content);

            // A payload that deserialises to null is dropped without any action.
            if (entityIdentifier == null)
                return;

            if (entityIdentifier.EntityId.Equals(m_RecordBeingEdited.ErtsInventoryID))
            {
                // Publishing the close event is marshalled through the view's SafeInvokeAsync, as
                // is the view work done by RefetchAndRefresh.
                View.SafeInvokeAsync(DoPublishCloseViewEvent);
            }
            else if (GetAllSubordinatePrimaryKeys().Any(primaryKey => primaryKey.Equals(entityIdentifier.EntityId)))
            {
                RefetchAndRefresh(m_RecordBeingEdited.ErtsInventoryID);
            }
        }

        /// <summary>
        /// Collects the ids of the record's children and of their children, two levels only; deeper
        /// descendants are not included. For example, two children with one child each give four
        /// ids. The list is returned as an array.
        /// </summary>
        private IEnumerable<Guid> GetAllSubordinatePrimaryKeys()
        {
            IList<Guid> primaryKeys = new List<Guid>();
            foreach (var childErtsInventory in m_RecordBeingEdited.ChildErtsInventories)
            {
                primaryKeys.Add(childErtsInventory.ErtsInventoryID);
                foreach (var innerChildInventory in childErtsInventory.ChildErtsInventories)
                {
                    primaryKeys.Add(innerChildInventory.ErtsInventoryID);
                }
            }

            return primaryKeys.ToArray();
        }

        private void DoPublishCloseViewEvent(ISynchronizeInvoke obj)
        {
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Reacts to the same two groups of ids as the finalised handler, but an unfinalised edited
        /// record is refetched rather than closed, so OnRefreshData can set the caption back to
        /// "Finalise" and recompute the view mode.
        /// </summary>
        private void QuanebexRecordUnFinalisedHandler(object sender, MessageReceivedEventArgs e)
        {
            var content = e.Content as byte[];
            var entityIdentifier = Utilities.BinaryDeserializeObject<EntityIdentifierDto>(content);

            if (entityIdentifier == null ||
                (entityIdentifier.EntityId != m_RecordBeingEdited.ErtsInventoryID &&
                 !GetAllSubordinatePrimaryKeys().Any(primaryKey => primaryKey.Equals(entityIdentifier.EntityId))))
                return;

            RefetchAndRefresh(m_RecordBeingEdited.ErtsInventoryID);
        }

        /// <summary>
        /// The payload is a binary-serialised BusinessObjectSummary. Only ids of the record, its
        /// parent or its grandparent trigger a refetch, and that id is added to the fetch alongside
        /// the children's ids.
        /// </summary>
        private void NewReceiptCreatedHandler(object sender, MessageReceivedEventArgs e)
        {
            var content = e.Content as byte[];
            var businessObjectSummary = Utilities.BinaryDeserializeObject<BusinessObjectSummary>(content);
            if (!m_ConsignmentRelatedIds.Contains(businessObjectSummary.Id))
                return;

            RefetchAndRefresh(businessObjectSummary.Id);
        }

        private void StatusChangedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var content = e.Content as byte[];
            // The payload is a binary-serialised string containing XML, so it is decoded twice:
            // first to the string, then from XML into the event object.
            var freightStatusNotificationEvent = Utilities.DeserializeFromXml<FreightStatusNotificationEvent>(Utilities.BinaryDeserializeObject<string>(content));
            if (!m_ConsignmentRelatedIds.Contains(freightStatusNotificationEvent.QuanebexInventoryId))
                return;

            RefetchAndRefresh(freightStatusNotificationEvent.QuanebexInventoryId);
        }

        /// <summary>
        /// Fetches the record's children and grandchildren plus the given key. OnRefreshData only
        /// acts when the result contains the edited record's own id, so passing another id
        /// refreshes nothing on screen unless the edited record is among the fetched rows.
        /// </summary>
        private void RefetchAndRefresh(Guid primaryKeyToRetrieve)
        {
            var primaryKeys = GetAllSubordinatePrimaryKeys().ToList();
            primaryKeys.Add(primaryKeyToRetrieve);

            View.SafeInvokeAsync(x =>
                {
                    // A new sync id makes any pending fetch callback stale. DataSourceOnly makes
                    // the query go to the data source rather than the local cache, so changes made
                    // on the server are seen.
                    m_SyncId = Guid.NewGuid();
                    PersistenceController.FetchEntitiesAsync<ErtsInventory>((ErtsInventoryQueries.GetErtsInventories(primaryKeys.ToArray())), m_SyncId,
                                                                            OnRefreshData, OnFetchFailed,
                                                                            QueryStrategy.DataSourceOnly);
                });
        }

        /// <summary>
        /// Applies a refetch. Stale markers and result sets without the edited record leave the
        /// editor unchanged.
        /// </summary>
        private void OnRefreshData(IList entities, Guid marker)
        {
            if (!marker.Equals(m_SyncId))
                return;

            var refreshedRecord = entities.Cast<ErtsInventory>().FirstOrDefault(x => x.ErtsInventoryID == m_RecordBeingEdited.ErtsInventoryID);
            if (!refreshedRecord.IsBusinessObjectNull())
            {
                m_RecordBeingEdited = refreshedRecord;
                // The Finalised value decides the caption: a record with a Finalised value shows
                // "Unfinalise", otherwise "Finalise".
                View.SetFinaliseButtonCaption(m_RecordBeingEdited.Finalised.HasValue ? "Unfinalise" : "Finalise");
                SetViewModeOnOpenEntity();
                // Passing false tells bound controls to re-read values only, not the list schema.
                m_MainBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Closes the editor when the deleted inventory is the same record, compared with
        /// AreRecordsTheSame rather than by reference. Null payloads are ignored.
        /// </summary>
        private void OnObjectDeleted(ErtsInventory deletedInventory)
        {
            if (deletedInventory == null || !BusinessObjectFunctions.AreRecordsTheSame(deletedInventory, m_RecordBeingEdited))
                return;

            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// If no command factory can be resolved, no commands are created at all.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (commandFactory == null)
                return;

            // Send, Delete and Save take their CanExecute predicates from m_ButtonController. The
            // send action address is checked again by CheckForChanges, so the two strings must
            // stay the same.
            SendCommand = commandFactory.CreateDelegateCommand<object>(SendCommandHandler,
                m_ButtonController.SendRecordEnabled, "action://erts/ertsEditor/sendConsignment");
            DeleteCommand = commandFactory.CreateDelegateCommand<ErtsInventory>(DeleteConsignmentCommandHandler,
                m_ButtonController.DeleteRecordEnabled, "action://erts/ertsEditor/deleteConsignment");
            SaveCommand = commandFactory.CreateDelegateCommand<ErtsInventory>(SaveCommandHandler,
                m_ButtonController.SaveRecordEnabled, "action://erts/ertsEditor/saveConsignment");
            NewCommand = commandFactory.CreateDelegateCommand<object>(NewCommandHandler, "action://erts/ertsEditor/createConsignment");
            FinaliseErtsRecordCommand = commandFactory.CreateDelegateCommand<object>(FinaliseErtsRecordCommandHandler,
                                                                                     "action://erts/ertsEditor/finaliseConsignment");
            // The Collection Note and Job Costing commands get neither a CanExecute predicate nor
            // an action address.
            OpenCollectionNoteSelectorCommand = commandFactory.CreateDelegateCommand<object>(OpenCollectionNoteSelectorCommandHandler);
            OpenJobCostingCommand = commandFactory.CreateDelegateCommand<object>(OpenJobCostingCommandHandler);
        }

        /// <summary>
        /// Checks the licence and the user's role first. It then refuses a record whose status is
        /// still AwaitingCreation, and otherwise publishes an entity identifier built from the
        /// record's id.
        /// </summary>
        private void OpenJobCostingCommandHandler(object obj)
        {
            if (!DetermineJobCostingAvailable())
                return;

            if (m_RecordBeingEdited.ErtsInventoryStatus == ErtsInventoryStatus.AwaitingCreation(m_RecordBeingEdited.PersistenceManager))
            {
                MessageBoxService.Alert(Properties.Resources.CannotOpenJobCostingCaption, Properties.Resources.CannotOpenJobCostingMessage,
                                        Properties.Resources.CannotOpenJobCostingExplanation, DialogIcon.Warning);
                return;
            }

            EventAggregator.GetEvent<CYRETIX.Sequoia.Client.Infrastructure.Events.OpenJobCostingEditorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(m_RecordBeingEdited.ErtsInventoryID));
        }

        /// <summary>
        /// Checks the licence module name first, then the user's role key, both compared
        /// case-insensitively. Each failure shows its own explanation and returns false, so a user
        /// without a licence never reaches the role message.
        /// </summary>
        private bool DetermineJobCostingAvailable()
        {
            var licence = m_LicenceService.GetLicence();

            if (!licence.ModuleNames.Any(x => x.Equals("Job Costing", StringComparison.InvariantCultureIgnoreCase)))
            {
                MessageBoxService.Alert(Properties.Resources.JobCostingNotAuthorisedCaption, Properties.Resources.JobCostingNotAuthorisedMessage, Properties.Resources.JobCostingNotLicensedExplanation);
                return false;
            }

            if (!m_UserInformationService.Roles.Any(x => x.RoleTypeDefinition.RoleTypeKey.Equals("JC", StringComparison.InvariantCultureIgnoreCase)))
            {
                MessageBoxService.Alert(Properties.Resources.JobCostingNotAuthorisedCaption, Properties.Resources.JobCostingNotAuthorisedMessage, Properties.Resources.UserNotInJobCostingRoleExplanation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the same AwaitingCreation guard as job costing before publishing a request for
        /// the collection note selector.
        /// </summary>
        private void OpenCollectionNoteSelectorCommandHandler(object obj)
        {
            if (m_RecordBeingEdited.ErtsInventoryStatus == ErtsInventoryStatus.AwaitingCreation(m_RecordBeingEdited.PersistenceManager))
            {
                MessageBoxService.Alert(Properties.Resources.CannotOpenCollectionNoteCaption, Properties.Resources.CannotOpenCollectionNoteMessage,
                                        Properties.Resources.CannotOpenCollectionNoteExplanation, DialogIcon.Warning);
                return;
            }

            EventAggregator.GetEvent<OpenCollectionNoteSelectorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(m_RecordBeingEdited.ErtsInventoryID));
        }

        /// <summary>
        /// Hands the whole finalisation to a controller resolved on each call. Nothing on this
        /// presenter changes here; the caption and view mode change only through OnRefreshData or
        /// OnDataRetrieved.
        /// </summary>
        private void FinaliseErtsRecordCommandHandler(object obj)
        {
            var finalisationController = Container.Resolve<IFinalisationController>();
            finalisationController.FinaliseConsignment(m_RecordBeingEdited);
        }

        /// <summary>
        /// Publishes a request for a new Basic consignment regardless of the type of the record
        /// being edited. This presenter does not create the new record itself.
        /// </summary>
        private void NewCommandHandler(object args)
        {
            EventAggregator.GetEvent<NewErtsConsignmentEvent>().Publish(ErtsInventoryType.Basic);
        }

        private void SaveCommandHandler(object args)
        {
            DoSave();
        }

        /// <summary>
        /// Runs the save pipeline in this order: view validation, record errors, duplicate AWB
        /// check, warnings, release notes, then the job costing deletion guard. Each step can stop
        /// the save, so the dialogs of later steps are not shown after a refusal. It returns true
        /// only when SaveChanges succeeds.
        /// </summary>
        private bool DoSave()
        {
            if (!View.Validate())
                return false;

            if (!IsRecordValid())
                return false;

            if (!ValidateAwbPrefix())
                return false;

            if (!NotifyWarnings())
                return false;

            if (!CheckAndRemoveReleaseNotes())
                return false;

            if (IsAnyChildRecordAssociatedWithJobCostingHeaderAndIsInDeletionState())
            {
                MessageBoxService.Alert(Properties.Resources.ErtsConsignmentCaption, Properties.Resources.QuanebexConsignmentInventoriesAssociatedWithJobCostingInstruction,
                                        Properties.Resources.QuanebexConsignmentInventoriesAssociatedWithJobCostingMessage, DialogIcon.Warning);
                return false;
            }

            // Locking before the save and raising CanExecuteChanged disables Send, Save and Delete
            // while SaveChanges runs. Only a failure unlocks them; after a success they stay in
            // the state LockForSend left them in.
            m_ButtonController.LockForSend();
            RaiseCanExecuteChangedEvents();

            // Children must carry the parent's MovementReferenceNumber when they are saved, so the
            // value is copied down before SaveChanges.
            MapSubordinateRecords(m_RecordBeingEdited);

            var successfullySaved = false;
            if (!PersistenceController.SaveChanges())
                m_ButtonController.UnLockForSendFailed();
            else
                successfullySaved = true;

            RaiseCanExecuteChangedEvents();

            return successfullySaved;
        }

        /// <summary>
        /// Applies only to new records, those with RowState Added. An existing consignment with the
        /// same natural key created within the last year needs the user to choose Update first; an
        /// older one goes straight to the duplicate AWB dialog. For example, a record created six
        /// months ago prompts, while one created two years ago does not. The save continues only
        /// when that dialog returns Ok.
        /// </summary>
        private bool ValidateAwbPrefix()
        {
            if (m_RecordBeingEdited.RowState != DataRowState.Added)
                return true;

            var existingConsignment = GetExistingQuanebexConsignmentMatchingNaturalKey();
            if (existingConsignment == null)
                return true;

            if (existingConsignment.CreatedOn > DateTime.Now.AddYears(-1) && !AskUserToConfirmUpdateExistingRecordWhichIsLessThan1YearOld(existingConsignment))
                return false;

            var modalDialogService = Container.Resolve<IModalDialogService>();
            var duplicateAwbDialog = Container.Resolve<IDuplicateAirWaybillPresenter>();
            duplicateAwbDialog.CurrentConsignment(m_RecordBeingEdited);
            object result;
            return modalDialogService.ShowDialog(duplicateAwbDialog, out result) == MessageDialogResult.Ok;
        }

        /// <summary>
        /// The buttons carry ids 1 and 2. Only id 1, Update, returns true; any other result,
        /// including closing the dialog, counts as cancel.
        /// </summary>
        private bool AskUserToConfirmUpdateExistingRecordWhichIsLessThan1YearOld(IQuanebexInventory existingConsignment)
        {
            var customDialogService = MessageBoxService;
            var customDialogConfig = new CustomDialogConfig
                {
                    WindowTitle = Resources.DuplicateAwbPrefix_Title,
                    MainInstruction = Resources.DuplicateAwbPrefix_Thisrecordalreadyexists,
                    MessageText = Resources.DuplicateAwbPrefix_Thisrecordalreadyexis_Text,
                    Buttons =
                        new[]
                            {
                                new CustomDialogButton(1, Resources.DuplicateAwbPrefix_Thisrecordalreadyexis_UpdateButton),
                                new CustomDialogButton(2, Resources.DuplicateAwbPrefix_Thisrecordalreadyexiss_CancelButton)
                            }
                };

            var result = customDialogService.PromptCustom(customDialogConfig);
            return result == 1;
        }

        /// <summary>
        /// Recurses through every depth of children, unlike GetAllSubordinatePrimaryKeys, which
        /// stops at two levels. Each child gets its direct parent's value, which has already been
        /// set from above.
        /// </summary>
        private void MapSubordinateRecords(ErtsInventory quanebexInventory)
        {
            if (!quanebexInventory.HasChildren)
                return;

            foreach (var childErtsInventory in quanebexInventory.ChildErtsInventories)
            {
                childErtsInventory.MovementReferenceNumber = quanebexInventory.MovementReferenceNumber;
                MapSubordinateRecords(childErtsInventory);
            }
        }

        private bool IsAnyChildRecordAssociatedWithJobCostingHeaderAndIsInDeletionState()
        {
            // All returns true for an empty child list, so a record with no children goes down the
            // split path, which then returns false because the count is not two.
            if (m_RecordBeingEdited.ChildErtsInventories.All(x => x.IsRecordASplit()))
                return IsInvalidSplitRecordsDeleteState();

            // When any child is not a split, only children awaiting deletion or awaiting split
            // deletion are checked against job costing.
            var cyretixQuanebexInventories = m_RecordBeingEdited.ChildErtsInventories.Where(x => x.ErtsInventoryStatus == ErtsInventoryStatus.AwaitingDeletion(m_RecordBeingEdited.PersistenceManager) || x.ErtsInventoryStatus == ErtsInventoryStatus.AwaitingSplitDeletion(m_RecordBeingEdited.PersistenceManager)).ToList();
            return IsAnyQuanebexInventoriesAssociatedWithJobCostingHeader(cyretixQuanebexInventories);
        }

        /// <summary>
        /// Returns true only for exactly two children, when at least one of them is linked to a job
        /// costing header and at least one, not necessarily the same one, is awaiting deletion or
        /// split deletion.
        /// </summary>
        private bool IsInvalidSplitRecordsDeleteState()
        {
            if (m_RecordBeingEdited.ChildErtsInventories.Count == 2)
            {
                var records = m_RecordBeingEdited.ChildErtsInventories.ToList();
                if (IsAnyQuanebexInventoriesAssociatedWithJobCostingHeader(records) && records.Any(x => x.ErtsInventoryStatus == ErtsInventoryStatus.AwaitingDeletion(m_RecordBeingEdited.PersistenceManager) || x.ErtsInventoryStatus == ErtsInventoryStatus.AwaitingSplitDeletion(m_RecordBeingEdited.PersistenceManager)))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Makes one entity-linking service call per inventory and stops at the first non-null
        /// response. An empty list returns false.
        /// </summary>
        private bool IsAnyQuanebexInventoriesAssociatedWithJobCostingHeader(List<ErtsInventory> ertsInventories)
        {
            foreach (var ertsInventory in ertsInventories)
            {
                var consignmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(ertsInventory.ErtsInventoryID);
                var isAssociatedWithJobCostingHeaderReponse = EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(consignmentIdentifier);
                if (isAssociatedWithJobCostingHeaderReponse != null)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Anything ValidateThis returns that is not a List of failures counts as no failures. When
        /// failures exist, the validation dialog service's answer decides whether the save goes on.
        /// </summary>
        private bool IsRecordValid()
        {
            var validationResults = m_RecordBeingEdited.ValidateThis() as List<IFailedValidationResult>;
            if (validationResults == null || validationResults.Count == 0)
                return true;

            return ValidateBusinessObjectDialogService.CheckAndNotify(validationResults);
        }

        /// <summary>
        /// An intershed transfer with no flight date asks for confirmation first. A failed NPX
        /// master check returns the user's answer directly, so CheckValidationWarnings is skipped
        /// on that path. For example, a mismatch answered Yes saves without the origin port prompt.
        /// </summary>
        private bool NotifyWarnings()
        {
            if (!m_RecordBeingEdited.ErtsInventoryStatus.IsBusinessObjectNull() && m_RecordBeingEdited.ErtsInventoryStatus == ErtsInventoryStatus.IntershedTransfer(m_RecordBeingEdited.PersistenceManager))
            {
                if (m_RecordBeingEdited.FlightDate == null)
                {
                    if (!ConfirmSaveIntershedTransferWithoutFlightDate())
                        return false;
                }
            }

            if (!m_RecordBeingEdited.ValidateNpxMasterConsignment())
                return MessageBoxService.PromptQuestion(Resources.ErtsConsignmentCaption, Resources.HouseNpxMismatchMessage,
                                      Resources.HouseNpxMismatchText) == PromptQuestionResult.Yes;

            if (!CheckValidationWarnings())
                return false;

            return true;
        }

        /// <summary>
        /// Looks only at alert-level results. Only the rule named OriginPortShouldNotBeGbRule leads
        /// to a prompt; any other alert passes without a message.
        /// </summary>
        private bool CheckValidationWarnings()
        {
            var validationResults = m_RecordBeingEdited.ValidateThis(FailedValidationType.Alert) as List<IFailedValidationResult>;

            if (validationResults == null || validationResults.Count == 0)
                return true;

            if (validationResults.Any(x => x.RuleName == "OriginPortShouldNotBeGbRule") &&
                MessageBoxService.PromptQuestion(Resources.OriginAirportWarningTitle, Resources.ContinuePrompt,
                                  Resources.OriginAirportInGbWarningMessage) != PromptQuestionResult.Yes)
            {
                return false;
            }

            return true;
        }

        private bool ConfirmSaveIntershedTransferWithoutFlightDate()
        {
            return MessageBoxService.PromptQuestion(Resources.IntershedTransferWithoutFlightDateTitle,
                                  Resources.IntershedTransferWithoutFlightDateQuestion, Resources.IntershedTransferWithoutFlightDateDetailQuestion) == PromptQuestionResult.Yes;

        }

        /// <summary>
        /// When the record's status and SDC code, checked against the code captured at load, do not
        /// call for release note deletion, the save continues untouched. Otherwise the user must
        /// confirm before the notes are removed from the record, and they are then saved with it.
        /// </summary>
        private bool CheckAndRemoveReleaseNotes()
        {
            if (!m_RecordBeingEdited.CheckInventoryStatusAndSdcCodeForReleaseNoteDeletion(m_CurrentSdcCode))
                return true;

            if (!DisplayMessageToDeleteReleaseNotes())
                return false;

            m_RecordBeingEdited.CheckAndRemoveReleaseNotes(m_CurrentSdcCode);

            return true;
        }

        /// <summary>
        /// Chooses the prompt text. A current code of "E" or "C" that matches the loaded code gets
        /// the EC-consignment message; any other case gets the changed-SDC-code message. For
        /// example, loaded "E" and now "E" gives the first message, while loaded "E" and now "C"
        /// gives the second. Codes are trimmed before they are compared.
        /// </summary>
        private bool DisplayMessageToDeleteReleaseNotes()
        {
            string promptMessage;
            string promptFooterMessage;
            if (m_RecordBeingEdited.SdcCode.Code.Trim() == "E" || m_RecordBeingEdited.SdcCode.Code.Trim() == "C")
            {
                if (m_RecordBeingEdited.SdcCode.Code.Trim() == m_CurrentSdcCode.Code.Trim())
                {
                    promptMessage = Resources.ErtsConsignmentChangedEcConsignmentMessage;
                    promptFooterMessage = Resources.ErtsConsignmentChangedEcConsignmentFooter;
                }
                else
                {
                    promptMessage = Resources.ErtsConsignmentChangedSdcCodeMessage;
                    promptFooterMessage = Resources.ErtsConsignmentChangedSdcCodeFooter;
                }
            }
            else
            {
                promptMessage = Resources.ErtsConsignmentChangedSdcCodeMessage;
                promptFooterMessage = Resources.ErtsConsignmentChangedSdcCodeFooter;
            }

            return MessageBoxService.PromptConfirm(CYRETIX.Sequoia.Client.Erts.Properties.Resources.ErtsConsignmentCaption, promptMessage, promptFooterMessage) == PromptConfirmResult.OK;
        }

        /// <summary>
        /// The editor closes only when both the save and the central inventory update succeed.
        /// </summary>
        private void SendCommandHandler(object args)
        {
            if (!SendAndSave())
                return;

            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// A failed save returns false without sending. If the send throws, the exception message
        /// is shown in the dialog footer and false is returned, while the changes already saved
        /// stay saved.
        /// </summary>
        private bool SendAndSave()
        {
            if (!DoSave())
                return false;

            try
            {
                ClientQuanebexMessageProcessingService.UpdateCentralInventory(m_RecordBeingEdited.ErtsInventoryID);
                return true;
            }
            catch (Exception exception)
            {
                var customDialogService = MessageBoxService;
                var customDialogConfig = new CustomDialogConfig
                {
                    MainIcon = DialogIcon.Warning,
                    WindowTitle = Resources.ErtsSendFailedCaption,
                    MainInstruction = Resources.ErtsSendFailedMessage,
                    MessageText = Resources.ErtsSendFailedText,
                    FooterText = exception.Message,
                    Buttons = new[] { new CustomDialogButton(0, Properties.Resources.OkCaption) }
                };

                customDialogService.PromptCustom(customDialogConfig);
                return false;
            }
        }

        /// <summary>
        /// Deletion is handed to a controller resolved on each call. This presenter does not close
        /// the view itself; OnObjectDeleted handles that.
        /// </summary>
        private void DeleteConsignmentCommandHandler(object args)
        {
            var deleteErtsController = Container.Resolve<IDeleteErtsController>();
            if (deleteErtsController != null)
                deleteErtsController.DeleteErtsConsignment(m_RecordBeingEdited);
        }

        /// <summary>
        /// GetViewMode must run first because it creates the record that SetupPresenter binds.
        /// SetViewMode must come after SetupPresenter because it needs the button controller and
        /// the page presenters.
        /// </summary>
        public void CreateNewEntity(ErtsInventoryType ertsInventoryType)
        {
            var viewMode = GetViewMode(ertsInventoryType);
            SetupPresenter();
            SetViewMode(viewMode);
        }

        /// <summary>
        /// Only category and status changes recompute the mode. Basic and FreightOnly map to
        /// BasicConsignmentCreating, Master and PreArrivalMaster map to
        /// MasterConsolidationCreating, and House maps to HouseConsignmentCreated. Any other
        /// category keeps the current mode. CanExecuteChanged is raised for every property change.
        /// </summary>
        private void RecordBeingEditedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == EntityPropertyDescriptors.ErtsInventory.ConsignmentCategory.Name || e.PropertyName == EntityPropertyDescriptors.ErtsInventory.ErtsInventoryStatus.Name)
            {
                if (m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategory.BasicConsignment(m_RecordBeingEdited.PersistenceManager))
                {
                    SetViewMode(ErtsConsignmentViewMode.BasicConsignmentCreating);
                }
                else if (m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategory.MasterConsignment(m_RecordBeingEdited.PersistenceManager))
                {
                    SetViewMode(ErtsConsignmentViewMode.MasterConsolidationCreating);
                }
                else if (m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategory.HouseConsignment(m_RecordBeingEdited.PersistenceManager))
                {
                    SetViewMode(ErtsConsignmentViewMode.HouseConsignmentCreated);
                }
                else if (m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategory.FreightOnlyConsignment(m_RecordBeingEdited.PersistenceManager))
                {
                    SetViewMode(ErtsConsignmentViewMode.BasicConsignmentCreating);
                }
                else if (m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategory.PreArrivalMasterConsignment(m_RecordBeingEdited.PersistenceManager))
                {
                    SetViewMode(ErtsConsignmentViewMode.MasterConsolidationCreating);
                }
            }

            RaiseCanExecuteChangedEvents();
        }

        /// <summary>
        /// Besides choosing the mode, this creates the new record and stores it in
        /// m_RecordBeingEdited. Any type other than Basic produces a master record.
        /// </summary>
        private ErtsConsignmentViewMode GetViewMode(ErtsInventoryType ertsInventoryType)
        {
            ErtsConsignmentViewMode viewMode;

            if (ertsInventoryType == ErtsInventoryType.Basic)
            {
                m_RecordBeingEdited = CreateBasicErtsInventory();
                // The end date is 90 days after the flight date, or null when the new record has
                // no flight date.
                m_RecordBeingEdited.TemporaryStorageEndDate = m_RecordBeingEdited.FlightDate != null
                                                                  ? m_RecordBeingEdited.FlightDate.Value.AddDays(90)
                                                                  : (DateTime?) null;
                viewMode = ErtsConsignmentViewMode.BasicConsignmentCreating;
            }
            else
            {
                m_RecordBeingEdited = CreateMasterErtsInventory();
                viewMode = ErtsConsignmentViewMode.MasterConsolidationCreating;
            }

            return viewMode;
        }

        /// <summary>
        /// Both creators build the record through the presenter's own persistence controller, whose
        /// HasChanges and SaveChanges govern closing and saving.
        /// </summary>
        private ErtsInventory CreateMasterErtsInventory()
        {
            return PersistenceController.CreateEntity<ErtsInventory>(pm => ErtsInventory.CreateMasterRecord(pm));
        }

        private ErtsInventory CreateBasicErtsInventory()
        {
            return PersistenceController.CreateEntity<ErtsInventory>(pm => ErtsInventory.CreateBasicRecord(pm));
        }
        /// <summary>
        /// The caption is set from the passed record before the fetch, then the record is loaded by
        /// key asynchronously.
        /// </summary>
        public void OpenEntity(ErtsInventory ertsInventory)
        {
            SetFormCaption(ertsInventory);
            m_Query = GenericQueries.GetEntityByKey(ertsInventory);
            FetchData();
        }

        /// <summary>
        /// A new marker invalidates any earlier fetch still in flight. IsBusy is cleared in
        /// OnDataRetrieved.
        /// </summary>
        public override void FetchData()
        {
            View.IsBusy = true;
            m_SyncId = Guid.NewGuid();
            PersistenceController.FetchEntitiesAsync(m_Query, m_SyncId, OnDataRetrieved, OnFetchFailed);
        }

        /// <summary>
        /// Stale failures are ignored. A current failure puts the view into its error state with
        /// the consignment open error code and is logged.
        /// </summary>
        private void OnFetchFailed(Exception error, Guid marker)
        {
            if (marker != m_SyncId)
                return ;

            View.ErrorMessage = error.Message;
            View.ErrorCode = ErrorCodes.ErtsConsignmentOpenErrorCode;
            View.ActivityName = CYRETIX.Sequoia.Client.Erts.Properties.Resources.FailureActivityName;
            View.IsError = true;

            Logger.Error(x => x.Message("Error occurred fetching data - ").Exception(error));
        }

        /// <summary>
        /// Takes the first fetched entity as the record. The SDC code is captured before
        /// SetupPresenter so the release-note check compares against the loaded value. A split
        /// deletion that was requested before loading runs last, after the view mode is set.
        /// </summary>
        private void OnDataRetrieved(IList importedList, Guid syncId)
        {
            m_RecordBeingEdited = importedList.Cast<ErtsInventory>().First();

            if (m_RecordBeingEdited.IsBusinessObjectNull())
                return;

            View.SetFinaliseButtonCaption(m_RecordBeingEdited.Finalised.HasValue ? "Unfinalise" : "Finalise");

            m_CurrentSdcCode = m_RecordBeingEdited.SdcCode;
            SetupPresenter();

            SetViewModeOnOpenEntity();
            View.IsBusy = false;

            if (!m_SplitToDeleteOnOpen.IsBusinessObjectNull())
                DeleteSplit(m_SplitToDeleteOnOpen);
        }

        /// <summary>
        /// Before the record has loaded, the request is only stored for OnDataRetrieved. After
        /// that, only direct children are searched, and the first match by AreRecordsTheSame is
        /// deleted; no match does nothing.
        /// </summary>
        public void DeleteSplit(ErtsInventory ertsInventory)
        {
            if (m_RecordBeingEdited == null)
            {
                m_SplitToDeleteOnOpen = ertsInventory;
                return;
            }
            m_SplitToDeleteOnOpen = null;

            foreach (var childErtsInventory in m_RecordBeingEdited.ChildErtsInventories)
            {
                if (BusinessObjectFunctions.AreRecordsTheSame(childErtsInventory, ertsInventory))
                {
                    Container.Resolve<IDeleteErtsController>().DeleteSplitRecord(childErtsInventory);
                    break;
                }
            }
        }

        /// <summary>
        /// The order matters. The button controller must exist before CreateCommands uses its
        /// predicates. The binding source must exist before SetHostView replaces its data source
        /// and before the page presenters receive it. The property handler is attached last, and
        /// CanExecuteChanged needs the commands.
        /// </summary>
        private void SetupPresenter()
        {
            m_ButtonController = new ButtonStateController();
            m_ButtonController.SetCurrentRecord(m_RecordBeingEdited);

            BindEvents();
            ToggleJobCostingOption();
            CreateCommands();
            SetupBindingSource();
            SetHostView();
            LoadNodes();
            SetTabPageViews();
            m_RecordBeingEdited.PropertyChanged += RecordBeingEditedPropertyChanged;
            RaiseCanExecuteChangedEvents();
        }

        private void ToggleJobCostingOption()
        {
            // licence authorisation is required while user authorisation is required later when we try to open job costing
            var licence = m_LicenceService.GetLicence();

            if (!licence.ModuleNames.Any(x => x.Equals("Job Costing", StringComparison.InvariantCultureIgnoreCase)))
                View.ShowJobCostingEditorOption(false);
        }

        /// <summary>
        /// Nodes are resolved from the container, loaded with the record in DisplayOrder, hooked to
        /// the focus event and added to the view as tasks.
        /// </summary>
        private void LoadNodes()
        {
            m_QuanebexEditorNodes = Container.ResolveAll<IQuanebexEditorNode>().ToList();
            foreach (var sidebarNode in m_QuanebexEditorNodes.OrderBy(x => x.DisplayOrder))
            {
                sidebarNode.Load(m_RecordBeingEdited);
                sidebarNode.SetFocusEvent += NodeSetFocusHandler;
                View.AddTask(sidebarNode.View, sidebarNode.DisplayName, sidebarNode.Icon);
            }
        }

        /// <summary>
        /// A node asking for focus activates its task by display name. Senders that are not nodes
        /// are ignored.
        /// </summary>
        private void NodeSetFocusHandler(object sender, EventArgs e)
        {
            var node = sender as IQuanebexEditorNode;
            if (node == null)
                return;
            View.ActivateTask(node.DisplayName);
        }
        /// <summary>
        /// Token from the ReportGeneratedEvent subscription made in BindEvents. HostClosed uses it
        /// to unsubscribe.
        /// </summary>
        private SubscriptionToken m_ReportGeneratedEventToken;

        /// <summary>
        /// When a report belongs to this record, every sidebar node is refreshed with the current
        /// record.
        /// </summary>
        private void ReportGeneratedHandler(ReportInformation reportInformation)
        {
            if (IsReportRelatedToThisQuanebexInventory(reportInformation.Id))
            {
                foreach (var quanebexEditorNode in m_QuanebexEditorNodes)
                {
                    quanebexEditorNode.OnRefresh(m_RecordBeingEdited);
                }
            }
        }

        /// <summary>
        /// A report is related when its id equals the record's id or the id of the job costing
        /// header linked to the record. The second case costs an entity-linking service call.
        /// </summary>
        private bool IsReportRelatedToThisQuanebexInventory(Guid reportId)
        {
            if (reportId.Equals(m_RecordBeingEdited.ErtsInventoryID))
                return true;

            var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(m_RecordBeingEdited.ErtsInventoryID);
            var jobIdentifierResponse = EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(entityIdentifier);
            return jobIdentifierResponse != null && reportId.Equals(jobIdentifierResponse.Id);
        }

        /// <summary>
        /// The service client is created on first use and then reused for the lifetime of the
        /// presenter.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private void BindEvents()
        {
            m_ReportGeneratedEventToken =
                EventAggregator.GetEvent<ReportGeneratedEvent>().Subscribe(ReportGeneratedHandler);
        }

        /// <summary>
        /// Each page presenter gets this host, the shared binding source and the shared persistence
        /// controller, and its view is added as a tab in PageOrder.
        /// </summary>
        private void SetTabPageViews()
        {
            m_SubordinatePresenters = Container.ResolveAll<IConsignmentEditorPagePresenter>().OrderBy(x => x.PageOrder).ToArray();
            foreach (var presenter in m_SubordinatePresenters)
            {
                presenter.HostPresenter = this;
                presenter.SetMainBindingSource(m_MainBindingSource);
                presenter.SetupPresenter(PersistenceController);
                View.AddViewToNewTab(presenter.View, presenter.PageCaption);
            }
        }

        /// <summary>
        /// The related ids run up at most two levels. For example, a split whose parent has a
        /// parent gives three ids: its own, the parent's and the grandparent's.
        /// </summary>
        private void SetupBindingSource()
        {
            var records = new List<ErtsInventory>() { m_RecordBeingEdited };
            // This first data source is replaced by an EntityList in SetHostView. The binding
            // source object itself stays the one handed to the page presenters.
            m_MainBindingSource = new BindingSource { DataSource = records };
            var consignmentRelatedIds = new List<Guid> { m_RecordBeingEdited.ErtsInventoryID };

            if (!m_RecordBeingEdited.ParentErtsInventory.IsBusinessObjectNull())
            {
                consignmentRelatedIds.Add(m_RecordBeingEdited.ParentErtsInventory.ErtsInventoryID);
                if (!m_RecordBeingEdited.ParentErtsInventory.ParentErtsInventory.IsBusinessObjectNull())
                    consignmentRelatedIds.Add(m_RecordBeingEdited.ParentErtsInventory.ParentErtsInventory.ErtsInventoryID);
            }

            m_ConsignmentRelatedIds = consignmentRelatedIds.ToArray();
        }

        /// <summary>
        /// Categories are checked before status. The intershed transfer status is consulted only
        /// when the category is none of the six listed, and anything else throws.
        /// </summary>
        private void SetViewModeOnOpenEntity()
        {
            ErtsConsignmentViewMode currentView;
            if (m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategory.BasicConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                currentView = ErtsConsignmentViewMode.BasicConsignmentCreated;
            }
            else if (m_RecordBeingEdited.ConsignmentCategory ==
                     ConsignmentCategory.SplitBasicConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                currentView = ErtsConsignmentViewMode.BasicConsignmentSplit;
            }
            else if (m_RecordBeingEdited.ConsignmentCategory ==
                     ConsignmentCategory.SplitHouseConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                currentView = ErtsConsignmentViewMode.HouseConsignmentSplit;
            }
            else if (m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategory.MasterConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                currentView = ErtsConsignmentViewMode.MasterConsolidationCreated;
            }
            else if (m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategory.HouseConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                currentView = ErtsConsignmentViewMode.HouseConsignmentCreated;
            }
            else if (m_RecordBeingEdited.ConsignmentCategory == ConsignmentCategory.FreightOnlyConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                currentView = ErtsConsignmentViewMode.BasicConsignmentCreated;
            }
            else if (m_RecordBeingEdited.ErtsInventoryStatus ==
                     ErtsInventoryStatus.IntershedTransfer(m_RecordBeingEdited.PersistenceManager))
            {
               currentView = DetermineConsignmentViewModeForInterShedTransfer();
            }

            else
            {
                throw new InvalidOperationException("Unable to set view mode");
            }

            SetViewMode(currentView);
        }

        /// <summary>
        /// Writes ModifiedOn on the record before choosing a mode. Pre-arrival basic, house and
        /// master categories map to their created modes, and any other category throws.
        /// </summary>
        private ErtsConsignmentViewMode DetermineConsignmentViewModeForInterShedTransfer()
        {
            m_RecordBeingEdited.ModifiedOn = DateTime.Now;

            if (m_RecordBeingEdited.ConsignmentCategory ==
                ConsignmentCategory.PreArrivalBasicConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                return ErtsConsignmentViewMode.BasicConsignmentCreated;
            }
            if (m_RecordBeingEdited.ConsignmentCategory ==
                     ConsignmentCategory.PreArrivalHouseConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                return ErtsConsignmentViewMode.HouseConsignmentCreated;
            }
            if (m_RecordBeingEdited.ConsignmentCategory ==
                     ConsignmentCategory.PreArrivalMasterConsignment(m_RecordBeingEdited.PersistenceManager))
            {
                return ErtsConsignmentViewMode.MasterConsolidationCreated;
            }

            throw new InvalidOperationException("Unable to set view mode");
        }

        /// <summary>
        /// The button controller is updated first so CanExecuteChanged reflects the new mode. The
        /// Finalise button is hidden for pre-arrival records, and every page presenter receives the
        /// mode.
        /// </summary>
        public void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            m_ButtonController.SetViewMode(viewMode);
            RaiseCanExecuteChangedEvents();

            ErtsConsignmentViewMode = viewMode;
            View.SetViewMode(viewMode);
            if (m_RecordBeingEdited.IsPreArrival)
                View.HideFinaliseButton();

            foreach (var presenter in m_SubordinatePresenters)
            {
                presenter.SetViewMode(viewMode);
            }
        }

        /// <summary>
        /// Badge codes for the logged-in user are fetched synchronously here and fill the shed
        /// list. The caption is then set again from the record as loaded.
        /// </summary>
        private void SetHostView()
        {
            var records = new EntityList<ErtsInventory> { m_RecordBeingEdited };
            m_MainBindingSource.DataSource = records;

            View.SetBindingSource(m_MainBindingSource);
            View.BindControlCommands();
            var queryForUsersBadgeCodes = BadgeQueries.GetAllErtsBadgeCodesForUserQuery(this.PersistenceController.LoggedInUser);
            var badges = this.PersistenceController.FetchEntities<ErtsBadgeView>(queryForUsersBadgeCodes).Select(badge => badge.Badge).ToList();
            View.SetupShedList(badges);
            SetFormCaption(m_RecordBeingEdited);
        }

        public IConsignmentEditorHostView View { get; private set; }

        /// <summary>
        /// Builds the caption from the type label, then for records that are not new appends ":
        /// prefix-master", then "-house" and "/split" when present. For example, prefix 123, master
        /// 4567, house H1 and split 2 give "&lt;type&gt;: 123-4567-H1/2". Categories without a
        /// label add no type text.
        /// </summary>
        private void SetFormCaption(ErtsInventory recordBeingEdited)
        {
            if (recordBeingEdited.IsBusinessObjectNull())
                return;

            var viewCaption = new StringBuilder();
            AppendConsignmentTypeToStringBuilder(viewCaption, recordBeingEdited);

            if (recordBeingEdited.RowState != DataRowState.Added)
            {
                viewCaption.AppendFormat(": {0}-{1}", recordBeingEdited.AirWaybillPrefix, recordBeingEdited.AirWaybillMaster);
                AppendConsignmentHouseAndSplitDetailsToStringBuilder(viewCaption, recordBeingEdited);
            }

            View.SetFormCaption(viewCaption.ToString());
        }

        private void AppendConsignmentHouseAndSplitDetailsToStringBuilder(StringBuilder viewCaption, ErtsInventory recordBeingEdited)
        {
            if (!String.IsNullOrEmpty(recordBeingEdited.AirWaybillHouse))
                viewCaption.AppendFormat("-{0}", recordBeingEdited.AirWaybillHouse);
            if (!String.IsNullOrEmpty(recordBeingEdited.AirWaybillSplitReference))
                viewCaption.AppendFormat("/{0}", recordBeingEdited.AirWaybillSplitReference);
        }

        private void AppendConsignmentTypeToStringBuilder(StringBuilder viewCaption, ErtsInventory recordBeingEdited)
        {
            if (recordBeingEdited.ConsignmentCategory == ConsignmentCategory.BasicConsignment(recordBeingEdited.PersistenceManager))
            {
                viewCaption.Append(Properties.Resources.BasicErtsConsignmentFormCaption);
            }
            else if (recordBeingEdited.ConsignmentCategory == ConsignmentCategory.MasterConsignment(recordBeingEdited.PersistenceManager))
            {
                viewCaption.Append(Properties.Resources.MasterErtsConsignmentFormCaption);
            }
            else if (recordBeingEdited.ConsignmentCategory == ConsignmentCategory.HouseConsignment(recordBeingEdited.PersistenceManager))
            {
                viewCaption.Append(Properties.Resources.HouseErtsConsignmentFormCaption);
            }
            else if (recordBeingEdited.ConsignmentCategory == ConsignmentCategory.SplitHouseConsignment(recordBeingEdited.PersistenceManager))
            {
                viewCaption.Append(Properties.Resources.SplitHouseErtsConsignmentFormCaption);
            }
            else if (recordBeingEdited.ConsignmentCategory == ConsignmentCategory.SplitBasicConsignment(recordBeingEdited.PersistenceManager))
            {
                viewCaption.Append(Properties.Resources.SplitBasicErtsConsignmentFormCaption);
            }
            else if (recordBeingEdited.ConsignmentCategory == ConsignmentCategory.FreightOnlyConsignment(recordBeingEdited.PersistenceManager))
            {
                viewCaption.Append(CYRETIX.Sequoia.Client.Erts.Properties.Resources.FreightOnlyConsignmentFormCaption);
            }
        }

        /// <summary>
        /// The flag is raised during the change check so check-digit validation does not prompt
        /// while saving on close. A cancelled close lowers it again.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_FormClosing = true;
            cancel = CheckForChanges();
            if (cancel)
                m_FormClosing = false;
        }

        /// <summary>
        /// Page presenters are told first. All aggregator and server subscriptions are then
        /// released and the persistence controller is disposed. The null checks let this run even
        /// when a service was never set.
        /// </summary>
        public void HostClosed()
        {
            if (m_SubordinatePresenters != null)
                foreach(var presenter in m_SubordinatePresenters)
                    presenter.HostClosed();

            if (EventAggregator != null)
            {
                EventAggregator.GetEvent<ObjectDeletedEvent<ErtsInventory>>().Unsubscribe(m_ObjectDeletedEventToken);
                EventAggregator.GetEvent<ReportGeneratedEvent>().Unsubscribe(m_ReportGeneratedEventToken);
            }

            if (SubscriptionService != null)
            {
                SubscriptionService.Unsubscribe(m_ReceiptCreatedSubscriptionToken);
                SubscriptionService.Unsubscribe(m_StatusChangedSubscriptionToken);
                SubscriptionService.Unsubscribe(m_QuanebexRecordUnFinalisedSubscriptionToken);
                SubscriptionService.Unsubscribe(m_QuanebexRecordFinalisedSubscriptionToken);
            }

            if (PersistenceController != null)
                PersistenceController.Dispose();
        }

        /// <summary>
        /// Returns true to cancel the close. With no changes the editor closes. Send requires
        /// authorisation for the send action and keeps the editor open if it is refused or if
        /// SendAndSave fails. DontSend, and any other result, closes the editor.
        /// </summary>
        private bool CheckForChanges()
        {
            if (!PersistenceController.HasChanges)
                return false;

            switch (MessageBoxService.PromptSend())
            {
                case PromptSendResult.Cancel:
                    return true;
                case PromptSendResult.Send:
                    var authorisationService = Container.SafeResolve<IAuthorisationService>();
                    if (authorisationService != null && !authorisationService.IsAuthorised("action://erts/ertsEditor/sendConsignment", null))
                        return true;
                    return !SendAndSave();
                case PromptSendResult.DontSend:
                    return false;
            }

            return false;
        }

        /// <summary>
        /// The casts assume the concrete DelegateCommand types that CreateCommands builds for these
        /// three commands.
        /// </summary>
        private void RaiseCanExecuteChangedEvents()
        {
            ((DelegateCommand<ErtsInventory>)SaveCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<ErtsInventory>)DeleteCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<object>)SendCommand).RaiseCanExecuteChanged();
        }

        public ICommand SendCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand OpenCollectionNoteSelectorCommand { get; set; }
        public ICommand OpenJobCostingCommand { get; set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand NewCommand { get; private set; }
        public ICommand FinaliseErtsRecordCommand { get; private set; }
        /// <summary>
        /// Holds the mode last passed to SetViewMode.
        /// </summary>
        public ErtsConsignmentViewMode ErtsConsignmentViewMode { get; private set; }

        protected IUnityContainer Container { get; set; }
        protected IListConverterService ListConverterService { get; set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected IValidationDialogService ValidateBusinessObjectDialogService { get; set; }
        protected IClientQuanebexMessageProcessingService ClientQuanebexMessageProcessingService { get; set; }
        protected ISubscriptionService SubscriptionService { get; set; }
        protected IEditorUpdateController<IConsignmentEditorHostPresenter> ConsignmentUpdateController { get; private set; }

        #endregion

        /// <summary>
        /// Returning true accepts the value. That happens with no record, while closing, when the
        /// value is not 12 characters, or when the status is not AwaitingCreation. Otherwise the
        /// checksum runs on the characters after the first four, eight for a 12-character value,
        /// and a failed check lets the user accept with Yes.
        /// </summary>
        public bool ValidateMasterCheckDigit(string master)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(m_RecordBeingEdited))
                return true;

            if (m_FormClosing || master.Length != 12)
                return true;

            if (m_RecordBeingEdited.ErtsInventoryStatus != ErtsInventoryStatus.AwaitingCreation(m_RecordBeingEdited.PersistenceManager))
                return true;

            if (ErtsValidation.WaybillCheckSumRule.ValidateMasterNumber(master.Substring(4)))
                return true;

            return MessageBoxService.PromptQuestion(Resources.ConsignmentEditorPresenterCheckDigitValidationMessageCaption, Resources.ConsignmentEditorPresenterNotifyCheckDigitValidationFailedMessage,Resources.ConsignmentEditorPresenterNotifyCheckDigitValidationFailedText) == PromptQuestionResult.Yes;
        }

        /// <summary>
        /// Runs the full DoSave pipeline, dialogs included, and reports whether the save succeeded.
        /// </summary>
        public bool SaveChanges()
        {
            return DoSave();
        }

        private IQuanebexServiceClient m_QuanebexServiceClient;

        /// <summary>
        /// Created on first use and cached, in the same way as EntityLinkingServiceClient.
        /// </summary>
        private IQuanebexServiceClient QuanebexServiceClient
        {
            get { return m_QuanebexServiceClient ?? (m_QuanebexServiceClient = m_ServiceClientFactory .GetServiceClient<IQuanebexServiceClient>()); }
        }

        /// <summary>
        /// The lookup uses shed, IATA port, prefix and master, with house and split passed as null.
        /// A failure is logged with those key values and rethrown, so it surfaces out of
        /// ValidateAwbPrefix and DoSave.
        /// </summary>
        private IQuanebexInventory GetExistingQuanebexConsignmentMatchingNaturalKey()
        {
            try
            {
                return QuanebexServiceClient.GetQuanebexInventoryByNaturalKey(
                    m_RecordBeingEdited.ShedCode,
                    m_RecordBeingEdited.Badge.UnLocation.IataPortCode,
                    m_RecordBeingEdited.AirWaybillPrefix,
                    m_RecordBeingEdited.AirWaybillMaster,
                    null,
                    null);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Querying QUANEBEX Service for record with natural key with {0}, {1}, {2} and {3} failed.", 
                m_RecordBeingEdited.ShedCode, 
                m_RecordBeingEdited.Badge.UnLocation.IataPortCode, 
                m_RecordBeingEdited.AirWaybillPrefix, 
                m_RecordBeingEdited.AirWaybillMaster).Exception(ex));
                throw;
            }
        }
    }
}
