/*
 * Edits one party of an NCTS declaration through a view bound to a BindingSource whose current
 * item is the party. SetBindingSource must run before any command, because every handler reads the
 * party through that source. Lookup commands (TIN, name, account, country) fill in the party. Each
 * path that picks an account goes through PopulatePartyFromAccount, which copies the account's
 * details, hides the Add-to-CRM option and raises PartyChanged. Add-to-CRM creates an account from
 * the typed details and then populates from it the same way. Disposal releases services, tells the
 * view the host closed and detaches PartyChanged subscribers.
 */
namespace CYRETIX.Sequoia.Client.Ncts.DeclarationParty
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Enums;
    using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using FensaFen.Persistence;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    public class NctsEditablePartyPresenter : INctsEditablePartyPresenter, IDisposable
    {
        private BindingSource m_BindingSource;
        /// <summary>
        /// TIN last taken from the party or written by PopulatePartyFromAccount.
        /// LookupAccountCommandHandler skips a search when its filter equals this value, so
        /// re-entering the TIN just filled in does not search again.
        /// </summary>
        private string m_CurrentTinValue;
        private bool m_Disposed;
        #region Commands

        public ICommand ClearDetailsCommand { get; private set; }
        public ICommand LookupTinCommand { get; private set; }
        public ICommand LookupNameCommand { get; private set; }
        public ICommand LookupCountryCommand { get; private set; }
        public ICommand AddToCrmCommand { get; private set; }
        public ICommand LookupAccountCommand { get; private set; }
        public ICommand ViewAccountCommand { get; private set; }

        #endregion Commands

        public INctsEditablePartyControl View { get; private set; }

        public event EventHandler<EventArgs<Account>> PartyChanged;

        /// <summary>
        /// Null when the binding source's current item is not an IEditablePartyDetails. Reading it
        /// before SetBindingSource has run would dereference an unset m_BindingSource.
        /// </summary>
        protected IEditablePartyDetails DeclarationParty
        {
            get { return m_BindingSource.Current as IEditablePartyDetails; }
        }

        protected IUnityContainer Container { get; set; }
        protected IEventPublicationService EventPublicationService { get; set; }
        /// <summary>
        /// These services are not set by the constructor and must be assigned from outside before
        /// the lookup and Add-to-CRM commands run, since those handlers call them directly.
        /// </summary>
        public IPersistenceController PersistenceController { private get; set; }
        public IMessageBoxService MessageBoxService { private get; set; }
        public ILookupDialogService LookupDialogService { private get; set; }
        public IEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// The finalizer passes false, so it only marks the instance disposed and touches no
        /// managed references.
        /// </summary>
        ~NctsEditablePartyPresenter()
        {
            Dispose(false);
        }

        public NctsEditablePartyPresenter(INctsEditablePartyControl declarationPartyControl, IUnityContainer container,
            IEventPublicationService eventPublicationService, IMessageBoxService messageBoxService)
        {
            View = declarationPartyControl;
            Container = container;
            EventPublicationService = eventPublicationService;
            MessageBoxService = messageBoxService;

            // The commands are created before the view receives the presenter, so they already
            // exist once the view holds a reference to it.
            CreateCommands();
            View.Presenter = this;
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = Container.Resolve<IDelegateCommandFactory>();
            ClearDetailsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ClearDetailsCommandHandler);
            // TIN and name lookups share one handler, which opens the account lookup dialog with
            // the typed text as its filter.
            LookupTinCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupNameAndTinCommandHandler);
            LookupNameCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupNameAndTinCommandHandler);
            LookupCountryCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupCountryCommandHandler);
            AddToCrmCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddToCrmCommandHandler, "action://crm/accountEditor/createAmendRecord");
            LookupAccountCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupAccountCommandHandler);
            ViewAccountCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewAccountCommandHandler);
        }

        private void ViewAccountCommandHandler(object obj)
        {
            // Nothing opens when no party is bound, its account is a null business object, or the
            // account is single-use.
            if (DeclarationParty == null || DeclarationParty.Account.IsBusinessObjectNull() || DeclarationParty.Account.IsSingleUse)
            {
                return;
            }

            EventPublicationService.PublishEvent("event://crm/openAccount", DeclarationParty.Account);
        }

        private void AddToCrmCommandHandler(object obj)
        {
            // The view is validated before the party's IsEmpty is read.
            View.Validate();

            if (DeclarationParty.IsEmpty)
            {
                MessageBoxService.Alert(Properties.Resources.AddToCrmCaption, Properties.Resources.NameIsMandatoryMessage);
                return;
            }

            var presenter = Container.SafeResolve<IAddAccountToCrmPresenter>();
            if (presenter == null)
            {
                return;
            }
            
            var accountId = presenter.AddAccountToCrm(DeclarationParty);

            // An empty Guid from the add-account presenter means no account was created, so the
            // party is left unchanged.
            if (accountId == Guid.Empty)
            {
                return;
            }
            
            // The new account is read from the local cache only and the first result is taken.
            // This relies on the add-account step having put that account into the cache.
            var account = PersistenceController.FetchEntities<Account>(new PrimaryKeyList(new PrimaryKey(typeof(Account), accountId)), QueryStrategy.CacheOnly)[0];

            DeclarationParty.Account = account;
            PopulatePartyFromAccount(account);
            View.ToggleAddToCrm(ToggleAddToCrmEnum.Hide);

            // The modified-account message is sent after the party points at the new account.
            Container.Resolve<ISendMessageService>().Send(DeclarationParty.Account, "process://process.modified.account");
        }

        private void LookupCountryCommandHandler(object obj)
        {
            // A command parameter that is not a string gives an empty lookup text.
            var lookupText = obj is string ? obj.ToString() : string.Empty;
            var selectedCountry = LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>
                {
                    {"LookupText", lookupText},                  
                    {"Title", Properties.Resources.LookupCountryTitle},                    
                    {"Description", Properties.Resources.LookupCountryDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", CountryQueries.GetAllCountries()},
                    {"FilterColumns", new[]
                    {
                        EntityPropertyDescriptors.Country.IsoCode.Name,
                        EntityPropertyDescriptors.Country.CountryName.Name, 
                        EntityPropertyDescriptors.Country.ChiefCode.Name
                    }}
                });
            // If the dialog returns a null business object, for example when nothing is chosen,
            // the party's existing country is kept.
            if (!selectedCountry.IsBusinessObjectNull())
            {
                DeclarationParty.Country = selectedCountry;
            }
        }

        private void LookupNameAndTinCommandHandler(object obj)
        {
            var initialFilter = obj is string ? obj.ToString() : string.Empty;
            PerformAccountLookup(initialFilter);
        }

        private void PerformAccountLookup(string initialFilter)
        {
            var selectedAccount = LookupDialogService.Lookup<LookupNctsAccount>(null, new Dictionary<string, object>
                {
                    {"LookupText", initialFilter},                  
                    {"Title", Properties.Resources.LookupAccountTitle},                    
                    {"Description", Properties.Resources.LookupAccountDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", LookupNctsAccountQueries.GetAllActiveNctsAccountsQuery()},
                    {"GridBuilderName", "grid://NctsAccountLookupGrid"},
                    {"Width", 600},
                    {"FilterColumns", new[]
                    {
                        EntityPropertyDescriptors.LookupNctsAccount.ShortCode.Name,
                        EntityPropertyDescriptors.LookupNctsAccount.Name_.Name, 
                        EntityPropertyDescriptors.LookupNctsAccount.Eori.Name,
                        EntityPropertyDescriptors.LookupNctsAccount.NctsDeclarationTraderIdentity.Name
                    }}
                });
            
            // If the lookup is cancelled or nothing is picked, the party's current details stay as
            // they are.
            if (selectedAccount.IsBusinessObjectNull())
            {
                return;
            }

            PopulatePartyFromAccount(selectedAccount.Account);           
        }
        
        private void ClearDetailsCommandHandler(object obj)
        {
            DeclarationParty.Clear();
            // Passing false refreshes the bound values only. This is needed because Clear changes
            // the party's properties without the controls re-reading them.
            m_BindingSource.ResetBindings(false);
            // A cleared party has no account, so the option to add one to CRM is offered again.
            View.ToggleAddToCrm(ToggleAddToCrmEnum.Show);
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            m_BindingSource = bindingSource;
            // The current TIN is recorded so that an unchanged TIN does not trigger a lookup.
            m_CurrentTinValue = DeclarationParty.TraderIdentityNumber;
            View.SetBindingSource(m_BindingSource, PersistenceController);
            if (!DeclarationParty.Account.IsBusinessObjectNull())
            {
                View.ToggleAddToCrm(ToggleAddToCrmEnum.Hide);
            }
        }

        private void LookupAccountCommandHandler(object obj)
        {
            var filter = obj is string ? obj.ToString() : string.Empty;

            // The trim applies only to the emptiness test, and the untrimmed filter is used
            // afterwards. For example, "   " returns here, and so does a TIN equal to the one just
            // populated.
            if (string.IsNullOrEmpty(filter.Trim()) || filter == m_CurrentTinValue)
            {
                return;
            }
           
            var results = PersistenceController.FetchEntities<LookupNctsAccount>(LookupNctsAccountQueries.GetLiveAccountsByMatchingShortCodeOrEori(filter));
            
            if (results.Count == 0)
            {
                return;
            }

            // A single live match by short code or EORI is used directly, without showing a
            // dialog.
            if (results.Count == 1)
            {
                PopulatePartyFromAccount(results[0].Account);
                return;
            }

            // With several matches, the handler first looks for exactly one exact identifier match
            // before falling back to the dialog.
            CheckForSingleEoriMatch(results.Select(x => x.Account).ToList(), filter);
        }

        private void CheckForSingleEoriMatch(IList<Account> accounts, string filter)
        {
            // This keeps only exact matches on EORI or on the NCTS trader identity. For example,
            // if three accounts come back and only one has an EORI equal to the filter, that
            // account is used. If zero or two match, the lookup dialog opens pre-filtered with the
            // filter text.
            var filteredResults = accounts.Where(account => account.Eori == filter || account.CrmNctsDefault.NctsDeclarationTraderIdentity == filter).ToList();

            if (filteredResults.Count() == 1)
            {
                PopulatePartyFromAccount(filteredResults.First());
                return;
            }

            PerformAccountLookup(filter);
        }

        private void PopulatePartyFromAccount(Account account)
        {
            DeclarationParty.Account = account;
            // The TIN prefers the account's NCTS trader identity and falls back to its EORI when
            // that identity is null or empty.
            if (!string.IsNullOrEmpty(account.CrmNctsDefault.NctsDeclarationTraderIdentity))
            {
                DeclarationParty.TraderIdentityNumber = account.CrmNctsDefault.NctsDeclarationTraderIdentity;
            }
            else
            {
                DeclarationParty.TraderIdentityNumber = account.Eori;
            }
            DeclarationParty.Name = account.Name;
            m_CurrentTinValue = DeclarationParty.TraderIdentityNumber;

            // Only the first primary address is copied. If the account has none, the party's
            // street, city, postcode and country keep their previous values.
            var address = account.Addresses.Where(accountAddress => accountAddress.IsPrimaryAddress).FirstOrDefault();
            if (!address.IsBusinessObjectNull())
            {
                DeclarationParty.Street = address.Street1;
                DeclarationParty.City = address.City;
                DeclarationParty.PostCode = address.PostCode;  
                DeclarationParty.Country = address.Country;
            }

            DeclarationParty.ShortCode = account.ShortCode;
            View.ToggleAddToCrm(ToggleAddToCrmEnum.Hide);

            // PartyChanged is raised last, so subscribers see the party fully populated.
            OnPartyChanged(account);
        }

        private void OnPartyChanged(Account account)
        {
            // The null check skips raising the event when nothing has subscribed.
            if (PartyChanged != null)
            {
                PartyChanged(this, new EventArgs<Account>(account));
            }
        }

        public void SetPartyTypeCaption(string caption)
        {
            View.PartyTypeCaption = caption;
        }

        public void HostClosed()
        {
            // Closing the host disposes the presenter through the same path as Dispose.
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            // After a full dispose, the finalizer is no longer needed.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes any repeated Dispose call a no-op.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // Only these references are released here. Container, EventPublicationService
                    // and View remain assigned.
                    PersistenceController = null;
                    MessageBoxService = null;
                    LookupDialogService = null;
                    EventAggregator = null;
                    m_BindingSource = null;
                    
                    if (View != null)
                    {
                        // The view is told the host closed only when a view is present.
                        // PartyChanged subscribers are detached inside the same check.
                        View.HostClosed();

                        if (PartyChanged != null)
                        {
                            foreach (var handler in PartyChanged.GetInvocationList())
                            {
                                // Each handler in the event's invocation list is removed through
                                // the component model's event descriptor for PartyChanged.
                                var eventDescriptor = TypeDescriptor.GetEvents(this).Find("PartyChanged", true);
                                eventDescriptor.RemoveEventHandler(this, handler);
                            }
                        }
                    }
                }

                m_Disposed = true;
            }
        }

        public void SetReadOnly(bool readOnly)
        {
            // The read-only state is passed straight to the view.
            View.ReadOnly = readOnly;
        }
    }
}
