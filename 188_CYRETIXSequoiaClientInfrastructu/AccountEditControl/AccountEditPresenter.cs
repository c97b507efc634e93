/*
 * Holds the account shown in an account edit control and turns the view's commands into account
 * lookups, clearing, country selection and promotion of a single-use account into a saved CRM
 * record. Configure must run before any command or SetAccount call, because it creates the
 * commands the view binds to and resolves the dialog, message, validation, authorisation and
 * lookup services. Most account changes go through InvokeAccountChanged, which raises
 * AccountChanged and then calls SetAccount. SetAccount stores the account, passes it to the host
 * through a callback and sets the view's edit permission. HostClosed clears the callbacks and the
 * view, after which SetAccount and the country lookup return early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Unity;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl
{
    public class AccountEditPresenter : IAccountEditPresenter
    {
        #region Private Variables

        private IPersistenceController m_PersistenceController;
        private ILookupDialogService m_LookupDialogService;
        private IUnityContainer m_UnityContainer;
        private IMessageBoxService m_MessageBoxService;
        private IValidationDialogService m_ValidationDialogService;
        /// <summary>
        /// Set by the constructor and cleared by HostClosed; while it is null, SetAccount returns
        /// without storing the account.
        /// </summary>
        private Action<Account> m_SetAccountCallback;
		private Action<Country> m_SetCountryCallback;
		private ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private IAuthorisationService m_AuthorisationService;

        #endregion

        #region Public Properties

        /// <summary>
        /// Changed only through SetAccount, so it stays unchanged while the host callback is null.
        /// </summary>
        public Account Account { get; private set; }
        public IAccountEditView View { get; private set; }

        public ICommand LookupAccountCommand { get; private set; }
        public ICommand ClearAccountCommand { get; private set; }
        public ICommand LookupCountryCommand { get; private set; }
        public ICommand AddToCrmCommand { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Create a new Account Edit Presenter
        /// </summary>
		public AccountEditPresenter(IAccountEditView accountEditView, Action<Account> setAccountCallback, Action<Country> setCountryCallback)
        {
            View = accountEditView;
            m_SetAccountCallback = setAccountCallback;
			m_SetCountryCallback = setCountryCallback;
        }

        #endregion

        #region IAccountEditPresenter Members

        /// <summary>
        /// Editing is allowed when the user holds the CRM create/amend right or the account is a
        /// null entity or single-use. For example, a saved non-single-use account shown to a user
        /// without that right gives AllowEdit(false).
        /// </summary>
        public void SetAccount(Account account)
        {
            // After HostClosed the call does nothing at all, not even updating Account.
            if (m_SetAccountCallback == null)
            {
                return;
            }

            Account = account;

            m_SetAccountCallback(account);

            bool isSingleUse = account.IsBusinessObjectNull() || account.IsSingleUse;
            // Relies on Configure having resolved m_AuthorisationService.
            bool crmAccess = m_AuthorisationService.IsAuthorised("action://crm/accountEditor/createAmendRecord", null, true);
            View.AllowEdit(crmAccess || isSingleUse);
        }

        /// <summary>
        /// Replaces the persistence controller first, so later queries and saves made for this
        /// account go through the new one.
        /// </summary>
        public void SetAccount(Account account, IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
            SetAccount(account);
        }

        public void Configure(IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            m_UnityContainer = unityContainer;
            // CreateCommands needs only m_UnityContainer, which is assigned just before it; the
            // other services are resolved afterwards.
            CreateCommands();

            m_PersistenceController = persistenceController;
			m_LookupDialogService = unityContainer.Resolve<ILookupDialogService>();
            m_MessageBoxService = unityContainer.Resolve<IMessageBoxService>();
            m_ValidationDialogService = unityContainer.Resolve<IValidationDialogService>();
            m_AuthorisationService = unityContainer.Resolve<IAuthorisationService>();
			m_SequoiaEntityLookupService = unityContainer.Resolve<ISequoiaEntityLookupService>();
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();
            LookupAccountCommand = delegateCommandFactory.CreateDelegateCommand<string>(LookupAccountCommandHandler);
            ClearAccountCommand = delegateCommandFactory.CreateDelegateCommand<Account>(ClearAccountCommandHandler);
            LookupCountryCommand = delegateCommandFactory.CreateDelegateCommand<Account>(LookupCountryCommandHandler);
            // Carries the same authorisation action string that SetAccount checks for edit
            // permission.
            AddToCrmCommand = delegateCommandFactory.CreateDelegateCommand<Account>(AddToCrmCommandHandler, "action://crm/accountEditor/createAmendRecord");

            // Called only after all four commands exist, so the view can bind each of them.
            View.SetCommandBindings();
        }
        
        /// <summary>
        /// Ensures a unique short code, validates the account as a non-single-use record, then
        /// stamps the creator and time and saves the account together with its primary address. A
        /// successful save re-runs SetAccount so the edit permission reflects the new state.
        /// </summary>
        private void AddToCrmCommandHandler(Account account)
        {
            if (View == null)
            {
                return;
            }

            if (account == null || account.IsBusinessObjectNull())
            {
                return;
            }

            // The && short-circuits, so validation runs only once a unique short code is in place.
            if (SetShortCode(account) && ValidateAccountAndShortCode(account))
            {
                account.IsSingleUse = false;
                account.CreatedBy = m_PersistenceController.LoggedInUser.UserID;
                account.CreatedOn = DateTime.Now;
                if (m_PersistenceController.SaveChanges(new List<FensaFen.Persistence.Entity> { account, account.PrimaryAddress }))
                {
                    SetAccount(account);
                }
            }
            // The modified-account message and the popup happen even when the short code or
            // validation step fails or the save returns false.
            m_UnityContainer.Resolve<ISendMessageService>().Send(account, "process://process.modified.account");
            View.ShowPopup();
        }

        /// <summary>
        /// Validation runs with IsSingleUse set to false so the rules for a full record apply; on
        /// failure the flag is set back to true, leaving the account single-use.
        /// </summary>
        private bool ValidateAccountAndShortCode(Account account)
        {
            account.IsSingleUse = false;
            // A result that is not a List is treated as an empty list, so CheckAndNotify gets no
            // failures.
            var results = account.ValidateThis() as List<CYRETIX.Sequoia.Common.Validation.IFailedValidationResult> ?? new List<CYRETIX.Sequoia.Common.Validation.IFailedValidationResult>();
            bool ret = m_ValidationDialogService.CheckAndNotify(results);
            if (!ret)
            {
                account.IsSingleUse = true;
            }
            return ret;
        }

        /// <summary>
        /// Without a short code, the user is prompted in a modal dialog that is given
        /// CheckUniqueShortCode for checking entries; the result is true only if the account ends
        /// up with a non-empty code. An existing code is checked for uniqueness instead.
        /// </summary>
        private bool SetShortCode(Account account)
        {
            if (string.IsNullOrEmpty(account.ShortCode))
            {
                IModalDialogService modalDialogService = m_UnityContainer.Resolve<IModalDialogService>();
                IPromptShortCodePresenter showAccountAddToCrmPresenter = m_UnityContainer.Resolve<IPromptShortCodePresenter>();
                // Wires the prompt's view back to its presenter before the dialog is shown.
                showAccountAddToCrmPresenter.AccountAddToCrmView.Presenter = showAccountAddToCrmPresenter;
                IValidationDialogService validationDialogService = m_UnityContainer.Resolve<IValidationDialogService>();
                string result = showAccountAddToCrmPresenter.PromptForShortCode(modalDialogService, CheckUniqueShortCode, validationDialogService);
                if (!string.IsNullOrEmpty(result))
                {
                    // A blank answer leaves the account's short code empty, so the method returns
                    // false.
                    account.ShortCode = result;
                }
                return !string.IsNullOrEmpty(account.ShortCode);
            }
            else
            {
                return CheckUniqueShortCode(account.ShortCode);
            }
        }

        private bool CheckUniqueShortCode(string shortCode)
        {
            // Queries the data source directly for live accounts with a matching short code; zero
            // hits means the code is free, while any hit shows an alert and returns false.
            if (m_PersistenceController.FetchEntities<Account>(RdbLibrary.AccountQueries.GetLiveAccountsByMatchingShortCode(shortCode),
                FensaFen.Persistence.QueryStrategy.DataSourceOnly).Count == 0)
            {
                return true;
            }
            m_MessageBoxService.Alert(Resources.AddToCrmCaption, Resources.UnableToAddAccountToCrmMessage, Resources.ExistingAccountWithShortCodeErrorMessage);
            return false;
        }

        private void ClearAccountCommandHandler(Account account)
        {
            if (View == null || account.IsBusinessObjectNull())
            {
                return;
            }

            // Gives an empty-named single-use account a placeholder name, since Name cannot be
            // null, before it is replaced.
            if (account.IsSingleUse && account.Name == string.Empty)
            {
                //In single Use Account Scenario, as Name can't be null, assign a meaningful value to it.
                account.Name = "SingleUseAccount";
            }
            // Raising the change with the null entity also calls SetAccount. The SetAccount(null)
            // call that follows leaves Account holding null.
            InvokeAccountChanged(m_PersistenceController.GetNullEntity<Account>());
            
            SetAccount(null);

            if (View.ShowPopupAfterAccountClearButtonClick)
            {
                View.ShowPopup();
            }
        }

        /// <summary>
        /// Builds an unsaved single-use account with one address marked primary, whose description
        /// comes from the resources default.
        /// </summary>
        private Account GetNewAccount()
        {
            Account newAccount = m_PersistenceController.CreateEntity<Account>(pm => Account.Create(pm));
            newAccount.IsSingleUse = true;
            AccountAddress primaryAddress = newAccount.AddAddress();
            primaryAddress.IsPrimaryAddress = true;
            newAccount.PrimaryAddress.Description = Resources.PrimaryAddressDescriptionDefault;

            return newAccount;
        }

        public void CreateNewAccount()
        {
            Account newAccount = GetNewAccount();
            InvokeAccountChanged(newAccount);
        }

        /// <summary>
        /// Tries an exact match on short code, name or TIN among live non-single-use accounts
        /// first, reading from the data source, and takes the first hit. Otherwise it runs the
        /// broader matching query and accepts it only if exactly one account is found.
        /// </summary>
        public void LookupAccount(string searchValue)
        {
            if (View == null)
            {
                return;
            }

            // An empty search clears the selection to the null entity instead of querying.
            if (string.IsNullOrEmpty(searchValue))
            {
                InvokeAccountChanged(m_PersistenceController.GetNullEntity<Account>());
                return;
            }

            var accountQuery = RdbLibrary.AccountQueries.GetLiveNonSingleUseAccountsByExactMatchingShortCodeOrNameOrTin(searchValue);

            var accounts = m_PersistenceController.FetchEntities<Account>(accountQuery, FensaFen.Persistence.QueryStrategy.DataSourceOnly);

            if (accounts != null && accounts.Count > 0 && !accounts.First().IsBusinessObjectNull())
            {
                InvokeAccountChanged(accounts.First());

                if (View.ShowPopupAfterAccountSearchedSuccess)
                {
                    View.ShowPopup();
                }
            }
            else
            {                
                // Uses the default query strategy, unlike the exact query above.
                var accountsContainingSearchValue = m_PersistenceController.FetchEntities<Account>(RdbLibrary.AccountQueries.GetLiveAccountsByMatchingShortCodeOrNameOrTin(searchValue));
                if (accountsContainingSearchValue.Count == 1)
                {
                    InvokeAccountChanged(accountsContainingSearchValue.First());

                    if (View.ShowPopupAfterAccountSearchedSuccess)
                    {
                        View.ShowPopup();
                    }
                }
                else if (View.ShowPopupAfterAccountSearchedFailure)
                {
                    InvokeAccountChanged(null);
                    View.ShowPopup();
                }
            }
        }
        
        private void LookupAccountCommandHandler(string initialValue)
		{
			// Extracts the text between brackets, so the display text "Acme Ltd [ACM]" yields
			// "ACM". Without a '[' or with ']' missing or before '[', the whole string is used,
			// e.g. "[ACM" stays "[ACM".
			int firstSqureBracketIndex = initialValue.IndexOf('[');
			int secondSquareBracketIndex = initialValue.IndexOf(']');
			string initialText = (firstSqureBracketIndex < 0 || secondSquareBracketIndex < firstSqureBracketIndex) ?
				initialValue :
				initialValue.Substring(firstSqureBracketIndex + 1, secondSquareBracketIndex - (firstSqureBracketIndex + 1));
			
			var commandArgs = new Dictionary<string, object>
								{
									{ "LookupText", initialText },
									{ "Title", "Account" },
									{ "Description", "Search for an Account by shortcode, name or EORI / TIN" },                            
									{ "ClientLookupService", m_SequoiaEntityLookupService },
								{"SequoiaQuery", new SequoiaQuery("([ShortCode] Like '%{0}%' or [Name] Like '%{0}%' or [Eori] like '%{0}%')")},
								{"SequoiaEntityType", typeof(CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup)},
								{"FilterColumns", new [] { "Name", "ShortCode", "Eori" }},
									{ "GridBuilderName", "grid://PocoAccountLookupGrid" },
									{"Width", 400},
                                    {"Height", 600}
								};

			string lookupPresenterName = "lookupDialog://sequoiaEntityLookupDefault";

			// The dialog returns a lookup record rather than an Account; any other result becomes
			// null through the as cast.
			var accountEntity = m_LookupDialogService.Lookup(lookupPresenterName, commandArgs) as CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup;

			CYRETIX.Sequoia.BusinessObjectModel.Account selectedAccount = null;
			if (accountEntity != null)
			{
				// Loads the Account whose AccountID equals the lookup record's Id, giving null
				// when none is found.
				selectedAccount = m_PersistenceController.FetchEntities<Account>(new FensaFen.Persistence.Rdb.RdbQuery(typeof(Account), EntityPropertyDescriptors.Account.AccountID.Name, FensaFen.Persistence.EntityQueryOp.EQ, accountEntity.Id)).FirstOrDefault();
			}

			// A cancelled dialog or a missing account leaves the current account as it is; the
			// popup below is still shown if the view asks for it.
			if (!selectedAccount.IsBusinessObjectNull())
			{
				InvokeAccountChanged(selectedAccount);
			}

			if (View.ShowPopupAfterAccountLookup)
			{
				View.ShowPopup();
			}
        }

        /// <summary>
        /// Opens a country lookup preset with the primary address's country ISO code and hands the
        /// chosen country to the host callback; the account itself is not changed here, unlike
        /// SetCountryCode.
        /// </summary>
        private void LookupCountryCommandHandler(Account account)
        {
            if (m_SetCountryCallback == null)
            {
                return;
            }

            if (account == null || account.IsBusinessObjectNull())
            {
                // Without a real account, a new unsaved one supplies the default country for the
                // starting lookup text.
                account = GetNewAccount();
            }

            var countryCode = account.PrimaryAddress.Country.IsoCode;

            var country = m_LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>
                                                                       {
                                                                           {"LookupText", countryCode},
                                                                           {"Title", Resources.LookupCountryTitle},
                                                                           {"Description", Resources.LookupCountryDescription},
                                                                           {"PersistenceController", m_PersistenceController},
                                                                           {
                                                                               "RdbQuery",
                                                                               RdbLibrary.CountryQueries.GetAllCountries()
                                                                           },
                                                                           {
                                                                               "FilterColumns",
                                                                               new[]
                                                                                   {
                                                                                       EntityPropertyDescriptors.Country
                                                                                                                .IsoCode
                                                                                                                .Name,
                                                                                       EntityPropertyDescriptors.Country
                                                                                                                .CountryName
                                                                                                                .Name
                                                                                   }
                                                                           }
                                                                       });

            if (!country.IsBusinessObjectNull())
            {
                m_SetCountryCallback(country);
            }

            View.ShowPopup();
        }
		
        /// <summary>
        /// Raises the <see cref="AccountChanged"/> event
        /// </summary>
        /// <param name="account">The account selected</param>
        private void InvokeAccountChanged(Account account)
        {
            // The event fires before SetAccount, so handlers still see the previous value of
            // Account on the presenter.
            if (AccountChanged != null)
                AccountChanged(this, new EventArgs<Account>(account));

            SetAccount(account);
        }

        /// <summary>
        /// Formats as "Name [ShortCode]", e.g. "Acme Ltd [ACM]", or just the name when there is no
        /// short code; a null entity or a blank name and code gives an empty string.
        /// LookupAccountCommandHandler parses this bracket format back.
        /// </summary>
        public string GetDisplayText()
        {
            if (Account.IsBusinessObjectNull() || (string.IsNullOrEmpty(Account.Name) && string.IsNullOrEmpty(Account.ShortCode)))
            {
                return string.Empty;
            }

            return !string.IsNullOrEmpty(Account.ShortCode) ? string.Format("{0} [{1}]", Account.Name, Account.ShortCode) : Account.Name;
        }

        public bool SetCountryCode(string countryCode)
        {
            // An empty code clears the country to the null entity on both the account and its
            // primary address and counts as success.
            if (string.IsNullOrEmpty(countryCode))
            {
                Account.Country = m_PersistenceController.GetNullEntity<Country>();
                Account.PrimaryAddress.Country = Account.Country;
                return true;
            }
            var countries = m_PersistenceController.FetchEntities<Country>(RdbLibrary.CountryQueries.GetCountryByIsoCode(countryCode));
            // Exactly one non-null match is required; zero or several matches return false and
            // leave the account unchanged.
            if (countries.Count != 1 || countries[0].IsNullEntity)
            {
                return false;
            }
            Account.Country = countries[0];
            Account.PrimaryAddress.Country = Account.Country;
            return true;
        }

        #endregion

        #region Public Events

        public event EventHandler<EventArgs<Account>> AccountChanged;

        #endregion

        public void HostClosed()
        {
            // Clearing the callbacks turns later SetAccount and country lookup calls into no-ops;
            // the view is told of the close before it is dropped.
            m_SetAccountCallback = null;
            m_SetCountryCallback = null;
            View.HostClosed();
            View = null;
        }

        #region Logging

        /// <summary>
        /// One static logger shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
