/*
 * Hosts the account editor: it loads an Account asynchronously by key or creates a new one, binds
 * it to the view through one BindingSource, and gives a single persistence controller to every
 * account page presenter resolved from the container. Saving runs view and page validation, an
 * optional duplicate check on the primary address search hash, a controller save followed by page
 * saves, a message to a server process, and finally a published lookup-cache invalidation. Async
 * fetch callbacks carry a sync id and are ignored unless it matches the current one, so only the
 * latest request is applied. Account-updated subscription messages trigger a refetch. HostClosing
 * asks whether to save unsaved work, and HostClosed undoes the subscriptions and disposes the
 * controller.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Crm.Events;
using CYRETIX.Sequoia.Client.Crm.PersistenceControllerErrorMessages;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.AopPatterns.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    /// <summary>
    /// Acts as both the editor's presenter and a modal dialog presenter; AddAccountToCrm uses the
    /// dialog path.
    /// </summary>
    public class AccountEditorHostPresenter : BaseAsynchronousDataViewPresenter, IAccountEditorHostPresenter, IBaseAsynchronousDataViewPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Filled once by AddPagesToView in container resolve order; that order is the order used
        /// for validation, saving and closing.
        /// </summary>
        private readonly List<IAccountPagePresenter> m_Pages = new List<IAccountPagePresenter>();
        /// <summary>
        /// Replaced by CreateNewAccount, CreateNewNonSingleUseAccount, OnDataRetrieved and
        /// OnRefreshDataSuccess; most handlers dereference it, so one of these must have run first.
        /// </summary>
        private Account m_RecordBeingEdited;
        /// <summary>
        /// Created once and handed to the view in the constructor; later loads only reassign
        /// DataSource, and ValidateCrmAccount reads Current from it.
        /// </summary>
        private readonly BindingSource m_BindingSource;
        /// <summary>
        /// Set only by CreateNewAccount; it makes HostClosing run the duplicate-address check
        /// before asking to save.
        /// </summary>
        private bool m_NewAccount;
        /// <summary>
        /// Key query built by OpenAccount and run by FetchData.
        /// </summary>
        private FensaFen.Persistence.Rdb.RdbQuery m_Query;
        /// <summary>
        /// Set by CancelChangesCommandHandler so HostClosing ignores pending controller changes;
        /// dirty pages still cause a prompt.
        /// </summary>
        private bool m_NoSave;
        /// <summary>
        /// Set only by AddAccountToCrm and copied to the view by SetupPresenter.
        /// </summary>
        private bool m_ShowAsDialog;
        /// <summary>
        /// Id that AddAccountToCrm returns when the dialog ends with OK; only
        /// CreateNewNonSingleUseAccount assigns it.
        /// </summary>
        private System.Guid m_AccountId;
        /// <summary>
        /// Marker sent with each async fetch; callbacks drop results and errors whose marker
        /// differs, and AccountUpdatedHandler replaces it before refetching so older in-flight
        /// fetches are ignored.
        /// </summary>
        private Guid m_SyncId = Guid.NewGuid();
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Kept so HostClosed can unsubscribe the same subscription it created.
        /// </summary>
        private SubscriptionServiceToken m_AccountUpdateSubscriptionToken;
        private IPublisherServiceClient m_PublisherService;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Node to open after data loads; ignored when null or empty.
        /// </summary>
        private string m_OptionalStartingNode;

        public AccountEditorHostPresenter(IUnityContainer container,
            IAccountEditorHostView view,
            IPersistenceControllerService persistenceControllerService,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            IAuthorisationService authorisationService,
            IModalDialogService modalDialogService,
            IValidationDialogService validationDialogService,
            ISendMessageService sendMessageService,
            ISubscriptionService subscriptionService,
            IXmlSerialization xmlSerialization)
            : base(view, container)
        {
            // Each editor instance gets its own controller, shared with all pages and disposed in
            // HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            Container = container;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            AuthorisationService = authorisationService;
            ModalDialogService = modalDialogService;
            ValidationDialogService = validationDialogService;
            SendMessageService = sendMessageService;
            SubscriptionService = subscriptionService;
            m_XmlSerialization = xmlSerialization;

            // CreateCommands resolves its factory from Container, so Container must be assigned
            // before this call.
            CreateCommands();

            EditorView = view;
            EditorView.Presenter = this;

            // Pages receive PersistenceController and are added to EditorView here, so both must
            // already be set.
            AddPagesToView();
            m_BindingSource = new BindingSource();
            EditorView.SetBindingSource(m_BindingSource);

            // Save error handling is attached before any command can trigger a save.
            SetupValidation();
            BindEvents();
        }
        
        public ICommand NewCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand DeactivateCommand { get; private set; }
        public ICommand ActivateCommand { get; private set; }
        public ICommand PrintCommand { get; private set; }
        public ICommand InitialiseSelectionCommand { get; private set; }
        
        public IUnityContainer Container { get; private set; }
        public IAccountEditorHostView EditorView { get; private set; }

        protected IMessageBoxService MessageBoxService { get; set; }
        protected IEventAggregator EventAggregator { get; set; }
        protected IAuthorisationService AuthorisationService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected ISubscriptionService SubscriptionService { get; set; }

        private IPublisherServiceClient PublisherService
        {
            // Created on first use and reused for every later publish.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        public object View
        {
            get { return EditorView; }
        }

        public IRegionManager RegionManager { get; set; }
        /// <summary>
        /// Not assigned in this class; AcceptChangesCommandHandler and CancelChangesCommandHandler
        /// execute them, so they must be set before those commands run.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptChangesCommand { get; set; }
        public ICommand CancelChangesCommand { get; set; }
        
        protected IModalDialogService ModalDialogService { get; set; }

        /// <summary>
        /// Subscribes to local account deletions and to server account-updated messages; HostClosed
        /// undoes both.
        /// </summary>
        private void BindEvents()
        {
            EventAggregator.GetEvent<ObjectDeletedEvent<Account>>().Subscribe(AccountDeletedEventHandler);
            m_AccountUpdateSubscriptionToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.AccountUpdatedMessageName);
            SubscriptionService.Subscribe(m_AccountUpdateSubscriptionToken, AccountUpdatedHandler);
        }

        /// <summary>
        /// The content is a binary-serialised summary; updates for any other account are ignored,
        /// and the refetch is marshalled onto the view's thread with DataSourceOnly as its query
        /// strategy.
        /// </summary>
        private void AccountUpdatedHandler(object sender, MessageReceivedEventArgs e)
        {
            var message = e.Content as byte[];
            var summary = Utilities.BinaryDeserializeObject<BusinessObjectSummary>(message);

            if (!summary.Id.Equals(m_RecordBeingEdited.AccountID)) 
                return;

            EditorView.SafeInvokeAsync(x =>
                {
                    // A fresh marker makes OnDataRetrieved, OnRefreshDataSuccess and OnFetchFailed
                    // ignore any fetch started earlier.
                    m_SyncId = Guid.NewGuid();
                    PersistenceController.FetchEntitiesAsync<Account>(AccountQueries.GetFullAccountSpan(m_RecordBeingEdited.AccountID), 
                                                                      m_SyncId, 
                                                                      OnRefreshDataSuccess, 
                                                                      OnFetchFailed,
                                                                      QueryStrategy.DataSourceOnly);
                });
        }

        private void OnRefreshDataSuccess(IList entities, Guid marker)
        {
            // Results from an older fetch, or a result that is not exactly one account, leave the
            // current record bound.
            if (marker != m_SyncId || entities.Count != 1)
                return;

            m_RecordBeingEdited = entities.Cast<Account>().First();
            // Only the binding is refreshed here; pages keep the Account they were given earlier.
            m_BindingSource.DataSource = m_RecordBeingEdited;
        }

        /// <summary>
        /// The save action string matches the one HostClosing checks with AuthorisationService; the
        /// accept and cancel changes commands get no action string.
        /// </summary>
        private void CreateCommands()
        {
            var delegateCommandFactory = Container.Resolve<IDelegateCommandFactory>();

            NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler, "action://crm/accountEditor/createAmendRecord");
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://crm/accountEditor/saveAccount");
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://crm/accountEditor/deleteAccount");
            DeactivateCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeactivateCommandHandler, "action://crm/accountEditor/deactivateAccount");
            ActivateCommand = delegateCommandFactory.CreateDelegateCommand<object>(ActivateCommandHandler, "action://crm/accountEditor/activateAccount");
            PrintCommand = delegateCommandFactory.CreateDelegateCommand<object>(PrintCommandHandler, "action://crm/accountEditor/printAccount");
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);

            InitialiseSelectionCommand =
                delegateCommandFactory.CreateDelegateCommand<InitialiseSelectionArgs>(InitialiseSelectionCommandHandler);
        }

        private void InitialiseSelectionCommandHandler(InitialiseSelectionArgs args)
        {
            // First throws InvalidOperationException when no page has both the given Name and
            // Group.
            m_Pages.First(x => x.Name == args.Name && x.GroupName == args.Group).SetAccount(m_RecordBeingEdited);
        }

        private void CancelChangesCommandHandler(object obj)
        {
            // Set before cancelling so a later HostClosing does not prompt about controller
            // changes that are being discarded.
            m_NoSave = true;
            CancelCommand.Execute(null);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // Accept runs only after a successful save, so a failed save leaves the dialog open.
            if (SaveChanges(false))
                AcceptCommand.Execute(obj);
        }

        private void SaveCommandHandler(object args)
        {
            SaveChanges(false);
        }

        private void NewCommandHandler(object args)
        {
            EventAggregator.GetEvent<CreateCrmAccountEvent>().Publish(null);
        }

        /// <summary>
        /// Steps run in order and return false at the first failure: flush view edits, validate,
        /// ask about duplicates, save controller, save pages, notify the server process; the lookup
        /// cache is invalidated only when all succeed.
        /// </summary>
        private bool SaveChanges(bool duplicateAccountChecked)
        {
            EditorView.Validate();
            if (!ValidateCrmAccount())
                return false;

            // HostClosing passes true because it has already asked; a result of 1 means the user
            // picked Don't Save, while 0 (no match or Save picked) carries on.
            if (!duplicateAccountChecked && CheckDuplicatedAccount(false) == 1)
                return false;

            try
            {
                // The controller saves before the pages, so its changes are already committed if a
                // page save then fails.
                if (!PersistenceController.SaveChanges())
                    return false;

                if (!SavePages())
                    return false;
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so callers still see the exception.
                Logger.Error(x => x.Message("An unhandled exception occured when saving").Exception(ex));
                throw;
            }

            // A false return here comes after data was saved, and the lookup cache is then not
            // invalidated.
            if (!SendMessageService.Send(m_RecordBeingEdited, Constants.ServerProcesses.AfterAccountModifiedProcessUri))
                return false;

            RaiseCanExecuteChangedEvents();
            InvalidateLookupCache();
            return true;
        }

        private bool SavePages()
        {
            // All stops at the first page whose Save returns false, leaving later pages unsaved;
            // with no pages it returns true.
            return m_Pages.All(page => page.Save());
        }

        /// <summary>
        /// Gathers account-level errors and each page's CanSave errors into one list, so the user
        /// sees them together.
        /// </summary>
        private bool ValidateCrmAccount()
        {
            var results = new List<IFailedValidationResult>();

            // Casts the binding source's Current, so a record must be bound before saving.
            var accountErrors = ((Account)m_BindingSource.Current).ValidateCRMAccount() as List<IFailedValidationResult>;
            if (accountErrors != null && accountErrors.Any())
                results.AddRange(accountErrors);

            foreach (var page in m_Pages)
            {
                var pageErrors = page.CanSave();
                if (pageErrors != null && pageErrors.Any())
                    results.AddRange(pageErrors);
            }
            // The notifying service decides whether the combined results block the save.
            return ValidationDialogService.CheckAndNotify(results);
        }

        /// <summary>
        /// After confirmation the account is marked deleted and saved at once; on success the view
        /// is closed.
        /// </summary>
        private void DeleteCommandHandler(object args)
        {
            if (MessageBoxService.PromptDelete(Resources.DeleteAccountPrompt) == PromptDeleteResult.DontDelete)
            {
                return;
            }

            m_RecordBeingEdited.Delete();
            if (!PersistenceController.SaveChanges())
            {
                // Rejecting undoes the delete mark, and the activation button is refreshed from
                // the restored record.
                PersistenceController.RejectChanges();
                EditorView.SetActivationButtonState(m_RecordBeingEdited.IsActive);
                return;
            }

            EventAggregator.GetEvent<CloseViewEvent>().Publish(EditorView);
        }

        /// <summary>
        /// Deactivation saves immediately and invalidates the lookup cache, whereas activation only
        /// changes the entity and waits for a later save.
        /// </summary>
        private void DeactivateCommandHandler(object args)
        {
            if (!m_RecordBeingEdited.IsActive)
            {
                MessageBoxService.Alert(Resources.DeactivateAccountCaption, Resources.AccountAlreadyDisabledMessage, null);
                return;
            }
            if (
            MessageBoxService.PromptQuestion(Resources.DeactivateAccountCaption, 
                                             String.Format(Resources.PromptUserToDeactivateMessage, m_RecordBeingEdited.Name), 
                                             null) == PromptQuestionResult.No)
            {
                return;
            }
            m_RecordBeingEdited.SetActive(false);
            EditorView.SetActivationButtonState(m_RecordBeingEdited.IsActive);
            PersistenceController.SaveChanges();
            InvalidateLookupCache();
        }

        /// <summary>
        /// Serialises cache arguments that name IAccountLookup to XML and publishes them
        /// synchronously under fixed client, channel and message names.
        /// </summary>
        private void InvalidateLookupCache()
        {
            var invalidateCacheArgs = new InvalidateCacheArgs(typeof(IAccountLookup));
            string serializedArgs = m_XmlSerialization.SerializeObjectToXml(invalidateCacheArgs);
            PublisherService.PublishMessageSync("CrmClient",
                                                "multicast",
                                                serializedArgs,
                                                "InvalidateLookupCache");
        }

        private void ActivateCommandHandler(object args)
        {
            if (m_RecordBeingEdited.IsActive)
            {
                MessageBoxService.Alert(Resources.ActivateAccountCaption, Resources.AccountAlreadyEnabledMessage, null);
                return;
            }
            if (
                MessageBoxService.PromptQuestion(Resources.ActivateAccountCaption, 
                                                 String.Format(Resources.PromptUserToActivateMessage, m_RecordBeingEdited.Name), 
                                                 null) == PromptQuestionResult.No)
            {
                return;
            }
            m_RecordBeingEdited.SetActive(true);
            EditorView.SetActivationButtonState(m_RecordBeingEdited.IsActive);
        }

        private void PrintCommandHandler(object args)
        {
            MessageBoxService.AlertNotImplemented();
        }

        public void CreateNewAccount()
        {
            m_NewAccount = true;
            // m_AccountId is not set on this path.
            m_RecordBeingEdited = PersistenceController.CreateEntity<Account>(pm => Account.Create(pm));
            SetupPresenter();
        }

        /// <summary>
        /// Builds a new account from a declaration party: name, trader id, generated short code,
        /// creator, creation time and one address, then stores its id for AddAccountToCrm.
        /// </summary>
        private void CreateNewNonSingleUseAccount(IEditablePartyDetails declarationParty)
        {
            var account = PersistenceController.CreateEntity<Account>(pm => Account.Create(pm));
            account.Name = declarationParty.Name;
            account.Eori = declarationParty.TraderIdentityNumber;
            account.ShortCode = GenerateShortCode(declarationParty.Name);
            account.CreatedBy = PersistenceController.LoggedInUser.UserID;
            account.CreatedOn = DateTime.Now;
            var address = account.AddAddress();

            PopulateAddressFromParty(account, declarationParty, address);

            m_RecordBeingEdited = account;
            m_AccountId = m_RecordBeingEdited.AccountID;
            SetupPresenter();
        }

        /// <summary>
        /// Copies only non-empty party fields; the street fills both Street1 and Description.
        /// </summary>
        private void PopulateAddressFromParty(Account account, IEditablePartyDetails declarationParty, AccountAddress address)
        {
            if (!String.IsNullOrEmpty(declarationParty.Street))
            {
                address.Street1 = declarationParty.Street;
                address.Description = declarationParty.Street;
            }
            if (!String.IsNullOrEmpty(declarationParty.City))
            {
                address.City = declarationParty.City;
            }
            if (!String.IsNullOrEmpty(declarationParty.PostCode))
            {
                address.PostCode = declarationParty.PostCode;
            }
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationParty.Country))
            {
                // Fetches the country by primary key into this controller and takes element 0, so
                // the country must exist in the data source.
                var country = PersistenceController.FetchEntities<Country>(new PrimaryKeyList(new PrimaryKey(typeof(Country), declarationParty.Country.CountryID)))[0];
                address.Country = country;
                account.Country = country;
            }
        }

        /// <summary>
        /// Keeps only letters, digits and spaces, then strips business words and removes spaces;
        /// e.g. "The Acme Trading Ltd." becomes "The Acme Trading Ltd", then "ACME TRADING LTD",
        /// then "ACME TRADING", and finally "ACMETRADING".
        /// </summary>
        private static string GenerateShortCode(string name)
        {
            return RemoveBusinessExtensions(Regex.Replace(name.Trim(), @"[^A-Za-z0-9 ]+", "")).Replace(" ", "");
        }

        /// <summary>
        /// Works in upper case; longer phrases are replaced before their shorter forms, such as
        /// PROPRIETARY LIMITED before LIMITED and PTY LTD before LTD.
        /// </summary>
        private static string RemoveBusinessExtensions(string unpunctuatedName)
        {
            var sb = new StringBuilder(unpunctuatedName.ToUpper());
            // The INC and CORP suffix checks test letters, not whole words, so any name ending in
            // those letters loses them.
            if (unpunctuatedName.ToUpper().EndsWith("INC")) sb.Remove(sb.Length - 3, 3);
            if (unpunctuatedName.ToUpper().StartsWith("THE ")) sb.Remove(0, 4);
            sb.Replace(" THE ", "");
            sb.Replace(" AND ", "");
            sb.Replace("PROPRIETARY LIMITED", "");
            sb.Replace("INCORPORATED", "");
            sb.Replace("LIMITED", "");
            sb.Replace("PTY LTD", "");
            sb.Replace("LTD", "");
            sb.Replace(" PLC", "");
            if (sb.ToString().EndsWith("CORP")) sb.Remove(sb.Length - 4, 4);
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Shows this presenter as a modal dialog and returns Guid.Empty unless the result is OK.
        /// </summary>
        public Guid AddAccountToCrm(IEditablePartyDetails declarationParty)
        {
            m_ShowAsDialog = true;
            CreateNewNonSingleUseAccount(declarationParty);
            object result;
            var modalResult = ModalDialogService.ShowDialog(this, out result);
            return modalResult != MessageDialogResult.OK ? Guid.Empty : m_AccountId;
        }

        public void OpenAccount(Account account, string node = null)
        {
            // The account is imported into this editor's own controller before being fetched by
            // key.
            PersistenceController.ImportEntities(new Entity[] { account });

            m_Query = GenericQueries.GetEntityByKey(account);
            m_OptionalStartingNode = node;
            EditorView.IsBusy = true;
            FetchData();
        }

        public override void FetchData()
        {
            // Reuses the current m_SyncId; only AccountUpdatedHandler replaces it.
            PersistenceController.FetchEntitiesAsync(m_Query, m_SyncId, OnDataRetrieved, OnFetchFailed);
        }

        /// <summary>
        /// A stale failure is ignored; otherwise the view shows an error state, and IsBusy is not
        /// cleared.
        /// </summary>
        private void OnFetchFailed(Exception error, Guid marker)
        {
            if (marker != m_SyncId)
                return;

            EditorView.ErrorMessage = error.Message;
            EditorView.ErrorCode = "08792";
            EditorView.ActivityName = Resources.FailureActivityName;
            EditorView.IsError = true;
            Logger.Error(x => x.Message("Un unexpected exception occured when fetching data").Exception(error));
        }

        private void OnDataRetrieved(IList importedList, Guid syncId)
        {
            if (syncId != m_SyncId)
                return;

            // First throws if the fetch returned no rows.
            m_RecordBeingEdited = importedList.Cast<Account>().First();

            if (BusinessObjectFunctions.IsBusinessObjectNull(m_RecordBeingEdited))
                return;

            SetupPresenter();
            EditorView.IsBusy = false;
        }

        /// <summary>
        /// Only the page named by AccountNodeName gets the account here; other pages get it through
        /// InitialiseSelectionCommandHandler.
        /// </summary>
        private void SetupPresenter()
        {
            EditorView.ShowInDialog = m_ShowAsDialog;
            m_BindingSource.DataSource = m_RecordBeingEdited;

            // The null-conditional skips SetAccount when no page has that name.
            m_Pages.FirstOrDefault(x => x.Name == Resources.AccountNodeName)?.SetAccount(m_RecordBeingEdited);
            
            EditorView.SetActivationButtonState(m_RecordBeingEdited.IsActive);
            if (!String.IsNullOrEmpty(m_OptionalStartingNode))
            {
                EditorView.NavigateToNode(m_OptionalStartingNode);
            }
        }

        /// <summary>
        /// Closes the view when the deleted account is the one being edited.
        /// </summary>
        private void AccountDeletedEventHandler(Account account)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(account))
                return;

            try
            {
                if (!BusinessObjectFunctions.AreRecordsTheSame(account, m_RecordBeingEdited))
                    return;
            }
            catch (System.Data.RowNotInTableException)
            {
            }
            EventAggregator.GetEvent<CloseViewEvent>().Publish(EditorView);
        }

        /// <summary>
        /// Registers messages for specific save errors, matched by index or constraint name, on one
        /// behaviour attached to the shared controller.
        /// </summary>
        private void SetupValidation()
        {
            var primaryDeclarantSaveErrorMessage = new PrimaryDeclarantSaveErrorMessage { PersistenceController = PersistenceController };
            var cfspDeclarantSaveErrorMessage = new CfspDeclarantSaveErrorMessage { PersistenceController = PersistenceController };
            var movementPrincipalSaveErrorMessage = new MovementPrincipalSaveErrorMessage { PersistenceController = PersistenceController };

            var uniqueIndexError = new UniqueIndexViolationErrorMessage
                {
                    IndexName = "IX_AccountNumber",
                    AlertMessage = new AlertMessage
                        {
                            MessageText = "This Account Number already exists",
                        },
                };
            
            var referentialConstraintError = new ReferenceConstraintErrorMessage
            {
                ConstraintName = "FK_Party_Account",
                AlertMessage = new AlertMessage
                    {
                        MessageText = Resources.PartyAccountFkViolationMessage,
                        WindowCaption = Resources.DefaultDeleteErrorCaption,
                        MainInstruction = Resources.DefaultDeleteErrorMainInstruction
                    },
            };

            var saveErrorHandlerBehaviour = new ErrorMessageHandlerBehaviour(MessageBoxService);
            saveErrorHandlerBehaviour.AddMessage(primaryDeclarantSaveErrorMessage);
            saveErrorHandlerBehaviour.AddMessage(uniqueIndexError);
            saveErrorHandlerBehaviour.AddMessage(referentialConstraintError);
            saveErrorHandlerBehaviour.AddMessage(movementPrincipalSaveErrorMessage);
            saveErrorHandlerBehaviour.AddMessage(cfspDeclarantSaveErrorMessage);
            PersistenceController.Behaviours.Attach(saveErrorHandlerBehaviour);
        }

        public void HostClosing(ref bool cancel)
        {
            EditorView.Validate();
            // Pending controller changes count unless cancel-changes was used; dirty pages always
            // count.
            if ((PersistenceController.HasChanges && !m_NoSave) || m_Pages.Any(x => x.IsDirty))
            {
                if (m_NewAccount)
                {
                    // For a new account: 1 (Don't Save) closes without saving, 2 (Cancel) keeps
                    // the editor open, and 0 (no match or Save) goes on to the save prompt.
                    switch (CheckDuplicatedAccount(true))
                    {
                        case 1:
                            return;
                        case 2:
                            cancel = true;
                            return;
                    }
                }

                switch (MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Save:
                        // Uses the same action string as SaveCommand; without authorisation the
                        // close is cancelled.
                        if (!AuthorisationService.IsAuthorised("action://crm/accountEditor/saveAccount", null, false))
                        {
                            cancel = true;
                            return;
                        }
                        // Passes true so the duplicate question is not asked again; a failed save
                        // keeps the editor open.
                        if (!SaveChanges(true))
                        {
                            cancel = true;
                        }
                        return;
                    case PromptSaveResult.DontSave:
                        return;
                    // Any prompt result other than Save or DontSave cancels the close.
                    default:
                        cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns 0 when there is no primary address, its search hash is empty, or no matching
        /// address exists; otherwise returns the id of the button the user chose.
        /// </summary>
        private int CheckDuplicatedAccount(bool displayCancel)
        {
            var primaryAddress = m_RecordBeingEdited.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            if (BusinessObjectFunctions.IsBusinessObjectNull(primaryAddress))
                return 0;

            var searchHash = primaryAddress.SearchHash;
            if (String.IsNullOrEmpty(searchHash))
                return 0;

            var matchingAddresses = PersistenceController.FetchEntities<AccountAddress>(AccountAddressQueries.FindMatchingAccountQuery(searchHash, primaryAddress), QueryStrategy.DataSourceOnly);
            if (matchingAddresses.Count > 0) return ShowMatchingAccount(matchingAddresses, displayCancel);

            return 0;
        }

        private int ShowMatchingAccount(IList<AccountAddress> matchingAddresses, bool showCancelButton)
        {
            // Distinct compares Name and the address reference, so one account is listed once for
            // each matching address.
            var matchingAccounts = matchingAddresses.Select(address => new {address.Account.Name, Address = address}).Distinct();
            var accountList = new StringBuilder(Resources.DuplicateAccountQuestion);
            accountList.Append(Environment.NewLine);
            accountList.Append(Environment.NewLine);
            foreach (var account in matchingAccounts)
            {
                // Each line reads "Name, PostCode" under the duplicate question text.
                accountList.Append(account.Name);
                accountList.Append(", ");
                accountList.Append(account.Address.PostCode);
                accountList.Append(Environment.NewLine);
            }

            return ShowMessage(accountList, showCancelButton);
        }

        private int ShowMessage(StringBuilder accountList, bool showCancelButton)
        {
            var config = new CustomDialogConfig
            {
                MainIcon = DialogIcon.Question,
                WindowTitle = Resources.AccountDetailsCaption,
                MainInstruction = Resources.DuplicateAccountMessage,
                MessageText = accountList.ToString(),
            };

            // Button ids 0 (Save), 1 (Don't Save) and, if requested, 2 (Cancel) are the values
            // callers test.
            var buttons = new List<CustomDialogButton>
            {
                new CustomDialogButton(0, Resources.SaveButtonCaption),
                new CustomDialogButton(1, Resources.DontSavebuttonCaption)
            };

            if (showCancelButton)
                buttons.Add(new CustomDialogButton(2, Resources.CancelButtonCaption));

            config.Buttons = buttons.ToArray();

            return MessageBoxService.PromptCustom(config);
        }

        /// <summary>
        /// Reverses BindEvents, tells each page, and disposes the shared controller, so the
        /// presenter should not be used afterwards.
        /// </summary>
        public void HostClosed()
        {
            EventAggregator.GetEvent<ObjectDeletedEvent<Account>>().Unsubscribe(AccountDeletedEventHandler);
            foreach (IAccountPagePresenter page in m_Pages)
            {
                page.HostClosed();
            }
            SubscriptionService.Unsubscribe(m_AccountUpdateSubscriptionToken);
            PersistenceController.Dispose();
        }

        private void AddPagesToView()
        {
            // ToArray resolves the pages once, so the view, the controller assignment and m_Pages
            // all use the same instances.
            var pages = Container.ResolveAll<IAccountPagePresenter>().ToArray();

            // The view receives pages sorted by Position, but m_Pages keeps resolve order.
            EditorView.AddNodes(pages.OrderBy(s => s.Position).ToArray());

            foreach (IAccountPagePresenter accountPageView in pages)
            {
                accountPageView.PersistenceController = PersistenceController;
            }

            m_Pages.AddRange(pages);
        }

        private void RaiseCanExecuteChangedEvents()
        {
        }

        /// <summary>
        /// AddAccountToCrm reads the new id from m_AccountId rather than from this output.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }
    }
}
