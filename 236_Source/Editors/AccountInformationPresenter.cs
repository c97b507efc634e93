using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    /// <summary>
    /// AccountInformation presenter class, responsible for the UI controller and
    /// its association with the account entity..
    /// </summary>
    public class AccountInformationPresenter : IAccountInformationPresenter, IAccountPagePresenter
    {
        #region Member Variables

        private Account m_CurrentAccount;

        private IList<ICheckedListBoxDataItem> m_AccountTypeDataSource;

        #endregion

        #region Properties

        public IAccountInformationEditor View { get; private set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        public ICommand LookupCountryCommand { get; private set; }

        public ICommand OpenPrimaryAddressCommand { get; private set; }

        public ICommand OpenPrimaryContactCommand { get; private set; }

        public ICommand LookupDefaultCurrencyCommand { get; set; }

        public IPersistenceController PersistenceController { get; set; }

        protected IModalDialogService ModalDialogService { get; set; }

        protected IUnityContainer Container { get; set; }

        #endregion

        #region IPagePresenter Members

        /// <summary>
        /// Gets the position within its group of the account information.
        /// </summary>
        public int Position
        {
            get { return 0; }
        }

        /// <summary>
        /// Gets the position within a group of accounts of the account information category.
        /// </summary>
        public int GroupOrder
        {
            get { return 0; }
        }

        /// <summary>
        /// Gets the group name of which the account information belongs to - null or empty signifies the Default group.
        /// </summary>
        public string GroupName
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the name of the account information category.
        /// </summary>
        public string Name
        {
            get { return Resources.AccountNodeName; }
        }

        /// <summary>
        /// Gets the account information view.
        /// </summary>
        Control IAccountPagePresenter.View
        {
            get { return View as Control; }
        }

        /// <summary>
        /// Gets account information is dirty.
        /// </summary>
        public bool IsDirty
        {
            get { return false; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountInformationPresenter"/> class.
        /// </summary>
        /// <param name="editor">The account information view.</param>
        /// <param name="lookupDialogService">The lookup dialog service.</param>
        /// <param name="modalDialogService">The model dialog service.</param>
        /// <param name="container">The container instance to resolve objects.</param>
        public AccountInformationPresenter(IAccountInformationEditor editor, ILookupDialogService lookupDialogService,
            IModalDialogService modalDialogService, IUnityContainer container)
        {
            LookupDialogService = lookupDialogService;
            ModalDialogService = modalDialogService;
            Container = container;

            CreateCommands();

            View = editor;
            View.Presenter = this;
        }

        #endregion

        #region Private Methods

        private void CreateCommands()
        {
            var factory = Container.Resolve<IDelegateCommandFactory>();
            LookupCountryCommand =
                factory.CreateDelegateCommand<EventArgs<string>>(LookupCountryCommandHandler, "action://crm/accountEditor/lookupCountry");
            OpenPrimaryAddressCommand =
                factory.CreateDelegateCommand<object>(OpenPrimaryAddressCommandHandler, "action://crm/accountEditor/openAddress");
            OpenPrimaryContactCommand =
                factory.CreateDelegateCommand<object>(OpenPrimaryContactCommandHandler, "action://crm/accountEditor/openContact");
            LookupDefaultCurrencyCommand = factory.CreateDelegateCommand<string>(LookupDefaultCurrencyHandler);
        }

        private void LookupDefaultCurrencyHandler(string code)
        {
            Currency currency = LookupDialogService.Lookup<Currency>(null, new Dictionary<string, object>
                                                                               {
                                                                                   {"Title", Resources.CurrencyLookupTitle},
                                                                                   {"Description", Resources.CurrencyLookupDescription},
                                                                                   {"PersistenceController", PersistenceController},
                                                                                   {"RdbQuery", CurrencyQueries.GetAllCurrencies()},
                                                                                   {"LookupText", code},
                                                                                   {"FilterColumns", new[] { EntityPropertyDescriptors.Currency.Code.Name, EntityPropertyDescriptors.Currency.Name_.Name }},
                                                                               });

            if (!currency.IsBusinessObjectNull())
            {
                m_CurrentAccount.Currency = currency;
            }
        }

        /// <summary>
        /// The handler when open address is issued.
        /// </summary>
        /// <param name="obj">The argument passed.</param>
        private void OpenPrimaryAddressCommandHandler(object obj)
        {
            var view = Container.Resolve<IAccountAddressEditorPresenter>();
            AccountAddress address = m_CurrentAccount.Addresses.Where(accountAddress => accountAddress.IsPrimaryAddress).DefaultIfEmpty(null).First();

            PersistenceController.BeginCheckpoint();

            if (address.IsBusinessObjectNull())
            {
                address = m_CurrentAccount.AddAddress();
            }

            view.SetBindingSource(address, PersistenceController);

            object result;
            if (ModalDialogService.ShowDialog(view, out result) == MessageDialogResult.OK)
            {
                PersistenceController.ClearCheckpoints();
                View.DisplayPrimaryAddress(GetFormattedAddress());
            }
            else
            {
                PersistenceController.RollbackCheckpoint();
            }
        }

        /// <summary>
        /// The handler when open contact is issued.
        /// </summary>
        /// <param name="obj">The object passed.</param>
        private void OpenPrimaryContactCommandHandler(object obj)
        {
            var view = Container.Resolve<IContactEditorPresenter>();
            Contact contact = m_CurrentAccount.Contacts.Where(contacts => contacts.IsPrimaryContact).DefaultIfEmpty(null).First();

            PersistenceController.BeginCheckpoint();

            if (contact.IsBusinessObjectNull())
            {
                contact = m_CurrentAccount.AddContact();
            }

            view.SetBindingSource(contact, PersistenceController);

            object result;
            if (ModalDialogService.ShowDialog(view, out result) == MessageDialogResult.OK)
            {
                PersistenceController.ClearCheckpoints();
                View.DisplayPrimaryContact(GetFormattedContact());
            }
            else
            {
                PersistenceController.RollbackCheckpoint();
            }
        }

        /// <summary>
        /// The handler when the country lookup is issued.
        /// </summary>
        /// <param name="eventArgs">The argument passed.</param>
        private void LookupCountryCommandHandler(EventArgs<string> eventArgs)
        {
            Country lastAvailableCountry = LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>
                {
                    {"Title", Resources.CountryLookupTitle},
                    {"Description", Resources.CountryLookupDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", CountryQueries.GetAllCountries()},
                    {"LookupText", eventArgs.Data},
                    {"FilterColumns", new[] { EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name }},
                });

            if (lastAvailableCountry.IsBusinessObjectNull())
            {
                return;
            }

            m_CurrentAccount.Country = lastAvailableCountry;
        }

        /// <summary>
        /// Creates the account type binding source for the group box.
        /// </summary>
        private void CreateAccountTypeBindingSource()
        {
            var associatedAccountTypes =
                new List<AccountTypeMembership>(m_CurrentAccount.AccountTypes);

            IList<AccountType> allAccountTypes = PersistenceController.FetchEntities<AccountType>();
            m_AccountTypeDataSource = new List<ICheckedListBoxDataItem>();

            foreach (AccountType accountType in allAccountTypes)
            {
                var accountTypeInfo = new AccountTypeInfo(accountType, associatedAccountTypes.Find(membership => membership.AccountType == accountType) != null);
                accountTypeInfo.ItemCheckStateChangedEvent += AccountTypeCheckStateChangedHandler;

                m_AccountTypeDataSource.Add(accountTypeInfo);
            }
        }

        /// <summary>
        /// The event handler when account type item row has changed.
        /// </summary>
        /// <param name="accountType">The current account type able to process.</param>
        /// <param name="associate">True to associate the account type to the account.</param>
        private void AccountTypeCheckStateChangedHandler(AccountType accountType, bool associate)
        {
            if (associate)
            {
                m_CurrentAccount.AddAccountType(accountType);
            }
            else
            {
                m_CurrentAccount.RemoveAccountType(accountType);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Processes the account record and display the view.
        /// </summary>
        /// <param name="accountRecordToDisplay">The account record to display.</param>
        public void SetAccount(Account accountRecordToDisplay)
        {
            if (m_CurrentAccount != null)
            {
                return;
            }

            m_CurrentAccount = accountRecordToDisplay;

            CreateAccountTypeBindingSource();
            SetupView();
        }

        /// <summary>
        /// Host the account information is about to be closed.
        /// </summary>
        public void HostClosed()
        {
            View.HostClosed();

            LookupDialogService = null;
            ModalDialogService = null;
            if (PersistenceController != null) PersistenceController.Dispose();
        }

        /// <summary>
        /// Setups the unity account view controller instance.
        /// </summary>
        private void SetupView()
        {
            View.SetBindingSource(new BindingSource(m_CurrentAccount, string.Empty), PersistenceController);
            View.SetAccountTypeBinding(m_AccountTypeDataSource);
            View.DisplayPrimaryAddress(GetFormattedAddress());
            View.DisplayPrimaryContact(GetFormattedContact());

            var authorisationService = Container.Resolve<IAuthorisationService>();
            bool canUpdate = authorisationService.IsAuthorised("action://crm/accountEditor/createAmendRecord", m_CurrentAccount, true);

            if (!canUpdate)
            {
                View.SetControlsReadOnly();
            }
        }

        /// <summary>
        /// Read the address and convert it to a human friendly string.
        /// </summary>
        /// <returns>Return the address in human friendly format.</returns>
        private string GetFormattedAddress()
        {
            var dataConverter = new DataConverters.AccountMainAddressDataConverter();
            return dataConverter.Format(typeof(string), m_CurrentAccount).ToString();
        }

        /// <summary>
        /// Read the contact and convert it to a human friendly string.
        /// </summary>
        /// <returns>Return the contact in human friendly format.</returns>
        private string GetFormattedContact()
        {
            var dataConverter = new DataConverters.AccountMainContactDataConverter();
            return dataConverter.Format(typeof(string), m_CurrentAccount).ToString();
        }

        /// <summary>
        /// Save all changes made.
        /// </summary>
        /// <returns>True if successful, otherwise false.</returns>
        public bool Save()
        {
            return true;
        }

        /// <summary>
        /// Performs a validation if this object is able to save to the database.
        /// </summary>
        /// <returns>True if able to save the entity to the database; otherwise, false.</returns>
        public IEnumerable<Common.Validation.IFailedValidationResult> CanSave()
        {
            // No validations are necessary currently.
            yield break;
        }

        #endregion
    }
}
