/*
 * Drives a form that removes customs-warehouse stock for one product code, spreading a requested
 * quantity over the matching stock items. The constructor creates the commands and subscribes to
 * StockItemSelectedForRemovalEvent. Open must run before anything else: it creates the view
 * object, binds the lookups, starts a background load of reference data and binds the grid to the
 * view object's AvailableStock list. From then on, property changes on the view object drive the
 * work. A depositor or site change clears the product code and the stock, then refetches product
 * codes; choosing a product code fetches stock items; entering a quantity apportions it over the
 * stock in list order. CreateRemovalsCommandHandler validates, sends the removals to the
 * warehousing service and resets the form, and HostClosed tears down the lookups, the grid and the
 * event subscription.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
    using Microsoft.Practices.Composite.Events;

    public partial class RemoveStockByProductCodePresenter : IRemoveByProductCodePresenter
    {
        #region Private Fields

        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ISequoiaEntityGridPresenter<AvailableStockItemViewObject> m_GridPresenter;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// One manager per lookup field. SetupLookupManagers ties each to three view-object
        /// properties (entity, display text, id), and HostClosed tears each down.
        /// </summary>
        private readonly SequoiaEntityAccountLookupManager m_DepositorLookupManager;
        private readonly SequoiaEntityAccountLookupManager m_OwnerLookupManager;
        private readonly SequoiaEntityCountryLookupManager m_DestinationCountryLookupManager;
        private readonly SequoiaEntityCurrencyLookupManager m_SaleInWarehouseCurrencyLookupManager;

        /// <summary>
        /// In a static field initializer GetCurrentMethod returns the type initializer, so
        /// DeclaringType is this class and the logger is keyed to it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created afresh in Open and kept for the form's life. ClearData in ResetForm empties it
        /// rather than replacing it, so the grid binding and the lookup managers stay attached to
        /// the same instance.
        /// </summary>
        private RemoveByProductCodeViewObject m_ViewObject;
        /// <summary>
        /// Filled lazily by CustomsWarehousingServiceClient; do not read this field directly.
        /// </summary>
        private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;
        /// <summary>
        /// Filled lazily by DeclarationServiceClient; do not read this field directly.
        /// </summary>
        private IDeclarationServiceClient m_DeclarationServiceClient;
        /// <summary>
        /// Kept from BindEvents so HostClosed can unsubscribe the same handler.
        /// </summary>
        private SubscriptionToken m_StockItemSelectedForRemovalSubscriptionToken;
        #endregion

        #region Public Properties

        public ICommand CloseFormCommand { get; private set; }
        public IRemoveByProductCodeView View { get; }
        public ICommand ClearLookupDepositorCommand { get; private set; }
        public ICommand ClearLookupOwnerCommand { get; private set; }
        /// <summary>
        /// Reassigned at the start of each background fetch (initial data, stock items, product
        /// codes), so retrying reruns whichever fetch was started most recently.
        /// </summary>
        public ICommand RetryCommand { get; private set; }
        public ICommand CreateRemovalsCommand { get; private set; }
        public ICommand LookupDepositorCommand { get; private set; }
        public ICommand LookupOwnerCommand { get; private set; }
        public ICommand LookupDestinationCountryCommand { get; private set; }
        public ICommand LookupSaleInWarehouseCurrencyCommand { get; private set; }
        public ICommand LookupProductCodeCommand { get; private set; }
        #endregion

        #region Private Properties

        /// <summary>
        /// The first access asks the factory for a client and caches it in the field; later
        /// accesses reuse the cached client.
        /// </summary>
        private ICustomsWarehousingServiceClient CustomsWarehousingServiceClient => m_CustomsWarehousingServiceClient ?? (m_CustomsWarehousingServiceClient =
            m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>());

        public ICommand SetProductCodeCommand { get; private set; }
        public ICommand ClearFormCommand { get; private set; }
        /// <summary>
        /// Same lazy pattern as CustomsWarehousingServiceClient, used for the CRM declaration
        /// default data.
        /// </summary>
        private IDeclarationServiceClient DeclarationServiceClient => m_DeclarationServiceClient ?? (m_DeclarationServiceClient =
            m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());
        #endregion

        #region Constructors

        public RemoveStockByProductCodePresenter(IRemoveByProductCodeView view, 
            IDelegateCommandFactory delegateCommandFactory, 
            ISequoiaEntityLookupService lookupService,
            ILookupDialogService lookupDialogService,
            ISequoiaEntityGridPresenter<AvailableStockItemViewObject> gridPresenter,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            IValidationDialogService validationDialogService)
        {
            View = view;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
            m_GridPresenter = gridPresenter;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;

            // Depositor and owner use separate manager instances because each is bound to its own
            // set of view-object properties.
            m_DepositorLookupManager = new SequoiaEntityAccountLookupManager(lookupDialogService, lookupService);
            m_OwnerLookupManager = new SequoiaEntityAccountLookupManager(lookupDialogService, lookupService);
            m_DestinationCountryLookupManager = new SequoiaEntityCountryLookupManager(lookupDialogService, lookupService);
            m_SaleInWarehouseCurrencyLookupManager = new SequoiaEntityCurrencyLookupManager(lookupDialogService, lookupService);

            // Commands exist and the event subscription is live from construction, not from Open.
            CreateCommands();
            BindEvents();
        }
        #endregion

        #region Public Methods

        public void Open()
        {
            // Every Open starts from a fresh view object whose removal date defaults to the
            // current local time.
            m_ViewObject = new RemoveByProductCodeViewObject
                               {
                                   RemovalDate = DateTime.Now
                               };

            // Must follow the creation of m_ViewObject, because each manager is bound to that
            // instance.
            SetupLookupManagers();

            // Returns immediately. The view's binding source is set only when this load completes,
            // while the grid below is built straight away.
            FetchInitialDataAsync();

            m_GridPresenter.BuildGrid(@"grid://stockItemsAvailableForRemovalGrid");
            // The grid shows the AvailableStock list itself, so clearing or adding to that list
            // (FetchStockItemsAsync, ClearExistingProductsAndAvailableStock) is what changes the
            // rows.
            m_GridPresenter.DataSource = m_ViewObject.AvailableStock;

            View.SetGrid(m_GridPresenter.View);
            // Destination country starts hidden; HandleCpcCodeChanged shows it only for a CPC code
            // that requires an out-of-warehouse country code.
            View.ToggleDestinationCountry(false);
            View.SetPresenter(this);

            // Subscribed last, so the assignments made during setup trigger no fetches. The
            // initial-data completion sets only properties that OnViewObjectPropertyChanged does
            // not react to.
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        public void HostClosed()
        {
            // Each teardown is null-conditional.
            m_DestinationCountryLookupManager?.TearDown();
            m_SaleInWarehouseCurrencyLookupManager?.TearDown();
            m_DepositorLookupManager?.TearDown();
            m_OwnerLookupManager?.TearDown();

            m_GridPresenter?.HostClosed();

            if (m_StockItemSelectedForRemovalSubscriptionToken != null)
            {
                // Unsubscribing by token releases the handler registered in BindEvents.
                m_EventAggregator?.GetEvent<StockItemSelectedForRemovalEvent>().Unsubscribe(m_StockItemSelectedForRemovalSubscriptionToken);
            }
        }
        #endregion

        #region Command Handlers

        /// <summary>
        /// Resolves typed text to a product code without the dialog when possible. If the text
        /// matches exactly one code, by code or description prefix (case-insensitive), it is taken
        /// directly; otherwise the lookup dialog opens with the text as its filter.
        /// </summary>
        private void SetProductCodeCommandHandler(string filter)
        {
            // The product code text already matches the chosen product, so nothing changes and no
            // stock refetch is triggered.
            if (m_ViewObject.StockItemProductCode != null && m_ViewObject.ProductCode == m_ViewObject.StockItemProductCode.Code) // Product code already set so no need to do anything
            {
                return;
            }

            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "ab" matching code "AB12" and another item whose description
                // starts "Abr" gives two results, so the dialog is shown.
                IList<IStockItemProductCode> results = m_ViewObject.AvailableProductCodes.Where(x => x.Code.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase) || x.Description.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase)).ToList();
                if (results.Count == 1)
                {
                    // ProductCode is set before StockItemProductCode because the latter triggers
                    // FetchStockItemData, which reads ProductCode.
                    m_ViewObject.ProductCode = results[0].Code;
                    m_ViewObject.StockItemProductCode = results[0];
                    return;
                }
            }
         
            // Reached for an empty filter and for zero or several matches.
            LookupProductCode(filter);
        }

        private void ClearLookupOwnerCommandHandler(object obj)
        {
            // Clears only the display-name property; the entity and id properties bound with it in
            // SetupLookupManagers are not touched here.
            m_ViewObject.OwnerDisplayName = null;
        }

        private void ClearLookupDepositorCommandHandler(object obj)
        {
            // As with the owner, only the display-name property is cleared.
            m_ViewObject.DepositorDisplayName = null;
        }

        private void CloseFormCommandHandler(object obj)
        {
            // The view itself is the payload; closing is left to whatever handles CloseViewEvent.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(this.View);
        }
        #endregion

        #region Private Methods

        private void BindEvents()
        {
            // The payload of this event is not used; StockItemSelectedForRemovalHandler reads the
            // selected grid row instead.
            m_StockItemSelectedForRemovalSubscriptionToken = m_EventAggregator.GetEvent<StockItemSelectedForRemovalEvent>().Subscribe(StockItemSelectedForRemovalHandler);
        }

        private void SetupLookupManagers()
        {
            // Each Setup receives the view object and the names of the lookup entity, its display
            // text and its id property. GetMemberName takes the names from lambdas, so they stay
            // in step with the view object's members.
            m_DepositorLookupManager.Setup(m_ViewObject,
                        CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.Depositor),
                        CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.DepositorDisplayName),
                        CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.DepositorId));

            m_OwnerLookupManager.Setup(m_ViewObject,
                   CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.Owner),
                   CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.OwnerDisplayName),
                   CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.OwnerId));

            m_DestinationCountryLookupManager.Setup(m_ViewObject,
                   CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.DestinationCountryLookup),
                   CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.DestinationCountryDisplayName),
                   CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.DestinationCountryId));

            m_SaleInWarehouseCurrencyLookupManager.Setup(m_ViewObject,
                   CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.WarehouseValueCurrencyLookup),
                   CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.WarehouseValueCurrencyDisplay),
                   CYRETIX.Common.Utilities.GetMemberName<RemoveByProductCodeViewObject>(x => x.WarehouseValueCurrencyId)
            );
        }

        /// <summary>
        /// Loads reference data off the UI thread: the default destination country, the
        /// out-of-warehouse CPC codes and the sites of every currently active warehouse
        /// authorisation. The view stays busy until the load succeeds.
        /// </summary>
        private void FetchInitialDataAsync()
        {
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(this.RetryFetchInitialDataCommandHandler);

            View.IsBusy = true;
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                    {
                        // The country lookup whose IsoCode is 'GB' becomes the default
                        // destination; CPC codes are limited to those flagged IsOutOfWarehouse.
                        var initialData = new InitialDataGatherer
                                              {
                                                  DefaultCountryLookup =
                                                      m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = 'GB'"),
                                                  CpcCodes = m_LookupService.Lookup(typeof(ICpcCodeLookup), new SequoiaQuery("IsOutOfWarehouse = true")).Cast<ICpcCodeLookup>().ToList()
                                              };

                        var nowDate = DateTime.Now;
                        // A record is active when it started at or before now and has no end or
                        // ends after now. For example, ActiveToDate equal to nowDate is excluded
                        // because the comparison is strict. Taking nowDate once makes
                        // authorisations and sites use the same instant.
                        var activeClause = $"ActiveFromDate <= '{nowDate}' AND (ActiveToDate Is Null OR ActiveToDate > '{nowDate}')";
                        var existingWarehouseAuthorisations = m_LookupService.Lookup(typeof(IWarehouseAuthorisationLookup), new SequoiaQuery(activeClause)).Cast<IWarehouseAuthorisationLookup>().ToList();
                        // {0} is the authorisation code and {1} is the same active clause, so only
                        // active sites of active authorisations are collected.
                        var siteClauseTemplate = "WarehouseAuthorisation = '{0}' AND {1}";
                        foreach (var existingWarehouseAuthorisation in existingWarehouseAuthorisations)
                        {
                            // One site query per authorisation; three active authorisations mean
                            // three queries, with their results appended in order.
                            initialData.WarehouseSites.AddRange(m_LookupService.Lookup(typeof(IWarehouseSiteLookup),new SequoiaQuery(string.Format(siteClauseTemplate, existingWarehouseAuthorisation.WarehouseAuthorisation,activeClause))).Cast<IWarehouseSiteLookup>().ToList());
                        }

                        // The gatherer carries every result to the completion handler in one
                        // object.
                        e.Result = initialData;
                    }, (obj, e) =>
                        {
                            try
                            {
                                // A non-null e.Error means the work delegate threw; that path
                                // leaves IsBusy set and shows the error with a Retry option.
                                if (e.Error == null)
                                {
                                    var result = e.Result as InitialDataGatherer;
                                    // If the result is not a gatherer, the view object is left
                                    // unfilled, but the binding source is still set and the busy
                                    // state cleared.
                                    if (result != null)
                                    {
                                        m_ViewObject.DestinationCountryLookup = result.DefaultCountryLookup;
                                        // With no 'GB' country found, the id falls back to
                                        // Guid.Empty and the display name to empty.
                                        m_ViewObject.DestinationCountryId = result.DefaultCountryLookup?.Id ?? Guid.Empty;
                                        m_ViewObject.DestinationCountryDisplayName = result.DefaultCountryLookup?.IsoCode ?? string.Empty;
                                        m_ViewObject.CpcCodes = result.CpcCodes;
                                        // Sites are wrapped in view objects before being handed to
                                        // the view.
                                        m_ViewObject.WarehouseSites = result.WarehouseSites.Select(x => new WarehouseSiteViewObject(x)).ToList();
                                    }

                                    View.SetBindingSource(m_ViewObject);
                                    View.IsBusy = false;
                                }
                                else
                                {
                                    Logger.Error(x => x.Message("Problem occurred fetching data to setup view on initial load").Exception(e.Error));
                                    View.ShowError("780005", Resources.RemoveStockByProductCodeInitialDataFetchActivityName, Resources.RemoveStockByProductCodeInitialDataFetchErrorMessage, "Retry");
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures while applying the result are reported the same way as
                                // failures in the fetch itself.
                                Logger.Error(x => x.Message("Problem occurred fetching data to setup view on initial load").Exception(ex));
                                View.ShowError("780005", Resources.RemoveStockByProductCodeInitialDataFetchActivityName, Resources.RemoveStockByProductCodeInitialDataFetchErrorMessage, "Retry");
                            }
                        }).RunWorkerAsync();
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these five property names have effects; any other change is ignored here.
            switch (e.PropertyName)
            {
                case "StockItemProductCode":
                    {
                        FetchStockItemData();
                        break;
                    }
                case "Depositor":
                    {
                        // HandleDepositorChanged clears the old product and stock first, then
                        // GetAvailableProducts refetches codes for the new depositor and site.
                        HandleDepositorChanged();
                        GetAvailableProducts();
                        break;
                    }
                case "SelectedSite":
                    {
                        // Same clearing-then-refetch order as for the depositor.
                        HandleSiteChanged();
                        GetAvailableProducts();
                        break;
                    }
                case "CpcCodeDisplay":
                    {
                        HandleCpcCodeChanged();
                        View.Validate();
                        break;
                    }
                case "Quantity":
                    {
                        // Re-spreads the new quantity over the stock. If ApportionRemovalQuantity
                        // resets Quantity to 0, this case runs again for that change and clears
                        // every selection.
                        ApportionRemovalQuantity();
                        // The apportioning changes values inside existing items, so the bindings
                        // are reset for the grid to show the new removal quantities and ticks.
                        m_ViewObject.AvailableStock.ResetBindings();
                        View.Validate();
                        break;
                    }
            }
        }

        /// <summary>
        /// Stock is fetched only when depositor, site and product code are all set; otherwise the
        /// grid is emptied.
        /// </summary>
        private void FetchStockItemData()
        {
            if (m_ViewObject.Depositor == null || m_ViewObject.SelectedSite == null || string.IsNullOrEmpty(m_ViewObject.ProductCode))
            {
                m_ViewObject.AvailableStock.Clear();
                return;
            }

            FetchStockItemsAsync();
        }

        /// <summary>
        /// Fetches the stock items for the current depositor, site and product code in the
        /// background, then rebuilds AvailableStock in the order used for apportioning.
        /// </summary>
        private void FetchStockItemsAsync()
        {
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryFetchStockItemsDataCommandHandler);

            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    // Entity identifiers are taken from the depositor and site entities; the
                    // product code is passed as text.
                    e.Result = CustomsWarehousingServiceClient.GetAvailableStockItems(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.Depositor),
                                                                                       m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.SelectedSite),
                                                                                       m_ViewObject.ProductCode);
                }, (obj, e) =>
                {
                    try
                    {
                        if (e.Error == null)
                        {
                            var result = e.Result as IList<IStockRecordItem>;

                            // The list is cleared before the success check of the result, so a
                            // non-list result leaves the grid empty.
                            m_ViewObject.AvailableStock.Clear();
                            bool isExportRemoval = IsExportCpc();
                            if (result != null)
                            {
                                // Matching items sort first: duty-paid items when the CPC is not
                                // an export one, non-duty-paid items when it is; within each
                                // group, the oldest come first. For example, non-export items A
                                // (paid, 2 Jan), B (unpaid, 1 Jan) and C (paid, 1 Jan) are listed
                                // C, A, B.
                                foreach (var item in result.OrderByDescending(x => x.DutyPaid == !isExportRemoval).ThenBy(x => x.IntoWarehouseDateTime))
                                {
                                    m_ViewObject.AvailableStock.Add(new AvailableStockItemViewObject(item));                                    
                                }
                            }

                            if (m_ViewObject.AvailableStock.Any())
                            {
                                // A quantity entered before the stock arrived is applied to the
                                // new list straight away.
                                if (m_ViewObject.Quantity.HasValue)
                                {
                                    ApportionRemovalQuantity();
                                    View.Validate();
                                }
                            }
                            
                        }
                        else
                        {
                            Logger.Error(x => x.Message("Problem occurred fetching stock items").Exception(e.Error));
                            View.ShowError("780006", Resources.RemoveStockByProductCodeFetchAvailableStockActivityName, Resources.RemoveStockByProductCodeFetchAvailableStockErrorMessage, "Retry");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("Problem occurred fetching stock items").Exception(ex));
                        View.ShowError("780006", Resources.RemoveStockByProductCodeFetchAvailableStockActivityName, Resources.RemoveStockByProductCodeFetchAvailableStockErrorMessage, "Retry");
                    }
                }).RunWorkerAsync();
        }

        /// <summary>
        /// No selected CPC code counts as a non-export removal.
        /// </summary>
        private bool IsExportCpc()
        {
            if (m_ViewObject.SelectedCpcCode == null)
            {
                return false;
            }
            return m_ViewObject.SelectedCpcCode.IsExport;
        }

        /// <summary>
        /// Spreads Quantity over the stock in list order, taking as much as possible from each item
        /// before moving on. For example, items with 5, 3 and 10 remaining and a quantity of 7 get
        /// 5 and 2, and the third stays unselected.
        /// </summary>
        private void ApportionRemovalQuantity()
        {
            if (!m_ViewObject.AvailableStock.Any())
            {
                return;
            }

            // Every item is cleared first, so the result never mixes with an earlier apportionment
            // or with manual ticks.
            foreach (var stockItem in m_ViewObject.AvailableStock)
            {
                stockItem.IsSelectedForRemoval = false;
                stockItem.RemovalQuantity = null;
            }

            // A null or zero quantity leaves every item unselected.
            if (m_ViewObject.Quantity == null || m_ViewObject.Quantity == 0)
            {
                return;
            }

            // For example, a quantity of 20 against 18 in total raises the alert. Setting Quantity
            // to 0 then triggers the Quantity case again, which clears the items.
            if (m_ViewObject.Quantity > m_ViewObject.AvailableStock.Sum(x => x.QuantityRemaining))
            {
                m_MessageBoxService.Alert(Resources.RemoveStockCaption, Resources.RemoveStockByProductCodeNoAvailableStockMessage, Resources.RemoveStockByProductCodeNoAvailableStockExplanation, DialogIcon.Error);
                m_ViewObject.Quantity = 0;
                return;
            }

            decimal remainingQuantity = m_ViewObject.Quantity.Value;
            foreach (var stockItem in m_ViewObject.AvailableStock)
            {
                // Each item gives the smaller of what is still needed and what it holds.
                stockItem.RemovalQuantity = Math.Min(remainingQuantity, stockItem.QuantityRemaining);
                stockItem.IsSelectedForRemoval = true;
                remainingQuantity = remainingQuantity - stockItem.RemovalQuantity.Value;

                // Stops once the quantity is fully covered, leaving later items unselected with no
                // removal quantity.
                if (remainingQuantity == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Empties the product code list before anything else, so a list for the previous depositor
        /// or site never survives a change. A fetch starts only when both are set.
        /// </summary>
        private void GetAvailableProducts()
        {
            m_ViewObject.AvailableProductCodes = new List<IStockItemProductCode>();

            if (m_ViewObject.Depositor == null || m_ViewObject.SelectedSite == null)
            {
                return;
            }

            FetchProductsAsync();
        }

        /// <summary>
        /// Loads the product codes held for the current depositor and site in the background and
        /// replaces AvailableProductCodes with them.
        /// </summary>
        private void FetchProductsAsync()
        {
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryFetchProductsCommandHandler);

            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    e.Result = CustomsWarehousingServiceClient.GetProductCodes(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.Depositor),
                                                                               m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.SelectedSite));
                }, (obj, e) =>
                {
                    try
                    {
                        if (e.Error == null)
                        {
                            // A result that is not a product code list becomes an empty list,
                            // which CheckAvailableProducts then reports as no codes available.
                            m_ViewObject.AvailableProductCodes = e.Result as IList<IStockItemProductCode> ?? new List<IStockItemProductCode>();
                        }
                        else
                        {
                            Logger.Error(x => x.Message("Problem occurred fetching products").Exception(e.Error));
                            View.ShowError("780007", Resources.RemoveStockByProductCodeFetchProductCodesActivityName, Resources.RemoveStockByProductCodeFetchProductCodesErrorMessage, "Retry");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("Problem occurred fetching products").Exception(ex));
                        View.ShowError("780007", Resources.RemoveStockByProductCodeFetchProductCodesActivityName, Resources.RemoveStockByProductCodeFetchProductCodesErrorMessage, "Retry");
                    }

                }).RunWorkerAsync();
        }

        /// <summary>
        /// Reacts to the CPC code text only once it is seven characters long. Shorter, longer or
        /// empty text just hides the destination country, leaving the export panel and stock
        /// unchanged.
        /// </summary>
        private void HandleCpcCodeChanged()
        {
            if (string.IsNullOrEmpty(m_ViewObject.CpcCodeDisplay) || m_ViewObject.CpcCodeDisplay.Length != 7)
            {
                View.ToggleDestinationCountry(false);
                return;
            }

            // The match against the loaded CPC codes is exact and case-sensitive.
            var cpcCode = m_ViewObject.CpcCodes.FirstOrDefault(x => x.Code.Equals(m_ViewObject.CpcCodeDisplay));
            if ((cpcCode == null) || !cpcCode.RequiresOutOfWarehouseCountryCode)
            {
                // For an unknown code, or one not requiring a country, only the display name is
                // set to "GB" and the field is hidden.
                m_ViewObject.DestinationCountryDisplayName = "GB";
                View.ToggleDestinationCountry(false);
            }
            else
            {
                // A code requiring a country clears all three destination properties so that the
                // user must choose one in the shown field.
                m_ViewObject.DestinationCountryLookup = null;
                m_ViewObject.DestinationCountryId = Guid.Empty;
                m_ViewObject.DestinationCountryDisplayName = string.Empty;
                View.ToggleDestinationCountry(true);
            }

            // The export panel is shown only for a matched code flagged IsExport.
            View.ToggleExportDetailsPanel(cpcCode != null ? cpcCode.IsExport : false);
            // Stock is refetched because its order depends on IsExportCpc.
            FetchStockItemData();
        }

        private void HandleSiteChanged()
        {
            // The warehouse id follows the selected site's authorisation, or is empty when no site
            // is selected.
            m_ViewObject.WarehouseId = m_ViewObject.SelectedSite?.WarehouseAuthorisation ?? String.Empty;
            ClearExistingProductsAndAvailableStock();
        }

        /// <summary>
        /// Fills the owner and the default CPC code from the depositor's CRM default data. If that
        /// data names a default removal customer, that account becomes the owner and its own
        /// default CPC code is used; otherwise the depositor is also the owner and its CPC code is
        /// used. With no depositor, only products and stock are cleared.
        /// </summary>
        private void HandleDepositorChanged()
        {
            ClearExistingProductsAndAvailableStock();

            if (m_ViewObject.Depositor == null)
            {
                return;
            }

            // These service calls run on the calling thread, within the property-change handling.
            var defaultData = DetermineCrmDeclarationDefaultData(m_ViewObject.Depositor.Id);

            if (defaultData != null)
            {
                if (defaultData.DefaultRemovalCustomerId.HasValue)
                {
                    var removalData = DetermineCrmDeclarationDefaultData(defaultData.DefaultRemovalCustomerId.Value);
                    var owner = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'",
                        defaultData.DefaultRemovalCustomerId.Value));
                    m_ViewObject.Owner = owner;
                    m_ViewObject.OwnerId = owner?.Id ?? Guid.Empty;
                    // The display form is "Name [ShortCode]" with both parts trimmed; for example
                    // "North Depot " and " ND1" become "North Depot [ND1]".
                    m_ViewObject.OwnerDisplayName = owner == null ? string.Empty : $"{owner.Name.Trim()} [{owner.ShortCode.Trim()}]";

                    // The CPC default here comes from the removal customer's data, not the
                    // depositor's.
                    SetDefaultIswCpc(removalData);
                    return;
                }
            }

            m_ViewObject.OwnerId = m_ViewObject.Depositor.Id;
            m_ViewObject.Owner = m_ViewObject.Depositor;
            m_ViewObject.OwnerDisplayName = $"{m_ViewObject.Depositor.Name.Trim()} [{m_ViewObject.Depositor.ShortCode.Trim()}]";

            // Used when the depositor has no default data or no default removal customer.
            var crmDefaultData = this.DeclarationServiceClient.GetDeclarationDefaultData(m_ViewObject.Depositor.Id, m_DomainEntitiesProvider);

            SetDefaultIswCpc(crmDefaultData);
        }

        /// <summary>
        /// Clears the product code and the stock without triggering a stock fetch.
        /// </summary>
        private void ClearExistingProductsAndAvailableStock()
        {
            if (!string.IsNullOrEmpty(m_ViewObject.ProductCode))
            {
                m_ViewObject.ProductCode = string.Empty;
                // The handler is detached while StockItemProductCode is nulled so that
                // FetchStockItemData does not run for that change; the stock is cleared directly
                // below instead.
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                m_ViewObject.StockItemProductCode = null;
                m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            }

            m_ViewObject.AvailableStock.Clear();
        }

        private ICrmDeclarationDefaultData DetermineCrmDeclarationDefaultData(Guid accountId)
        {
            // Fetches the CRM declaration defaults for the given account through the declaration
            // service client.
            return DeclarationServiceClient.GetDeclarationDefaultData(accountId, m_DomainEntitiesProvider);
        }

        private void SetDefaultIswCpc(ICrmDeclarationDefaultData crmDefaultData)
        {
            // Null data sets the CPC text to null, and the resulting CpcCodeDisplay change hides
            // the destination country.
            m_ViewObject.CpcCodeDisplay = crmDefaultData?.DefaultIswCpcCode;
        }

        /// <summary>
        /// Handles a grid row being ticked or unticked for removal. A ticked row gets whatever part
        /// of Quantity the other ticked rows leave, capped at the row's remaining stock.
        /// </summary>
        private void StockItemSelectedForRemovalHandler(object args)
        {
            // Nothing changes while the form fails validation.
            if (!View.Validate())
            {
                return;
            }

            var selectedStockItem = m_GridPresenter.SelectedRows.First();
            if (!selectedStockItem.IsSelectedForRemoval)
            {
                // An unticked row gives up its removal quantity.
                selectedStockItem.RemovalQuantity = null;
                return;
            }

            if (m_ViewObject.Quantity == null)
            {
                return;
            }

            
            // Sums over every ticked row, including this one. For example, with Quantity 10 and
            // other ticked rows holding 4 and 3, the total is 7 while the new row still holds no
            // removal quantity.
            var totalSelected = m_ViewObject.AvailableStock.Where(x => x.IsSelectedForRemoval).Sum(y => y.RemovalQuantity ?? 0);
            if (m_ViewObject.Quantity < totalSelected)
            {
                m_MessageBoxService.Alert(Resources.RemoveStockCaption, Resources.RemoveStockByProductCodeQuantityExceededMessage, Resources.RemoveStockByProductCodeQuantityExceededExplanation);
                // If the ticked rows already exceed Quantity, the alert is shown and the new tick
                // is undone.
                selectedStockItem.IsSelectedForRemoval = false;
                return;
            }

            // Continuing the example, a row with 5 remaining gets min(10 - 7, 5) = 3. If the other
            // rows already total exactly Quantity, the new row gets 0.
            selectedStockItem.RemovalQuantity = Math.Min(m_ViewObject.Quantity.Value - totalSelected, selectedStockItem.QuantityRemaining);
        }

        private void ClearFormHandler(object obj)
        {
            this.ResetForm();
        }

        /// <summary>
        /// ClearData runs with the handler detached, so clearing each property triggers no fetches
        /// or CPC handling. HandleDepositorChanged is then run directly, so the owner and CPC
        /// defaults follow whatever depositor ClearData leaves; with none, it only clears products
        /// and stock.
        /// </summary>
        private void ResetForm()
        {
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            m_ViewObject.ClearData();

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            View.ToggleDestinationCountry(false);
            HandleDepositorChanged();
        }

        private void LookupProductCodeHandler(object filter)
        {
            LookupProductCode(filter);
        }

        /// <summary>
        /// Opens the product code dialog over the fetched codes, seeded with the typed text, after
        /// CheckAvailableProducts confirms there are codes to choose from.
        /// </summary>
        private void LookupProductCode(object filter)
        {
            if (!CheckAvailableProducts())
            {
                return;
            }

            Dictionary<string, object> parms = new Dictionary<string, object>
                                                    {
                                                        {"ProductCodes", m_ViewObject.AvailableProductCodes},
                                                        {"LookupText", filter?.ToString() ?? string.Empty}
                                                    };

            var result = m_LookupDialogService.Lookup(@"presenter://productCodeLookupPresenter", parms) as IStockItemProductCode;
            // A null result clears the product code. Setting StockItemProductCode to null then
            // reaches FetchStockItemData, which empties the grid.
            m_ViewObject.ProductCode = result?.Code ?? string.Empty;
            m_ViewObject.StockItemProductCode = result;
        }

        /// <summary>
        /// Returns true when product codes are loaded. Otherwise it alerts with an explanation
        /// chosen by what is missing (both depositor and site, either one, or neither, meaning no
        /// codes exist) and returns false.
        /// </summary>
        private bool CheckAvailableProducts()
        {
            if (m_ViewObject.AvailableProductCodes != null && m_ViewObject.AvailableProductCodes.Any())
            {
                return true;
            }

            string explanation;
            if (m_ViewObject.Depositor == null && m_ViewObject.SelectedSite == null)
            {
                explanation = Resources.DepositorAndSiteRequiredForProductCodesExplanation;
            }
            else if (m_ViewObject.Depositor == null)
            {
                explanation = Resources.DepositorRequiredForProductCodesExplanation;
            }
            else if (m_ViewObject.SelectedSite == null)
            {
                explanation = Resources.SiteRequiredForProductCodesExplanation;
            }
            else
            {
                explanation = Resources.NoProductCodesAvailableExplanation;
            }

            m_MessageBoxService.Alert(Resources.LookupProductCodesCaption, Resources.NoProductCodesAvailableMessage, explanation);
            return false;
        }

        /// <summary>
        /// Creates the removals in two validation passes: the view's own check, then the view
        /// object's rules shown through CheckAndNotify. Only after both pass is the removal
        /// metadata built and sent.
        /// </summary>
        private void CreateRemovalsCommandHandler(object obj)
        {
            if (!View.Validate())
            {
                return;
            }

            var provider = new CreateRemovalMetaDataImpl(m_DomainEntitiesProvider);
            var validationResults = m_ViewObject.Validate();
            if (!m_ValidationDialogService.CheckAndNotify(validationResults.ToList()))
            {
                return;
            }
            var createRemovals = provider.CreateRemovalsMetaData(m_ViewObject);
            try
            {
                this.CustomsWarehousingServiceClient.CreateStockRemovals(createRemovals);
                // The form is reset only after a successful call; on a service fault the entries
                // stay for the user to correct.
                this.ResetForm();
            }
            catch (System.ServiceModel.FaultException<StockItemRemovalQuantityExceededFaultException> stockItemRemovalQuantityExceededFaultException)
            {
                // The service's quantity-exceeded fault is shown as one error: its reason followed
                // by the stock lot number.
                m_ValidationDialogService.CheckAndNotify(
                                new List<IFailedValidationResult>()
                                    {
                                        new FailedValidationResult()
                                            {
                                                ErrorMessage = string.Format("{0} {1}",
                                                                             stockItemRemovalQuantityExceededFaultException.Reason,
                                                                             stockItemRemovalQuantityExceededFaultException
                                                                                         .Detail.StockLotNumber),
                                                ErrorType = FailedValidationType.Error
                                            }
                                    }
                            );
            }
            catch (System.ServiceModel.FaultException<StockRemovalValidationFault> stockRemovalValidationFault)
            {
                // Each message in the service's validation fault becomes a separate error entry.
                var failedValidationResults = stockRemovalValidationFault.Detail.ValidationErrors.Select(
                    validationError => new FailedValidationResult
                                           {
                                               ErrorMessage = validationError,
                                               ErrorType = FailedValidationType.Error
                                           });
                m_ValidationDialogService.CheckAndNotify(failedValidationResults.Cast<IFailedValidationResult>().ToList());
            }
            catch (Exception)
            {
                // Other failures are alerted to the user and rethrown to the caller.
                m_MessageBoxService.Alert(Resources.RemoveStockCaption, "Unexpected error", "Unexpected error occurred whilst trying to create stock removals by product code. Please check log for further details");
                throw;
            }
        }

        /// <summary>
        /// Reruns the initial data load.
        /// </summary>
        private void RetryFetchInitialDataCommandHandler(object obj)
        {
            this.FetchInitialDataAsync();
        }

        private void RetryFetchStockItemsDataCommandHandler(object obj)
        {
            // Reruns the stock item fetch with the current depositor, site and product code.
            FetchStockItemsAsync();
        }

        private void RetryFetchProductsCommandHandler(object obj)
        {
            // Reruns the product code fetch with the current depositor and site.
            FetchProductsAsync();
        }
        #endregion

        /// <summary>
        /// Carries the initial data from the background work to its completion handler.
        /// WarehouseSites is created in the constructor and has no setter, so the work can append
        /// to it directly.
        /// </summary>
        private class InitialDataGatherer
        {
            public ICountryLookup DefaultCountryLookup { get; set; }
            public IList<ICpcCodeLookup> CpcCodes { get; set; }
            public List<IWarehouseSiteLookup> WarehouseSites { get; }

            public InitialDataGatherer()
            {
                WarehouseSites = new List<IWarehouseSiteLookup>();
            }
        }
    }
}
