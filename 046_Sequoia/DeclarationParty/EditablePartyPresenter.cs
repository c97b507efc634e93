/*
 * Presents an editable declaration party on an IEditablePartyControl and handles its commands. The
 * party holds a trader identity number, name, address, country and linked CRM account. The
 * constructor resolves services from the Unity container, builds the commands and then registers
 * itself with the view. SetBindingSource must be called before any command runs, because the party
 * is always the binding source's current item. The lookup handlers also need the
 * PersistenceController and LookupDialogService properties to be set. Choosing an account by name,
 * TIN, short code or EORI copies its details into the party and raises PartyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Core.DeclarationParty
{
    public class EditablePartyPresenter : IEditablePartyPresenter, IDisposable
    {
        #region -- Fields & Constants --

        /// <summary>
        /// Resolved once in the constructor and passed to the account lookup dialog as its client
        /// lookup service.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Supplied by SetBindingSource, and its Current item is the party being edited. Dispose
        /// sets it back to null.
        /// </summary>
        private BindingSource m_BindingSource;
        /// <summary>
        /// The TIN last loaded into the party, set by SetBindingSource and
        /// PopulatePartyFromAccount. LookupAccountCommandHandler ignores a filter equal to it, so
        /// re-entering the number already shown does not query again.
        /// </summary>
        private string m_CurrentTinValue;
        /// <summary>
        /// Makes Dispose(bool) run its body once; later calls return at once.
        /// </summary>
        private bool m_Disposed;

        #endregion

        #region -- Constructors & Destructors --

        /// <summary>
        /// Container is assigned before the lookup service is resolved and before CreateCommands,
        /// which resolves the command factory from it. The view is given this presenter last, when
        /// the commands already exist.
        /// </summary>
        public EditablePartyPresenter(IEditablePartyControl declarationPartyControl, IUnityContainer container,
                                                  IEventPublicationService eventPublicationService, IMessageBoxService messageBoxService)
        {
            View = declarationPartyControl;
            Container = container;
            m_LookupService = Container.Resolve<ISequoiaEntityLookupService>();
            EventPublicationService = eventPublicationService;
            MessageBoxService = messageBoxService;

            CreateCommands();
            View.Presenter = this;
        }

        #endregion

        #region -- Commands --

        /// <summary>
        /// All commands are built in CreateCommands, and the TIN and name lookups share one
        /// handler.
        /// </summary>
        public ICommand ClearDetailsCommand { get; private set; }
        public ICommand LookupTinCommand { get; private set; }
        public ICommand LookupNameCommand { get; private set; }
        public ICommand LookupCountryCommand { get; private set; }
        public ICommand AddToCrmCommand { get; private set; }
        public ICommand LookupAccountCommand { get; private set; }
        public ICommand ViewAccountCommand { get; private set; }

        #endregion

        #region -- Properties --

        /// <summary>
        /// Gets the view managed by this presenter.
        /// </summary>
        public IEditablePartyControl View { get; private set; }

        /// <summary>
        /// Gets or sets the container from which to resolve other services (generally for use in the view).
        /// </summary>
        protected IUnityContainer Container { get; set; }

        /// <summary>
        /// Gets or sets the event publication service attached to this presenter.
        /// </summary>
        protected IEventPublicationService EventPublicationService { get; set; }

        /// <summary>
        /// The CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceController instance
        /// that the presenter will use to find View data.
        /// </summary>
        public IPersistenceController PersistenceController { private get; set; }

        /// <summary>
        /// The CYRETIX.Sequoia.Client.Interface.Services.IMessageBoxService instance
        /// that the presenter will use to display messages to the user.
        /// </summary>
        public IMessageBoxService MessageBoxService { private get; set; }

        /// <summary>
        /// Gets or sets the lookup dialog service.
        /// </summary>
        /// <value>The lookup dialog service.</value>
        public ILookupDialogService LookupDialogService { private get; set; }

        /// <summary>
        /// Gets and sets the Microsoft.Practices.Composite.Events.IEventAggregator instance
        /// that is to be used by the view.
        /// </summary>
        public IEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// The party body the view displays on it's control.
        /// </summary>
        protected IEditablePartyDetails DeclarationParty
        {
            get
            {
                // Null when the current item is not an IEditablePartyDetails. Reading this before
                // SetBindingSource, or after Dispose, throws a NullReferenceException because
                // m_BindingSource is then null.
                return m_BindingSource.Current as IEditablePartyDetails;
            }
        }

        #endregion

        #region -- Event Handling --

        /// <summary>
        /// Raised by OnPartyChanged when PopulatePartyFromAccount links a different account to the
        /// party; the argument is that account.
        /// </summary>
        public event EventHandler<EventArgs<Account>> PartyChanged;

        #endregion

        #region -- Dispose Pattern --

        /// <summary>
        /// Runs only if Dispose was not called. Dispose(false) then just sets the disposed flag and
        /// leaves managed references alone.
        /// </summary>
        ~EditablePartyPresenter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Clears the properties inside this instance and releases the event handlers registered under its name
        /// with the IEventAggregator instance. The user supplied view must call this method when it is about to
        /// close.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, this drops the injected services and the binding source, tells the
        /// view that the host closed, and detaches the PartyChanged subscribers. Subscribers are
        /// detached only while View is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
                return;

            if (disposing)
            {
                PersistenceController = null;
                MessageBoxService = null;
                LookupDialogService = null;
                EventAggregator = null;
                m_BindingSource = null;

                if (View != null)
                {
                    View.HostClosed();

                    if (PartyChanged != null)
                    {
                        foreach (var eDelegate in PartyChanged.GetInvocationList())
                        {
                            // Finds the PartyChanged event through TypeDescriptor, ignoring the
                            // case of its name, and removes each delegate in the current
                            // invocation list. After that, the presenter holds no references to
                            // its subscribers.
                            TypeDescriptor.GetEvents(this).Find("PartyChanged", true).RemoveEventHandler(this, eDelegate);
                        }
                    }
                }
            }

            m_Disposed = true;
        }

        #endregion

        #region -- Public Methods --

        /// <summary>
        /// The binding source is stored before DeclarationParty is read, since that property
        /// depends on it. The current TIN is then remembered for LookupAccountCommandHandler, and
        /// the view is bound with whatever PersistenceController is set at that moment. The
        /// add-to-CRM action is hidden when the party already has an account.
        /// </summary>
        public void SetBindingSource(BindingSource bindingSource)
        {
            m_BindingSource = bindingSource;
            m_CurrentTinValue = DeclarationParty.TraderIdentityNumber;
            View.SetBindingSource(m_BindingSource, PersistenceController);
            if (!DeclarationParty.Account.IsBusinessObjectNull())
                View.ToggleAddToCrm(ToggleAddToCrmEnum.Hide);
        }

        public void SetReadOnly(bool readOnly)
        {
            View.ReadOnly = readOnly;
        }

        #endregion

        #region -- IPresenterBase Members --

        public void SetPartyTypeCaption(string caption)
        {
            View.PartyTypeCaption = caption;
        }

        /// <summary>
        /// Lets the host end the presenter's life, exactly as calling Dispose does.
        /// </summary>
        public void HostClosed()
        {
            Dispose();
        }

        #endregion

        #region -- Private Methods --

        private void CreateCommands()
        {
            var commandFactory = Container.Resolve<IDelegateCommandFactory>();

            ClearDetailsCommand = commandFactory.CreateDelegateCommand<object>(ClearDetailsCommandHandler);
            LookupTinCommand = commandFactory.CreateDelegateCommand<object>(LookupNameAndTinCommandHandler);
            LookupNameCommand = commandFactory.CreateDelegateCommand<object>(LookupNameAndTinCommandHandler);
            LookupCountryCommand = commandFactory.CreateDelegateCommand<object>(LookupCountryCommandHandler);
            // Unlike the other commands, this one is created with an action string as well as its
            // handler.
            AddToCrmCommand = commandFactory.CreateDelegateCommand<object>(AddToCrmCommandHandler,
                                                                           "action://crm/accountEditor/createAmendRecord");
            LookupAccountCommand = commandFactory.CreateDelegateCommand<object>(LookupAccountCommandHandler);
            ViewAccountCommand = commandFactory.CreateDelegateCommand<object>(ViewAccountCommandHandler);
        }

        private void ViewAccountCommandHandler(object obj)
        {
            // Does nothing when there is no party, no linked account, or the account is
            // single-use. Otherwise it publishes an event asking for the account to be opened.
            if (DeclarationParty == null || 
                DeclarationParty.Account.IsBusinessObjectNull() ||
                DeclarationParty.Account.IsSingleUse)
                return;

            EventPublicationService.PublishEvent("event://crm/openAccount", DeclarationParty.Account);
        }

        private void AddToCrmCommandHandler(object obj)
        {
            // The view is validated before the empty check. An empty party shows an alert and
            // stops.
            View.Validate();

            if (DeclarationParty.IsEmpty)
            {
                MessageBoxService.Alert(Resources.AddToCrmCaption, Resources.NameIsMandatoryMessage, null);
                return;
            }

            // If no add-to-CRM presenter is resolved, or it returns Guid.Empty, the party is left
            // unchanged.
            var addToCrmPresenter = Container.SafeResolve<IAddAccountToCrmPresenter>();

            if (addToCrmPresenter == null)
                return;

            var accountId = addToCrmPresenter.AddAccountToCrm(DeclarationParty);

            if (accountId == Guid.Empty)
                return;

            // The new account is read by its primary key from the local cache only, and the first
            // result is taken. It therefore has to be cached already when AddAccountToCrm returns.
            var account = PersistenceController.FetchEntities<Account>(new PrimaryKeyList(new[]
                                                                      {
                                                                          new PrimaryKey(typeof (Account), accountId)
                                                                      }),
                                                                      FensaFen.Persistence.QueryStrategy.CacheOnly)[0];

            // This path links the account, hides the add-to-CRM action and sends a
            // modified-account message, but does not raise PartyChanged.
            DeclarationParty.Account = account;

            View.ToggleAddToCrm(ToggleAddToCrmEnum.Hide);

            Container.Resolve<ISendMessageService>().Send(DeclarationParty.Account, "process://process.modified.account");
        }

        private void LookupCountryCommandHandler(object obj)
        {
            // The command parameter becomes the initial search text only when it is a string.
            var lookupText = obj is string ? obj.ToString() : string.Empty;

            // Opens a lookup over all active countries, filterable by ISO code and country name.
            // If the result is a null business object, the party's country is left as it was.
            var country = LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>
                                                            {
                                                                { "Title", Resources.LookupCountryTitle },

                                                                {
                                                                    "Description",
                                                                    Resources.LookupCountryDescription
                                                                },
                                                                {
                                                                    "PersistenceController",
                                                                    PersistenceController
                                                                },
                                                                {
                                                                    "RdbQuery", 
                                                                    CountryQueries.GetAllActiveCountries()
                                                                },
                                                                {
                                                                    "LookupText",
                                                                    lookupText
                                                                },
                                                                {
                                                                    "FilterColumns",
                                                                    new[]
                                                                    {
                                                                        EntityPropertyDescriptors.Country.IsoCode.Name, 
                                                                        EntityPropertyDescriptors.Country.CountryName.Name
                                                                    }
                                                                }
                                                            });

            if (!country.IsBusinessObjectNull())
                DeclarationParty.Country = country;
        }

        private void LookupNameAndTinCommandHandler(object obj)
        {
            // Name and TIN lookups open the same account dialog, prefilled with the typed text
            // when the parameter is a string.
            var lookupText = obj is string ? obj.ToString() : string.Empty;
            PerformAccountLookup(lookupText);
        }

        private void PerformAccountLookup(string initialFilter)
        {
            // The query template tests the short code, name and EORI against the same {0} slot
            // using Like with surrounding wildcards. The dialog result is cast to IAccountLookup;
            // any other result becomes null and ends the lookup.
            var account = LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault",
                                                            new Dictionary<string, object>
                                                                {
                                                                    {"LookupText", initialFilter},
                                                                    {
                                                                        "Title",
                                                                        "Account"
                                                                    },
                                                                    {
                                                                        "Description",
                                                                        "Search for an Account by shortcode, name or EORI / TIN"
                                                                    },
                                                                    {
                                                                        "ClientLookupService"
                                                                            , m_LookupService
                                                                    },
                                                                    {
                                                                        "SequoiaQuery",
                                                                        new SequoiaQuery(
                                                                            @"([ShortCode] Like '%{0}%' or [Name] Like '%{0}%' or [Eori] like '%{0}%')")
                                                                    },
                                                                    {
                                                                        "SequoiaEntityType",
                                                                        typeof (IAccountLookup)
                                                                    },
                                                                    {
                                                                        "FilterColumns",
                                                                        new[]
                                                                                    {
                                                                                        "Name",
                                                                                        "ShortCode",
                                                                                        "Eori"
                                                                                    }
                                                                    },
                                                                    {
                                                                        "GridBuilderName",
                                                                        "grid://PocoAccountLookupGrid"
                                                                    },
                                                                    {"Width", 400},
                                                                    {"Height", 600}
                                                                }) as IAccountLookup;

            if (account == null)
                return;

            // The lookup record supplies only an Id. The full Account is fetched by AccountID, and
            // the first match is passed to PopulatePartyFromAccount.
            PopulatePartyFromAccount(PersistenceController.FetchEntities<Account>(new RdbQuery(typeof(Account), EntityPropertyDescriptors.Account.AccountID.Name, EntityQueryOp.EQ, account.Id)).FirstOrDefault());
        }

        private void ClearDetailsCommandHandler(object obj)
        {
            // ResetBindings(false) makes the bound controls reread the cleared values without
            // treating the schema as changed. The add-to-CRM action is then shown again.
            DeclarationParty.Clear();
            m_BindingSource.ResetBindings(false);

            View.ToggleAddToCrm(ToggleAddToCrmEnum.Show);
        }

        private void LookupAccountCommandHandler(object obj)
        {
            // Blank filters, and a filter equal to the TIN already loaded, are ignored. No match
            // leaves the party alone, one match is applied directly, and several matches go to
            // CheckForSingleEoriMatch.
            var filterValue = obj is string ? obj.ToString() : string.Empty;
            if (string.IsNullOrEmpty(filterValue.Trim()) || filterValue == m_CurrentTinValue)
                return;

            var accounts = PersistenceController.FetchEntities<Account>(AccountQueries.GetLiveAccountsByMatchingShortCodeOrEori(filterValue));

            if (accounts.Count == 0)
            {
                return;
            }

            if (accounts.Count == 1)
            {
                PopulatePartyFromAccount(accounts[0]);
            }
            else
            {
                CheckForSingleEoriMatch(accounts, filterValue);
            }
        }

        /// <summary>
        /// Among several matches, an account whose EORI equals the filter exactly (ordinal,
        /// case-sensitive) is applied only if it is the only such account. Example: filter "ABC"
        /// matches three accounts by short code, and one has EORI "ABC", so that one is chosen.
        /// With none or two such accounts, the dialog opens prefiltered with "ABC".
        /// </summary>
        private void CheckForSingleEoriMatch(IList<Account> accounts, string filter)
        {
            var eoriMatch = accounts.Where(account => account.Eori == filter);
            if (eoriMatch.Count() == 1)
            {
                PopulatePartyFromAccount(eoriMatch.First());
            }
            else
            {
                PerformAccountLookup(filter);
            }
        }

        /// <summary>
        /// Relinking the account already on the party is skipped, so PartyChanged is not raised
        /// again. Otherwise the EORI is copied into the TIN, along with the name and short code.
        /// From the first primary address, Street1, city, post code and country are copied too.
        /// Without a primary address, those fields keep their earlier values.
        /// </summary>
        private void PopulatePartyFromAccount(Account account)
        {
            if (account.AccountID == DeclarationParty.Account.AccountID)
                return;

            DeclarationParty.Account = account;
            DeclarationParty.TraderIdentityNumber = account.Eori;
            DeclarationParty.Name = account.Name;

            // Remembering the new TIN stops LookupAccountCommandHandler from searching again for
            // the value just filled in.
            m_CurrentTinValue = DeclarationParty.TraderIdentityNumber;

            var primaryAddress = account.Addresses.Where(address => address.IsPrimaryAddress).FirstOrDefault();
            if (!primaryAddress.IsBusinessObjectNull())
            {
                DeclarationParty.Street = primaryAddress.Street1;
                DeclarationParty.City = primaryAddress.City;
                DeclarationParty.PostCode = primaryAddress.PostCode;
                DeclarationParty.Country = primaryAddress.Country;
            }

            DeclarationParty.ShortCode = account.ShortCode;

            View.ToggleAddToCrm(ToggleAddToCrmEnum.Hide);

            OnPartyChanged(account);
        }

        /// <summary>
        /// PartyChanged is raised only when it has subscribers, since invoking a null event would
        /// throw.
        /// </summary>
        private void OnPartyChanged(Account account)
        {
            if (PartyChanged != null)
                PartyChanged(this, new EventArgs<Account>(account));
        }

        #endregion
    }
}
