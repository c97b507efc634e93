/*
 * Runs a modal editor for one account relationship of a given account, either an existing
 * relationship refetched by key or a newly created one. Both entry points open a persistence
 * checkpoint. ShowDialog then builds the view, binds the entity and watches its property changes;
 * an OK result clears the checkpoint and any other result rolls it back. Saving, whether by the
 * accept command or by the save prompt on close, validates the entity and requires the account to
 * be one of its three parties. It then raises AccountRelationshipAdded so a subscriber can veto
 * the save. m_NoPromptOnExit and the two change flags decide whether closing asks the user to
 * save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Crm.Editors;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Common;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Crm.AccountParty
{
    public class AccountRelationshipEditorPresenter : IAccountRelationshipEditorPresenter, IModalDialogPresenter
    {
        #region Fields

        /// <summary>
        /// Set by the accept and cancel handlers so the close that follows an explicit choice skips
        /// the save prompt in HostClosing; once true, it stays true for the life of this presenter.
        /// </summary>
        private bool m_NoPromptOnExit;
        /// <summary>
        /// True when the most recent property change was to one of the four default-value
        /// properties checked in IsDefaultValuesChanged; each change overwrites it.
        /// </summary>
        private bool m_DefaultValuesChanged;

        private readonly IModalDialogService m_ModalDialogService;
        private readonly IListConverterService m_ListConverterService;

        /// <summary>
        /// The account whose relationships are being edited; ValidateAccountRelationship requires
        /// it to be the customer, consignee or consignor.
        /// </summary>
        private Account m_Account;
        /// <summary>
        /// The relationship bound to the open dialog; HostClosed unhooks the change handler from
        /// it, so ShowDialog must have set it first.
        /// </summary>
        private AccountRelationship m_AccountRelationship;
        private readonly IUnityContainer m_Container;
        private readonly IValidationDialogService m_ValidationDialogService;

        #endregion

        #region Public Properties

        #region IAccountRelationshipEditorPresenter Interface

        public IAccountRelationshipEditorView AccountRelationshipEditorView { get; private set; }

        #endregion

        #region IModalDialogPresenter Interface

        /// <summary>
        /// Returns the editor view, which SetView replaces with a newly resolved one on each
        /// ShowDialog call.
        /// </summary>
        public object View
        {
            get { return AccountRelationshipEditorView; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptChangesCommand { get; set; }

        public ICommand CancelChangesCommand { get; set; }

        /// <summary>
        /// AcceptCommand and CancelCommand are not created by CreateCommands; they are assigned
        /// through these setters and must be set before a save, cancel or close prompt runs.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        #endregion

        #region ILookupHandler Interface

        public ILookupDialogService LookupDialogService { get; set; }

        #endregion

        /// <summary>
        /// Used without a null check by the show, lookup and find methods, so it must be assigned
        /// before any of them is called.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Raised before a save is accepted; a handler can set Cancel on the arguments to stop
        /// AcceptCommand from running and keep the dialog open.
        /// </summary>
        public event EventHandler<AccountRelationshipAddedEventArgs> AccountRelationshipAdded;

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IAuthorisationService AuthorisationService { get; set; }

        public IAccountRelationshipListPresenter ListPresenter { get; set; }

        public bool IsNewRelationship { get; private set; }

        /// <summary>
        /// Set by AccountRelationshipChanged on any change outside the default-value properties;
        /// once set, it stays true until the next show call resets it.
        /// </summary>
        public bool IsAccountRelationshipChanged { get; private set; }

        #endregion Public Properties

        #region Constructors

        public AccountRelationshipEditorPresenter(IUnityContainer container, ILookupDialogService lookupDialogService,
            IMessageBoxService messageBoxService, IModalDialogService modalDialogService,
            IListConverterService listConverterService,
            IValidationDialogService validationDialogService,
            IAuthorisationService authorisationService)
        {
            m_Container = container;
            LookupDialogService = lookupDialogService;
            MessageBoxService = messageBoxService;
            AuthorisationService = authorisationService;
            m_ModalDialogService = modalDialogService;
            m_ListConverterService = listConverterService;
            m_ValidationDialogService = validationDialogService;

            // Commands are built during construction, so the container must already be able to
            // resolve IDelegateCommandFactory.
            CreateCommands();
        }
        #endregion Constructors

        #region Public Methods

        #region IAccountRelationshipEditorPresenter Interface

        public void ShowExistingAccountRelationshipDialog(Account account, AccountRelationship accountRelationship)
        {
            Guard.Check.ArgumentNotNull(account, MethodBase.GetCurrentMethod().GetParameters()[0].Name);
            Guard.Check.ArgumentNotNull(accountRelationship, MethodBase.GetCurrentMethod().GetParameters()[1].Name);

            // The checkpoint is opened before the entity is fetched so that ShowDialog can roll
            // back every change made from here on, or clear it on OK.
            PersistenceController.BeginCheckpoint();

            var accountRelationshipKey = new PrimaryKeyList(accountRelationship.PrimaryKey);
            // The relationship is refetched by primary key through this presenter's
            // PersistenceController, so the dialog edits that controller's instance; index 0
            // assumes the fetch finds it.
            var accountRelationshipToEdit = PersistenceController.FetchEntities<AccountRelationship>(accountRelationshipKey)[0];

            IsNewRelationship = false;
            IsAccountRelationshipChanged = false;

            ShowDialog(account, accountRelationshipToEdit);
        }

        public void ShowNewAccountRelationshipDialog(Account account)
        {
            Guard.Check.ArgumentNotNull(account, MethodBase.GetCurrentMethod().GetParameters()[0].Name);

            PersistenceController.BeginCheckpoint();
            // Created after the checkpoint is opened, so it falls under the rollback in
            // ShowDialog.
            var newAccountRelationship = PersistenceController.CreateEntity<AccountRelationship>(pm => AccountRelationship.Create(pm));

            // Each party starts as the null Account entity rather than null, so
            // ValidateAccountRelationship can read AccountID on all three parties without a null
            // check.
            newAccountRelationship.Customer = PersistenceController.GetNullEntity<Account>();
            newAccountRelationship.Consignee = PersistenceController.GetNullEntity<Account>();
            newAccountRelationship.Consignor = PersistenceController.GetNullEntity<Account>();

            IsNewRelationship = true;
            IsAccountRelationshipChanged = false;
            ShowDialog(account, newAccountRelationship);
        }

        /// <summary>
        /// Opens the lookup dialog over active accounts, prefilled with the given text and
        /// filtering on short code, name and Eori. When nothing is chosen, the null Account entity
        /// is returned instead of null.
        /// </summary>
        public Account LookupAccount(string existingvlaue)
        {
            var lookupAccount = LookupDialogService.Lookup<Account>(null,
                new Dictionary<string, object>
                    {
                        {"Title", Resources.LookupAccountTitle},
                        {"Description", Resources.LookupAccountDescription},
                        {"PersistenceController", PersistenceController},
                        {"RdbQuery", AccountQueries.GetAllActiveAccountsQuery()},
                        {"LookupText", existingvlaue},
                        {"FilterColumns", new[] {EntityPropertyDescriptors.Account.ShortCode.Name,
                            EntityPropertyDescriptors.Account.Name_.Name, EntityPropertyDescriptors.Account.Eori.Name}}
                    });
            if (!BusinessObjectFunctions.IsBusinessObjectNull(lookupAccount))
            {
                return lookupAccount;
            }
            return PersistenceController.GetNullEntity<Account>();
        }

        /// <summary>
        /// Returns the first account returned by the matching query. An empty or null string, or no
        /// match, gives the null Account entity; with several matches the query's order decides.
        /// </summary>
        public Account FindAccountByPartialMatch(string searchString)
        {
            if (string.IsNullOrEmpty(searchString))
            {
                return PersistenceController.GetNullEntity<Account>();
            }

            var accounts = PersistenceController.FetchEntities<Account>(AccountQueries.GetLiveAccountsByMatchingShortCodeOrNameOrTin(searchString));
            if (accounts.Count != 0)
            {
                return accounts[0];
            }
            return PersistenceController.GetNullEntity<Account>();
        }

        #endregion

        #region IModalDialogPresenter Interface

        /// <summary>
        /// The dialog yields no output object; the caller learns of a save through
        /// AccountRelationshipAdded.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        /// <summary>
        /// Decides whether the dialog may close. There is nothing to ask when no change was seen or
        /// when an explicit accept or cancel already ran. Otherwise the user is prompted. Yes needs
        /// the create/amend permission, a passing validation and no veto from
        /// AccountRelationshipAdded before AcceptCommand runs, and any failure sets cancel to keep
        /// the dialog open. No runs CancelCommand, and any other answer also keeps the dialog open.
        /// </summary>
        public void HostClosing(ref bool cancel, AccountRelationship accountRelationship)
        {
            if (!IsAccountRelationshipChanged && !m_DefaultValuesChanged)
            {
                return;
            }

            if (m_NoPromptOnExit)
            {
                return;
            }

            var promptResult = MessageBoxService.PromptSave();

            switch (promptResult)
            {
                case PromptSaveResult.Yes:

                    // Without this permission the save is refused and the dialog stays open, with
                    // no message shown here.
                    if (AuthorisationService.IsAuthorised("action://crm/accountEditor/createAmendRecord", null))
                    {
                        if (ValidateAccountRelationship(accountRelationship) &&
                            InvokeAddAccountRelationship(new AccountRelationshipAddedEventArgs(accountRelationship)))
                        {
                            AcceptCommand.Execute(null);
                        }
                        else
                        {
                            cancel = true;
                        }
                    }
                    else
                    {
                        cancel = true;
                    }
                    break;
                case PromptSaveResult.No:
                    CancelCommand.Execute(null);
                    break;
                default:
                    cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Detaches the change handler hooked in ShowDialog so the entity no longer updates this
        /// presenter's flags.
        /// </summary>
        public void HostClosed()
        {
            m_AccountRelationship.PropertyChanged -= AccountRelationshipChanged;
        }

        #endregion IModalDialogPresenter Interface

        #endregion Public Methods

        #region Helper Methods

        /// <summary>
        /// Stores the account and relationship, builds a fresh view, binds it and only then hooks
        /// PropertyChanged, before handing control to the dialog service.
        /// </summary>
        private void ShowDialog(Account account, AccountRelationship accountRelationship)
        {
            m_Account = account;
            m_AccountRelationship = accountRelationship;
            SetView();

            AccountRelationshipEditorView.BindToAccountRelationship(accountRelationship);
            accountRelationship.PropertyChanged += AccountRelationshipChanged;

            object output;

            var result = m_ModalDialogService.ShowDialog(this, out output);

            // OK keeps the changes by clearing the checkpoint; any other result, including a close
            // after a No at the prompt, rolls back to the checkpoint opened by the show method.
            if (result == MessageDialogResult.OK)
            {
                PersistenceController.ClearCheckpoints();
            }
            else
            {
                PersistenceController.RollbackCheckpoint();
            }
        }

        /// <summary>
        /// If properties have changed on the AccountRelationship when can be sure that either Save or Cancel 
        /// will be clicked by the user, therefore, we don't need to worry about wwhere the form is closing 
        /// because the user has changed their mind.
        /// </summary>
        private void AccountRelationshipChanged(object sender, PropertyChangedEventArgs e)
        {
            // Example: a change to IncoTerm sets m_DefaultValuesChanged to true and leaves
            // IsAccountRelationshipChanged alone; a later change to Customer sets the first back
            // to false and the second to true.
            m_DefaultValuesChanged = IsDefaultValuesChanged(e.PropertyName);

            if (!m_DefaultValuesChanged)
            {
                IsAccountRelationshipChanged = true;
            }
        }

        /// <summary>
        /// Compares against names taken from property expressions, so renaming any of these four
        /// properties keeps the check in step.
        /// </summary>
        private bool IsDefaultValuesChanged(string propertyName)
        {
            if (Utilities.GetMemberName<AccountRelationship>(relationship => relationship.IncoTerm) == propertyName ||
                Utilities.GetMemberName<AccountRelationship>(relationship => relationship.ValuationMethod) == propertyName ||
                Utilities.GetMemberName<AccountRelationship>(relationship => relationship.ValuationAdjustment) == propertyName ||
                Utilities.GetMemberName<AccountRelationship>(relationship => relationship.ValuationAdjustmentPercentage) == propertyName)
                return true;

            return false;
        }

        /// <summary>
        /// Resolves a new view from the container on every call and points it back at this
        /// presenter, then applies list builders for the IncoTerm, ValuationMethod and
        /// ValuationAdjustment choices.
        /// </summary>
        private void SetView()
        {
            AccountRelationshipEditorView = m_Container.Resolve<IAccountRelationshipEditorView>();
            AccountRelationshipEditorView.Presenter = this;

            var incoTermBuilder = m_ListConverterService.GetBuilder(PersistenceController,
                EntityPropertyDescriptors.AccountRelationship.IncoTerm,
                "listConverterService://accountRelationshipIncoTerm");
            AccountRelationshipEditorView.ApplyListBuilder(incoTermBuilder);

            var valuationMethodBuilder = m_ListConverterService.GetBuilder(PersistenceController,
                EntityPropertyDescriptors.AccountRelationship.ValuationMethod,
                "listConverterService://accountRelationshipValuationMethod");
            AccountRelationshipEditorView.ApplyListBuilder(valuationMethodBuilder);

            var valuationAdjustmentBuilder = m_ListConverterService.GetBuilder(PersistenceController,
                EntityPropertyDescriptors.AccountRelationship.ValuationAdjustment,
                "listConverterService://accountRelationshipValuationAdjustment");
            AccountRelationshipEditorView.ApplyListBuilder(valuationAdjustmentBuilder);
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = m_Container.Resolve<IDelegateCommandFactory>();

            // The accept command is created with an action key passed to the factory along with
            // the handler; the cancel command gets none.
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<AccountRelationship>(AcceptChangesCommandHandler,
                "action://crm/accountEditor/saveAccount");

            CancelChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
        }

        /// <summary>
        /// Validation runs first, then the event. Only when both pass are m_NoPromptOnExit set and
        /// AcceptCommand run, so a failed save leaves the prompt in place for a later close.
        /// </summary>
        private void AcceptChangesCommandHandler(AccountRelationship accountRelationship)
        {
            Guard.Check.ArgumentNotNull(accountRelationship, MethodBase.GetCurrentMethod().GetParameters()[0].Name);

            var eventArgs = new AccountRelationshipAddedEventArgs(accountRelationship);

            if (!ValidateAccountRelationship(accountRelationship))
            {
                return;
            }

            if (!InvokeAddAccountRelationship(eventArgs))
            {
                return;
            }

            m_NoPromptOnExit = true;

            AcceptCommand.Execute(accountRelationship);
        }

        /// <summary>
        /// With no subscribers the save proceeds; otherwise the result is the inverse of Cancel
        /// after the handlers have run.
        /// </summary>
        private bool InvokeAddAccountRelationship(AccountRelationshipAddedEventArgs accountRelationshipModifiedEventArgs)
        {
            if (AccountRelationshipAdded != null)
            {
                AccountRelationshipAdded(this, accountRelationshipModifiedEventArgs);
                return !accountRelationshipModifiedEventArgs.Cancel;
            }
            return true;
        }

        /// <summary>
        /// Sets m_NoPromptOnExit before CancelCommand so that HostClosing does not ask to save
        /// changes the user chose to discard.
        /// </summary>
        private void CancelChangesCommandHandler(object obj)
        {
            m_NoPromptOnExit = true;
            CancelCommand.Execute(obj);
        }

        private bool ValidateAccountRelationship(AccountRelationship accountRelationship)
        {
            // Falls back to an empty list when ValidateThis does not return a
            // List<IFailedValidationResult>, so the party check always has a list to add to.
            var failedValidationResults = accountRelationship.ValidateThis() as List<IFailedValidationResult> ?? new List<IFailedValidationResult>();

            // The edited account must be one of the three parties. Example: editing account A with
            // Customer B, Consignee C and Consignor the null entity adds one error whose message
            // starts with A's name.
            if (accountRelationship.Customer.AccountID != m_Account.AccountID &&
                accountRelationship.Consignee.AccountID != m_Account.AccountID &&
                accountRelationship.Consignor.AccountID != m_Account.AccountID)
            {
                failedValidationResults.Add(new FailedValidationResult
                {
                    ErrorMessage = string.Format("{0} {1}", m_Account.Name, Resources.AccountMustBePartyInRelationship),
                    ErrorType = FailedValidationType.Error
                });
            }

            // The validation dialog service decides both what the user sees and whether the list
            // counts as passing.
            return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
        }

        #endregion Helper Methods
    }

    /// <summary>
    /// Carries the relationship to AccountRelationshipAdded handlers; Cancel starts false, and a
    /// handler sets it to veto the save.
    /// </summary>
    public class AccountRelationshipAddedEventArgs : EventArgs
    {
        public AccountRelationship AccountRelationship { get; private set; }

        public bool IsValid
        {
            get
            {
                // True only for a non-null relationship whose ValidateThis yields no failures; it
                // does not include the presenter's party check.
                return AccountRelationship != null && AccountRelationship.ValidateThis().Count() == 0;
            }
        }

        public bool Cancel { get; set; }

        public AccountRelationshipAddedEventArgs(AccountRelationship accountRelationship)
        {
            AccountRelationship = accountRelationship;
        }
    }
}
