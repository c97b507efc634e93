/*
 * Runs a modal dialog that creates a new CRM account prefilled from a party's name, identification
 * number and address. It returns either the new account's id or a party view object built from the
 * account. Each AddAccountToCrm overload builds an unsaved Account through the presenter's own
 * persistence controller, binds it to the view and shows the dialog. Accepting validates the
 * account and looks for existing accounts at a matching address. The user can then save anyway,
 * discard or go back; on the view-object path the saved values are copied into a PartyViewObject
 * and sent to a server process. Closing prompts to save pending changes unless the user cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Crm.Constants;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Crm.AddAccountToCrmEditor
{
    internal class AddAccountToCrmPresenter : IAddAccountToCrmPresenter, IModalDialogPresenter
    {
        #region Fields

        /// <summary>
        /// Wraps the single Account being edited; its Current item is that account, which the
        /// lookup and validation code cast back to Account.
        /// </summary>
        private BindingSource m_BindingSource;
        private Account m_Account;
        /// <summary>
        /// Set together with m_Account in CreateNewAccount, and reset to Guid.Empty when the user
        /// discards the account as a duplicate, which both callers then treat as no account
        /// created.
        /// </summary>
        private Guid m_AccountId;
        /// <summary>
        /// Set only by the cancel command, so HostClosing closes without prompting to save.
        /// </summary>
        private bool m_NoSave;
        /// <summary>
        /// True only on the IPartyViewObject path; it decides whether accepting builds a
        /// PartyViewObject and whether GetDialogOutput returns it.
        /// </summary>
        private bool m_RequireDialogOutput;
        private IPartyViewObject m_PartyViewObject;

        #endregion

        #region Injected Properties

        public IRegionManager RegionManager { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; set; }
        protected ILookupDialogService LookupDialogService { get; set; }
        protected IUnityContainer UnityContainer { get; set; }

        /// <summary>
        /// AcceptCommand and CancelCommand are not created in this class and must be set before the
        /// accept or cancel handlers run, since both are called without a null check.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptChangesCommand { get; set; }
        public ICommand CancelChangesCommand { get; set; }
        protected IModalDialogService ModalDialogService { get; set; }
        protected IPersistenceController PersistenceController { get; set; }

        #endregion

        #region Public Properties

        public object View
        {
            get { return AccountView; }
        }

        public ICommand LookupCountryCommand { get; private set; }

        public IAddAccountToCrmView AccountView { get; private set; }
        #endregion

        #region Constructors

        public AddAccountToCrmPresenter(
            IPersistenceControllerService persistenceControllerService,
            IAddAccountToCrmView view, 
            IModalDialogService modalDialogService, 
            IRegionManager regionManager,
            IMessageBoxService messageBoxService, 
            IValidationDialogService validationDialogService, 
            ILookupDialogService lookupDialogService,
            IUnityContainer unityContainer)
        {
            AccountView = view;
            ModalDialogService = modalDialogService;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
            ValidationDialogService = validationDialogService;
            LookupDialogService = lookupDialogService;
            UnityContainer = unityContainer;
            // The presenter creates its own persistence controller here; it has to exist before
            // SetCustomBindings receives it, and HostClosed disposes it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            // CreateCommands resolves the command factory from UnityContainer, so it has to run
            // after that property is assigned.
            CreateCommands();
            AccountView.SetCustomBindings(PersistenceController);
            AccountView.Presenter = this;
        }

        private void CreateCommands()
        {
            IDelegateCommandFactory factory = UnityContainer.Resolve<IDelegateCommandFactory>();
            LookupCountryCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupCountryCommandHandler);
            AcceptChangesCommand = factory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = factory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
        }

        #endregion

        #region Command Handlers

        private void CancelChangesCommandHandler(object obj)
        {
            m_NoSave = true;
            CancelCommand.Execute(null);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // ValidateAndSave also returns true when the user chose not to save a duplicate;
            // m_AccountId is then Guid.Empty, so no output is built and no message is sent, but
            // AcceptCommand still runs.
            if (ValidateAndSave())
            {
                if(m_RequireDialogOutput && m_AccountId != Guid.Empty)
                {
                    var account = m_Account;

                    // Street, City and PostCode come from the first address flagged as primary; if
                    // none is flagged they stay null, and an account without a country leaves
                    // Country null.
                    m_PartyViewObject = new PartyViewObject()
                    {
                        AssociatedAccountId = account.AccountID,
                        ShortCode = account.ShortCode,
                        Name = account.Name,
                        IdentificationNumber = account.Eori,
                        Country = account.Country?.IsoCode,
                        Street = account.Addresses.FirstOrDefault(x=> x.IsPrimaryAddress)?.Street1,
                        City = account.Addresses.FirstOrDefault(x=> x.IsPrimaryAddress)?.City,
                        PostCode = account.Addresses.FirstOrDefault(x=> x.IsPrimaryAddress)?.PostCode,
                    };

                    // Sends the saved account to the after-account-modified server process URI.
                    UnityContainer.Resolve<ISendMessageService>().Send(account, ServerProcesses.AfterAccountModifiedProcessUri);
                }
                AcceptCommand.Execute(obj);
            }
        }

        private void LookupCountryCommandHandler(EventArgs<string> eventArgs)
        {
            // Opens a country lookup over all countries, seeded with the text the view passed in
            // and filtered on ISO code and country name.
            var country = LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>
                {
                    {"Title", Resources.LookupCountryTitle},
                    {"Description", Resources.LookupCountryDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", CountryQueries.GetAllCountries()},
                    {"LookupText", eventArgs.Data},
                    {"FilterColumns", new[]
                        {
                            EntityPropertyDescriptors.Country.IsoCode.Name,
                            EntityPropertyDescriptors.Country.CountryName.Name
                        }
                    },
                }); ;

            // A null business object means no country was chosen, so the account is left
            // unchanged.
            if (country.IsBusinessObjectNull())
            {
                return;
            }

            var account = (Account)m_BindingSource.Current;

            account.Country = country;
            // Addresses[0] is the address CreateNewAccount added; the account and that address get
            // the same country.
            account.Addresses[0].Country = country;
            // ResetBindings(false) refreshes the bound controls with the new values without
            // treating the schema as changed.
            m_BindingSource.ResetBindings(false);
        }

        #endregion

        #region Create Account

        /// <summary>
        /// Builds the unsaved account for the IEditablePartyDetails path. A null name becomes empty
        /// for both Name and the generated short code, and CreatedBy and CreatedOn come from the
        /// logged-in user and local time. One address is added and filled from the party, and a new
        /// binding source is handed to the view so the dialog shows this account.
        /// </summary>
        private void CreateNewAccount(IEditablePartyDetails declarationParty)
        {
            var account = PersistenceController.CreateEntity<Account>(pm => Account.Create(pm));
            account.Name = declarationParty.Name ?? string.Empty;
            account.Eori = declarationParty.TraderIdentityNumber;
            account.ShortCode = GenerateShortCode(declarationParty.Name ?? string.Empty);
            account.CreatedBy = PersistenceController.LoggedInUser.UserID;
            account.CreatedOn = DateTime.Now;
            var address = account.AddAddress();
            PopulateAddressFromParty(account, declarationParty, address);
            m_Account = account;
            m_AccountId = account.AccountID;
            m_BindingSource = new BindingSource(account, string.Empty);
            ((IAddAccountToCrmView)View).SetBindingSource(m_BindingSource);
        }

        /// <summary>
        /// Copies only non-empty street, city and post code values, also using the street as the
        /// address description; empty values leave the new address as it was created.
        /// </summary>
        private void PopulateAddressFromParty(Account account, IEditablePartyDetails declarationParty, AccountAddress address)
        {
            if (!string.IsNullOrEmpty(declarationParty.Street))
            {
                address.Street1 = declarationParty.Street;
                address.Description = declarationParty.Street;
            }

            if (!string.IsNullOrEmpty(declarationParty.City))
            {
                address.City = declarationParty.City;
            }

            if (!string.IsNullOrEmpty(declarationParty.PostCode))
            {
                address.PostCode = declarationParty.PostCode;
            }

            if (!declarationParty.Country.IsBusinessObjectNull())
            {
                // The party's country is fetched again by its CountryID through this presenter's
                // controller, and that fetched entity is assigned to both address and account.
                var country = PersistenceController.FetchEntities<Country>(new PrimaryKeyList(new[] { new PrimaryKey(typeof(Country), declarationParty.Country.CountryID) })).First();
                address.Country = country;
                account.Country = country;
            }
        } 

        /// <summary>
        /// Trims the name, drops every character other than ASCII letters, digits and spaces,
        /// strips common business words and removes spaces. Example: "The Acme &amp; Sons Ltd."
        /// becomes "The Acme  Sons Ltd", RemoveBusinessExtensions turns that into "ACME  SONS", and
        /// removing spaces gives "ACMESONS".
        /// </summary>
        private static string GenerateShortCode(string name)
        {
            var cleanName = Regex.Replace(name.Trim(), "[^A-Za-z0-9 ]+", "");
            return RemoveBusinessExtensions(cleanName).Replace(" ", "");
        }

        private static string RemoveBusinessExtensions(string unpunctuatedName)
        {
            //StringComparison.InvariantCultureIgnoreCase is not supported by .NET Compact Framework.
            var sb = new StringBuilder(unpunctuatedName.ToUpper());

            // The INC and THE checks test the upper-cased input, not the builder; the INC suffix
            // is removed first, so removing four characters from the start afterwards still hits
            // the THE prefix.
            if (unpunctuatedName.ToUpper().EndsWith("INC"))
                sb.Remove(sb.Length - 3, 3);

            if (unpunctuatedName.ToUpper().StartsWith("THE "))
                sb.Remove(0, 4);

            sb.Replace(" THE ", "");
            sb.Replace(" AND ", "");

            // Longer phrases are replaced before the words they contain, so PROPRIETARY LIMITED
            // and PTY LTD are removed whole instead of leaving PROPRIETARY or PTY behind.
            sb.Replace("PROPRIETARY LIMITED", "");
            sb.Replace("INCORPORATED", "");
            sb.Replace("LIMITED", "");
            sb.Replace("PTY LTD", "");
            sb.Replace("LTD", "");
            sb.Replace(" PLC", "");

            // Unlike the INC check, this tests the text after the replacements above, before the
            // final trim.
            if (sb.ToString().EndsWith("CORP"))
                sb.Remove(sb.Length - 4, 4);

            return sb.ToString().Trim();
        }

        #endregion

        #region IAddAccountToCrm implementation

        /// <summary>
        /// Returns the new account's id when the dialog ends with OK, or Guid.Empty when it doesn't
        /// or when the user discarded the account as a duplicate.
        /// </summary>
        public Guid AddAccountToCrm(IEditablePartyDetails party)
        {
            CreateNewAccount(party);
            object obj;
            if (ModalDialogService.ShowDialog(this, out obj) != MessageDialogResult.OK)
            {
                return Guid.Empty;
            }
            return m_AccountId;
        }

        /// <summary>
        /// Marks the dialog as needing output before showing it; on OK the output is returned if it
        /// is an IPartyViewObject, otherwise null, and any other dialog result also gives null.
        /// </summary>
        public IPartyViewObject AddAccountToCrm(IPartyViewObject partyViewObject)
        {
            CreateNewAccount(partyViewObject);
            m_RequireDialogOutput = true;
            object obj;
            if (ModalDialogService.ShowDialog(this, out obj) != MessageDialogResult.OK)
            {
                return null;
            }
            return obj as IPartyViewObject;
        }

        /// <summary>
        /// Same steps as the IEditablePartyDetails overload, except that the EORI comes from
        /// IdentificationNumber and the country from an ISO code.
        /// </summary>
        private void CreateNewAccount(IPartyViewObject partyViewObject)
        {
            var account = PersistenceController.CreateEntity<Account>(pm => Account.Create(pm));
            account.Name = partyViewObject.Name ?? string.Empty;
            account.Eori = partyViewObject.IdentificationNumber;
            account.ShortCode = GenerateShortCode(partyViewObject.Name ?? string.Empty);
            account.CreatedBy = PersistenceController.LoggedInUser.UserID;
            account.CreatedOn = DateTime.Now;
            var address = account.AddAddress();
            PopulateAddressFromParty(account, partyViewObject, address);
            m_Account = account;
            m_AccountId = account.AccountID;
            m_BindingSource = new BindingSource(account, string.Empty);
            ((IAddAccountToCrmView)View).SetBindingSource(m_BindingSource);
        }

        private void PopulateAddressFromParty(Account account, IPartyViewObject partyViewObject, AccountAddress address)
        {
            if (!string.IsNullOrEmpty(partyViewObject.Street))
            {
                address.Street1 = partyViewObject.Street;
                address.Description = partyViewObject.Street;
            }

            if (!string.IsNullOrEmpty(partyViewObject.City))
            {
                address.City = partyViewObject.City;
            }

            if (!string.IsNullOrEmpty(partyViewObject.PostCode))
            {
                address.PostCode = partyViewObject.PostCode;
            }

            // Country here is an ISO code: an empty code, or one matching no Country row, leaves
            // the country unset.
            string isoCode = partyViewObject.Country;
            if(string.IsNullOrEmpty(isoCode))
                return;

            var country = PersistenceController.FetchEntities<Country>(new RdbQuery(typeof (Country), EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.EQ, isoCode)).FirstOrDefault();

            if (country is null)
                return;
            address.Country = country;
            account.Country = country;
        }

        #endregion

        #region Presenter Implementation

        /// <summary>
        /// Returns output only on the view-object path, and there it is still null if accepting
        /// never built a PartyViewObject.
        /// </summary>
        public object GetDialogOutput()
        {
            if (!m_RequireDialogOutput)
                return null;

            return m_PartyViewObject;
        }

        public void HostClosing(ref bool cancel)
        {
            // Prompts only when the controller holds unsaved changes and the user didn't cancel.
            // Save keeps the dialog open if validation or saving fails, Cancel keeps it open, and
            // any other answer closes without saving.
            if (PersistenceController.HasChanges && !m_NoSave)
            {
                var result = MessageBoxService.PromptSave();
                switch (result)
                {
                    case PromptSaveResult.Save:
                        cancel = !ValidateAndSave();
                        break;
                    case PromptSaveResult.Cancel:
                        cancel = true;
                        break;
                    default:
                        cancel = false;
                        break;
                }
            }
            else
            {
                cancel = false;
            }
        }

        private bool ValidateAndSave()
        {
            var validationResult = CanSaveAndSend();
            // Any result other than Ok or DontSave fails. DontSave succeeds without saving because
            // ShowMatchingAccount has already rejected the changes, while Ok succeeds only if
            // SaveChanges does.
            if (validationResult != ContinueSaveResult.Ok && validationResult != ContinueSaveResult.DontSave)
                return false;

            return validationResult != ContinueSaveResult.Ok || PersistenceController.SaveChanges();
        }

        private int CanSaveAndSend()
        {
            // Validation failures count only when ValidateThis returns a List; they are shown to
            // the user and stop the save.
            var invalidResults = ((Account)m_BindingSource.Current).ValidateThis() as List<IFailedValidationResult>;
            if (invalidResults != null && invalidResults.Count > 0)
            {
                ValidationDialogService.CheckAndNotify(invalidResults);
                return ContinueSaveResult.RequiredFieldsMissing;
            }
            // Duplicates are searched by the first address's search hash, querying the data source
            // only; any match is shown to the user, otherwise saving continues.
            var query = AccountAddressQueries.FindMatchingAccountQuery(m_Account.Addresses[0].SearchHash, m_Account.Addresses[0]);
            var matchingAddresses = PersistenceController.FetchEntities<AccountAddress>(query as RdbQuery, QueryStrategy.DataSourceOnly);
            return matchingAddresses.Count > 0 ? ShowMatchingAccount(matchingAddresses) : ContinueSaveResult.Ok;
        }


        private int ShowMatchingAccount(IEnumerable<AccountAddress> matchingAddresses)
        {
            // Distinct compares the name and address pair, so each distinct matching address is
            // listed as "Name, PostCode" under the question text.
            var matchingList = matchingAddresses.Select(address => new {(address.Account).Name, address}).Distinct();

            var accountList = new StringBuilder(Resources.DuplicateAccountQuestion);
            accountList.Append(Environment.NewLine);
            accountList.Append(Environment.NewLine);
            foreach (var account in matchingList)
            {
                accountList.Append(account.Name);
                accountList.Append(", ");
                accountList.Append(account.address.PostCode);
                accountList.Append(Environment.NewLine);
            }

            var result = ShowMessage(accountList);
            if (result == ContinueSaveResult.DontSave)
            {
                // Don't Save clears the account id and rejects all pending changes, discarding the
                // new account.
                m_AccountId = Guid.Empty;
                PersistenceController.RejectChanges();
            }
            return result;
        }

        private int ShowMessage(StringBuilder accountList)
        {
            // The Save Anyway and Don't Save buttons use the ContinueSaveResult values as their
            // identifiers, so PromptCustom's result can be compared with those values directly.
            var config = new CustomDialogConfig
            {
                MainIcon = DialogIcon.Question,
                WindowTitle = Resources.AddToCrmCaption,
                MainInstruction = Resources.DuplicateAccountMessage,
                MessageText = accountList.ToString(),
                Buttons = new[]
                    {
                        new CustomDialogButton((CustomDialogButtonIdentifiers)ContinueSaveResult.Ok, Resources.SaveAnywayButtonCaption),
                        new CustomDialogButton((CustomDialogButtonIdentifiers)ContinueSaveResult.DontSave, Resources.DontSavebuttonCaption),
                        new CustomDialogButton(CustomDialogButtonIdentifiers.Cancel, Resources.CancelButtonCaption)
                    }
            };

            return MessageBoxService.PromptCustom(config);
        }


        public void HostClosed()
        {
            // Disposes the presenter's persistence controller once the host has closed.
            PersistenceController.Dispose();
        }
        #endregion

        /// <summary>
        /// Carries the values returned on the view-object path; its setters don't raise
        /// PropertyChanged.
        /// </summary>
        private class PartyViewObject : IPartyViewObject
        {
            #region PartyViewObject Implementation

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            public void OnPropertyChanged(string propertyName)
            {
                // Copying the handler first avoids a null call if the last subscriber detaches
                // between the check and the call.
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

            public string IdentificationNumber { get; set; }

            public string Name { get; set; }

            public string Street { get; set; }

            public string City { get; set; }

            public string PostCode { get; set; }

            public string Country { get; set; }

            public Guid? AssociatedAccountId { get; set; }

            public string ShortCode { get; set; }
            #endregion
        }
    }
}
