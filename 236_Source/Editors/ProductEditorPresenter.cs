/*
 * Runs a modal product editor. It loads three lookup lists into the view, wraps a CRM product in a
 * bound Product object, and offers tariff, account and currency lookups whose choices are written
 * back onto that object. It then validates the product and decides what the dialog returns when it
 * closes. CreateNew or Edit must run first, because they create ProductToManage and almost every
 * other member reads or writes it without a null check. The two flags m_ChangedAccepted and
 * m_NoPromptOnExit are shared by the accept and cancel handlers, HostClosing and GetDialogOutput,
 * and together they decide whether closing prompts to save and whether the product is handed back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Crm.DataModel;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public class ProductEditorPresenter : IProductEditorPresenter, IModalDialogPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private BindingSource m_ProductBindingSource;
        /// <summary>
        /// Set to true when the user accepts or saves; GetDialogOutput returns the product only
        /// while this is true.
        /// </summary>
        private bool m_ChangedAccepted = false;
        /// <summary>
        /// Set by the accept and cancel command handlers so that HostClosing lets the host close
        /// without asking to save.
        /// </summary>
        private bool m_NoPromptOnExit = false;

        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(ProductEditorPresenter));

        #region Properties

        public IProductEditorView ProductEditorView { get; private set; }

        public IRegionManager RegionManager { get; set; }

        #endregion

        #region IProductEditorPresenter Members

        public object View
        {
            get
            {
                return ProductEditorView;
            }
        }

        #region Commands

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand AcceptChangesCommand { get; set; }

        public ICommand CancelChangesCommand { get; set; }

        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IValidationDialogService ValidateService { get; private set; }
        protected IAuthorisationService AuthorisationService { get; set; }
        /// <summary>
        /// Null until CreateNew or Edit builds it from a CRM product; the lookup, validation and
        /// closing members all dereference it.
        /// </summary>
        public Product ProductToManage { get; set; }
        protected IModalDialogService ModalDialogService { get; set; }
        protected ISequoiaEntityLookupService LookupService { get; private set; }
        public ICommand LookupCommodityCodeCommand { get; set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; set; }
        protected ICustomsTariffServiceClientProxyFacade CustomsTariffServiceClientProxyFacade { get; set; }
        public IValidationDialogService ValidationDialogService { get; set; }
        public ILookupDialogService LookupDialogService { get; set; }
        public ICommand LookupAccountCommand { get; set; }
        public ICommand LookupCurrencyCommand { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Stores every service, creates the command objects and only then hands itself to the
        /// view, so the command properties are already filled when the view receives the presenter.
        /// </summary>
        public ProductEditorPresenter(
            IProductEditorView view,
            IMessageBoxService messageBoxService,
            IValidationDialogService validateService,
            IUnityContainer unityContainer,
            IModalDialogService modalDialogService,
            ISequoiaEntityLookupService lookupService,
            IDelegateCommandFactory delegateCommandFactory,
            IAuthorisationService authorisationService,
            IDomainEntitiesProvider domainEntitiesProvider,
            ICustomsTariffServiceClientProxyFacade tariffService,
            IValidationDialogService validationDialogService,
            ILookupDialogService lookUpDialogService)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            ProductEditorView = view;
            MessageBoxService = messageBoxService;
            ValidateService = validateService;
            AuthorisationService = authorisationService;
            ModalDialogService = modalDialogService;
            LookupService = lookupService;
            DelegateCommandFactory = delegateCommandFactory;
            CustomsTariffServiceClientProxyFacade = tariffService;
            ValidationDialogService = validationDialogService;
            LookupDialogService = lookUpDialogService;
            SetupCommands();
            view.Presenter = this;
        }

        #endregion

        #region Private Methods

        private void SetupValuationMethod()
        {
            // The query is built from null, so no filter text is supplied here; the view is
            // updated only when the service returns something, and that result is cast as an IList
            // of entities.
            var valueMethods = LookupService.Lookup(typeof(IValuationMethodLookup), new SequoiaQuery(null));

            if (valueMethods != null)
                ProductEditorView.SetValuationMethods(valueMethods as System.Collections.Generic.IList<ISequoiaEntity>);
        }

        private void SetupValuationAdjustment()
        {
            // Same pattern as SetupValuationMethod, applied to valuation adjustment codes.
            var result = LookupService.Lookup(typeof(IValuationAdjustmentCodeLookup), new SequoiaQuery(null));

            if (result != null)
                ProductEditorView.SetValuationAdjustments(result as System.Collections.Generic.IList<ISequoiaEntity>);
        }

        private void SetupVatRate()
        {
            // Same pattern again, applied to VAT rates.
            var result = LookupService.Lookup(typeof(IVatRateLookup), new SequoiaQuery(null));

            if (result != null)
                ProductEditorView.SetVatRates(result as System.Collections.Generic.IList<ISequoiaEntity>);
        }

        private void SetupCommands()
        {
            // Of the five commands, only the commodity code command also gets an action string
            // passed to the factory. AcceptCommand and CancelCommand are not created here, so they
            // must be assigned through their setters before the accept or cancel handlers run.
            AcceptChangesCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = DelegateCommandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
            LookupCommodityCodeCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupCommodityCodeCommandHandler, "action://declaration/uk/viewTariff");
            LookupAccountCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupAccountCommandHandler);
            LookupCurrencyCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupCurrencyCommandHandler);
   
        }
        private void LookupAccountCommandHandler(object obj)
        {
            LookupAccount(obj);
        }

        private void LookupCurrencyCommandHandler(object obj)
        {
            LookupCurrency(obj);
        }

        /// <summary>
        /// Opens the customs tariff browser seeded with the command parameter; any parameter that
        /// is not a string becomes empty text. The chosen code is copied onto the product only when
        /// the dialog returns Ok and gives back a row with a non-empty commodity code. Any other
        /// outcome leaves the product unchanged.
        /// </summary>
        private void LookupCommodityCodeCommandHandler(object obj)
        {
            // At the moment we are just accepting a single string here
            var lookUpText = obj is string ? (string)obj : string.Empty;

            var tariffBrowserDialogPresenter = m_UnityContainer.Resolve<ICustomsTariffDialogPresenter>();

            tariffBrowserDialogPresenter.SetupDialogPresenter(lookUpText);

            object dialogOutput;
            if (ModalDialogService.ShowDialog(tariffBrowserDialogPresenter, out dialogOutput) != MessageDialogResult.Ok) return;

            var tariffBrowserRow = dialogOutput as ITariffBrowserRow;

            if (tariffBrowserRow == null || string.IsNullOrEmpty(tariffBrowserRow.CommodityCode)) return;
            ProductToManage.CommodityCode = tariffBrowserRow.CommodityCode;
        }

        /// <summary>
        /// Shows the generic entity lookup dialog for accounts. The query template uses {0} twice,
        /// so whatever text fills it filters short code and name alike. A selection is wrapped in a
        /// Supplier, and its short code, id and name are copied onto the product and the account
        /// returned. No selection returns null and leaves the product as it was.
        /// </summary>
        public IAccountLookup LookupAccount(object obj)
        {
            var lookupText = obj is string ? obj.ToString() : string.Empty;
            string accountQueryBase = "([ShortCode] Like '%{0}%' or [Name] Like '%{0}%')";

            var dialogParams = new System.Collections.Generic.Dictionary<string, object>();
            dialogParams.Add("LookupText", lookupText);
            dialogParams.Add("Title", "Account");
            dialogParams.Add("Description", "Lookup Account by Shortcode or Name");
            dialogParams.Add("ClientLookupService", LookupService);
            dialogParams.Add("SequoiaQuery", new SequoiaQuery(accountQueryBase));
            dialogParams.Add("SequoiaEntityType", typeof(IAccountLookup));
            dialogParams.Add("FilterColumns", new string[] { "Name", "ShortCode" });
            dialogParams.Add("GridBuilderName", "grid://PocoAccountLookupGrid");
            dialogParams.Add("Width", 400);
            dialogParams.Add("Height", 600);

            var lookupDialogName = "lookupDialog://sequoiaEntityLookupDefault";
            // A result that is not an ISequoiaEntity becomes null here, which ends the method with
            // null.
            var result = LookupDialogService.Lookup(lookupDialogName, dialogParams) as ISequoiaEntity;

            if (result == null)
                return null;
            var supplier = new Supplier(result as IAccountLookup);

            ProductToManage.SupplierShortCode = supplier.ShortCode;
            ProductToManage.SupplierId = supplier.Id;
            ProductToManage.SupplierName = supplier.Name;

            return result as IAccountLookup;
        }

        /// <summary>
        /// Finds currencies whose code or name contains the given text and returns one only when
        /// exactly one entity matches. For example, text that matches two currencies gives null
        /// even if one of the codes equals the text exactly. No match also gives null.
        /// </summary>
        public ICurrencyLookup GetCurrencyFromCode(string shortCode)
        {
            string accountQueryBase = "([Code] Like '%{0}%' or [Name] Like '%{0}%')";

            // Quotes in the text are doubled first, because the value sits inside a single-quoted
            // literal in the query.
            var query = string.Format(accountQueryBase, EscapeQueryValue(shortCode));

            var entities = LookupService.Lookup(typeof(ICurrencyLookup), new SequoiaQuery(query)).ToArray();

            return entities.Length == 1 ? entities[0] as ICurrencyLookup : null;
        }

        /// <summary>
        /// Works like LookupAccount but for currencies. The selected entity is cast directly to
        /// ICurrencyLookup, and its id and code are copied onto the product before it is returned.
        /// </summary>
        public ICurrencyLookup LookupCurrency(object obj)
        {
            var lookupText = obj is string ? obj.ToString() : string.Empty;
            string currencyQueryBase = "([Code] Like '%{0}%' or [Name] Like '%{0}%')";

            var dialogParams = new System.Collections.Generic.Dictionary<string, object>();
            dialogParams.Add("LookupText", lookupText);
            dialogParams.Add("Title", "Currency");
            dialogParams.Add("Description", "Lookup Currency by Code or Name");
            dialogParams.Add("ClientLookupService", LookupService);
            dialogParams.Add("SequoiaQuery", new SequoiaQuery(currencyQueryBase));
            dialogParams.Add("SequoiaEntityType", typeof(ICurrencyLookup));
            dialogParams.Add("FilterColumns", new string[] { "Name", "Code" });
            dialogParams.Add("GridBuilderName", "grid://ICurrencyLookupSequoiaEntityLookupGrid");
            dialogParams.Add("Width", 400);
            dialogParams.Add("Height", 600);

            var lookupDialogName = "lookupDialog://sequoiaEntityLookupDefault";
            var result = LookupDialogService.Lookup(lookupDialogName, dialogParams) as ISequoiaEntity;

            if (result == null)
                return null;
            var currency = (ICurrencyLookup)result;

            ProductToManage.CurrencyId = currency.Id;
            ProductToManage.Currency = currency.Code;

            return result as ICurrencyLookup;
        }

        /// <summary>
        /// Raising the no-prompt flag before running CancelCommand means that when the host closes,
        /// HostClosing does not ask to save the edits being discarded.
        /// </summary>
        private void CancelChangesCommandHandler(object obj)
        {
            m_NoPromptOnExit = true;
            CancelCommand.Execute(obj);
        }

        /// <summary>
        /// The order matters. The view is validated first, then the wrapped entity takes the latest
        /// UI values, and only then is the entity validated. Validating before the update would
        /// check stale values.
        /// </summary>
        private void AcceptChangesCommandHandler(object obj)
        {
            // Forces validation of UI
            ProductEditorView.Validate();

            // Ask wrapped entity to pull latest changes from UI
            ProductToManage.UpdateWrappedEntity();

            // Failed validation leaves the dialog open; CheckAndNotify decides the outcome and
            // reports the errors to the user.
            if (!ValidateProduct()) return;

            // Recording IsDirty rather than true means accepting an unchanged product makes
            // GetDialogOutput return null.
            m_ChangedAccepted = ProductToManage.IsDirty;
            m_NoPromptOnExit = true;

            AcceptCommand.Execute(obj);
        }

        /// <summary>
        /// Returns whatever CheckAndNotify returns for the commit-level errors; a false result
        /// stops both accepting and saving on close.
        /// </summary>
        private bool ValidateProduct()
        {
            var validationResult = Validate();
            return ValidationDialogService.CheckAndNotify(validationResult);
        }

        private IEnumerable<IFailedValidationResult> Validate()
        {
            // Commit validation runs up to the Error level, so checks above that level are not
            // requested.
            var validationContext = new ValidationContext { ValidationType = ValidationType.Commit, ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel };

            var validationResult = new List<IValidationError>();

            // Validate Product header

            validationResult.AddRange(ProductToManage.WrappedEntity.Validate(validationContext));

            // Each validation error is turned into a failed result of type Error that keeps only
            // its message; the list is built eagerly, so it is evaluated once.
            return
                (from error in validationResult
                 let failedValidationResult = new FailedValidationResult { ErrorMessage = error.ErrorMessage, ErrorType = FailedValidationType.Error }
                 select failedValidationResult as IFailedValidationResult).ToList();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted query literal; for
        /// example, it's becomes it''s. A null value stays null.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region IViewCloseEvents Members

        /// <summary>
        /// Prompts only when the product is dirty and neither command handler has raised the
        /// no-prompt flag. Save checks authorisation, pushes UI values into the entity and
        /// validates it. Success accepts the product and lets the close go on, while failure or
        /// missing authorisation sets cancel so the editor stays open. DontSave runs CancelCommand
        /// and lets the close go on. Any other answer keeps the editor open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!ProductToManage.IsDirty || m_NoPromptOnExit) return;

            switch (MessageBoxService.PromptSave())
            {
                case PromptSaveResult.Save:
                    // The authorisation check passes no entity, so the result depends only on the
                    // action string.
                    if (!AuthorisationService.IsAuthorised("action://crm/accountEditor/saveAccount", null, false))
                    {
                        cancel = true;
                        return;
                    }

                    // Save changes to product
                    ProductToManage.UpdateWrappedEntity();
                    if (ValidateProduct())
                    {
                        m_ChangedAccepted = true;
                        AcceptCommand.Execute(null);
                        return;
                    }
                    cancel = true;
                    break;
                case PromptSaveResult.DontSave:
                    m_ChangedAccepted = false;
                    CancelCommand.Execute(null);
                    return;

                default:
                    cancel = true;
                    break;
            }
        }

        public void HostClosed()
        {
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the lookup lists, then asks the provider for a new CRM product, wraps it and binds
        /// it to the view. The customer comes from the arguments, and a new product starts active.
        /// A user without create or amend rights gets read-only controls, and the view always opens
        /// in Creating mode.
        /// </summary>
        public void CreateNew(Guid customerId, string customerName)
        {
            SetupStaticLists();

            var product = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmProduct>();
            SetupBindingForProductNotInList(product);

            ProductToManage.Customer = customerName;
            ProductToManage.CustomerId = customerId;
            ProductToManage.IsActive = true;

            if (!AuthorisationService.IsAuthorised("action://crm/accountEditor/createAmendRecord", ProductToManage, true))
                ProductEditorView.SetControlsReadOnly();
            
            ProductEditorView.SetViewMode(ProductEditorViewMode.Creating);
        }

        /// <summary>
        /// Wraps the given product, then fills display fields from the summary. The customer name
        /// comes from the summary, but the customer id comes from the product.
        /// </summary>
        public void Edit(ICrmProductSummary productSummary, ICrmProduct product)
        {
            SetupStaticLists();
            SetupBindingProductInList(productSummary, product);
            
            ProductToManage.Customer = productSummary.CustomerName;
            ProductToManage.CustomerId = product.CustomerId;

            MapDetailsFromSummary(productSummary);

            if (!AuthorisationService.IsAuthorised("action://crm/accountEditor/createAmendRecord", ProductToManage, true))
                ProductEditorView.SetControlsReadOnly();

            // A product whose Id is Guid.Empty has never been saved, so it opens in Creating mode;
            // any other id opens in Editing mode.
            ProductEditorView.SetViewMode(((IUniqueIdentifier)product).Id == Guid.Empty ? ProductEditorViewMode.Creating : ProductEditorViewMode.Editing);
        }

        /// <summary>
        /// InjectFrom copies the summary's same-named properties onto the wrapper. The VAT rate is
        /// shown as code and description joined by a dash, so code S with description Standard
        /// becomes S - Standard.
        /// </summary>
        private void SetupBindingProductInList(ICrmProductSummary productSummary, ICrmProduct product)
        {
            ProductToManage = new Product(product);
            ProductToManage.InjectFrom(productSummary);
            ProductToManage.VatRate = String.Format("{0} - {1}", productSummary.VatRateCode, productSummary.VatRateDescription);
            ProductEditorView.SetDataSource(ProductToManage);
        }

        /// <summary>
        /// A new product has no summary, so its own properties are injected into the wrapper that
        /// was built from it.
        /// </summary>
        private void SetupBindingForProductNotInList(ICrmProduct product)
        {
            ProductToManage = new Product(product);
            ProductToManage.InjectFrom(product);
            
            ProductEditorView.SetDataSource(ProductToManage);
        }

        /// <summary>
        /// Gives the caller the edited product only after an accepted change; otherwise the caller
        /// gets null.
        /// </summary>
        public object GetDialogOutput()
        {
            return m_ChangedAccepted ? ProductToManage : null;
        }

        /// <summary>
        /// Empty counts as valid. An eight-character code is padded with zeros to ten, so 12345678
        /// is checked as 1234567800. Any other length except ten is rejected without calling the
        /// service, so a nine-character code returns false.
        /// </summary>
        private bool IsValidCommodityCode(string commodityCode)
        {
            if (string.IsNullOrEmpty(commodityCode))
                return true;

            if (commodityCode.Length == 8)
                commodityCode = commodityCode.PadRight(10, '0');

            if (commodityCode.Length != 10)
                return false;

            try
            {
                return CustomsTariffServiceClientProxyFacade.IsValidCommodityCode(commodityCode);
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error occured when IsValidCommodityCode called").Exception(ex));
                return true;
            }
        }


        /// <summary>
        /// Stores the code exactly as typed, without the padding used for the check, and only when
        /// it passes. An empty code passes and is stored too.
        /// </summary>
        public bool ValidateCommodityCode(string commodityCode)
        {
            // Validate the Commodity Code
            if (IsValidCommodityCode(commodityCode))
            {
                ProductToManage.CommodityCode = commodityCode;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Empty text is accepted and leaves the product unchanged. Otherwise the text is
        /// uppercased and matched exactly against currency codes. The first match supplies the code
        /// and id stored on the product; no match returns false.
        /// </summary>
        public bool ValidateCurrencyCode(string currency)
        {
            if (String.IsNullOrEmpty(currency))
                return true;

            string query = string.Format("[Code] = '{0}'", EscapeQueryValue(currency.ToUpper()));
            var result = LookupService.Lookup(typeof (ICurrencyLookup), new SequoiaQuery(query)).Cast<ICurrencyLookup>().FirstOrDefault();
            if (result != null)
            {
                ProductToManage.Currency = result.Code;
                ProductToManage.CurrencyId = result.Id;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reloads all three view lists; both CreateNew and Edit call this before binding the
        /// product.
        /// </summary>
        private void SetupStaticLists()
        {
            // Set up valuation method
            SetupValuationMethod();

            // Set up valuation adjustment
            SetupValuationAdjustment();

            // Set up VAT Rate
            SetupVatRate();
        }

        /// <summary>
        /// The query finds accounts whose short code or name merely contains the text. From those,
        /// only an account whose name or short code equals the text, ignoring case, is used. For
        /// example, abc can bring back ABCD Ltd, but only an account named or coded ABC is chosen.
        /// The match is copied onto the product as a Supplier.
        /// </summary>
        public bool ValidateSupplier(string supplierName)
        {
            if (String.IsNullOrEmpty(supplierName))
                return true;

            var query = string.Format("([ShortCode] Like '%{0}%' or [Name] Like '%{0}%')", EscapeQueryValue(supplierName));
            var result = LookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery(query)).Cast<IAccountLookup>().ToList();
            var accountLookup = result.FirstOrDefault(account => account.Name.ToUpper() == supplierName.ToUpper() || account.ShortCode.ToUpper() == supplierName.ToUpper());
            if (accountLookup != null)
            {
                var supplier = new Supplier(accountLookup);
                ProductToManage.SupplierId = supplier.Id;
                ProductToManage.SupplierShortCode = supplier.ShortCode;
                ProductToManage.SupplierName = supplier.Name;

                return true;
            }
            return false;
        }

        #endregion


        /// <summary>
        /// Fills the display fields from the summary. Valuation method and adjustment are shown by
        /// description rather than code. Currency and supplier are looked up again so their ids are
        /// set on the product.
        /// </summary>
        private void MapDetailsFromSummary(ICrmProductSummary productSummary)
        {
            ProductToManage.InjectFrom(productSummary);
            ProductToManage.Currency = productSummary.CurrencyCode;
            // A summary without a VAT rate code leaves the VAT rate null instead of showing a lone
            // dash.
            ProductToManage.VatRate = productSummary.VatRateCode != null ? String.Format("{0} - {1}", productSummary.VatRateCode, productSummary.VatRateDescription) : null;
            ProductToManage.ValuationMethod = productSummary.ValuationMethodDescription;
            ProductToManage.ValuationAdjustmentCode = productSummary.ValuationAdjustmentDescription;

            if (!String.IsNullOrEmpty(productSummary.CurrencyCode))
                ValidateCurrencyCode(productSummary.CurrencyCode);

            if (!String.IsNullOrEmpty(productSummary.SupplierShortCode))
                ValidateSupplier(productSummary.SupplierShortCode);
            // Cleared last, because the mapping and lookups above change properties; without this,
            // closing an untouched editor would prompt to save.
            ProductToManage.IsDirty = false;
        }

    }
}
