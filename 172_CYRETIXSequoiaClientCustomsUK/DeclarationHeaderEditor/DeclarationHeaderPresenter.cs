/*
 * Drives the header section of a UK customs declaration editor. It takes a binding source whose
 * current item is a Declaration and keeps the SadHeader and the view in step. It reacts to header
 * property changes by recomputing the exchange rate and the GBP invoice amount, and by asking the
 * user about port and border transport choices. It builds child presenters for the consignee,
 * consignor, declarant and premises parties and for CRM-sourced AI statements and documents, and
 * it exposes delegate commands for lookups and for adding or deleting statements and documents.
 * SetBindingSource must run before anything that reads the current declaration, and Dispose
 * unhooks the event handlers and child presenters it set up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.LookupCrmAiStatements;
using CYRETIX.Sequoia.Client.Customs.UK.LookupCrmDocuments;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    /// <summary>
    /// Presenter for the declaration header; it is handed to the view as its Presenter and acts as
    /// the entity lookup delegate for the country controls.
    /// </summary>
    public class DeclarationHeaderPresenter : IDeclarationHeaderPresenter, IEntityLookupDelegate, IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool), so that a repeated Dispose or a later finalizer run does
        /// nothing.
        /// </summary>
        private bool m_Disposed;
        /// <summary>
        /// Result value of the goods-location dialog button that selects the GBSOU location;
        /// CheckGoodsLocationPort compares the prompt result against it.
        /// </summary>
        private const int SouthamptonButton = 300;
        /// <summary>
        /// Result value of the other goods-location button; CheckGoodsLocationPort treats any
        /// result other than SouthamptonButton the same way as this one.
        /// </summary>
        private const int StansteadButton = 301;
        /// <summary>
        /// Binding source supplied by SetBindingSource; nearly every method casts its Current to
        /// Declaration, so they all need it to be set first.
        /// </summary>
        private BindingSource m_BindingSource;
        /// <summary>
        /// UnLocation for which the goods-location port check last ran; it stops the
        /// Southampton/Stanstead prompt from showing again while the location is unchanged.
        /// </summary>
        private UnLocation m_CurrentGoodsLocation;
        private IEditablePartyPresenter m_DeclarantPartyPresenter;
        private IEditablePartyPresenter m_ConsigneePartyPresenter;
        private IEditablePartyPresenter m_ConsignorPartyPresenter;
        private IPremisesSupervisingOfficePresenter m_PremisesSupervisingOfficePresenter;

        /// <summary>
        /// Account IDs keyed by party type, rebuilt by GeneratePartyDictionary before each CRM AI
        /// statement or document dialog and passed to that dialog's presenter.
        /// </summary>
        private Dictionary<PartyType, Guid> m_Parties;

        /// <summary>
        /// SadHeader cached by GeneratePartyDictionary; the CRM dialog setup and the
        /// AddNewAiStatement/AddNewDocument helpers read it, so they depend on that method having
        /// run first.
        /// </summary>
        private SadHeader m_SadHeader;

        /// <summary>
        /// Set from outside; used to focus the new row after an AI statement is added, and enabled
        /// or disabled by UpdateViewMode.
        /// </summary>
        internal IToolbarGridPresenter<AIStatement> AiStatementGridPresenter { get; set; }

        internal IToolbarGridPresenter<Document> DocumentGridPresenter { get; set; }

        /// <summary>
        /// Resolved from the container on first use by AddDocumentFromClientCommandHandler and set
        /// back to null after each dialog, so every invocation configures a fresh instance.
        /// </summary>
        internal ILookupCrmDocumentsPresenter LookupCrmDocumentsPresenter { get; set; }

        /// <summary>
        /// Resolved lazily and set to null after each dialog, the same way as
        /// LookupCrmDocumentsPresenter.
        /// </summary>
        internal ILookupCrmAiStatementPresenter LookupCrmAiStatementPresenter { get; set; }

        protected IUnityContainer Container { get; set; }

        public IDeclarationHeaderView View { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        internal IListConverterService ListConverterService { get; set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        protected IModalDialogService ModalDialogService { get; set; }

        /// <summary>
        /// Entity lookup service used by LookupExchangeRate for the exchange rate query.
        /// </summary>
        protected ISequoiaEntityLookupService LookupService { get; }

        public IEventAggregator EventAggregator { get; set; }

        public IDelegateCommandFactory DelegateCommandFactory { get; set; }

        /// <summary>
        /// Not set by the constructor; it must be assigned before SetBindingSource, because the
        /// view, the party presenters and every lookup dialog are given this controller.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }

        public ICommand AddAiStatementCommand { get; private set; }

        public ICommand DeleteAiStatementCommand { get; private set; }

        public ICommand AddAiStatementFromClientCommand { get; private set; }

        public ICommand AddDocumentCommand { get; private set; }

        public ICommand DeleteDocumentCommand { get; private set; }

        public ICommand AddDocumentFromClientCommand { get; private set; }

        public ICommand LookupDispatchCountryCommand { get; private set; }

        public ICommand LookupTransportCountryCommand { get; private set; }

        public ICommand LookupInvoiceCurrencyCommand { get; private set; }

        public ICommand LookupGoodsLocationCommand { get; private set; }

        public ICommand LookupGoodsLocationShedCommand { get; private set; }

        /// <summary>
        /// Built without the amend action string that the other commands are given.
        /// </summary>
        public ICommand DisplayAncilliaryChargesExplanationInfoCommand { get; set; }

        /// <summary>
        /// Exposes the binding source given to SetBindingSource; it is null before that call and
        /// after Dispose.
        /// </summary>
        public BindingSource MainBindingSource
        {
            get { return this.m_BindingSource; }
        }

        public IDeclarationHeaderSupplementaryControlPresenter SupplementaryControlPresenter { get; set; }

        /// <summary>
        /// Resolves from the container on every access; it is used only to populate the declaration
        /// UCR when a party account asks for it.
        /// </summary>
        protected IDeclarationUcrCreationPresenter DeclarationUcrCreationPresenter
        {
            get { return Container.Resolve<IDeclarationUcrCreationPresenter>(); }
        }

        /// <summary>
        /// The finalizer passes false, so only the disposed flag is set; managed unhooking happens
        /// only through Dispose() or HostClosed.
        /// </summary>
        ~DeclarationHeaderPresenter()
        {
            Dispose(false);
        }

        /// <summary>
        /// All collaborators arrive through the container except PersistenceController, which has
        /// to be assigned afterwards.
        /// </summary>
        public DeclarationHeaderPresenter(IUnityContainer container,
            IDeclarationHeaderView view,
            IMessageBoxService messageBoxService,
            IListConverterService listConverterService,
            ILookupDialogService lookupDialogService,
            IModalDialogService modalDialogService,
            IEventAggregator eventAggregator,
            IDelegateCommandFactory delegateCommandFactory,
            ISequoiaEntityLookupService lookupService)
        {
            this.Container = container;
            this.View = view;
            this.MessageBoxService = messageBoxService;
            this.ListConverterService = listConverterService;
            this.LookupDialogService = lookupDialogService;
            this.ModalDialogService = modalDialogService;

            this.EventAggregator = eventAggregator;

            this.DelegateCommandFactory = delegateCommandFactory;
            LookupService = lookupService;

            // The commands are created before the view receives the presenter, so they already
            // exist when the view is handed it.
            ConfigurePresenter();

            this.View.Presenter = this;

            // Registers this presenter as the lookup delegate for the transport and dispatch
            // country controls, which routes multi-result lookups to
            // HandleMultipleResultFromLookup.
            this.View.SetTransportCountryLookupDelegate(this);
            this.View.SetDispatchCountryLookupDelegate(this);
        }

        /// <summary>
        /// Picks one country from several lookup results by matching its ISO code against the typed
        /// value in upper case. For example, "gb" becomes "GB" and matches a Country whose IsoCode
        /// is "GB". An empty value, or no match, gives the persistence null entity for Country
        /// rather than null.
        /// </summary>
        public Entity HandleMultipleResultFromLookup(IEnumerable<Entity> results, string value)
        {
            return string.IsNullOrEmpty(value)
                ? this.PersistenceController.GetNullEntity<Country>()
                : results.Cast<Country>()
                    .Where(country => country.IsoCode == value.ToUpper())
                    .DefaultIfEmpty()
                    .FirstOrDefault() ?? this.PersistenceController.GetNullEntity<Country>();
        }

        /// <summary>
        /// Main initialisation step; the Current item must be a Declaration. The order matters: the
        /// rate is looked up before the view binds, so ExchangeRate is already filled in, and the
        /// parties are set up before UpdateViewMode, because UpdateViewMode sets the read-only
        /// state of the party and premises presenters.
        /// </summary>
        public void SetBindingSource(BindingSource bindingSource)
        {
            this.m_BindingSource = bindingSource;

            var sadHeader = (this.m_BindingSource.Current as Declaration).SadHeader;

            // On load, the exchange rate is refreshed only when a currency is already chosen;
            // otherwise ExchangeRate keeps its stored value.
            if (!sadHeader.InvoiceAmountCurrency.IsBusinessObjectNull())
            {
                LookupExchangeRate(sadHeader.InvoiceAmountCurrency.Code);
            }

            // Subscribed here and removed again in Dispose; it drives the goods-location checks
            // and the GBP invoice recalculation.
            sadHeader.PropertyChanged += this.SadHeaderPropertyChanged;

            this.View.SetBindingSource(this.m_BindingSource, this.PersistenceController);

            this.SetupParties();

            // Lets the header ask, through RaiseBeforeDeclarationUcrUpdate, whether the DUCR may
            // be overwritten.
            sadHeader.ShouldUpdateDucr += RaiseBeforeDeclarationUcrUpdate;

            this.UpdateViewMode();
        }

        /// <summary>
        /// Cancels the DUCR update only when the user answers Cancel to the confirmation prompt;
        /// any other answer lets the update go ahead.
        /// </summary>
        private void RaiseBeforeDeclarationUcrUpdate(object sender, BusinessObjectModel.DeclarationBehaviour.CustomCancelEventArgs e)
        {
            e.Cancel = MessageBoxService.PromptConfirm(Resources.DeclarationUcrCaption,
                Resources.DeclarationUcrTitleQuestion, Resources.DeclarationUcrDetailedQuestion) == PromptConfirmResult.Cancel;
        }

        /// <summary>
        /// Hands the view and the current declaration type to an external controller that decides
        /// the layout; it needs SetBindingSource to have run.
        /// </summary>
        public void SetupView(IDeclarationHeaderViewEditorSetup viewController)
        {
            var declarationType = (this.m_BindingSource.Current as Declaration).DeclarationType;

            viewController.SetupView(this, declarationType);
        }

        /// <summary>
        /// Locks the controls whose values come from a linked inventory: the declarant badge and
        /// master UCR always, the goods-location port only for IFW and ISW declarations, and the
        /// total package count only for imports.
        /// </summary>
        public void SetInventoryLinkedControlsReadOnly()
        {
            this.View.SetDeclarantBadgeControlReadOnly();
            this.View.SetMasterUcrControlReadOnly();
            
            var declaration = this.m_BindingSource.Current as Declaration;

            if (declaration.DeclarationType == DeclarationTypeDataRow.IFW(declaration.PersistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.ISW(declaration.PersistenceManager))
            {
                this.View.SetGoodsLocationPortControlReadOnly();
            }

            if (declaration.DeclarationType.IsImport)
            {
                this.View.SetTotalNumberOfPackagesControlReadOnly();
            }
        }

        public void SetAcceptedOrLodgedNonInventoryLinkedControlsToEditable()
        {
            this.View.SetNonInventoryControlsToEditable();
        }

        public void SetMasterUcrReadOnly()
        {
            this.View.SetMasterUcrControlReadOnly();
        }

        /// <summary>
        /// Applies a currency code typed by the user. The same code, ignoring case, is a no-op. An
        /// empty code clears the currency, the invoice amount and the GBP amount together.
        /// Otherwise the rate is fetched before the currency is set and the GBP amount computed,
        /// because SetInvoiceAmountInGbp divides by ExchangeRate.
        /// </summary>
        public void InvoiceCurrencyChanged(string newCurrencyCode)
        {
            SadHeader sadHeader = (this.m_BindingSource.Current as Declaration).SadHeader;

            // Returns early when the code is unchanged (for example "eur" against a stored "EUR"),
            // which avoids a new rate query and recalculation.
            if (!sadHeader.InvoiceAmountCurrency.IsBusinessObjectNull() && sadHeader.InvoiceAmountCurrency.Code.Equals(newCurrencyCode, StringComparison.CurrentCultureIgnoreCase))
            {
                return;
            }

            if (string.IsNullOrEmpty(newCurrencyCode))
            {
                sadHeader.ExportInvoiceAmountInGbp = null;
                sadHeader.InvoiceAmountCurrency = null;
                sadHeader.ExportInvoiceAmount = null;

                return;
            }

            LookupExchangeRate(newCurrencyCode);

            // GetCurrencyFromCode returns null when no currency matches, so an unknown code leaves
            // the header with no currency.
            sadHeader.InvoiceAmountCurrency = this.GetCurrencyFromCode(newCurrencyCode);

            SetInvoiceAmountInGbp();
        }

        /// <summary>
        /// Runs when the invoice amount is cleared: with no amount, the currency and the GBP figure
        /// are cleared too, so no stale totals remain.
        /// </summary>
        private void ClearInvoiceTotalsWhenInvoiceAmountNotSet()
        {
            var sadHeader = (this.m_BindingSource.Current as Declaration).SadHeader;

            if (sadHeader.ExportInvoiceAmount != null)
            {
                return;
            }

            sadHeader.InvoiceAmountCurrency = null;
            sadHeader.ExportInvoiceAmountInGbp = null;
        }

        /// <summary>
        /// Sets SadHeader.ExchangeRate for a currency code. GBP in any case is fixed at 1 with no
        /// query. Any other code queries the rates valid today, meaning ValidFrom on or before
        /// today and ValidTo empty or on or after today, and takes the one with the latest
        /// ValidFrom. With no matching rate, ExchangeRate becomes 0, which SetInvoiceAmountInGbp
        /// treats as "cannot convert".
        /// </summary>
        private void LookupExchangeRate(string currencyCode)
        {
            var sadHeader = (this.m_BindingSource.Current as Declaration).SadHeader;

            if(currencyCode.Equals("GBP", StringComparison.CurrentCultureIgnoreCase))
            {
                sadHeader.ExchangeRate = 1;
                return;
            }
            var now = DateTime.Now.Date;

            // The code is upper-cased and each single quote is doubled inside the quoted literal,
            // so a code such as O'X is sent as 'O''X'.
            var exchangeRateLookup = LookupService.Lookup(typeof(IExchangeRateLookup),
                                    new SequoiaQuery(string.Format("CurrencyCode = '{0}' AND ValidFrom <= '{1}' AND (ValidTo IS NULL OR ValidTo >= '{2}')", currencyCode.ToUpper().Replace("'", "''"), now, now)))
                                    .Cast<IExchangeRateLookup>()
                                    .OrderByDescending(x => x.ValidFrom)
                                    .FirstOrDefault();

            sadHeader.ExchangeRate = exchangeRateLookup != null ? exchangeRateLookup.Rate : 0;
        }

        /// <summary>
        /// Returns the first currency that the code query finds, or null when the query returns
        /// nothing or null.
        /// </summary>
        private Currency GetCurrencyFromCode(string currencyCode)
        {
            var currencyQuery = CurrencyQueries.GetCurrencyFromCode(currencyCode);

            var currencies = this.PersistenceController.FetchEntities<Currency>(currencyQuery);

            if (currencies == null || !currencies.Any())
            {
                return null;
            }

            return currencies[0];
        }

        /// <summary>
        /// Computes ExportInvoiceAmountInGbp as the invoice amount divided by the exchange rate,
        /// rounded to 2 places with midpoints away from zero. For example, 1000 at a rate of 1.25
        /// gives 800.00, and 100 at a rate of 3 gives 33.33. Only EFD and ESD declarations are
        /// changed; for other types the stored GBP value is left alone.
        /// </summary>
        private void SetInvoiceAmountInGbp()
        {
            var declaration = this.m_BindingSource.Current as Declaration;
            var declarationType = declaration.DeclarationType;

            if (declarationType != DeclarationTypeDataRow.EFD(declarationType.PersistenceManager) && declarationType != DeclarationTypeDataRow.ESD(declarationType.PersistenceManager))
            {
                return;
            }

            SadHeader sadHeader = declaration.SadHeader;

            // With no currency, no amount, or a zero rate (no valid rate found), the GBP figure is
            // cleared instead; this also keeps the division from running with a zero divisor.
            if (sadHeader.InvoiceAmountCurrency.IsBusinessObjectNull() || (sadHeader.ExportInvoiceAmount == null || sadHeader.ExchangeRate == 0))
            {
                sadHeader.ExportInvoiceAmountInGbp = null;
                return;
            }

            sadHeader.ExportInvoiceAmountInGbp = Math.Round((sadHeader.ExportInvoiceAmount.Value / sadHeader.ExchangeRate), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Creates the four party child presenters; the order here also decides the order in which
        /// their controls are handed to the view.
        /// </summary>
        private void SetupParties()
        {
            var sadHeader = (this.m_BindingSource.Current as Declaration).SadHeader;

            this.SetupConsigneeParty(sadHeader.ConsigneeParty);
            this.SetupConsignorParty(sadHeader.ConsignorParty);
            this.SetupDeclarantParty(sadHeader.DeclarantParty);
            this.SetupPremisesParty(sadHeader.PremisesParty, sadHeader.QuasalixSupervisingOffice);
        }

        /// <summary>
        /// Builds the premises and supervising-office presenter with its own binding sources over
        /// the two party objects, plus the declaration binding source, and places its view in the
        /// header view.
        /// </summary>
        private void SetupPremisesParty(PremisesParty premisesParty, QuasalixSupervisingOfficeParty quasalixSupervisingOffice)
        {
            this.m_PremisesSupervisingOfficePresenter = Container.Resolve<IPremisesSupervisingOfficePresenter>();
            this.m_PremisesSupervisingOfficePresenter.SetupPresenter(PersistenceController, this.LookupDialogService,
                    ListConverterService);
            this.m_PremisesSupervisingOfficePresenter.SetPremisesBindingSource(
                new BindingSource(premisesParty, string.Empty));
            this.m_PremisesSupervisingOfficePresenter.SetSupervisingOfficeBindingSource(
                new BindingSource(quasalixSupervisingOffice, string.Empty));
            this.View.SetPremisesSupervisingOfficeControl(this.m_PremisesSupervisingOfficePresenter.View as Control);

            this.m_PremisesSupervisingOfficePresenter.SetDeclarationBindingSource(this.m_BindingSource);

            var sadHeader = premisesParty.SadHeader;

            // The warehouse lookup list is loaded up front only when a customs warehouse site is
            // already set; LoadWarehouse does the same on demand later.
            if (!sadHeader.CustomsWarehouseSite.IsBusinessObjectNull())
            {
                this.m_PremisesSupervisingOfficePresenter.UpdateLookupList(sadHeader.PremisesParty.TradersIdentityNumber);
            }
        }

        /// <summary>
        /// Declarant party presenter setup; its PartyChanged goes to OnDeclarantPartyChanged, which
        /// adds badge defaulting to the shared party-change handling.
        /// </summary>
        private void SetupDeclarantParty(DeclarantParty declarantParty)
        {
            this.m_DeclarantPartyPresenter = Container.Resolve<IEditablePartyPresenter>();
            this.m_DeclarantPartyPresenter.PersistenceController = this.PersistenceController;
            this.m_DeclarantPartyPresenter.MessageBoxService = this.MessageBoxService;
            this.m_DeclarantPartyPresenter.LookupDialogService = this.LookupDialogService;
            this.m_DeclarantPartyPresenter.EventAggregator = EventAggregator;
            this.m_DeclarantPartyPresenter.SetBindingSource(new BindingSource(declarantParty, string.Empty));
            this.m_DeclarantPartyPresenter.SetPartyTypeCaption(Resources.DeclarantPartyCaption);
            this.m_DeclarantPartyPresenter.PartyChanged += OnDeclarantPartyChanged;
            this.View.SetDeclarantPartyControl(this.m_DeclarantPartyPresenter.View as Control);
        }

        /// <summary>
        /// Consignor party presenter setup; its PartyChanged is shared with the consignee through
        /// OnPartyChanged.
        /// </summary>
        private void SetupConsignorParty(ConsignorParty consignorParty)
        {
            this.m_ConsignorPartyPresenter = Container.Resolve<IEditablePartyPresenter>();
            this.m_ConsignorPartyPresenter.PersistenceController = this.PersistenceController;
            this.m_ConsignorPartyPresenter.MessageBoxService = this.MessageBoxService;
            this.m_ConsignorPartyPresenter.LookupDialogService = this.LookupDialogService;
            this.m_ConsignorPartyPresenter.EventAggregator = EventAggregator;
            this.m_ConsignorPartyPresenter.PartyChanged += OnPartyChanged;
            this.m_ConsignorPartyPresenter.SetBindingSource(new BindingSource(consignorParty, string.Empty));
            this.m_ConsignorPartyPresenter.SetPartyTypeCaption(Resources.ConsignorPartyCaption);
            this.View.SetConsignorPartyControl(this.m_ConsignorPartyPresenter.View as Control);
        }

        /// <summary>
        /// Consignee party presenter setup, wired the same way as the consignor.
        /// </summary>
        private void SetupConsigneeParty(ConsigneeParty consigneeParty)
        {
            this.m_ConsigneePartyPresenter = Container.Resolve<IEditablePartyPresenter>();
            this.m_ConsigneePartyPresenter.PersistenceController = this.PersistenceController;
            this.m_ConsigneePartyPresenter.MessageBoxService = this.MessageBoxService;
            this.m_ConsigneePartyPresenter.LookupDialogService = this.LookupDialogService;
            this.m_ConsigneePartyPresenter.EventAggregator = EventAggregator;
            this.m_ConsigneePartyPresenter.PartyChanged += OnPartyChanged;
            this.m_ConsigneePartyPresenter.SetBindingSource(new BindingSource(consigneeParty, string.Empty));
            this.m_ConsigneePartyPresenter.SetPartyTypeCaption(Resources.ConsigneePartyCaption);
            this.View.SetConsigneePartyControl(this.m_ConsigneePartyPresenter.View as Control);
        }

        /// <summary>
        /// Handles a new declarant account. For ISD declarations, when the account's declaration
        /// defaults carry a default ISD badge, that badge is applied only if the logged-in user
        /// holds an import badge with the same role. It then runs the same UCR population and
        /// account note alert as OnPartyChanged.
        /// </summary>
        private void OnDeclarantPartyChanged(object sender, EventArgs<Account> e)
        {
            var declaration = this.m_BindingSource.Current as Declaration;
            var accounts = new[] {e.Data};
            
            if (declaration.DeclarationType == DeclarationTypeDataRow.ISD(declaration.PersistenceManager))
            {
                var declarationAccount = accounts.FirstOrDefault();

                if (declarationAccount != null && !declarationAccount.DeclarationDefaults.IsBusinessObjectNull())
                {
                    if (declarationAccount.DeclarationDefaults.DefaultIsdBadgeID.HasValue)
                    {
                        var badges = PersistenceController.FetchEntities<Badge>(
                            BadgeQueries.GetAllImportBadgeCodesForUserQuery(this.PersistenceController.LoggedInUser));

                        // Matches on Role rather than identity: the default badge is applied if
                        // any of the user's import badges shares its role.
                        if (badges.Any(x => x.Role == declarationAccount.DeclarationDefaults.Badge.Role))
                        {
                            declaration.SadHeader.Badge = declarationAccount.DeclarationDefaults.Badge;
                        }

                    }
                }
            }

            // The UCR is generated only for declarations not yet saved (RowState Added) and only
            // when the account's defaults turn on EORI use for imports or exports.
            if(CheckAccountSetToShowDeclarationUcr(accounts.FirstOrDefault()) && declaration.RowState == DataRowState.Added)
            {
                DeclarationUcrCreationPresenter.PopulateDeclarationUcr(declaration);
            }

            // SafeResolve may return null, and the null-conditional call then skips the account
            // notes; the alert type follows the import or export direction of the declaration
            // type.
            var accountAlertService = Container.SafeResolve<IAccountAlertService>();
            accountAlertService?.CheckAndDisplayAccountNotes(accounts,
                declaration.DeclarationType.IsImport
                    ? AccountNoteAlertTypeDataRow.ImportDeclaration(declaration.PersistenceManager)
                    : AccountNoteAlertTypeDataRow.ExportDeclaration(declaration.PersistenceManager),
                false);
        }


        /// <summary>
        /// Shared handler for consignor and consignee account changes: it fills in the declaration
        /// UCR on new declarations when the account asks for it, then shows any account notes for
        /// the declaration direction.
        /// </summary>
        private void OnPartyChanged(object sender, EventArgs<Account> e)
        {
            var declaration = (this.m_BindingSource.Current as Declaration);
            var accounts = new[] { e.Data };
            if (CheckAccountSetToShowDeclarationUcr(accounts.FirstOrDefault()) && declaration.RowState == DataRowState.Added)
            {
                DeclarationUcrCreationPresenter.PopulateDeclarationUcr(declaration);
            }
            var accountAlertService = Container.SafeResolve<IAccountAlertService>();
            accountAlertService?.CheckAndDisplayAccountNotes(accounts,
                declaration.DeclarationType.IsImport
                    ? AccountNoteAlertTypeDataRow.ImportDeclaration(declaration.PersistenceManager)
                    : AccountNoteAlertTypeDataRow.ExportDeclaration(declaration.PersistenceManager),
                false);
        }

        /// <summary>
        /// True only when an account is present, has declaration defaults, and either EORI flag
        /// (import or export) is set; the flag is not matched against the declaration direction
        /// here.
        /// </summary>
        private bool CheckAccountSetToShowDeclarationUcr(Account account)
        {
            return !account.IsBusinessObjectNull() &&
            !account.DeclarationDefaults.IsBusinessObjectNull()
            && (account.DeclarationDefaults.UseEoriOnImportDeclarations ||
                account.DeclarationDefaults.UseEoriOnExportDeclarations);
        }
        /// <summary>
        /// Reacts to two header properties. A goods location change runs the Stanstead/Southampton
        /// check and then the border transport mode update, in that order, so the mode is derived
        /// from the location the user settled on. An invoice amount change either clears the totals
        /// (amount removed) or recomputes the GBP amount.
        /// </summary>
        private void SadHeaderPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<SadHeader>(x => x.GoodsLocationID))
            {
                this.CheckGoodsLocationPort();
                SetBorderTransportModeBasedOnGoodsLocation();
            }

            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<SadHeader>(x => x.ExportInvoiceAmount))
            {
                if ((this.m_BindingSource.Current as Declaration).SadHeader.ExportInvoiceAmount == null)
                {
                    ClearInvoiceTotalsWhenInvoiceAmountNotSet();
                }
                else
                {
                   SetInvoiceAmountInGbp();
                }
            }
        }

        /// <summary>
        /// Derives the border transport mode from the RoRoPort flag of the goods location's UN
        /// location lookup; a missing location, a missing lookup or an empty flag leaves the mode
        /// unchanged.
        /// </summary>
        private void SetBorderTransportModeBasedOnGoodsLocation()
        {
            var currentDeclaration = (this.m_BindingSource.Current as Declaration);

            if (currentDeclaration.SadHeader.GoodsLocation.IsBusinessObjectNull())
            {
                return;
            }

            IUnLocationLookup locationLookup = Container.Resolve<ISequoiaEntityLookupService>().GetSingleLookup<IUnLocationLookup>("Id = '{0}'",
                currentDeclaration.SadHeader.GoodsLocation.GoodsLocationID);

            if (string.IsNullOrEmpty(locationLookup?.RoRoPort))
            {
                return;
            }

            PerformUpdateOfBorderTransportMode(locationLookup, currentDeclaration);
        }

        /// <summary>
        /// "R" sets the RoRo mode directly. "M" asks the user whether the freight is RoRo: button 0
        /// gives RoRo, and any other result, including dismissing the dialog, gives the ocean mode.
        /// Any other flag value changes nothing.
        /// </summary>
        private void PerformUpdateOfBorderTransportMode(IUnLocationLookup locationLookup,
            Declaration currentDeclaration)
        {
            if (locationLookup.RoRoPort.Equals("R", StringComparison.InvariantCultureIgnoreCase))
            {
                this.SetBorderTransportMode(currentDeclaration,
                    TransportModeQueries.GetDeclarationRoRoTransportMode());
            }
            else if (locationLookup.RoRoPort.Equals("M", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only the wording of the question depends on direction: "arriving" for imports
                // and "departing" for exports.
                bool isImport = currentDeclaration.DeclarationType.IsImport;

                var result = MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    Buttons = new[]
                    {
                        new CustomDialogButton(0, "RoRo Traffic"),
                        new CustomDialogButton(1, "Non RoRo Traffic")
                    },
                    WindowTitle = Resources.PerformUpdateOfBorderTransportModeCaption,
                    MainInstruction = $"Is the freight {(isImport ? "arriving" : "departing")} via RoRo?",
                    MessageText = Resources.PerformUpdateOfBorderTransportModeText
                });

                this.SetBorderTransportMode(currentDeclaration,
                    result == 0
                        ? TransportModeQueries.GetDeclarationRoRoTransportMode()
                        : TransportModeQueries.GetDeclarationOceanTransportMode());
            }
        }

        /// <summary>
        /// Assigns the border transport mode only when the query returns exactly one row; zero or
        /// several matches leave the current mode as it is.
        /// </summary>
        private void SetBorderTransportMode(Declaration currentDeclaration, RdbQuery query)
        {
            var transportMode = this.PersistenceController.FetchEntities<TransportMode>(query);
            if (transportMode.Count == 1)
            {
                currentDeclaration.SadHeader.BorderTransportMode = transportMode.First();
            }
        }

        /// <summary>
        /// When the goods location code is "STN", asks the user to choose between the GBSOU and
        /// GBSTN locations and replaces the goods location with the chosen one. The last checked
        /// UnLocation is remembered, so an unchanged location returns at once without a second
        /// prompt.
        /// </summary>
        private void CheckGoodsLocationPort()
        {
            var currentDeclaration = (this.m_BindingSource.Current as Declaration);

            if (this.m_CurrentGoodsLocation == currentDeclaration.SadHeader.GoodsLocation.UnLocation)
            {
                return;
            }

            // A null location or any code other than "STN" only records the current UnLocation; no
            // prompt is shown.
            if (currentDeclaration.SadHeader.GoodsLocation.IsBusinessObjectNull() || currentDeclaration.SadHeader.GoodsLocation.Code != "STN")
            {
                this.m_CurrentGoodsLocation = currentDeclaration.SadHeader.GoodsLocation.UnLocation;
                return;
            }

            var promptResult = this.MessageBoxService.PromptCustom(new CustomDialogConfig()
            {
                WindowTitle= Resources.GoodsLocationColumnCaption,
                MainInstruction = Resources.GoodsLocationIsSouthamptonMessage,
                MessageText = Resources.GoodsLocationIsSouthamptonText,
                Buttons = new[] { new CustomDialogButton(SouthamptonButton, Resources.GoodsLocationIsSouthamptonButtonCaption), new CustomDialogButton(StansteadButton, Resources.GoodsLocationIsStansteadButtonCaption) },
                UseCommandButtons = true
            });

            // Only an explicit SouthamptonButton result picks GBSOU; the Stanstead button or any
            // other result falls through to GBSTN.
            if (promptResult == SouthamptonButton)
            {
                this.SetPortCodeToSouthampton(currentDeclaration);
            }
            else
            {
                this.SetPortCodeToStanstead(currentDeclaration);
            }

            // Recorded after the replacement, so it holds the UnLocation of the location just
            // assigned.
            this.m_CurrentGoodsLocation = currentDeclaration.SadHeader.GoodsLocation.UnLocation;
        }

        /// <summary>
        /// Sets the goods location to the one linked to UN location GBSTN, but only when exactly
        /// one such UnLocation exists.
        /// </summary>
        private void SetPortCodeToStanstead(Declaration currentDeclaration)
        {
            var stansteadQuery = UnLocationQueries.GetUnLocationsByUnLocationCode("GBSTN");

            var stansteads = this.PersistenceController.FetchEntities<UnLocation>(stansteadQuery);

            if (stansteads.Count == 1)
            {
                currentDeclaration.SadHeader.GoodsLocation = stansteads[0].GoodsLocation;
            }
        }

        /// <summary>
        /// Sets the goods location to the one linked to UN location GBSOU, on the same
        /// exactly-one-match rule.
        /// </summary>
        private void SetPortCodeToSouthampton(Declaration currentDeclaration)
        {
            var southamptonQuery = UnLocationQueries.GetUnLocationsByUnLocationCode("GBSOU");

            var southamptons = this.PersistenceController.FetchEntities<UnLocation>(southamptonQuery);

            if (southamptons.Count == 1)
            {
                currentDeclaration.SadHeader.GoodsLocation = southamptons[0].GoodsLocation;
            }
        }

        private void ConfigurePresenter()
        {
            this.CreateCommands();
        }

        /// <summary>
        /// Each command apart from the ancillary charges one is created with the amend action
        /// string, which is handed to the command factory along with the handler.
        /// </summary>
        private void CreateCommands()
        {
            this.AddAiStatementCommand = this.DelegateCommandFactory.CreateDelegateCommand<object>(this.AddNewAiStatementCommandHandler, "action://declaration/uk/amend");
            this.DeleteAiStatementCommand = this.DelegateCommandFactory.CreateDelegateCommand<List<object>>(this.DeleteAiStatementCommandHandler, "action://declaration/uk/amend");
            this.AddAiStatementFromClientCommand = this.DelegateCommandFactory.CreateDelegateCommand<object>(this.AddAiStatementFromClientCommandHandler, "action://declaration/uk/amend");
            this.AddDocumentCommand = this.DelegateCommandFactory.CreateDelegateCommand<object>(this.AddNewDocumentCommandHandler, "action://declaration/uk/amend");
            this.DeleteDocumentCommand = this.DelegateCommandFactory.CreateDelegateCommand<List<object>>(this.DeleteDocumentCommandHandler, "action://declaration/uk/amend");
            this.AddDocumentFromClientCommand = this.DelegateCommandFactory.CreateDelegateCommand<object>(this.AddDocumentFromClientCommandHandler, "action://declaration/uk/amend");
            this.LookupDispatchCountryCommand = this.DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(this.LookupDispatchCountryCommandHandler, "action://declaration/uk/amend");
            this.LookupGoodsLocationCommand = this.DelegateCommandFactory.CreateDelegateCommand<object>(this.LookupGoodsLocationCommandHandler, "action://declaration/uk/amend");
            this.LookupGoodsLocationShedCommand = this.DelegateCommandFactory.CreateDelegateCommand<object>(this.LookupGoodsLocationShedCommandHandler, "action://declaration/uk/amend");
            this.LookupInvoiceCurrencyCommand = this.DelegateCommandFactory.CreateDelegateCommand<object>(this.LookupInvoiceCurrencyCommandHandler, "action://declaration/uk/amend");
            this.LookupTransportCountryCommand = this.DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(this.LookupTransportCountryCommandHandler, "action://declaration/uk/amend");

            this.DisplayAncilliaryChargesExplanationInfoCommand =
                this.DelegateCommandFactory.CreateDelegateCommand<object>(
                    this.DisplayAncilliaryChargesExplanationInfoCommandHandler);
        }

        /// <summary>
        /// Opens the ancillary charges explanation for EFD and ESD declarations only. The view key
        /// includes the declaration ID, so each declaration gets at most one such child form; a
        /// second request activates the existing form instead of adding another.
        /// </summary>
        private void DisplayAncilliaryChargesExplanationInfoCommandHandler(object obj)
        {
            var currentDeclaration = (Declaration)this.MainBindingSource.Current;

            if (currentDeclaration.DeclarationType != DeclarationTypeDataRow.EFD(currentDeclaration.PersistenceManager) && currentDeclaration.DeclarationType != DeclarationTypeDataRow.ESD(currentDeclaration.PersistenceManager))
            {
                return;
            }

            var regionManager = Container.Resolve<IRegionManager>();
            var childForms = regionManager.Regions["region://childForms"];

            var viewKey = $"view://ancillaryCharges/{currentDeclaration.DeclarationID}";
            var existingView = childForms.GetView(viewKey);

            if (existingView == null)
            {
                var presenter = Container.Resolve<IAncilliaryChargesExplanationPresenter>();

                childForms.Add(presenter.View, viewKey);
            }
            else
            {
                childForms.Activate(existingView);
            }
        }

        /// <summary>
        /// Country lookup for the transport country. Cancelling, or picking nothing, returns a null
        /// business object and leaves the header unchanged; on a pick, ResetBindings(false)
        /// refreshes the bound controls because only values changed.
        /// </summary>
        private void LookupTransportCountryCommandHandler(EventArgs<string> eventArgs)
        {
            var country = this.LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>()
            {
                {"LookupText", eventArgs.Data},
                {"Title", Resources.LookupTransportCountryTitle},
                {"Description", Resources.LookupTransportCountryDescription},
                {"PersistenceController", PersistenceController},
                {"GridBuilderName", "grid://declarationCountryLookupList"},
                {"RdbQuery", CountryQueries.GetAllActiveCountries()},
                {
                    "FilterColumns",
                    new[]
                        {EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name, EntityPropertyDescriptors.Country.ChiefCode.Name}
                }
            });
            if (country.IsBusinessObjectNull())
            {
                return;
            }

            var currentDeclaration = (Declaration)this.m_BindingSource.Current;
            currentDeclaration.SadHeader.TransportCountry = country;
            this.m_BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Currency picked through the dialog; the LookupText is empty unless the command argument
        /// is a string. After the currency is set, the rate and GBP amount are recomputed in the
        /// same order as in InvoiceCurrencyChanged, and then the bindings are refreshed.
        /// </summary>
        private void LookupInvoiceCurrencyCommandHandler(object eventArgs)
        {
            var currency = this.LookupDialogService.Lookup<Currency>(null, new Dictionary<string, object>
            {
                { "LookupText", eventArgs as string },
                { "Title", Resources.LookupInvoiceCurrencyTitle },
                { "Description", Resources.LookupInvoiceCurrencyDescription },
                { "PersistenceController", PersistenceController },
                { "RdbQuery", CurrencyQueries.GetAllCurrencies() },
                { "FilterColumns", new[] {EntityPropertyDescriptors.Currency.Code.Name, EntityPropertyDescriptors.Currency.Name_.Name}}
            });

            if (currency.IsBusinessObjectNull())
            {
                return;
            }

            var currentDeclaration = (Declaration)this.m_BindingSource.Current;
            currentDeclaration.SadHeader.InvoiceAmountCurrency = currency;

            LookupExchangeRate(currency.Code);

            SetInvoiceAmountInGbp();

            this.m_BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Shed lookup restricted to UK sheds; a pick is written to GoodsLocationShed and the
        /// bindings refreshed.
        /// </summary>
        private void LookupGoodsLocationShedCommandHandler(object eventArgs)
        {
            var shed = this.LookupDialogService.Lookup<Shed>(null, new Dictionary<string, object>
            {
                { "LookupText", eventArgs as string },
                { "Title", Resources.LookupShedTitle },
                { "Description", Resources.LookupShedDescription },
                { "PersistenceController", PersistenceController },
                { "RdbQuery", ShedQueries.GetAllUkSheds() },
                { "FilterColumns",
                    new[]
                    {
                        EntityPropertyDescriptors.Shed.Code.Name, EntityPropertyDescriptors.Shed.Name_.Name
                    }}
            });

            if (shed.IsBusinessObjectNull())
            {
                return;
            }

            var currentDeclaration = (Declaration)this.m_BindingSource.Current;
            currentDeclaration.SadHeader.GoodsLocationShed = shed;
            this.m_BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Goods location lookup whose query depends on the declaration type and border transport
        /// mode. Setting GoodsLocation raises the header property change that triggers the STN
        /// check and the border mode update.
        /// </summary>
        private void LookupGoodsLocationCommandHandler(object eventArgs)
        {
            var query = DetermineGoodsLocationPortLookupQuery();

            var location = this.LookupDialogService.Lookup<GoodsLocation>(null, new Dictionary<string, object>
            {
                { "LookupText", eventArgs as string },
                { "Title", Resources.LookupGoodsLocationTitle },
                { "Description", Resources.LookupGoodsLocationDescription },
                { "GridBuilderName", "grid://goodsLocationPortLookupGrid" },
                { "PersistenceController", this.PersistenceController },
                { "RdbQuery", query },
                { "FilterColumns", new[] { EntityPropertyDescriptors.GoodsLocation.Code.Name, EntityPropertyDescriptors.GoodsLocation.Location.Name }}
            });

            if (location.IsBusinessObjectNull())
            {
                return;
            }

            var currentDeclaration = (Declaration)this.m_BindingSource.Current;
            currentDeclaration.SadHeader.GoodsLocation = location;
            this.m_BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// ELP declarations list local clearance offices; every other type lists ports filtered by
        /// the border transport mode.
        /// </summary>
        private RdbQuery DetermineGoodsLocationPortLookupQuery()
        {
            Declaration declaration = (Declaration)this.m_BindingSource.Current;

            if (declaration.DeclarationType == DeclarationTypeDataRow.ELP(declaration.PersistenceManager))
            {
                return GoodsLocationQueries.GetAllLocalClearanceOffices();
            }

            return DetermineLookupQueryBasedOnBorderTransportMode(declaration);
        }

        /// <summary>
        /// Border mode code "1" lists ocean ports and "4" lists air ports; a null mode or any other
        /// code falls back to the unfiltered port query.
        /// </summary>
        private static RdbQuery DetermineLookupQueryBasedOnBorderTransportMode(Declaration declaration)
        {
            RdbQuery query = null;

            if (!declaration.SadHeader.BorderTransportMode.IsBusinessObjectNull())
            {
                if (declaration.SadHeader.BorderTransportMode.Code == "1")
                {
                    query = GoodsLocationQueries.GetOceanLocationOfGoodsPortsLookupQuery();
                }
                else if (declaration.SadHeader.BorderTransportMode.Code == "4")
                {
                    query = GoodsLocationQueries.GetAirLocationOfGoodsPortsLookupQuery();
                }
            }

            return query ?? GoodsLocationQueries.GetLocationOfGoodsPortsLookupQuery();
        }

        /// <summary>
        /// Same country lookup as the transport country, but the pick is written to
        /// DispatchCountry.
        /// </summary>
        private void LookupDispatchCountryCommandHandler(EventArgs<string> eventArgs)
        {
            var country = this.LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>()
            {
                {"LookupText", eventArgs.Data},
                {"Title", Resources.LookupDispatchCountryTitle},
                {"Description", Resources.LookupTransportCountryDescription},
                {"PersistenceController", PersistenceController},
                {"GridBuilderName", "grid://declarationCountryLookupList"},
                {"RdbQuery", CountryQueries.GetAllActiveCountries()},
                {
                    "FilterColumns",
                    new[]
                        {EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name, EntityPropertyDescriptors.Country.ChiefCode.Name}
                }
            });
            if (country.IsBusinessObjectNull())
            {
                return;
            }

            var currentDeclaration = (Declaration)this.m_BindingSource.Current;
            currentDeclaration.SadHeader.DispatchCountry = country;
            this.m_BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Starts the add-from-CRM flow for AI statements: it gathers the account IDs of the header
        /// parties (which also caches m_SadHeader), alerts when no party has an account, and
        /// otherwise shows the selection dialog.
        /// </summary>
        private void AddAiStatementFromClientCommandHandler(object obj)
        {
            if (this.LookupCrmAiStatementPresenter == null)
            {
                this.LookupCrmAiStatementPresenter = Container.Resolve<ILookupCrmAiStatementPresenter>();
            }

            this.m_Parties = this.GeneratePartyDictionary();

            if (this.m_Parties.Count == 0)
            {
                this.MessageBoxService.Alert(Resources.AiStatementTypeName,
                    string.Format(Resources.NoXAreStoredAgainstAnyDeclarationParty, Resources.AiStatementTypeName),
                    null);
            }
            else
            {
                this.SetupAndShowDialogForCrmAiStatements();
            }
        }

        /// <summary>
        /// Configures the CRM dialog presenter with the import flag and the party identities, loads
        /// its grid before showing it, and adds the selected rows only when the dialog returns OK.
        /// The presenter is released afterwards in every case.
        /// </summary>
        private void SetupAndShowDialogForCrmAiStatements()
        {
            this.LookupCrmAiStatementPresenter.PersistenceController = this.PersistenceController;
            this.LookupCrmAiStatementPresenter.IsImport = this.m_SadHeader.Declaration.DeclarationType.IsImport;
            this.LookupCrmAiStatementPresenter.SetIdentities(this.m_Parties);
            this.LookupCrmAiStatementPresenter.LoadGridCommand.Execute(null);

            var result = this.ModalDialogService.ShowDialog(this.LookupCrmAiStatementPresenter.View);

            if (result == MessageDialogResult.OK)
            {
                var selectedRows = this.LookupCrmAiStatementPresenter.GetDialogOutput() as IList<ILookupCrmAiStatementDialogRow>;

                this.ProcessResults(selectedRows);
            }

            this.LookupCrmAiStatementPresenter = null;
        }

        /// <summary>
        /// Adds one AI statement for each row marked Selected; unselected rows are skipped. Relies
        /// on m_SadHeader having been cached by GeneratePartyDictionary.
        /// </summary>
        public void ProcessResults(IList<ILookupCrmAiStatementDialogRow> selectedRows)
        {
            foreach (var row in selectedRows)
            {
                if (row.Selected)
                {
                    this.AddNewAiStatement(row.CrmAiStatement);
                }
            }
        }

        /// <summary>
        /// Copies the code and text of a CRM statement into a new header AI statement. An
        /// InvalidOperationException from AddNewAiStatement is turned into a limit alert whose text
        /// is formatted with the figure 40, and the rest of the selection is still processed.
        /// </summary>
        private void AddNewAiStatement(CrmAiStatement crmAiStatement)
        {
            try
            {
                var aiStatement = this.m_SadHeader.AddNewAiStatement();

                aiStatement.AIStatementCode = crmAiStatement.AIStatementCode;
                aiStatement.Text = crmAiStatement.AiStatementText;
            }
            catch (InvalidOperationException)
            {
                this.MessageBoxService.Alert(Resources.AiStatementTypeName,
                    string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.AiStatementTypeName),
                    string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.AiStatementTypeName, 40));
            }
        }

        /// <summary>
        /// Proceeds only when exactly one item is selected and it is an AIStatement; zero, several
        /// or other items are ignored.
        /// </summary>
        private void DeleteAiStatementCommandHandler(List<object> aiStatements)
        {
            if (aiStatements.Count == 0 || aiStatements.Count > 1)
            {
                return;
            }

            if (!(aiStatements[0] is AIStatement aiStatement))
            {
                return;
            }

            // The delegate removes the statement through its own SadHeader, so the guards in
            // DeleteSubItem run before the removal.
            this.DeleteSubItem(aiStatement,
                Resources.DeleteAiStatementMessage,
                x => x.SadHeader.RemoveAiStatement(x));
        }

        /// <summary>
        /// Adds an empty AI statement and focuses the first column of the last row; for example,
        /// with 3 statements afterwards, row index 2 is focused.
        /// </summary>
        private void AddNewAiStatementCommandHandler(object obj)
        {
            var sadHeader = (this.m_BindingSource.Current as Declaration).SadHeader;

            try
            {
                sadHeader.AddNewAiStatement();

                this.AiStatementGridPresenter.SetFocusFirstColumn(sadHeader.AIStatements.Count - 1);

            }
            catch (InvalidOperationException)
            {
                this.MessageBoxService.Alert(Resources.AiStatementTypeName,
                    string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.AiStatementTypeName),
                    string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.AiStatementTypeName, 40));
            }
        }

        /// <summary>
        /// Document counterpart of AddAiStatementFromClientCommandHandler; it gathers the party
        /// accounts and shows the CRM documents dialog, or an alert when no party has an account.
        /// </summary>
        private void AddDocumentFromClientCommandHandler(object obj)
        {
            if(this.LookupCrmDocumentsPresenter == null)
            {
                this.LookupCrmDocumentsPresenter = Container.Resolve<ILookupCrmDocumentsPresenter>();
            }

            this.m_Parties = this.GeneratePartyDictionary();

            if (this.m_Parties.Count == 0)
            {
                this.MessageBoxService.Alert(Resources.DocumentTypeName,
                    string.Format(Resources.NoXAreStoredAgainstAnyDeclarationParty, Resources.DocumentTypeName), null);
            }
            else
            {
                this.SetupAndShowDialogForCrmDocuments();
            }
        }

        /// <summary>
        /// Builds the party-type to account ID map from the consignee, consignor and declarant,
        /// including a party only when it exists and has an AccountID, so the map holds 0 to 3
        /// entries. It also caches the current SadHeader in m_SadHeader for the dialog steps that
        /// follow.
        /// </summary>
        private Dictionary<PartyType, Guid> GeneratePartyDictionary()
        {
            var partyDictionary = new Dictionary<PartyType, Guid>();

            this.m_SadHeader = (this.m_BindingSource.Current as Declaration).SadHeader;
            if (!this.m_SadHeader.ConsigneeParty.IsBusinessObjectNull())
            {
                if (this.m_SadHeader.ConsigneeParty.AccountID != null)
                {
                    partyDictionary.Add(PartyTypeDataRow.Consignee(this.m_SadHeader.ConsigneeParty.Account.PersistenceManager), this.m_SadHeader.ConsigneeParty.AccountID.Value);
                }
            }

            if (!this.m_SadHeader.ConsignorParty.IsBusinessObjectNull())
            {
                if (this.m_SadHeader.ConsignorParty.AccountID != null)
                {
                    partyDictionary.Add(PartyTypeDataRow.Consignor(this.m_SadHeader.ConsignorParty.Account.PersistenceManager), this.m_SadHeader.ConsignorParty.AccountID.Value);
                }
            }

            if (!this.m_SadHeader.DeclarantParty.IsBusinessObjectNull())
            {
                if (this.m_SadHeader.DeclarantParty.AccountID != null)
                {
                    partyDictionary.Add(PartyTypeDataRow.Declarant(this.m_SadHeader.DeclarantParty.Account.PersistenceManager), this.m_SadHeader.DeclarantParty.AccountID.Value);
                }
            }

            return partyDictionary;
        }

        /// <summary>
        /// Configures, loads and shows the CRM documents dialog, then adds the selected rows on OK;
        /// the presenter is released afterwards either way.
        /// </summary>
        private void SetupAndShowDialogForCrmDocuments()
        {
            this.LookupCrmDocumentsPresenter.PersistenceController = this.PersistenceController;
            this.LookupCrmDocumentsPresenter.IsImport = this.m_SadHeader.Declaration.DeclarationType.IsImport;
            this.LookupCrmDocumentsPresenter.SetIdentities(this.m_Parties);
            this.LookupCrmDocumentsPresenter.LoadGridCommand.Execute(null);

            var result = this.ModalDialogService.ShowDialog(this.LookupCrmDocumentsPresenter.View);

            if (result == MessageDialogResult.OK)
            {
                var selectedRows = this.LookupCrmDocumentsPresenter.GetDialogOutput() as IList<ILookupCrmDocumentDialogRow>;

                this.ProcessResults(selectedRows);
            }

            this.LookupCrmDocumentsPresenter = null;
        }

        /// <summary>
        /// Adds a header document for each row marked Selected, using the SadHeader cached by
        /// GeneratePartyDictionary.
        /// </summary>
        public void ProcessResults(IList<ILookupCrmDocumentDialogRow> selectedRows)
        {
            foreach (var row in selectedRows)
            {
                if (row.Selected)
                {
                    this.AddNewDocument(row.CrmDocument);
                }
            }
        }

        /// <summary>
        /// Copies code, status, part, quantity, reference and reason from the CRM document into a
        /// new header document; hitting the record limit shows an alert and continues.
        /// </summary>
        private void AddNewDocument(CrmDocument crmDocument)
        {
            try
            {
                var document = this.m_SadHeader.AddNewDocument();

                document.DocumentCode = crmDocument.DocumentCode;
                document.DocumentStatus = crmDocument.DocumentStatus;
                document.Part = crmDocument.Part;
                document.Quantity = crmDocument.Quantity;
                document.Reference = crmDocument.Reference;
                document.Reason = crmDocument.Reason;
            }
            catch (InvalidOperationException)
            {
                this.MessageBoxService.Alert(Resources.DocumentTypeName,
                    string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DocumentTypeName),
                    string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DocumentTypeName, 40));
            }
        }

        /// <summary>
        /// Deletes a document only when exactly one item is selected and it is a Document.
        /// </summary>
        private void DeleteDocumentCommandHandler(List<object> documents)
        {
            if (documents.Count == 0 || documents.Count > 1)
            {
                return;
            }

            if (!(documents[0] is Document document))
            {
                return;
            }

            this.DeleteSubItem(document,
                Resources.DeleteDocumentMessage,
                x => x.SadHeader.RemoveDocument(x));
        }

        /// <summary>
        /// Adds an empty document and focuses the first column of its row (Count - 1); the record
        /// limit is reported through the same alert as for AI statements.
        /// </summary>
        private void AddNewDocumentCommandHandler(object obj)
        {
            var sadHeader = (this.m_BindingSource.Current as Declaration).SadHeader;

            try
            {
                sadHeader.AddNewDocument();

                this.DocumentGridPresenter.SetFocusFirstColumn(sadHeader.Documents.Count - 1);

            }
            catch (InvalidOperationException)
            {
                this.MessageBoxService.Alert(Resources.DocumentTypeName,
                    string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DocumentTypeName),
                    string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DocumentTypeName, 40));
            }
        }

        private void DeleteSubItem<TSubItem>(TSubItem item,
            string prompt)
            where TSubItem : CYRETIXBusinessObject
        {
            if (item.IsBusinessObjectNull())
            {
                return;
            }

            if (((this.m_BindingSource.Current as Declaration).SadHeader.Declaration).Locked)
            {
                this.MessageBoxService.Alert(Resources.LockedRecordCaption, Resources.LockedRecordMessage, Resources.LockedRecordText);

                return;
            }

            if (this.MessageBoxService.PromptDelete(prompt) == PromptDeleteResult.No)
            {
                return;
            }

            try
            {
                item.Delete();
            }
            catch (InvalidOperationException ex)
            {
                this.MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption, Resources.UnableToDeleteRecordMessage, string.Format(Resources.UnableToDeleteRecordText, ex.Message));
            }
        }


        /// <summary>
        /// Shared delete path. It ignores null items, blocks deletion on a locked declaration with
        /// an alert, asks for confirmation, then runs the delegate; an InvalidOperationException
        /// from the delegate is shown with its message instead of being thrown.
        /// </summary>
        private void DeleteSubItem<TSubItem>(TSubItem item,
            string prompt,
            Action<TSubItem> deleteDelegate)
            where TSubItem : CYRETIXBusinessObject
        {
            if (item.IsBusinessObjectNull())
            {
                return;
            }

            if (((this.m_BindingSource.Current as Declaration).SadHeader.Declaration).Locked)
            {
                this.MessageBoxService.Alert(Resources.LockedRecordCaption, Resources.LockedRecordMessage, Resources.LockedRecordText);

                return;
            }

            if (this.MessageBoxService.PromptDelete(prompt) == PromptDeleteResult.No)
            {
                return;
            }

            try
            {
                deleteDelegate(item);
            }
            catch (InvalidOperationException ex)
            {
                this.MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption, Resources.UnableToDeleteRecordMessage, string.Format(Resources.UnableToDeleteRecordText, ex.Message));
            }
        }

        /// <summary>
        /// Called by the host when the editor closes; it runs the same clean-up as Dispose.
        /// </summary>
        public void HostClosed()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed clean-up runs only when disposing is true. The header event handlers are removed
        /// while the binding source is still set, then each child presenter is unhooked and closed,
        /// the view is unbound, and the shared references are cleared.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.m_Disposed)
            {
                if (disposing)
                {
                    // Must come before m_BindingSource is set to null below, since the SadHeader
                    // is reached through the binding source's Current item.
                    if (this.m_BindingSource != null)
                    {
                        ((Declaration)this.m_BindingSource.Current).SadHeader.PropertyChanged -= SadHeaderPropertyChanged;
                        ((Declaration)this.m_BindingSource.Current).SadHeader.ShouldUpdateDucr -= RaiseBeforeDeclarationUcrUpdate;
                    }

                    if (this.SupplementaryControlPresenter != null)
                    {
                        this.SupplementaryControlPresenter.HostClosed();
                        this.SupplementaryControlPresenter = null;
                    }

                    if (this.m_ConsigneePartyPresenter != null)
                    {
                        m_ConsigneePartyPresenter.PartyChanged -= OnPartyChanged;
                        this.m_ConsigneePartyPresenter.HostClosed();
                        this.m_ConsigneePartyPresenter = null;
                    }

                    if (this.m_ConsignorPartyPresenter != null)
                    {
                        m_ConsignorPartyPresenter.PartyChanged -= OnPartyChanged;
                        this.m_ConsignorPartyPresenter.HostClosed();
                        this.m_ConsignorPartyPresenter = null;
                    }

                    if (this.m_DeclarantPartyPresenter != null)
                    {
                        m_DeclarantPartyPresenter.PartyChanged -= OnDeclarantPartyChanged;
                        this.m_DeclarantPartyPresenter.HostClosed();
                        this.m_DeclarantPartyPresenter = null;
                    }

                    if (this.AiStatementGridPresenter != null)
                    {
                        this.AiStatementGridPresenter.HostClosed();
                        this.AiStatementGridPresenter = null;
                    }

                    if (this.DocumentGridPresenter != null)
                    {
                        this.DocumentGridPresenter.HostClosed();
                        this.DocumentGridPresenter = null;
                    }

                    if (this.View != null)
                    {
                        this.View.UnbindControls();
                        this.View = null;
                    }

                    if (this.m_PremisesSupervisingOfficePresenter != null)
                    {
                        this.m_PremisesSupervisingOfficePresenter.HostClosed();
                        this.m_PremisesSupervisingOfficePresenter = null;
                    }

                    if (this.m_Parties != null)
                    {
                        this.m_Parties.Clear();
                        this.m_Parties = null;
                    }

                    this.m_BindingSource = null;
                    this.m_CurrentGoodsLocation = null;
                    this.EventAggregator = null;
                    this.PersistenceController = null;

                    this.m_SadHeader = null;
                }

                // Set on both paths, so a later Dispose or finalizer call returns at once.
                this.m_Disposed = true;
            }
        }

        /// <summary>
        /// Applies the lock state of the current declaration: a locked declaration makes the
        /// controls, the party and premises presenters read-only and disables both toolbar grids.
        /// It also shows the warehouse controls only for imports and sets the badge and DUCR
        /// editability from the declaration status. It can be called again whenever the lock or
        /// status changes.
        /// </summary>
        public void UpdateViewMode()
        {
            var currentDeclaration = (Declaration)this.MainBindingSource.Current;

            var readOnly = currentDeclaration.Locked;

            this.View.SetReadOnlyStatusOnControls(readOnly);

            SetToolbarGridViewEnabled(this.AiStatementGridPresenter, !readOnly);
            SetToolbarGridViewEnabled(this.DocumentGridPresenter, !readOnly);

            if (this.SupplementaryControlPresenter != null)
            {
                this.SupplementaryControlPresenter.UpdateViewMode();
            }

            SetPartyReadOnly(this.m_DeclarantPartyPresenter, readOnly);
            SetPartyReadOnly(this.m_ConsigneePartyPresenter, readOnly);
            SetPartyReadOnly(this.m_ConsignorPartyPresenter, readOnly);

            if (this.m_PremisesSupervisingOfficePresenter != null)
            {
                this.m_PremisesSupervisingOfficePresenter.SetReadOnly(readOnly);
                this.m_PremisesSupervisingOfficePresenter.ShowWarehouseControls(currentDeclaration.DeclarationType.IsImport);
            }

            BorderTransportModeViewController.SetBorderTransportModeReadonly(MainBindingSource.Current as Declaration, View);

            // Without an agent inventory, the badge is selectable in the Created and
            // ErrorsReported statuses; with an agent inventory, only in Created.
            var isBadgeVisible = currentDeclaration.AgentInventory.IsBusinessObjectNull()
                                     ? currentDeclaration.DeclarationStatus ==
                                       DeclarationStatusDataRow.Created(currentDeclaration.PersistenceManager) ||
                                       currentDeclaration.DeclarationStatus ==
                                       DeclarationStatusDataRow.ErrorsReported(currentDeclaration.PersistenceManager)
                                     : currentDeclaration.DeclarationStatus ==
                                       DeclarationStatusDataRow.Created(currentDeclaration.PersistenceManager);
            SetBadgeEnabled(isBadgeVisible);

            // The declaration UCR stays editable only in the Created, Submitted,
            // TransmissionFailed and ErrorsReported statuses; any other status makes it read-only.
            if(currentDeclaration.DeclarationStatus != DeclarationStatusDataRow.Created(currentDeclaration.PersistenceManager) && 
                currentDeclaration.DeclarationStatus != DeclarationStatusDataRow.Submitted(currentDeclaration.PersistenceManager) &&
                currentDeclaration.DeclarationStatus != DeclarationStatusDataRow.TransmissionFailed(currentDeclaration.PersistenceManager) &&
                currentDeclaration.DeclarationStatus != DeclarationStatusDataRow.ErrorsReported(currentDeclaration.PersistenceManager)
                )
            {
                this.View.SetDeclarationUcrControlReadOnly();
            }
        }

        /// <summary>
        /// Hides the warehouse controls on the premises presenter, overriding the import-based
        /// visibility set by UpdateViewMode; nothing happens before the premises presenter exists.
        /// </summary>
        public void HideWarehouseSiteControls()
        {
            if (this.m_PremisesSupervisingOfficePresenter != null)
            {
                this.m_PremisesSupervisingOfficePresenter.ShowWarehouseControls(false);
            }
        }

        /// <summary>
        /// Reloads the warehouse site list for the premises trader identity number and moves to the
        /// current site's short code; it needs SetBindingSource to have created the premises
        /// presenter.
        /// </summary>
        public void LoadWarehouse()
        {
            var currentDeclaration = (Declaration)this.MainBindingSource.Current;
            this.m_PremisesSupervisingOfficePresenter.UpdateLookupList(currentDeclaration.SadHeader.PremisesParty.TradersIdentityNumber);
            this.m_PremisesSupervisingOfficePresenter.SetLookupListPosition(currentDeclaration.SadHeader.CustomsWarehouseSite.ShortCode);
        }

        private void SetBadgeEnabled(bool enabled)
        {
            this.View.SetBadgeSelectable(enabled);
        }

        /// <summary>
        /// Null-tolerant, because the party presenters do not exist before SetBindingSource and are
        /// set to null by Dispose.
        /// </summary>
        private static void SetPartyReadOnly(IEditablePartyPresenter partyPresenter, bool locked)
        {
            if (partyPresenter != null)
            {
                partyPresenter.SetReadOnly(locked);
            }
        }

        /// <summary>
        /// Null-tolerant, because the grid presenters are assigned from outside and may not be set.
        /// </summary>
        private static void SetToolbarGridViewEnabled<TEntity>(IToolbarGridPresenter<TEntity> presenter, bool enabled)
            where TEntity : Entity
        {
            if (presenter != null)
            {
                presenter.Enabled = enabled;
            }
        }
    }
}
