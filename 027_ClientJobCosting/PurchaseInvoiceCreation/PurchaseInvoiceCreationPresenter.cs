/*
 * Runs a modal dialog that creates a new supplier purchase invoice. The constructor gets a job
 * costing service client, wraps a fresh purchase invoice entity in a view object, wires lookup
 * managers for supplier and currency, and builds the commands the view binds to. Picking a
 * supplier fills the account code and default currency. A currency change then fills the exchange
 * rate. On accept, the data is validated and a per-supplier job costing cache key is requested to
 * detect another user already processing an invoice for that supplier. Only then is the invoice
 * sent to the service, and on success a created event is published and the dialog closes through
 * AcceptCommand.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceCreation
{
    public partial class PurchaseInvoiceCreationPresenter : IPurchaseInvoiceCreationPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// One logger shared by every instance, keyed to the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IPurchaseInvoiceCreationView m_View;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Fetched once in the constructor and used for every service call here: supplier defaults,
        /// exchange rates, cache keys and invoice creation.
        /// </summary>
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;

        /// <summary>
        /// Both managers are created in SetupLookupManagers and torn down in HostClosed.
        /// </summary>
        private SequoiaEntityCurrencyLookupManager m_CurrencyLookupManager;
        private SequoiaEntityAccountLookupManager m_AccountLookupManager;

        /// <summary>
        /// Set only when AllocateJobCostingCacheKey reports an unlocked key, and never cleared. It
        /// gates ExpireJobCostingCache, so a key that another user holds is not expired from this
        /// dialog.
        /// </summary>
        private bool m_CacheClaimed = false;

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set;  }

        /// <summary>
        /// Assigned by the dialog host. AcceptChangesCommandHandler executes it to close the
        /// dialog, so it must be set before the user can accept.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public NewPurchaseInvoiceViewObject ViewObject { get; private set; }

        public ICommand ShowSupplierCommand { get; private set; }

        public ICommand LookupSupplierCommand { get; private set; }

        public ICommand LookupCurrencyCommand { get; private set; }

        public ICommand AcceptChangesCommand { get; private set; }

        public PurchaseInvoiceCreationPresenter(IPurchaseInvoiceCreationView view, IRegionManager regionManager, IDelegateCommandFactory delegateCommandFactory, IEventAggregator eventAggregator, IValidationDialogService validationDialogService, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService, IMessageBoxService messageBoxService)
        {
            RegionManager = regionManager;
            m_View = view;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupDialogService = lookupDialogService;
            m_LookupService = lookupService;
            m_MessageBoxService = messageBoxService;

            m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>();
            SetupPresenter(delegateCommandFactory);
        }

        private void SetupPresenter(IDelegateCommandFactory delegateCommandFactory)
        {
            // Validation and saving both work on this view object's WrappedEntity, the new
            // purchase invoice created here.
            ViewObject = new NewPurchaseInvoiceViewObject(m_DomainEntitiesProvider.CreateSequoiaEntity<IPurchaseInvoice>());

            // Must run before CreateCommands, because the two lookup commands take their handlers
            // from these managers and would hit a null reference otherwise.
            SetupLookupManagers();

            CreateCommands(delegateCommandFactory);

            m_View.Presenter = this;
            // Removed again in HostClosed, so the view object no longer keeps the presenter alive
            // after the dialog closes.
            ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Properties are matched by names taken from expressions, so a rename of the property
        /// keeps this match valid. SetSupplierDefaults assigns CurrencyLookup, so if that setter
        /// raises PropertyChanged, a supplier change also runs SetCurrencyDefaults.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(Utilities.GetMemberName<NewPurchaseInvoiceViewObject>(x => x.SupplierLookup)))
            {
                SetSupplierDefaults();
            }
            if (e.PropertyName.Equals(Utilities.GetMemberName<NewPurchaseInvoiceViewObject>(x => x.CurrencyLookup)))
            {
                SetCurrencyDefaults();
            }
        }

        /// <summary>
        /// Clearing the supplier empties the account code but leaves the chosen currency and
        /// exchange rate as they are.
        /// </summary>
        private void SetSupplierDefaults()
        {
            if (ViewObject.SupplierLookup == null)
            {
                ViewObject.AccountCode = string.Empty;
                return;
            }

            // When the service returns no default record, the previous AccountCode is kept
            // unchanged.
            var crmJobCostingDefault = m_JobCostingServiceClient.GetCrmJobCostingDefault(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(ViewObject.SupplierLookup.Id));
            if (crmJobCostingDefault != null)
            {
                ViewObject.AccountCode = crmJobCostingDefault.AccountCode;
            }
            // The filter is built from the supplier's default currency code; a code of EUR gives
            // the filter Code = 'EUR'. An empty or null code clears the currency instead.
            ViewObject.CurrencyLookup = string.IsNullOrEmpty(ViewObject.SupplierLookup.DefaultCurrencyCode) ? null : m_LookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Code = '{0}'", ViewObject.SupplierLookup.DefaultCurrencyCode));
        }

        private void SetCurrencyDefaults()
        {
            if (ViewObject.CurrencyLookup == null)
            {
                ViewObject.ExchangeRate = null;
                return;
            }
            // The comparison ignores case, so a code of gbp also gets 1.0000 without any service
            // call.
            if (ViewObject.CurrencyLookup.Code.Equals("GBP", StringComparison.InvariantCultureIgnoreCase))
            {
                ViewObject.ExchangeRate = 1.0000M;
                return;
            }

            var exchangeRate = m_JobCostingServiceClient.GetDefaultExchangeRateForCurrency(ViewObject.CurrencyLookup);
            if (exchangeRate == null)
            {
                ViewObject.ExchangeRate = null;
                return;
            }
            // Takes the first rate whose range covers today, comparing dates only, so the time of
            // day plays no part. A rate whose ValidFrom is later today still matches this morning,
            // and a missing ValidTo counts as open-ended.
            var currentTimeSpan = exchangeRate.ExchangeRateBuyingSellingRates
                .Where(exbsr => exbsr.ValidFrom.Date <= DateTime.Now.Date &&
                                (!exbsr.ValidTo.HasValue || exbsr.ValidTo.Value.Date >= DateTime.Now.Date)
                )
                .FirstOrDefault();
            // The buying rate is used. If no range covers today, the rate is cleared rather than
            // left at an older value.
            ViewObject.ExchangeRate = currentTimeSpan == null ? null : currentTimeSpan.BuyingRate;
        }

        private void SetupLookupManagers()
        {
            m_CurrencyLookupManager = new SequoiaEntityCurrencyLookupManager(m_LookupDialogService, m_LookupService);
            // Links the lookup property to its code and id properties by name, so the manager can
            // keep all three in step.
            m_CurrencyLookupManager.Setup(ViewObject,
                Utilities.GetMemberName<NewPurchaseInvoiceViewObject>(x => x.CurrencyLookup),
                Utilities.GetMemberName<NewPurchaseInvoiceViewObject>(x => x.CurrencyCode),
                Utilities.GetMemberName<NewPurchaseInvoiceViewObject>(x => x.CurrencyId));

            m_AccountLookupManager = new SequoiaEntityAccountLookupManager(m_LookupDialogService, m_LookupService);
            m_AccountLookupManager.Setup(ViewObject,
                Utilities.GetMemberName<NewPurchaseInvoiceViewObject>(x => x.SupplierLookup),
                Utilities.GetMemberName<NewPurchaseInvoiceViewObject>(x => x.Supplier),
                Utilities.GetMemberName<NewPurchaseInvoiceViewObject>(x => x.SupplierId));
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            ShowSupplierCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowSupplierCommandHandler);
            LookupSupplierCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_AccountLookupManager.LookupAccountCommandHandler);
            LookupCurrencyCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_CurrencyLookupManager.LookupCurrencyCommandHandler);
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        /// <summary>
        /// Does nothing without a supplier. Otherwise it publishes the supplier's account
        /// identifier so another part of the client can open that account.
        /// </summary>
        private void ShowSupplierCommandHandler(object args)
        {
            if (ViewObject.SupplierLookup == null)
            {
                return;
            }
            var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(ViewObject.SupplierLookup.Id);
            m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(entityIdentifier);
        }
        /// <summary>
        /// Order matters: validation first, then the cache lock check, then the service call. A
        /// failure in either of the last two steps leaves the dialog open.
        /// </summary>
        private void AcceptChangesCommandHandler(object args)
        {
            if (!IsDataValid())
            {
                return;
            }
            try
            {
                var newPurchaseInvoice = (IPurchaseInvoice) ViewObject.WrappedEntity;
                // When another user holds the key, IsCacheLocked has already shown a warning. The
                // dialog then closes without creating anything.
                if (IsCacheLocked(newPurchaseInvoice.Supplier.Id))
                {
                    AcceptCommand.Execute(null);
                    return;
                }

                // Replaced by the entity the service returns, so the published identifier refers
                // to the saved invoice.
                newPurchaseInvoice = m_JobCostingServiceClient.CreatePurchaseInvoice(newPurchaseInvoice);

                var invoiceIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(newPurchaseInvoice);
                m_EventAggregator.GetEvent<SupplierPurchaseInvoiceCreatedEvent>().Publish(invoiceIdentifier);

                AcceptCommand.Execute(null);
            }
            catch (System.ServiceModel.FaultException<PurchaseInvoiceValidationFault> x)
            {
                ExpireJobCostingCache();
                m_ValidationDialogService.CheckAndNotify(x.Detail.ValidationErrors.Select(y => new FailedValidationResult { ErrorMessage = y, ErrorType = FailedValidationType.Error}).ToList());
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occurred when attempting to create the Purchase Invoice").Exception(ex));
                ExpireJobCostingCache();

                m_MessageBoxService.Alert(Properties.Resources.PurchaseInvoiceSaveCaption, Properties.Resources.PurchaseInvoiceSaveMessage,
                    Properties.Resources.PurchaseInvoiceSaveExplanation, DialogIcon.Error);
            }
        }

        /// <summary>
        /// Returns at once unless this presenter claimed the key in IsCacheLocked. Otherwise it
        /// expires the cache for the invoice's supplier.
        /// </summary>
        private void ExpireJobCostingCache()
        {
            if (m_CacheClaimed == false)
            {
                return;
            }
            var purchaseInvoice = (IPurchaseInvoice)ViewObject.WrappedEntity;
            var supplierId = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(purchaseInvoice.Supplier.Id);
            Logger.Debug(f => f.Message(String.Format("Expiring Job Costing Cache for purchase invoice ID: [{0}]", purchaseInvoice.Supplier.Id)));
            m_JobCostingServiceClient.ExpireJobCostingCache(supplierId);
        }

        /// <summary>
        /// Asking for the key is what claims it. An unlocked result marks the key as ours and
        /// returns false.
        /// </summary>
        private bool IsCacheLocked(Guid supplierId)
        {
            Logger.Debug(x => x.Message(String.Format("Checking Cache to see if an invoice is already being edited for supplier with ID: [{0}]", supplierId)));
            var supplierIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(supplierId);
            var jobCostingCache = m_JobCostingServiceClient.AllocateJobCostingCacheKey(supplierIdentifier);

            if (!jobCostingCache.IsLocked)
            {
                Logger.Debug(x => x.Message(String.Format("Cache is not locked for SupplierID: [{0}]", supplierId)));
                this.m_CacheClaimed = true;
                return false;
            }
            Logger.Debug(x => x.Message(String.Format("Cache is locked for SupplierID: [{0}]", supplierId)));
            var userServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();

            // The name falls back to [Unknown User] when the key carries no user id or the user
            // service finds no user. A found user is shown as full name followed by user name in
            // brackets.
            var nameOfLockedUser = "[Unknown User]";
            if (jobCostingCache.LockingUser.HasValue)
            {
                var lockedByUser = userServiceClient.GetUserInformationById(jobCostingCache.LockingUser.Value);
                nameOfLockedUser = lockedByUser != null ? String.Format("{0} [{1}]", lockedByUser.FullName, lockedByUser.UserName) : "[Unknown User]";
            }

            m_MessageBoxService.Alert(Properties.Resources.PurchaseInvoiceCreationPresenterCacheLockedTitle,
                Properties.Resources.PurchaseInvoiceCreationPresenterCacheLockedInstruction,
                String.Format("User {0} is already processing a purchase invoice for this supplier", nameOfLockedUser), DialogIcon.Warning);
            return true;
        }

        /// <summary>
        /// Runs commit-level validation up to the error level, passing the view along. The result
        /// of CheckAndNotify decides whether the save goes ahead.
        /// </summary>
        private bool IsDataValid()
        {
            var validationContext = new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit };

            var validationErrors = ViewObject.Validate(validationContext, m_View)
                .Select(x => new FailedValidationResult { ErrorMessage = x.ErrorMessage, RuleName = x.RuleName, ErrorType = FailedValidationType.Error})
                .ToList();

            return m_ValidationDialogService.CheckAndNotify(validationErrors);
        }

        /// <summary>
        /// The dialog hands back no output. A created invoice is announced through
        /// SupplierPurchaseInvoiceCreatedEvent instead.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        /// <summary>
        /// Each step is guarded against null. It tears down both lookup managers and unhooks the
        /// property-change handler added in SetupPresenter.
        /// </summary>
        public void HostClosed()
        {
            if (m_CurrencyLookupManager != null)
            {
                m_CurrencyLookupManager.TearDown();
            }
            if (m_AccountLookupManager != null)
            {
                m_AccountLookupManager.TearDown();
            }
            if (ViewObject != null)
            {
                ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }
    }
}
