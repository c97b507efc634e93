/*
 * Connects a combined stock declaration view object to its view and keeps the two in step.
 * SetPresenter fills the view object's reference lists from the CDS declaration service and
 * resolves the exporter from the stored consignor account. It then passes the view object to the
 * value build-up manager, the eleven lookup behaviours and the additions and deductions list
 * controller, binds the view, and starts listening for property changes. The exporter command
 * first tries to find a single matching account and otherwise opens a lookup dialog. Property
 * changes mark the object dirty and keep the consignor and related currencies aligned until
 * TearDown detaches the handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public class StockDeclarationCombinedPresenter : IStockDeclarationCombinedDeclarationTypePresenter
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupHandler m_LookupHandler;
        private StockDeclarationCombinedDeclarationTypeViewObject m_ViewObject;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_InvoiceTotalCurrencyLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_DispatchCountryLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_DeliveryTermsLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_DeliveryTermsLoCodeLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_BordertransportCountryLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_AirportOfloadingLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_TotalFreightChargesCurrencyLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_AllowableDiscountCurrencyLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_InsuranceCurrencyLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_OtherChargesCurrencyLookupHandler;
        private readonly ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_VatAdjustmentCurrencyLookupHandler;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Holds the service client once the CdsDeclarationServiceClient property creates it; code
        /// reads the client through that property, not through this field.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IStockDeclarationValueBuildUpManager m_ValueBuildUpManager;

        private readonly IExpandableListControllerPresenter<IStockDeclarationAdditionsDeductions, StockDeclatationAdditionsAndDeductionsViewObject> m_AdditionsAndDeductionsListControllerPresenter;
        private readonly IGridLookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> m_AdditionsDeductionsLookupBehaviour;

        public IStockDeclarationCombinedDeclarationTypeView View { get; set; }

        public ICommand DispatchCountryLookupCommand { get; private set; }

        public ICommand InvoiceTotalCurrencyLookupCommand { get; private set; }

        public ICommand DeliveryTermLookupCommand { get; private set; }

        public ICommand DeliveryTermUnLocodeLookupCommand { get; private set; }

        public ICommand BorderTransportCountryLookupCommand { get; private set; }

        public ICommand AirportOfLoadingLookupCommand { get; private set; }

        public ICommand TotalFreightChargesCurrencyLookupCommand { get; private set; }

        public ICommand AllowableDiscountCurrencyLookupCommand { get; private set; }

        public ICommand InsuranceCurrencyLookupCommand { get; private set; }

        public ICommand OtherChargesCurrencyLookupCommand { get; private set; }

        public ICommand ExporterLookupCommand { get; private set; }

        public ICommand VatAdjustmentCurrencyLookupCommand { get; private set; }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            // The client is created on first use and then cached, so the representation,
            // transport-mode and nature-of-transaction loads in one SetPresenter call share a
            // single client.
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        public StockDeclarationCombinedPresenter(IStockDeclarationCombinedDeclarationTypeView view, 
            ILookupBehaviourFactory<StockDeclarationCombinedDeclarationTypeViewObject> lookupBehaviourFactory,
            IDelegateCommandFactory delegateCommandFactory, ISequoiaEntityLookupService lookupService,
            ILookupHandler lookupHandler, IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory,
            IStockDeclarationValueBuildUpManager valueBuildUpManager,
            IExpandableListControllerPresenter<IStockDeclarationAdditionsDeductions, StockDeclatationAdditionsAndDeductionsViewObject> additionsAndDeductionsListControllerPresenter)
        {
            View = view;
            m_LookupService = lookupService;
            m_LookupHandler = lookupHandler;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_ValueBuildUpManager = valueBuildUpManager;

            // Each behaviour is resolved by the key "<lookup interface name>-<field>", for example
            // "ICurrencyLookup-InvoiceCurrency". Several fields use the same lookup interface, so
            // only the suffix tells them apart and must stay unique.
            m_InvoiceTotalCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-InvoiceCurrency", nameof(ICurrencyLookup)));
            m_DispatchCountryLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-DispatchCountry", nameof(ICountryLookup)));
            m_DeliveryTermsLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-DeliveryTerms", nameof(ICdsDeliveryTermLookup)));
            m_DeliveryTermsLoCodeLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-DeliveryTermsLoCode", nameof(IUnLocationLookup)));
            m_BordertransportCountryLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-BordertransportCountry", nameof(ICountryLookup)));
            m_AirportOfloadingLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-AirportOfLoading", nameof(IUnLocationLookup)));
            m_TotalFreightChargesCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-FreightChargesCurrency", nameof(ICurrencyLookup)));
            m_AllowableDiscountCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-AllowableDiscountCurrency", nameof(ICurrencyLookup)));
            m_InsuranceCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-InsuranceCurrency", nameof(ICurrencyLookup)));
            m_OtherChargesCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-OtherChargesCurrency", nameof(ICurrencyLookup)));
            m_VatAdjustmentCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-VatAdjustmentCurrency", nameof(ICurrencyLookup)));

            m_AdditionsAndDeductionsListControllerPresenter = additionsAndDeductionsListControllerPresenter;
            // The grid behaviour is resolved by a literal name rather than nameof, so renaming the
            // interface does not change this key.
            m_AdditionsDeductionsLookupBehaviour = lookupBehaviourFactory.ResolveGrid("IStockDeclarationAdditionsDeductions");
            // This call must come after all behaviours are resolved, because CreateCommands reads
            // each behaviour's LookupCommand.
            CreateCommands(delegateCommandFactory);
        }

        public void SetPresenter(StockRecordViewObject stockRecordDeclaration)
        {
            DoSetPresenter(stockRecordDeclaration);
        }

        /// <summary>
        /// m_ViewObject must be assigned before the Initialise calls because they write into it.
        /// Binding and the PropertyChanged subscription come last, so the initial values set here
        /// neither mark the object dirty nor run the change handlers.
        /// </summary>
        private void DoSetPresenter(StockRecordViewObject stockRecordViewObject)
        {
            View.SetPresenter(this);
            var stockRecordDeclaration = stockRecordViewObject.CombinedStockDeclaration.WrappedEntity;
            m_ViewObject = stockRecordViewObject.CombinedStockDeclaration;
            // Runs before the PropertyChanged subscription, so it cannot rely on
            // OnExporterPropertyChanged. It therefore sets the consignor and display value itself.
            InitialiseExporterOnViewObject(stockRecordDeclaration);
            InitialiseNatureOfTransaction();
            InitialiseBorderTransportModes();
            InitialiseAndSetRepresentation(stockRecordDeclaration);

            // The build-up manager gets the view object before the view is bound, and TearDown
            // releases it.
            m_ValueBuildUpManager.Manage(m_ViewObject);

            SetupLookupHandlers();
            SetupListControllers();
            m_AdditionsDeductionsLookupBehaviour.SetViewObject(stockRecordViewObject.CombinedStockDeclaration);

            // The view is bound only after the available-value collections have been filled.
            View.SetBindingSource(m_ViewObject);
            // Removing the handler before adding it leaves only one subscription on this view
            // object, even if SetPresenter is called again for the same view object.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Ten of the view's lookup commands are the commands exposed by the resolved lookup
        /// behaviours, and the exporter command is a delegate command handled here.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            InvoiceTotalCurrencyLookupCommand = m_InvoiceTotalCurrencyLookupHandler.LookupCommand;
            DispatchCountryLookupCommand = m_DispatchCountryLookupHandler.LookupCommand;
            DeliveryTermLookupCommand = m_DeliveryTermsLookupHandler.LookupCommand;
            DeliveryTermUnLocodeLookupCommand = m_DeliveryTermsLoCodeLookupHandler.LookupCommand;
            BorderTransportCountryLookupCommand = m_BordertransportCountryLookupHandler.LookupCommand;
            AirportOfLoadingLookupCommand = m_AirportOfloadingLookupHandler.LookupCommand;
            TotalFreightChargesCurrencyLookupCommand = m_TotalFreightChargesCurrencyLookupHandler.LookupCommand;
            AllowableDiscountCurrencyLookupCommand = m_AllowableDiscountCurrencyLookupHandler.LookupCommand;
            InsuranceCurrencyLookupCommand = m_InsuranceCurrencyLookupHandler.LookupCommand;
            OtherChargesCurrencyLookupCommand = m_OtherChargesCurrencyLookupHandler.LookupCommand;
            VatAdjustmentCurrencyLookupCommand = m_VatAdjustmentCurrencyLookupHandler.LookupCommand;
            ExporterLookupCommand = delegateCommandFactory.CreateDelegateCommand<LookupExporterAccountArgs>(ExporterLookupCommandHandler);
        }

        /// <summary>
        /// Handles automatic lookups (IsManualLookup false) and manual lookups. An automatic lookup
        /// with an empty filter clears the exporter. An automatic lookup when an exporter is
        /// already set does nothing. Otherwise a single match is tried, and if none is found a
        /// dialog opens. For example, "Acme [ACME]" is first reduced to "ACME" and then used as the
        /// dialog filter.
        /// </summary>
        private void ExporterLookupCommandHandler(LookupExporterAccountArgs args)
        {
            var filter = args.Filter;

            if (!args.IsManualLookup && string.IsNullOrEmpty(filter))
            {
                m_ViewObject.ExporterAccount = null;
                return;
            }
            
            if (!args.IsManualLookup && m_ViewObject.ExporterAccount != null)
            {
                return;
            }
            
            // {0} appears three times, so string.Format puts the same text into the short code,
            // name and EORI patterns. The unformatted template is also passed to the dialog as its
            // custom query.
            var query = "([ShortCode] Like '%{0}%' or [Name] Like '%{0}%' or [Eori] Like '%{0}%')";

            if (SetAuthorisedTraderAccountIfSingleAccountMatchFound(args, query, filter))
            {
                return;
            }

            // Matches the "Name [ShortCode]" display format produced for the exporter, so text
            // typed back in that form is reduced to the bracketed short code.
            if (!string.IsNullOrEmpty(filter) && filter.Contains("[") && filter.Contains("]"))
            {
                filter = RetrieveShortCodeFromFilterQuery(filter);
            }

            // A manual lookup always reaches the dialog. An automatic one stops here when
            // InvokeLookupDialog returns false.
            if (!InvokeLookupDialog(filter) && !args.IsManualLookup)
            {
                return;
            }
            
            ShowLookupDialog(filter, query);
        }

        /// <summary>
        /// Returns false only when the filter is non-empty and exactly equal to the current
        /// exporter's short code. The Equals call is ordinal and case-sensitive, so "acme" and
        /// "ACME" count as different. An empty or null filter returns true.
        /// </summary>
        private bool InvokeLookupDialog(string filter)
        {
            if (!string.IsNullOrEmpty(filter))
            {
                return !filter.Equals(m_ViewObject.ExporterAccount?.ShortCode);
            }

            return true;
        }

        private void InitialiseAndSetRepresentation(IStockRecordDeclaration stockRecordDeclaration)
        {
            // The available list must be loaded first, because SetCurrentRepresentation looks up
            // descriptions in it.
            InitialiseAvailableRepresentations();
            SetCurrentRepresentation(stockRecordDeclaration);
        }

        /// <summary>
        /// A null representation leaves the display value unset. The value "1" is shown as "1 -
        /// Self" without a lookup. Any other value must parse as an integer and match a loaded
        /// code, or int.Parse or First throws. For example, "2" becomes "2 - " followed by the
        /// description of code 2.
        /// </summary>
        private void SetCurrentRepresentation(IStockRecordDeclaration stockRecordDeclaration)
        {
            if (stockRecordDeclaration.Representation == null)
            {
                return;
            }

            var desccription = stockRecordDeclaration.Representation.Value.Equals("1")
                ? "1 - Self"
                : string.Format("{0} - {1}", stockRecordDeclaration.Representation.Value,
                    m_ViewObject.AvailableRepresentations.First(x => x.Code == int.Parse(stockRecordDeclaration.Representation.Value)).Description);

            m_ViewObject.RepresentationDisplayValue = desccription;
        }

        private void InitialiseAvailableRepresentations()
        {
            // Adds the representations in ascending code order.
            foreach (var representation in CdsDeclarationServiceClient.GetRepresentations().OrderBy(x => x.Code))
            {
                m_ViewObject.AvailableRepresentations.Add(new StockDeclarationRepresentationViewObject(representation));
            }
        }
        
        private void InitialiseBorderTransportModes()
        {
            // Adds the transport modes in ascending mode order.
            foreach (var borderTransportMode in CdsDeclarationServiceClient.GetTransportModes().OrderBy(x => x.Mode))
            {
                m_ViewObject.AvailableBorderTransportModes.Add(new StockDeclarationTransportModeViewObject(borderTransportMode));
            }
        }

        private void InitialiseNatureOfTransaction()
        {
            // Adds the natures of transaction in ascending code order.
            foreach (var natureOfTransaction in CdsDeclarationServiceClient.GetNatureOfTransactions().OrderBy(x => x.Code))
            {
                m_ViewObject.AvilableNatureOfTransactions.Add(new StockDeclarationNatureOfTransactionViewObject(natureOfTransaction));
            }
        }

        /// <summary>
        /// Builds a new stock party from the account's identity and address fields. The country is
        /// the single country lookup whose IsoCode equals the account's CountryCode.
        /// </summary>
        private IStockParty MapConsignorAccountToStockParty(IAccountLookup account)
        {
            var stockParty = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
            stockParty.AccountId = account.Id;
            stockParty.City = account.City;
            stockParty.Eori = account.Eori;
            stockParty.Name = account.Name;
            stockParty.PostCode = account.PostCode;
            stockParty.ShortCode = account.ShortCode;
            stockParty.State = account.State;
            stockParty.Street = account.Street;
            stockParty.Country = m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", account.CountryCode);
            return stockParty;
        }
        
        private void SetupListControllers()
        {
            // The list is limited to 99 items and tagged "4/9". It is backed by the associated
            // declaration's additions and deductions entity collection and by the view object's
            // OtherAdditionsAndDeductions collection.
            m_AdditionsAndDeductionsListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
                                                                  {
                                                                      Caption = Resources.StockDeclarationOtherAdditionsAndDeductionsCaption,
                                                                      GridBuilderName = "grid://additionsAndDeductionsGridBuilder",
                                                                      EntityFriendlyName = Resources.AdditionDeductionEntityFriendlyName,
                                                                      MaximumNumberOfItems = 99,
                                                                      ViewObject = m_ViewObject,
                                                                      Tag = "4/9",
                                                                      ModuleName = Resources.ModuleName
                                                                  },
                                                                  m_ViewObject.WrappedEntity.AssociatedStockDeclaration.StockDeclarationAdditionsDeductions,
                                                                  m_ViewObject.OtherAdditionsAndDeductions);

            // Uses the grid lookup behaviour's action for lookups inside list rows.
            m_AdditionsAndDeductionsListControllerPresenter.CustomLookupAction = m_AdditionsDeductionsLookupBehaviour.LookupAction;

            // The list control is handed to the view only after setup, so the view receives a
            // configured control.
            View.SetOtherAdditionsAndDeductionsListControl(m_AdditionsAndDeductionsListControllerPresenter.View);
        }

        private void ShowLookupDialog(string filter, string query)
        {
            // The target property is given by name as a string, so it must stay identical to the
            // view object's ExporterAccount property name.
            m_LookupHandler.HandleLookupWithCustomQuery<IAccountLookup>(
                filter,
                m_ViewObject,
                "ExporterAccount", 
                "self",
                new SequoiaQuery(query));
        }

        /// <summary>
        /// Uses the last '[' and the last ']', so "Acme [X] Ltd [ACME]" gives "ACME". If the last
        /// ']' comes before the last '[', as in "a]b[", the filter is returned unchanged. The
        /// caller has already checked that both brackets are present, so neither index is -1.
        /// </summary>
        private string RetrieveShortCodeFromFilterQuery(string filter)
        {
            var s = filter.LastIndexOf('[');
            var e = filter.LastIndexOf(']');
            if (e < s)
            {
                return filter;
            }
            // The length e - s - 1 leaves out both brackets; "[]" gives an empty string.
            filter = filter.Substring(s + 1, e - s - 1);
            return filter;
        }

        /// <summary>
        /// Only automatic lookups search here, so a manual lookup always returns false and goes on
        /// to the dialog. Returns true only when GetSingleLookup yields an account, which is then
        /// assigned as the exporter.
        /// </summary>
        private bool SetAuthorisedTraderAccountIfSingleAccountMatchFound(LookupExporterAccountArgs args, string query, string filter)
        {
            if (!args.IsManualLookup)
            {
                // Single quotes are doubled before the filter is placed in the quoted query
                // literal, so "O'Neil" becomes "O''Neil". A null filter stays null.
                var escapedFilter = filter?.Replace("'", "''");
                var account = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format(query, escapedFilter));
                if (account != null)
                {
                    m_ViewObject.ExporterAccount = account;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each of the eleven lookup behaviours is pointed at the current view object. This must
        /// happen for every SetPresenter, because the behaviours were created before any view
        /// object existed.
        /// </summary>
        private void SetupLookupHandlers()
        {
            m_InvoiceTotalCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_DispatchCountryLookupHandler.SetViewObject(m_ViewObject);
            m_DeliveryTermsLookupHandler.SetViewObject(m_ViewObject);
            m_DeliveryTermsLoCodeLookupHandler.SetViewObject(m_ViewObject);
            m_BordertransportCountryLookupHandler.SetViewObject(m_ViewObject);
            m_AirportOfloadingLookupHandler.SetViewObject(m_ViewObject);
            m_TotalFreightChargesCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_AllowableDiscountCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_InsuranceCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_OtherChargesCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_VatAdjustmentCurrencyLookupHandler.SetViewObject(m_ViewObject);
        }

        /// <summary>
        /// Acts only when the consignor has an account id that is neither null nor Guid.Empty. If
        /// no account matches that id, the exporter, consignor and display value are left as they
        /// are.
        /// </summary>
        private void InitialiseExporterOnViewObject(IStockRecordDeclaration stockRecordDeclaration)
        {
            if ((stockRecordDeclaration.Consignor != null) && ((stockRecordDeclaration.Consignor.AccountId != null) && (stockRecordDeclaration.Consignor.AccountId != Guid.Empty)))
            {
                var account = m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'", stockRecordDeclaration.Consignor.AccountId.Value);
                if (account == null)
                {
                    return;
                }

                m_ViewObject.ExporterAccount = account;
                // The consignor is rebuilt from the current account data rather than kept as
                // stored.
                m_ViewObject.WrappedEntity.Consignor = MapConsignorAccountToStockParty(m_ViewObject.ExporterAccount);
                m_ViewObject.ExporterDisplayValue = string.Format("{0} [{1}]", m_ViewObject.ExporterAccount.Name,
                    m_ViewObject.ExporterAccount.ShortCode);
            }
        }

        /// <summary>
        /// Every property change sets IsDirty. The handler unsubscribes while it runs so that its
        /// own writes, such as ExporterDisplayValue, TransportCostsCurrency or IsDirty, do not call
        /// it again, and it resubscribes at the end.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.IsDirty = true;
            OnExporterPropertyChanged(e);
            OnTotalFreightChargesCurrencyPropertyChanged(e);
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void OnTotalFreightChargesCurrencyPropertyChanged(PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Property names are compared as literal strings, so renaming the view object property
            // silently disables this sync.
            if (propertyChangedEventArgs.PropertyName != "TotalFreightChargesCurrency")
            {
                return;
            }

            // A non-empty freight currency is copied to the transport costs currency and to the
            // associated declaration's handling charges currency. A null or empty value clears
            // both.
            if (!string.IsNullOrEmpty(m_ViewObject.TotalFreightChargesCurrency))
            {
                m_ViewObject.TransportCostsCurrency = m_ViewObject.TotalFreightChargesCurrency;
                m_ViewObject.WrappedEntity.AssociatedStockDeclaration.HandlingChargesCurrency = m_ViewObject.TotalFreightChargesCurrency;
            }
            else 
            {
                m_ViewObject.TransportCostsCurrency = null;
                m_ViewObject.WrappedEntity.AssociatedStockDeclaration.HandlingChargesCurrency = null;
            }
        }

        private void OnExporterPropertyChanged(PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "ExporterAccount")
            {
                return;
            }

            // A set exporter shows as "Name [ShortCode]", the form
            // RetrieveShortCodeFromFilterQuery later parses, and replaces the consignor. A cleared
            // exporter clears both the display value and the consignor.
            if (m_ViewObject.ExporterAccount != null)
            {
                m_ViewObject.ExporterDisplayValue = string.Format("{0} [{1}]", m_ViewObject.ExporterAccount.Name,
                    m_ViewObject.ExporterAccount.ShortCode);
                m_ViewObject.WrappedEntity.Consignor = MapConsignorAccountToStockParty(m_ViewObject.ExporterAccount);
            }
            else 
            {
                m_ViewObject.ExporterDisplayValue = null;
                m_ViewObject.WrappedEntity.Consignor = null;
            }
        }

        /// <summary>
        /// Each step checks for null, so TearDown also runs when SetPresenter was never called.
        /// </summary>
        public void TearDown()
        {
            m_ValueBuildUpManager?.TearDown();

            if (m_ViewObject != null)
            {
                // Unsubscribing before clearing IsDirty means a change notification raised by that
                // assignment cannot reach the handler, which would set IsDirty back to true.
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                m_ViewObject.IsDirty = false;
            }

            View?.HostClosed();
        }
    }
}
