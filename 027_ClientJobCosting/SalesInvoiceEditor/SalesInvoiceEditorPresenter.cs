/*
 * Loads, edits, saves, generates, prints and deletes one job-costing sales invoice, either for a
 * single job costing header or as a consolidated invoice built from an invoicee and a date range.
 * Each public entry point records its mode in private flags and then runs RetryCommand, whose
 * background worker creates or fetches the invoice and appends any sales still available to it.
 * SetupPresenter then wraps the result in a view object and binds the grid and the lookups. Save,
 * generate, print and close each go through DoSave, which checks the view, the charge lines and
 * validation rules before it calls the service client. Event subscriptions keep the charge lines
 * in step with invoices saved elsewhere until HostClosed removes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.CustomObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;

using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.JobCosting;

namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor
{
    public partial class SalesInvoiceEditorPresenter : ISalesInvoiceEditorPresenter
    {
        /// <summary>
        /// A single static logger shared by every instance, keyed to the declaring type found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 
        
        /// <summary>
        /// Created once in the constructor from the client factory and used for every server call,
        /// both on the UI thread and inside background worker callbacks.
        /// </summary>
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IToolbarGridPresenter<SalesInvoiceChargeLineViewObject> m_SalesInvoiceGridPresenter;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Set by CreateSalesInvoice or, for a loaded invoice with a Parent, in
        /// DisplayAvailableSales. It drives the non-consolidated available-sales queries and the
        /// header filter in OnSalesInvoiceSaved, and can stay null for consolidated invoices, hence
        /// the null-conditional reads.
        /// </summary>
        private IEntityIdentifier m_JobCostingHeaderIdentifier;
        /// <summary>
        /// Assigned true only by the two Create entry points. It chooses CreateSalesInvoice over
        /// GetSalesInvoice, blocks loading of extra available sales, changes the empty-charge-line
        /// prompt and makes DoDelete skip the server call.
        /// </summary>
        private bool m_SalesInvoiceIsNew;
        /// <summary>
        /// Set by CreateConsolidatedSalesInvoice, by the consolidated build path, or when a fetched
        /// invoice reports IsConsolidated; it is never reset to false. It picks the grid builder,
        /// the available-sales query, the default status given on save and how header ids are
        /// gathered on close.
        /// </summary>
        private bool m_IsConsolidatedSalesInvoice;
        /// <summary>
        /// Amend mode clears GeneratedOn, resets the status, permits loading available sales
        /// whatever the status, keeps the editor editable and lets OnSalesInvoiceSaved react for
        /// the otherwise ignored status.
        /// </summary>
        private bool m_SalesInvoiceIsAmend;
        /// <summary>
        /// Both lookup managers are built in the constructor before CreateCommands, because the
        /// country and currency commands bind directly to their handlers.
        /// </summary>
        private readonly SequoiaEntityCountryLookupManager m_CountryLookupManager;
        private readonly SequoiaEntityCurrencyLookupManager m_CurrencyLookupManager;
        /// <summary>
        /// Set only by SaveCommandHandler after a successful DoSave. Saves made through generate,
        /// print or the close prompt leave it false, so HostClosed still publishes cancellation
        /// events after them.
        /// </summary>
        private bool m_SalesInvoiceSaved;
        private readonly IAuthorisationService m_AuthorisationService;
        /// <summary>
        /// Supplied by OpenSalesInvoice or AmendSalesInvoice, or taken from the saved entity before
        /// a consolidated generate or print. GetSalesInvoice, DoDelete and
        /// GenerateConsolidatedInvoice read it.
        /// </summary>
        private IEntityIdentifier m_SalesInvoiceIdentifier;
        /// <summary>
        /// Becomes true in SetupPresenter for a fixed set of statuses. It stops saving, include-all
        /// and reset, and HostClosing then closes without prompting.
        /// </summary>
        private bool m_ReadOnly;
        /// <summary>
        /// Copied from OpenSalesInvoice; when true, HostClosed expires the job costing cache of
        /// every associated header.
        /// </summary>
        private bool m_ShouldHandleCache;
        /// <summary>
        /// Set true just before SaveSalesInvoice and reset only in the failure handlers. While it
        /// is true OnSalesInvoiceSaved ignores every notification, so after one successful save
        /// this presenter stops reacting to saves for the rest of its life.
        /// </summary>
        private bool m_Saving;
        /// <summary>
        /// Raised when DoSave closes the view from the empty-charge-line check, so HostClosing does
        /// not ask to save the invoice the user has just discarded or deleted.
        /// </summary>
        private bool m_IsCloseViewRaisedFromValidatingEmptyChargeLines;
        
        // Event subscription tokens
        private SubscriptionToken m_SalesInvoiceCheckChangedEventSubscriptionToken;
        /// <summary>
        /// Both tokens are obtained in BindEvents from the constructor and kept so UnbindEvents can
        /// unsubscribe in HostClosed.
        /// </summary>
        private SubscriptionToken m_SalesInvoiceSavedCompositeEventSubscriptionToken;

        /// <summary>
        /// These consolidated build parameters are stored by CreateConsolidatedSalesInvoice and
        /// read later by the background worker in RetryCommandHandler.
        /// </summary>
        private IAccountLookup m_Invoicee;
        private DateTime m_DateFrom;
        private DateTime m_DateTo;
        /// <summary>
        /// When true, RetryCommandHandler builds a consolidated invoice instead of creating or
        /// fetching one, and this takes precedence over the other mode flags.
        /// </summary>
        private bool m_CreateConsolidatedInvoice;

        /// <summary>
        /// The outcome of ValidateEmptyChargeLines as read by DoSave: only ProceedToSave lets the
        /// save continue, and StopSaveAndCloseView also publishes CloseViewEvent.
        /// </summary>
        private enum ValidateEmptyChargeLinesState
        {
            ProceedToSave,
            StopSave,
            StopSaveAndCloseView
        }
        
        #region ISalesInvoiceEditorPresenter Members
        /// <summary>
        /// Null until the first fetch completes in OnSalesInvoiceFetched; HostClosing checks for
        /// null, but the command handlers assume it has been set.
        /// </summary>
        public SalesInvoiceViewObject ViewObject
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned once in the constructor and handed back to the view through
        /// View.SetupPresenter.
        /// </summary>
        public ISalesInvoiceEditorView View
        {
            get;
        }
    
        public IRegionManager RegionManager
        {
            get;
            set;
        }
    
        public ICommand AcceptCommand
        {
            get;
            set;
        }

        public ICommand CancelCommand
        {
            get;
            set;
        }

        public ICommand LookupInvoiceeCountryCommand
        {
            get;
            set;
        }

        public ICommand LookupCurrencyCommand
        {
            get;
            set;
        }

        public ICommand LookupInvoiceeNameAndAddressCommand
        {
            get;
            set;
        }

        public ICommand IncludeAllChargesCommand
        {
            get;
            set;
        }

        public ICommand ResetChargesCommand
        {
            get; private set;
        }

        public ICommand RetryCommand
        {
            get;
            set;
        }

        public ICommand SaveCommand
        {
            get;
            set;
        }

        public ICommand PrintInvoiceCommand
        {
            get;
            set;
        }

        public ICommand GenerateInvoiceCommand
        {
            get;
            set;
        }

        public ICommand ClearInvoiceeNameAndAddressCommand
        {
            get;
            set;
        }

        public ICommand ShowInvoiceeCommand
        {
            get;
            set;
        }

        public ICommand DeleteInvoiceCommand
        {
            get; private set;
        }
        #endregion

        #region Construtors
        
        /// <summary>
        /// The order of construction matters: the lookup managers must exist before CreateCommands
        /// binds to their handlers, and the commands must exist before View.SetupPresenter so the
        /// view can bind to them. Event subscriptions start here, before any invoice has been
        /// loaded.
        /// </summary>
        public SalesInvoiceEditorPresenter(ISalesInvoiceEditorView view,
            IServiceClientFactory serviceClientFactory,
            IDelegateCommandFactory commandFactory,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            IValidationDialogService validationDialogService,
            IToolbarGridPresenter<SalesInvoiceChargeLineViewObject> salesInvoiceGridPresenter,
            ILookupDialogService lookupDialogService,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService,
            IAuthorisationService authorisationService)
        {
            View = view;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_SalesInvoiceGridPresenter = salesInvoiceGridPresenter;
            m_LookupDialogService = lookupDialogService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_AuthorisationService = authorisationService;
            // The service client comes from the factory rather than being injected directly, and
            // every server operation in the presenter goes through this one instance.
            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();

            m_CountryLookupManager = new SequoiaEntityCountryLookupManager(lookupDialogService, lookupService);
            m_CurrencyLookupManager = new SequoiaEntityCurrencyLookupManager(lookupDialogService, lookupService);

            m_ReadOnly = false;
            m_Saving = false;
            CreateCommands(commandFactory);

            BindEvents();

            View.SetupPresenter(this);
        }


        #endregion

        #region Command Handlers
        /// <summary>
        /// Wraps each handler in a delegate command; only the name-and-address lookup uses its
        /// parameter, as the filter text, and the other handlers ignore theirs.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupInvoiceeCountryCommand = commandFactory.CreateDelegateCommand<object>(m_CountryLookupManager.LookupCountryCommandHandler);
            LookupCurrencyCommand = commandFactory.CreateDelegateCommand<object>(m_CurrencyLookupManager.LookupCurrencyCommandHandler);
            LookupInvoiceeNameAndAddressCommand = commandFactory.CreateDelegateCommand<string>(LookupInvoiceeNameAndAddressCommandHandler);
            IncludeAllChargesCommand = commandFactory.CreateDelegateCommand<object>(IncludeAllChargesCommandHandler);
            ResetChargesCommand = commandFactory.CreateDelegateCommand<object>(ResetChargesCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            PrintInvoiceCommand = commandFactory.CreateDelegateCommand<object>(PrintInvoiceCommandHandler);
            GenerateInvoiceCommand = commandFactory.CreateDelegateCommand<object>(GenerateInvoiceCommandHandler);
            ClearInvoiceeNameAndAddressCommand = commandFactory.CreateDelegateCommand<object>(ClearInvoiceeNameAndAddressCommandHandler);
            ShowInvoiceeCommand = commandFactory.CreateDelegateCommand<object>(ShowInvoiceeCommandHandler);
            DeleteInvoiceCommand = commandFactory.CreateDelegateCommand<object>(DeleteInvoiceCommandHandler);
        }

        /// <summary>
        /// The single load path for all four entry points and for the Retry action on the error
        /// panel, so a retry reruns with whatever mode flags are already stored. The service calls
        /// run in the background worker, and OnSalesInvoiceFetched clears the busy state.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            View.IsBusy = true;

            new WrappedBackgroundWorkerProvider().GetBackgroundWorker((sender, args) =>
            {
                // The consolidated flag is set here as well as in CreateConsolidatedSalesInvoice,
                // so a retry of a consolidated build keeps the consolidated grid and queries.
                if (m_CreateConsolidatedInvoice) 
                {
                    m_IsConsolidatedSalesInvoice = true;
                    args.Result = CreateConsolidatedSalesInvoice();
                }
                else
                    args.Result = HandleSalesInvoice();
            },
            OnSalesInvoiceFetched).RunWorkerAsync();
        }

        /// <summary>
        /// On error it shows the error panel with Retry and returns with ViewObject unchanged. On
        /// success it builds the editor and then clears IsDirty, so an invoice that has only just
        /// been loaded does not trigger the save prompt in HostClosing.
        /// </summary>
        private void OnSalesInvoiceFetched(object sender, RunWorkerCompletedEventArgs args)
        {
            if (args.Error != null)
            {
                ShowErrorView("Failure retrieving Sales Invoice");
                View.IsBusy = false;
                Logger.Error(x => x.Message("Failed to retreive Sales Invoice").Exception(args.Error));
                return;
            }

            // Both worker paths put an ISalesInvoice in Result, so this cast holds whenever there
            // was no error.
            SetupPresenter((ISalesInvoice)args.Result);
            ViewObject.IsDirty = false;
            View.IsBusy = false;
        }

        private void ShowErrorView(string errorMessage)
        {
            // Reuses the fetch caption and offers a Retry button for the error panel.
            View.ShowError("800004", Properties.Resources.FetchingSalesInvoiceErrorCaption, errorMessage, "Retry");
        }

        /// <summary>
        /// Runs inside the background worker: a new invoice is created on the server for the stored
        /// header, and an existing one is fetched by its identifier, before available sales are
        /// appended.
        /// </summary>
        private ISalesInvoice HandleSalesInvoice()
        {
            Logger.Debug(x => x.Message("About to invoke JobCostingServiceClient to HandleSalesInvoice."));
            ISalesInvoice returnValue = 
                m_SalesInvoiceIsNew
                    ? m_JobCostingServiceClient.CreateSalesInvoice(m_JobCostingHeaderIdentifier) 
                    : m_JobCostingServiceClient.GetSalesInvoice(m_SalesInvoiceIdentifier);

            // An invoice opened through OpenSalesInvoice or AmendSalesInvoice can still be
            // consolidated, so the flag is taken from the entity itself before
            // DisplayAvailableSales picks its query.
            if (returnValue.IsConsolidated)
            {
                m_IsConsolidatedSalesInvoice = true;
            }

            // The available charge lines are appended to the entity before it is returned, so
            // SetupPresenter and the grid see them together with the saved lines.
            DisplayAvailableSales(returnValue);
            return returnValue;
        }

        /// <summary>
        /// Builds the invoice from the stored invoicee and date range and skips
        /// DisplayAvailableSales, so nothing more is appended on this path.
        /// </summary>
        private ISalesInvoice CreateConsolidatedSalesInvoice()
        {

            Logger.Debug(x => x.Message("About to invoke JobCostingServiceClient to HandleConsolidatedSalesInvoice."));
            return m_JobCostingServiceClient.BuildConsolidatedSalesInvoice(m_Invoicee, m_DateFrom, m_DateTo);

        }

        /// <summary>
        /// Adds to an existing invoice's ChargeLines the sales that could still be invoiced, so the
        /// user can tick them in the grid. A null status leaves canAddCharges true; otherwise the
        /// status must be one of two fixed ids, unless the invoice is being amended.
        /// </summary>
        private void DisplayAvailableSales(ISalesInvoice invoice)
        {
            Logger.Debug(x => x.Message("About to try retrieving available sales to add to invoice id: [{0}].", invoice.Id));

            bool canAddCharges = true;
            // For example, an existing invoice that is not being amended and whose status is
            // outside this pair gets no extra lines.
            if (invoice.SalesInvoiceStatus != null)
                canAddCharges = (new Guid[] { new Guid("7119C46E-6CD1-4AF2-B7E8-46DCA23A3B84"), new Guid("37F6101D-E3F7-411A-8C3B-EBD0A60A23FA") }).Contains(invoice.SalesInvoiceStatus.Id); 

            Logger.Debug(x => x.Message("Checking whether chargelines can be added to invoice id: [{0}].", invoice.Id));

            // New invoices never take this branch, whichever status they have.
            if (!m_SalesInvoiceIsNew && (m_SalesInvoiceIsAmend || canAddCharges))
            {
                Logger.Debug(x => x.Message("About to invoke JobCostingServiceClient to retrieve available sales for invoice id: [{0}].", invoice.Id));
                // When Parent is null, the previous header identifier is kept, which for an opened
                // invoice has never been set.
                if (invoice.Parent != null)
                {
                    m_JobCostingHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(invoice.Parent.Id);
                }
                // Consolidated invoices search by invoicee and date range; others search by
                // header.
                var availableSales =  m_IsConsolidatedSalesInvoice ? 
                    GetSalesAvailableForConsolidatedInvoice(invoice) : 
                    m_JobCostingServiceClient.GetSalesAvailableToBeInvoiced(m_JobCostingHeaderIdentifier);

                // An empty result leaves ChargeLines as it was; each returned line is appended, in
                // the order it was returned.
                if (availableSales.Any())
                {
                    Logger.Debug(x => x.Message("Adding {0} charge lines to invoice id: [{1}].", availableSales.Count, invoice.Id));
                    foreach (IChargeLine sale in availableSales)
                    {
                        invoice.ChargeLines.Add(sale);
                    }
                }
            }
        }

        /// <summary>
        /// Requires both SalesCreatedFrom and SalesCreatedTo; if either is missing it returns an
        /// empty list, so the caller adds nothing rather than querying with an open range.
        /// </summary>
        private IList<IChargeLine> GetSalesAvailableForConsolidatedInvoice(ISalesInvoice invoice)
        {
            Logger.Debug(x => x.Message("About to invoke GetSalesAvailableToBeAddedToConsolidatedInvoice on JobCostingServiceClient for invoice id: [{0}].", invoice.Id));

            if (invoice.SalesCreatedFrom != null && invoice.SalesCreatedTo != null)
            {
                return m_JobCostingServiceClient.GetSalesAvailableToBeAddedToConsolidatedInvoice(invoice.Invoicee, invoice.SalesCreatedFrom.Value, invoice.SalesCreatedTo.Value);
            }
            
            Logger.Debug(x => x.Message("No values set for SalesCreatedFrom and SalesCreatedTo for invoice id: [{0}], returning empty charge line list.", invoice.Id));

            return new List<IChargeLine>();
        }

        /// <summary>
        /// Builds the editor for a loaded invoice. The amend reset happens before the view object
        /// wraps the entity, terms are filled before SetDataSource binds them, and PropertyChanged
        /// is subscribed last so the setup steps do not trigger the invoicee, currency or
        /// exchange-rate handlers.
        /// </summary>
        private void SetupPresenter(ISalesInvoice salesInvoice)
        {
            // Amending removes the generated timestamp and replaces the status with the one looked
            // up by a fixed id before the entity is wrapped.
            if (m_SalesInvoiceIsAmend)
            {
                salesInvoice.GeneratedOn = null;
                salesInvoice.SalesInvoiceStatus = m_LookupService.GetSingleLookup<IJobCostingSalesInvoiceStatusLookup>(String.Format("Id='{0}'", new Guid("7119C46E-6CD1-4AF2-B7E8-46DCA23A3B84"))); // set status as 'new'
            }
            
            // VAT codes are fetched synchronously here, on the thread that runs this completion
            // handler.
            ViewObject = new SalesInvoiceViewObject(salesInvoice, GetVatCodes(), m_LookupService);

            // NB:
            // Invoice is initialised in GBP currency. This means the currency will be null and no processing should take place
            if (ViewObject.Currency?.Code != "GBP")
            {
                // A null Currency gives a null code, which is not "GBP", but UpdateChargeLines
                // then returns at once on the empty code. Only a real non-GBP currency converts
                // the lines.
                UpdateChargeLines();
            }

            // Terms come from a separate service call on every load; the list the user sees is
            // rebuilt each time.
            SetupTermsOfPayment();
            View.SetDataSource(ViewObject);
            SetupGrid();
            SetupCountryLookupManager();
            SetupCurrencyLookupManager();
            // Outside amend mode, a status that matches one of the listed fixed ids locks the
            // editor. Amend mode always stays editable.
            if (!m_SalesInvoiceIsAmend && (salesInvoice?.SalesInvoiceStatus?.Id == new Guid("DD7FAA14-E435-4B87-9851-D3554BF29D37") ||
                salesInvoice?.SalesInvoiceStatus?.Id == new Guid("691C7EE4-6356-447F-84DD-2AFBC2E6BEAB") ||
                salesInvoice?.SalesInvoiceStatus?.Id == new Guid("42FFA41C-4EB6-4273-9C91-6AB800F8064D") ||
                salesInvoice?.SalesInvoiceStatus?.Id == new Guid("42FFA41C-4EB6-4273-9C91-6AB800F8064D")))
            {
                m_ReadOnly = true;
                View.ToggleReadOnly(ReadOnlyState.ReadOnly);
            }

            // From here on, edits to the invoicee name, currency or exchange rate are routed
            // through OnViewObjectPropertyChanged.
            ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void SetupCurrencyLookupManager()
        {
            // The property names are passed as strings, so renaming those view object properties
            // breaks the currency lookup without a compile error.
            m_CurrencyLookupManager.Setup(ViewObject, "Currency", "CurrencyCodeDisplay", "CurrencyId");
        }

        private IList<IVatCode> GetVatCodes()
        {
            // A plain synchronous pass-through to the service client; it is called once per
            // SetupPresenter.
            return m_JobCostingServiceClient.GetVatCodes();
        }

        private void SetupTermsOfPayment()
        {
            // Keeps only terms valid today, comparing dates without times: ValidFrom is on or
            // before today, and ValidTo is empty or falls both on or after ValidFrom and on or
            // after today. The result is ordered by PaymentTerm. For example, ValidFrom yesterday
            // with ValidTo today is kept, but ValidTo yesterday is dropped.
            IList<ITermsOfPayment> termsOfPaymentList = m_JobCostingServiceClient.GetAllTermsOfPayment();
            ViewObject.AvailableTerms = termsOfPaymentList
                .Select(x => new TermsOfPaymentViewObject(x))
                .Where(x => x.WrappedTermsOrPayment.ValidFrom.Date <= DateTime.Now.Date &&
                            ((!x.WrappedTermsOrPayment.ValidTo.HasValue) ||
                             (x.WrappedTermsOrPayment.ValidTo.Value.Date >= x.WrappedTermsOrPayment.ValidFrom.Date &&
                              x.WrappedTermsOrPayment.ValidTo.Value.Date >= DateTime.Now.Date)))
                .OrderBy(x => x.PaymentTerm)
                .ToList();
            
            // set terms of payment string to saved value if present.
            if (ViewObject.WrappedEntity.TermsOfPayment != null && ViewObject.AvailableTerms != null &&
                ViewObject.AvailableTerms.Any(x => x.PaymentTerm
                .Equals(ViewObject.WrappedEntity.TermsOfPayment.PaymentTerm, StringComparison.InvariantCultureIgnoreCase)))
            {
                // The saved term is matched ignoring case; when it has expired or is missing, the
                // field is set to an empty string rather than a stale value.
                ViewObject.TermsOfPayment = ViewObject.WrappedEntity.TermsOfPayment.PaymentTerm;
            }
            else
            {
                ViewObject.TermsOfPayment = String.Empty;
            }
        }

        /// <summary>
        /// Builds the grid from one of two builder URIs and binds it to ViewObject.Sales.
        /// Include-all is added to both the toolbar and the context menu, and Reset only for
        /// consolidated invoices, at positions 2 and 1.
        /// </summary>
        private void SetupGrid()
        {
            Logger.Debug(x => x.Message("About to setup grid"));

            // Setup grid
            m_SalesInvoiceGridPresenter.BuildGrid(m_IsConsolidatedSalesInvoice
                ? "grid://consolidatedSalesInvoiceGridBuilder"
                : "grid://salesInvoiceGridBuilder");

            m_SalesInvoiceGridPresenter.DataSource = ViewObject.Sales;
            // grid specific.
            if (m_IsConsolidatedSalesInvoice)
                m_SalesInvoiceGridPresenter.AddStaticToolbarItem(Properties.Resources.ConsolidatedSalesInvoiceEditorPresenterGridStaticToolbarItemCaption);
            else
                m_SalesInvoiceGridPresenter.AddStaticToolbarItem(Properties.Resources.SalesInvoiceEditorPresenterGridStaticToolbarItemCaption);

            m_SalesInvoiceGridPresenter.AddToolbarItemOnly(Properties.Resources.SalesInvoiceEditorPresenterIncludeAllButtonAndContextMenuCaption, Properties.Resources.SelectAll, 1, IncludeAllChargesCommand);
            m_SalesInvoiceGridPresenter.AddContextMenuItem(Properties.Resources.SalesInvoiceEditorPresenterIncludeAllButtonAndContextMenuCaption, null, 0, IncludeAllChargesCommand);

            if (m_IsConsolidatedSalesInvoice)
            {
                m_SalesInvoiceGridPresenter.AddToolbarItemOnly(Properties.Resources.SalesInvoiceEditorPresenterGridStaticToolbarItemResetCaption, Properties.Resources.Reset, 2, ResetChargesCommand);
                m_SalesInvoiceGridPresenter.AddContextMenuItem(Properties.Resources.SalesInvoiceEditorPresenterGridStaticToolbarItemResetCaption, null, 1, ResetChargesCommand);
            }

            // The grid presenter's view is placed into the editor only after it has been built and
            // populated.
            View.SetGrid(m_SalesInvoiceGridPresenter.View);
        }

        private void SetupCountryLookupManager()
        {
            // As with currency, the string property names tie this lookup manager to the view
            // object members they name.
            m_CountryLookupManager.Setup(ViewObject, "InvoiceeCountry", "InvoiceeCountryCodeDisplay", "InvoiceeCountryId");
        }


        /// <summary>
        /// A read-only invoice skips saving but still closes. A failed DoSave returns before the
        /// close, so the editor stays open with the errors shown.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (!m_ReadOnly)
            {
                if (!DoSave()) return;
                m_SalesInvoiceSaved = true;
            }
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// The checks run in this order: view validation, then UpdateSelectedSales, then the
        /// empty-charge-line check on WrappedEntity.ChargeLines, then commit validation, and only
        /// then the server save. Any step that fails returns false, and callers then neither
        /// generate nor close.
        /// </summary>
        private bool DoSave()
        {
            if (!View.Validate())
            {
                return false;
            }

            ViewObject.UpdateSelectedSales();
            ValidateEmptyChargeLinesState validateEmptyChargeLinesResult = ValidateEmptyChargeLines();
            if (validateEmptyChargeLinesResult != ValidateEmptyChargeLinesState.ProceedToSave)
            {
                if (validateEmptyChargeLinesResult == ValidateEmptyChargeLinesState.StopSaveAndCloseView)
                {
                    // The flag is raised before publishing, so HostClosing, which may run as a
                    // result of this event, skips its save prompt.
                    m_IsCloseViewRaisedFromValidatingEmptyChargeLines = true;
                    m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
                return false;
            }

            if (!ValidateSalesInvoice())
            {
                return false;
            }

            try
            {
                // An invoice without a status gets one by a fixed id chosen by the consolidated
                // flag, looked up just before saving.
                if (ViewObject.WrappedEntity.SalesInvoiceStatus == null)
                {
                    ViewObject.WrappedEntity.SalesInvoiceStatus = m_LookupService.GetSingleLookup<IJobCostingSalesInvoiceStatusLookup>(String.Format("Id='{0}'", m_IsConsolidatedSalesInvoice ? new Guid("74C1C52C-A32B-41C7-B51E-1617A93F3321") : new Guid("7119C46E-6CD1-4AF2-B7E8-46DCA23A3B84")));
                }

                // Set before the call so a save notification arriving during or after it is
                // ignored by OnSalesInvoiceSaved.
                m_Saving = true;
                ISalesInvoice returnedSalesInvoice = m_JobCostingServiceClient.SaveSalesInvoice(ViewObject.WrappedEntity);

                // Keep the wrapped entity in sync with the service entity.
                ViewObject.WrappedEntity = returnedSalesInvoice;
                // The entity returned by the server is treated as clean; the next edit marks it
                // dirty again.
                ViewObject.IsDirty = false;
                return true;
            }
            catch (FaultException<SaleAlreadyTransferredFault> ex)
            {
                m_Saving = false;
                ShowErrors(ex.Detail.ValidationErrors);
                return false;
            }
            catch (FaultException<JobCostingSalesInvoiceValidationFault> ex)
            {
                m_Saving = false;
                ShowErrors(ex.Detail.ValidationErrors);
                return false;
            }
            catch (Exception ex)
            {
                m_Saving = false;
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to save Sales Invoice.").Exception(ex));
                m_MessageBoxService.Alert("Save", "Unable To Save", "An error occured when saving", DialogIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// If the sales invoice to be saved does not have any sale's referenced, the user is asked 
        /// whether or not he wants to save the invoice.
        /// </summary>
        /// <returns>Whether the save should proceed, stop, or stop and close the view.</returns>
        private ValidateEmptyChargeLinesState ValidateEmptyChargeLines()
        {
            // With at least one charge line the save continues without any prompt.
            if (ViewObject.WrappedEntity.ChargeLines.Any())
            {
                return ValidateEmptyChargeLinesState.ProceedToSave;
            }

            // new sales invoices
            if (m_SalesInvoiceIsNew)
            {
                // For a new invoice, any answer other than Yes discards it and closes the view;
                // Yes keeps the view open and saves nothing.
                if (m_MessageBoxService.PromptQuestion(Resources.SalesInvoicePromptSaveDiscardQuestionCaption,
                                               Resources.SalesInvoicePromptSaveDiscardQuestion,
                                               Resources.SalesInvoicePromptSaveDiscardQuestionDetail) != PromptQuestionResult.Yes)
                { // No ignore
                    return ValidateEmptyChargeLinesState.StopSaveAndCloseView;
                }

                // no need to save a null sales invoice
                return ValidateEmptyChargeLinesState.StopSave;
            }

            // existing sales invoices
            if(m_MessageBoxService.PromptDelete(Resources.SalesInvoiceDeleteCaption, Resources.SalesInvoiceOnSaveDeleteMessageText) != PromptDeleteResult.Yes)
            { 
                 // No ignore
                return ValidateEmptyChargeLinesState.StopSave;
            }

            // The delete permission is checked only after the user has agreed, so an unauthorised
            // user is returned to the editor silently.
            if (!m_AuthorisationService.IsAuthorised("action://jobCosting/authorisedToDeleteSalesInvoices", null))
            {
                return ValidateEmptyChargeLinesState.StopSave;
            }

            // From here every outcome closes the view, whether the delete succeeded, hit a
            // transferred-sale fault or failed unexpectedly.
            try
            {
                m_JobCostingServiceClient.DeleteSalesInvoice(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(ViewObject.WrappedEntity));
                return ValidateEmptyChargeLinesState.StopSaveAndCloseView;
            }
            catch (FaultException<SaleAlreadyTransferredFault> ex)
            {
                ShowErrors(ex.Detail.ValidationErrors);
                return ValidateEmptyChargeLinesState.StopSaveAndCloseView;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to delete Sales Invoice.").Exception(ex));
                m_MessageBoxService.Alert("Delete Sales Invoice", "Unable To Delete Sales Invoice", "An error occured when deleting",
                                        DialogIcon.Error);
                return ValidateEmptyChargeLinesState.StopSaveAndCloseView;
            }
        }

        private void ShowErrors(IList<string> validationErrors)
        {
#pragma warning disable 612,618 // Some obsolete members (i.e. this one is linq extension method on cast list to enumerable)
            var validationResults = validationErrors.Select(x =>
            new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }).ToList();
#pragma warning restore 612,618

            // The return value is ignored here; callers decide success on their own.
            m_ValidationDialogService.CheckAndNotify(validationResults);
        }

        private bool ValidateSalesInvoice()
        {
            // Commit-type validation up to the Error level; the dialog service's return value
            // decides whether DoSave carries on.
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            var validationErrors = ViewObject.Validate(validationContext, View)
                .Select(x => new FailedValidationResult
                                 {
                                     ErrorMessage = x.ErrorMessage,
                                     RuleName = x.RuleName,
                                     ErrorType = FailedValidationType.Error
                                 }).ToList()
                                 ;

            return m_ValidationDialogService.CheckAndNotify(validationErrors);
        }

        /// <summary>
        /// Read-only editors ignore this command. Otherwise every row is ticked and the totals are
        /// recomputed; the result of View.Validate is not used.
        /// </summary>
        private void IncludeAllChargesCommandHandler(object obj)
        {
            if (m_ReadOnly)
            {
                return;
            }

            View.Validate();
            foreach (var sales in ViewObject.Sales)
            {
                sales.Include = true;
            }
            RecalculateInvoiceCharges();
        }

        /// <summary>
        /// The handler does not check the consolidated flag itself; only SetupGrid limits Reset to
        /// consolidated grids. Every row is unticked and the totals become zero.
        /// </summary>
        private void ResetChargesCommandHandler(object obj)
        {
            if (m_ReadOnly)
            {
                return;
            }

            View.Validate();
            foreach (var sales in ViewObject.Sales)
            {
                sales.Include = false;
            }
            RecalculateInvoiceCharges();
        }


        /// <summary>
        /// Confirms, saves and then asks the server to generate without printing. A consolidated
        /// invoice needs the identifier of the saved entity, because a freshly built one had no
        /// identifier. The view closes only if no SalesInvoiceValidationFault is thrown; other
        /// exceptions are not caught here.
        /// </summary>
        private void GenerateInvoiceCommandHandler(object obj)
        {
            if (!ShouldInvoiceBeCreated("Generate"))
            {
                return;
            }
            // invoice should be saved before attempting to generate / print it
            if (!DoSave())
            {
                return;
            }
            try
            {
                if (ViewObject.WrappedEntity.IsConsolidated)
                {
                    m_SalesInvoiceIdentifier =
                        m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(ViewObject.WrappedEntity);
                    GenerateConsolidatedInvoice(true);
                }
                else
                {
                    GenerateSalesInvoice(true);
                }
            }
            catch (FaultException<SalesInvoiceValidationFault> ex)
            {
                ShowErrors(ex.Detail.ValidationErrors);
                return;
            }
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void GenerateSalesInvoice(bool supressPrint)
        {
            // A missing Parent is filled from the stored header identifier by casting it to
            // ISequoiaEntity.
            if (ViewObject.WrappedEntity.Parent == null) // in case the header is not set
            {
                ViewObject.WrappedEntity.Parent = (ISequoiaEntity)m_JobCostingHeaderIdentifier;
            }
            // supressPrint true only generates; false sends the invoice to PrintSalesInvoice
            // instead.
            if (supressPrint)
            {
                m_JobCostingServiceClient.GenerateSalesInvoice(ViewObject.WrappedEntity);
                return;
            }
            m_JobCostingServiceClient.PrintSalesInvoice(ViewObject.WrappedEntity);  
        }

        private void GenerateConsolidatedInvoice(bool supressPrint)
        {
            // The consolidated variant passes the print flag to the server instead of choosing
            // between two calls.
            m_JobCostingServiceClient.GenerateConsolidatedInvoice(m_SalesInvoiceIdentifier,supressPrint);
        }

        /// <summary>
        /// The same flow as generate, except that supressPrint is false, so the invoice is printed.
        /// </summary>
        private void PrintInvoiceCommandHandler(object obj)
        {
            if (!ShouldInvoiceBeCreated("Print"))
            {
                return;
            }
            // invoice should be saved before attempting to generate / print it
            if (!DoSave())
            {
                return;
            }
            try
            {
                if (ViewObject.WrappedEntity.IsConsolidated)
                {
                    m_SalesInvoiceIdentifier =
                        m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(ViewObject.WrappedEntity);
                    GenerateConsolidatedInvoice(false);
                }
                else
                {
                    GenerateSalesInvoice(false);
                }
            }
            catch (FaultException<SalesInvoiceValidationFault> ex)
            {
                ShowErrors(ex.Detail.ValidationErrors);
                return;
            }
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void DeleteInvoiceCommandHandler(object obj)
        {
            // Deletion is refused when any charge line's sale has one fixed status id; this
            // expects every charge line to carry a Sale with a SaleStatus.
            if (ViewObject.WrappedEntity.ChargeLines.Any(x=>x.Sale.SaleStatus.Id.Equals(new Guid("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1"))))
            {
                m_MessageBoxService.Alert(Properties.Resources.DeleteSalesInvoiceWindowCaption, Properties.Resources.DeleteSalesInvoiceAlertMainInstruction, Properties.Resources.DeleteSalesInvoiceAlertAlreadyTransferredMessage);
                return;
            }

            if (!DoDelete()) return;

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// An invoice with one fixed status gets its own two-button prompt, where button 1 cancels;
        /// every other invoice gets the standard delete prompt, where only No cancels. A new
        /// invoice has nothing on the server, so it only clears IsDirty to let the close go ahead
        /// without a save prompt.
        /// </summary>
        private bool DoDelete()
        {
            bool deleteConfirmed = false;
			if (ViewObject.WrappedEntity.SalesInvoiceStatus != null)
            {
			  if (ViewObject.WrappedEntity.SalesInvoiceStatus.Id.Equals(new Guid("DD7FAA14-E435-4B87-9851-D3554BF29D37")))
			    {
			      if (m_MessageBoxService.PromptCustom(new CustomDialogConfig
			                                           {
			                                               WindowTitle = Resources.SalesInvoiceConfirmDeleteCaption,
			                                               MainInstruction = Resources.SalesInvoiceDeleteReportQuestion,
			                                               Buttons = new[]
			                                                         {
			                                                             new CustomDialogButton(0, "Delete"),
			                                                             new CustomDialogButton(1, "Don't Delete")
			                                                         }
			                                           }) == 1)
			      {
			          return false;
			      }
			      deleteConfirmed = true;
			    }
            }
            // deleteConfirmed stops the second prompt from appearing after the custom one has
            // already been accepted.
            if (!deleteConfirmed && m_MessageBoxService.PromptDelete("this sales invoice record") == PromptDeleteResult.No) return false;

            try
            {
                if (m_SalesInvoiceIsNew)
                {
                    ViewObject.IsDirty = false;
                    return true;
                }

                m_JobCostingServiceClient.DeleteSalesInvoice(m_SalesInvoiceIdentifier);
                return true;
            }
            catch (FaultException<JobCostingCompleteFault>)
            {
                // Both fault types show the same message and keep the editor open.
                ShowValidationErrors(new List<string> {"You cannot delete a sales record if Job costing is complete"});
                return false;
            }
            catch (FaultException<SaleAlreadyTransferredFault>)
            {
                ShowValidationErrors(new List<string> { "You cannot delete a sales record if Job costing is complete" });
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and reported, and returns false so the view is not
                // closed.
                Logger.Error(x => x.Message("an error occurred when attempting to delete a sales").Exception(ex));

                m_MessageBoxService.Alert(Properties.Resources.DeleteSalesInvoiceWindowCaption, Properties.Resources.SalesInvoiceDeleteMessage, Properties.Resources.SalesInvoiceDeleteExplanation,
                    DialogIcon.Error);
                return false;
            }
        }

        private void ShowValidationErrors(IList<string> validationErrors)
        {
            // Like ShowErrors, but it passes the projection to the service without materialising
            // it first.
            m_ValidationDialogService.CheckAndNotify(validationErrors.Select(errorMessage => new FailedValidationResult() { ErrorMessage = errorMessage, ErrorType = FailedValidationType.Error }));
        }

        private bool ShouldInvoiceBeCreated(string printType)
        {
            // Returns true only when the user is allowed to go on and confirms. An invoice with
            // one fixed status gets an alert and false. A user authorised for the current invoice
            // type is asked to confirm. Anyone else is offered the status change, which saves the
            // invoice, moves every charge line's sale and the invoice to fixed statuses, closes
            // the view and returns false so the caller generates nothing.
            var invoiceType = GetInvoiceType();
            if(ViewObject.WrappedEntity.SalesInvoiceStatus != null)
			{
				if (ViewObject.WrappedEntity.SalesInvoiceStatus.Id.Equals(new Guid("DD7FAA14-E435-4B87-9851-D3554BF29D37")))
			    {
					return InvoiceAleadyGeneratedAlert(printType, invoiceType);
			    }
            }
			  
			
			// For example, an InvoiceTotal of -10 makes the type "Credit Note", so a user holding
			// only the sales-invoice permission falls through to the status-change prompt.
			if (m_AuthorisationService.IsAuthorised("action://jobCosting/authorisedToGenerateSalesInvoices", null, true)
			    && invoiceType == "Sales Invoice")
			{
				return ConfirmCreateInvoice(printType, invoiceType);
			}

			if (m_AuthorisationService.IsAuthorised("action://jobCosting/authorisedToGenerateCreditNotes", null, true)
			    && invoiceType == "Credit Note")
			{
				return ConfirmCreateInvoice(printType, invoiceType);
			}
            
            if (!PromtUserToConfirmUpdateSaleStatus(invoiceType)) return false;
			
            // The save happens before the status updates, so a failed save leaves the sale and
            // invoice statuses untouched.
            if (!DoSave()) return false;
			
            var saleStatus = m_LookupService.GetSingleLookup<ISaleStatusLookup>(String.Format("Id = '{0}'", new Guid("DCFDB6DE-5953-4A9C-9FB7-F798C8135A78")));
            // Every charge line's sale is moved to the same looked-up status in one call.
            m_JobCostingServiceClient.UpdateSalesStatus(GetSaleIdentifiersToUpdate(), saleStatus);

            var salesInvoiceStatus = m_LookupService.GetSingleLookup<IJobCostingSalesInvoiceStatusLookup>(String.Format("Id = '{0}'", new Guid("37F6101D-E3F7-411A-8C3B-EBD0A60A23FA")));
            var id = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(ViewObject.WrappedEntity.Id);
            m_JobCostingServiceClient.UpdateSalesInvoiceStatus(id, salesInvoiceStatus);

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            return false;
        }

        private bool InvoiceAleadyGeneratedAlert(string printType, string invoiceType)
        {
            // Title, instruction and message are built from the action and the invoice type, and
            // the method always returns false.
            m_MessageBoxService.Alert(string.Format("{0} {1}", printType, invoiceType), string.Format("Unable to {0} this {1}", printType, invoiceType), string.Format("The {0} has already been produced.", invoiceType));
            return false;
        }

        private bool ConfirmCreateInvoice(string printType, string invoiceType)
        {
            CustomDialogConfig config = new CustomDialogConfig
            {
                MainIcon = DialogIcon.Warning,
                WindowTitle = string.Format("{0} {1}", printType, invoiceType),
                MainInstruction = string.Format("{0} {1}?", printType, invoiceType),
                MessageText = string.Format("Are you sure you want to {0} this {1}?", printType, invoiceType),
                Buttons = new[]
                        {
                            new CustomDialogButton(0,
                                                   string.Format("{0} {1}", printType, invoiceType)),
                            new CustomDialogButton(1, "Cancel")
                        }
            };

            // Button 0, captioned with the action and the type, confirms; Cancel or closing the
            // dialog returns false.
            return (m_MessageBoxService.PromptCustom(config) == 0);
        }

        private string GetInvoiceType()
        {
            // Only a negative total counts as a credit note; a total of zero is treated as a sales
            // invoice.
            return ViewObject.InvoiceTotal < 0 ? "Credit Note" : "Sales Invoice";
        }

        private IList<IEntityIdentifier> GetSaleIdentifiersToUpdate()
        {
            // Produces one identifier per charge line in ChargeLines order; sales that appear on
            // more than one line are not merged.
            IList<IEntityIdentifier> saleIdentifiersToUpdate = new List<IEntityIdentifier>();
            foreach (var chargeLine in ViewObject.WrappedEntity.ChargeLines)
            {
                IEntityIdentifier entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(chargeLine.Sale);
                saleIdentifiersToUpdate.Add(entityIdentifier);
            }

            return saleIdentifiersToUpdate;
        }
        
        private bool PromtUserToConfirmUpdateSaleStatus(string invoiceType)
        {
            CustomDialogConfig config = new CustomDialogConfig
                                        {
                                            MainIcon = DialogIcon.Warning,
                                            WindowTitle = string.Format("Generate {0}", invoiceType),
                                            MainInstruction = string.Format("You are not authorised to Generate {0}s", invoiceType),
                                            MessageText = string.Format("Would you like to set the {0} Status as Awaiting Authorisation?", invoiceType),
                                            Buttons = new []
                                                    {
                                                        new CustomDialogButton(0, "Update Status"),
                                                        new CustomDialogButton(1, "Cancel Request")
                                                    }
                                        };

            // Button 0 means update the status; any other result cancels the request.
            return (m_MessageBoxService.PromptCustom(config) == 0);
        }

        private void LookupInvoiceeNameAndAddressCommandHandler(string filter)
        {
            LookupAccountAndAddress(filter);
        }

        private void LookupAccountAndAddress(string filter)
        {
            // Restricts the second step of the lookup to invoice or primary addresses; the main
            // query keeps its {0} placeholders and is passed together with the typed LookupText.
            const string secondaryQuery = "(IsInvoice = 1 OR IsPrimaryAddress = 1)";
            var parameterMap = new Dictionary<String, object>
            {
                {"LookupText", filter},
                {
                    "SequoiaQuery",
                    "(IsActive = 1 AND IsSingleUse = 0) AND (ShortCode Like '%{0}%' OR Name Like '%{0}%' OR Eori Like '%{0}%')"
                    },
                    {"SecondarySequoiaQuery", secondaryQuery}
            };
            // A cancelled dialog or a result of another type gives null, and
            // SetInvoiceeDetails(null, null) then clears the invoicee exactly as the Clear command
            // does.
            var customDialogObject =
                m_LookupDialogService.Lookup("presenter://multipleAddressesLookupPresenter", parameterMap) as
                IAccountCustomObject;
            ICrmJobCostingDefault crmJobCostingDefault = null;
            if (customDialogObject != null)
            {
                // Job costing defaults are fetched only when an account was chosen.
                crmJobCostingDefault =
                    m_JobCostingServiceClient.GetCrmJobCostingDefault(
                        m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(customDialogObject.Account));
            }
            // The handler is detached while the invoicee details are written, so the resulting
            // InvoiceeName change does not start another lookup.
            ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            ViewObject.SetInvoiceeDetails(customDialogObject, crmJobCostingDefault);
            ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void ClearInvoiceeNameAndAddressCommandHandler(object obj)
        {
            // Detaching stops the cleared InvoiceeName from re-entering
            // OnViewObjectPropertyChanged.
            ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            ViewObject.SetInvoiceeDetails(null, null);
            ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Typing an invoicee name opens the lookup filtered by that text, and clearing it
            // removes all invoicee details. A currency change fetches a rate, and a rate change
            // reprices the lines, so when setting ExchangeRate raises its own notification the
            // currency edit carries on into UpdateChargeLines.
            if (e.PropertyName == "InvoiceeName")
            {
                if (!string.IsNullOrEmpty(ViewObject.InvoiceeName))
                {
                    LookupAccountAndAddress(ViewObject.InvoiceeName);
                }
                else
                {
                    ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                    ViewObject.SetInvoiceeDetails(null, null);
                    ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                }
            }
            else if (e.PropertyName == "Currency")
            {
                UpdateExchangeRate();
            }
            else if (e.PropertyName == "ExchangeRate")
            {
                UpdateChargeLines();
            }
        }

        private void ShowInvoiceeCommandHandler(object obj)
        {
            // Does nothing when no invoicee is set; otherwise it publishes the account identifier
            // so another module can open that account.
            if (ViewObject.Invoicee == null)
                return;

            // Obtain the entity identifier...
            IEntityIdentifier accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(ViewObject.Invoicee.Id);

            // ...and publish it.
            m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(accountIdentifier);
        }

        #endregion

        #region Private methods
        private void BindEvents()
        {
            // Called from the constructor, so notifications can arrive before any invoice is
            // loaded; UnbindEvents reverses both subscriptions.
            m_SalesInvoiceCheckChangedEventSubscriptionToken =
                m_EventAggregator.GetEvent<SalesInvoiceCheckChangedEvent>().Subscribe(OnSalesInvoiceCheckChanged);

            m_SalesInvoiceSavedCompositeEventSubscriptionToken = m_EventAggregator.GetEvent<SalesInvoiceSavedCompositeEvent>().Subscribe(OnSalesInvoiceSaved);
        }

        private void OnSalesInvoiceSaved(SalesInvoiceSavedCompositeEventPayload eventPayload)
        {
            // Because && binds tighter than ||, the notification is ignored in four cases: a save
            // by this presenter is in progress or has succeeded; the saved invoice is this one;
            // this invoice has one fixed status and is not being amended; or it shares no header
            // and none of its rows' sales with the saved invoice.
            if (m_Saving ||
                eventPayload.SalesInvoiceIdentifier.Id == ViewObject.WrappedEntity.Id ||
                ViewObject.WrappedEntity.SalesInvoiceStatus?.Id == new Guid("DD7FAA14-E435-4B87-9851-D3554BF29D37") &&
                !m_SalesInvoiceIsAmend ||
                eventPayload.JobCostingHeaderIdentifiers.All(x => x.Id != m_JobCostingHeaderIdentifier?.Id) &&
                eventPayload.AssociatedSaleIdentifiers.All(x => ViewObject
                    .Sales
                    .All(y => y.WrappedChargeLine
                        .Sale
                        .Id != x.Id)))
            {
                return;
            }

            // The work is marshalled synchronously onto the view's thread because it changes bound
            // grid data.
            View.SafeInvokeSync(() =>
            {
                // Sales that the other invoice has now taken are removed before the remaining
                // available sales are queried again.
                ViewObject.RemoveChargeLines(eventPayload.AssociatedSaleIdentifiers);

                IList<IChargeLine> availableSales;
                if (m_IsConsolidatedSalesInvoice)
                {
                    var invoice = ViewObject.WrappedEntity; 
                    // Assumes a consolidated invoice has both created dates set;
                    // GetSalesAvailableForConsolidatedInvoice guards against missing dates, but
                    // this path does not.
                    availableSales = m_JobCostingServiceClient.GetSalesAvailableToBeAddedToConsolidatedInvoice(invoice.Invoicee, invoice.SalesCreatedFrom.Value, invoice.SalesCreatedTo.Value);
                }
                else
                {
                    availableSales = m_JobCostingServiceClient.GetSalesAvailableToBeInvoiced(m_JobCostingHeaderIdentifier);
                }
           
                ViewObject.UpdateChargeLines(availableSales);

                // When no rows remain, the invoice is marked clean and the view is closed, so the
                // user is not asked to save an empty invoice.
                if (!ViewObject.Sales.Any())
                {
                    ViewObject.IsDirty = false;
                    m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
            });
        }

        private void OnSalesInvoiceCheckChanged(object obj)
        {
            // A tick change validates the view, recomputes the totals and marks the invoice dirty
            // so that closing asks to save.
            View.Validate();

            RecalculateInvoiceCharges();

            ViewObject.IsDirty = true;
        }

        private void RecalculateInvoiceCharges()
        {
            // Only ticked rows count. For example, two ticked rows with net 100 and 50 and VAT 20
            // and 10 give net 150, VAT 30 and a total of 180, and an unticked row of 500 adds
            // nothing.
            ViewObject.NetAmount = ViewObject.Sales.Where(x => x.Include).Sum(x => x.NetAmount);
            ViewObject.VatAmount = ViewObject.Sales.Where(x => x.Include).Sum(x => x.VatAmount);
            ViewObject.InvoiceTotal = ViewObject.NetAmount + ViewObject.VatAmount;
        }
        #endregion

        #region Interface members
        /// <summary>
        /// Each entry point sets its mode fields before running RetryCommand, whose parameter the
        /// handler ignores; Amend passing true therefore has no further effect.
        /// </summary>
        public void CreateSalesInvoice(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            m_SalesInvoiceIsNew = true;
            m_JobCostingHeaderIdentifier = jobCostingHeaderIdentifier;
            RetryCommand.Execute(null);
        }

        public void CreateConsolidatedSalesInvoice(IAccountLookup invoicee, DateTime dateFrom, DateTime dateTo)
        {
            Logger.Debug(x => x.Message("About to create a consolidated sales invoice."));
            // All three consolidated flags are set together, because the worker, the grid builder
            // and the close logic each read a different one.
            m_SalesInvoiceIsNew = true;
            m_CreateConsolidatedInvoice = true;
            m_IsConsolidatedSalesInvoice = true;
            m_Invoicee = invoicee;
            m_DateFrom = dateFrom;
            m_DateTo = dateTo;           
            RetryCommand.Execute(null);
        }

        public void OpenSalesInvoice(IEntityIdentifier salesInvoiceIdentifier, bool shouldHandleCache)
        {
            // Opening leaves m_SalesInvoiceIsNew false, so HandleSalesInvoice fetches the invoice
            // by the identifier stored here.
            m_ShouldHandleCache = shouldHandleCache;
            m_SalesInvoiceIdentifier = salesInvoiceIdentifier;
            RetryCommand.Execute(null);
        }

        public void AmendSalesInvoice(IEntityIdentifier salesInvoiceIdentifier)
        {
            m_SalesInvoiceIsAmend = true;
            m_SalesInvoiceIdentifier = salesInvoiceIdentifier;
            RetryCommand.Execute(true);
        }

        /// <summary>
        /// A read-only editor closes without asking. A dirty invoice, unless it is closing because
        /// of the empty-charge-line check, prompts: Cancel keeps it open, No closes without saving,
        /// and Yes saves and keeps it open if the save fails.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_ReadOnly)
            {
                cancel = false;
                return;
            }
            if (ViewObject != null && ViewObject.IsDirty && !m_IsCloseViewRaisedFromValidatingEmptyChargeLines)
            {
                var promptSaveResult = m_MessageBoxService.PromptSave();

                if (promptSaveResult == PromptSaveResult.Cancel)
                {
                    cancel = true;
                }
                else if (promptSaveResult == PromptSaveResult.No)
                {
                    cancel = false;
                }
                else
                {
                    var successfulSave = DoSave();
                    cancel = !successfulSave;
                }
            }
            else
            {
                cancel = false;
            }
        }


        /// <summary>
        /// Unless SaveCommandHandler saved the invoice, it publishes a cancellation for each
        /// associated header, then unsubscribes, expires the header caches if requested and tears
        /// down the country lookup manager and the view.
        /// </summary>
        public void HostClosed()
        {
            if (!m_SalesInvoiceSaved)
            {
                foreach (var jobCostingHeaderId in GetAssociatedJobCostingHeaderIds())
                {
                    m_EventAggregator.GetEvent<SalesInvoiceCancelledEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(jobCostingHeaderId));
                }
            }

            UnbindEvents();

            if (m_ShouldHandleCache)
            {
                // The header ids are gathered again here, from the same WrappedEntity that was
                // used for the cancellation events.
                foreach (var jobCostingHeaderId in GetAssociatedJobCostingHeaderIds())
                {
                    // evict job costing cache
                    m_JobCostingServiceClient.ExpireJobCostingCache(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(jobCostingHeaderId));
                }
            }
            // prevent memory leaks.
            m_CountryLookupManager?.TearDown();
            View?.Teardown();
        }

        private List<Guid> GetAssociatedJobCostingHeaderIds()
        {
            // A consolidated invoice yields the distinct parents of its charge lines, so lines
            // with parents A, A and B give [A, B]; a null entity or a null ChargeLines gives an
            // empty list. Any other invoice yields its own Parent, if it has one.
            List<Guid> jobCostingHeaderIds = new List<Guid>();
            if (m_IsConsolidatedSalesInvoice)
            {
                var invoices = ViewObject.WrappedEntity?.ChargeLines?.Where(x => x.Parent != null).Select(x => x.Parent.Id).Distinct() ?? new List<Guid>();
                jobCostingHeaderIds.AddRange(invoices);
            }
            else
            {
                if (ViewObject.WrappedEntity.Parent != null)
                    jobCostingHeaderIds.Add(ViewObject.WrappedEntity.Parent.Id);
            }
            return jobCostingHeaderIds;
        }

        private void UnbindEvents()
        {
            // Each token is unsubscribed only if its subscription was made.
            if (m_SalesInvoiceCheckChangedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<SalesInvoiceCheckChangedEvent>().Unsubscribe(
                    m_SalesInvoiceCheckChangedEventSubscriptionToken);
            }

            if (m_SalesInvoiceSavedCompositeEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<SalesInvoiceSavedCompositeEvent>().Unsubscribe(
                    m_SalesInvoiceSavedCompositeEventSubscriptionToken);
            }
        }
        #endregion 

        private void UpdateExchangeRate()
        {
            // With no currency nothing happens. GBP sets the rate to exactly 1.000 on the current
            // thread; any other currency looks up its default rate in the background and sets it
            // in OnExchangeRateFetched.
            if (ViewObject.Currency == null) return;

            if (ViewObject.Currency.Code == "GBP")
            {
                ViewObject.ExchangeRate = 1.000M;
            }
            else
            {
                new WrappedBackgroundWorkerProvider().GetBackgroundWorker((sender, args) =>
                    {
                        // A null rate list or no default rate for the currency gives a null
                        // result, which sends OnExchangeRateFetched to the lookup fallback.
                        args.Result =
                            m_JobCostingServiceClient.GetExchangeRates()?.FirstOrDefault(x => x.Currency.Code == ViewObject.Currency.Code && x.IsDefault);
                    },
                    OnExchangeRateFetched).RunWorkerAsync();
            }
        }

        private void OnExchangeRateFetched(object sender, RunWorkerCompletedEventArgs args)
        {
            if (args.Error != null)
            {
                // On failure the rate already set stays in place; the error panel offers Retry,
                // and the error is logged.
                View.ShowError("800019", "Fetching Exchange Rate", "Failure retrieving Exchange Rate", "Retry");

                Logger.Error(x => x.Message("Failed to retreive Sales Invoice Exchange Rate").Exception(args.Error));
                return;
            }

            var exchangeRateFromReferenceData = args.Result as IExchangeRate;
            if (exchangeRateFromReferenceData != null)
            {
                SetExchangeRateBasedOnReferenceData(exchangeRateFromReferenceData);
            }
            else
            {
               SetExchangeRateFromLookupService();
            }
        }


        /// <summary>
        /// Uses the first buying and selling row valid now, in list order and without sorting;
        /// ValidFrom must be on or before now and ValidTo empty or on or after now. Only a non-null
        /// selling rate is used; otherwise the lookup fallback runs.
        /// </summary>
        private void SetExchangeRateBasedOnReferenceData(IExchangeRate exchangeRate)
        {

            var currentExchangeRateBuyingSell = exchangeRate.ExchangeRateBuyingSellingRates.FirstOrDefault(x =>
            {
                if (x.ValidFrom <= DateTime.Now)
                {
                    if (x.ValidTo != null)
                        return x.ValidTo >= DateTime.Now;
                    return true;
                }
                return false;
            });

            if (currentExchangeRateBuyingSell != null)
            {
                if (currentExchangeRateBuyingSell.SellingRate != null)
                {
                    ViewObject.ExchangeRate = (decimal)currentExchangeRateBuyingSell.SellingRate;
                    return;
                }
            }

            SetExchangeRateFromLookupService();
        }

        private void SetExchangeRateFromLookupService()
        {
            // Keeps the rate with the latest ValidFrom among the rates valid now for the currency
            // code; if none is found the current rate stays. Both times are inserted with
            // string.Format, so their text follows the current culture's date format.
            var exchangeRateLookup = m_LookupService.Lookup(typeof(IExchangeRateLookup), new SequoiaQuery(string.Format("CurrencyCode = '{0}' AND ValidFrom <= '{1}' AND (ValidTo IS NULL OR ValidTo >= '{2}')", ViewObject.Currency.Code, DateTime.Now, DateTime.Now))).Cast<IExchangeRateLookup>().OrderByDescending(x => x.ValidFrom).FirstOrDefault();
            if (exchangeRateLookup != null)
            {
                ViewObject.ExchangeRate = exchangeRateLookup.Rate;
            }
        }

        private void UpdateChargeLines()
        {
            // Returns when the currency or its code is null or empty, as it is for an invoice that
            // starts out in GBP, so no row is converted.
            var localCurrencyCode = ViewObject.Currency?.Code;
            // Dont need to check for GBP as GBP currency will be null
            if (string.IsNullOrEmpty(localCurrencyCode))
                return;

            var localCurrencyCodeExchangeRate = ViewObject.ExchangeRate;
            // Each row takes the invoice currency code and has its amounts recomputed from its
            // sale at the current rate; rows without a sale keep their amounts.
            foreach(var salesInvoiceViewObject in ViewObject.Sales)
            {
                salesInvoiceViewObject.CurrencyCode = localCurrencyCode;
                var sales = salesInvoiceViewObject.WrappedChargeLine.Sale;
                if (sales != null)
                {
                    salesInvoiceViewObject.NetAmount = SaleNetAmountCurrencyConverter.GetNetAmountForSale(sales, localCurrencyCode, localCurrencyCodeExchangeRate);

                    // Outside GBP, VAT is the sale's VAT times the rate, rounded to 2 places away
                    // from zero; for example, 10.05 at 0.5 gives 5.025, which becomes 5.03. A null
                    // VAT counts as 0, and for GBP the sale's VAT is used unconverted.
                    salesInvoiceViewObject.VatAmount = localCurrencyCode == "GBP" ? sales.VatAmount ?? 0 : Math.Round(sales.VatAmount != null ? sales.VatAmount.Value * localCurrencyCodeExchangeRate : 0, 2, MidpointRounding.AwayFromZero);
                }
            }

            // The totals are recomputed from the repriced rows, still counting only ticked ones.
            RecalculateInvoiceCharges();
        }

        public bool IsAuthorisedToChangeSalesInvoiceCurrency()
        {
            // Exposed publicly so the view can ask whether the currency can be changed; the check
            // reads the named action permission on every call.
            return m_AuthorisationService.IsAuthorised("action://jobCosting/authorisedToChangeSalesInvoiceCurrency", null); 
        }

        public bool IsAuthorisedToManageExchangeRates()
        {
            // Queried in the same way, with the named permission for maintaining exchange rates.
            return m_AuthorisationService.IsAuthorised("action://jobCosting/maintainExchangeRates", null);
        }
    }
}
