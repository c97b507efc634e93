/*
 * Drives a dialog that records one removal of goods from a single customs-warehouse stock item,
 * either as a new removal or by reopening a saved one. CreateEntity builds the removal from a
 * stock lot number and fills in the customer and CPC defaults. OpenEntity fetches a saved removal
 * on a background worker and decides how much of it may be edited. Both paths end in Setup, which
 * loads the view object, sets up the lookup managers and starts listening for CPC code and
 * quantity changes. Accept validates, then creates or updates the removal through the service and
 * keeps the result for GetDialogOutput.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval
{
    public partial class RemoveFromSingleStockItemPresenter : IRemoveFromSingleStockItemPresenter
    {
        /// <summary>
        /// Shared by all instances and named after the declaring type, so log entries are grouped
        /// under this presenter.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IRemoveFromSingleStockItemView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IValidationDialogService m_ValidationDialogService;
        /// <summary>
        /// Left null until first use; the DeclarationServiceClient, CustomsWarehousingServiceClient
        /// and CrmServiceClient properties create each client once and cache it in these fields.
        /// </summary>
        private ICustomsWarehousingServiceClient m_CustomsWarehouseServiceClient;
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly RemoveFromSingleStockItemViewObject m_ViewObject;
        private readonly SequoiaEntityAccountLookupManager m_CustomerAccountManager;
        private readonly SequoiaEntityCountryLookupManager m_DestinationCountryManager;
        private readonly SequoiaEntityCurrencyLookupManager m_SalesInWarehouseValueCurrencyManager;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Set only after a successful create or update in AcceptCommandHandler; GetDialogOutput
        /// returns it, so it stays null if the dialog is cancelled or saving fails.
        /// </summary>
        private object m_ReturnValue;
        /// <summary>
        /// The removal being edited, built by MakeStockRemoval or loaded in
        /// RefetchDataCommandHandler; most handlers below dereference it, so Setup must not run
        /// until it is set.
        /// </summary>
        private IStockRemoval m_StockRemoval;
        /// <summary>
        /// True only after OpenEntity; AcceptCommandHandler uses it to choose UpdateStockRemoval
        /// over CreateStockRemoval.
        /// </summary>
        private bool m_Updating;
        private IEntityIdentifier m_RemovalIdentifier;
        /// <summary>
        /// Kept so HostClosed can detach from the deletion event; without this the aggregator would
        /// keep calling a closed presenter.
        /// </summary>
        private SubscriptionToken m_DeleteRemovalSubscription;
        private ICrmServiceClient m_CrmServiceClient;

        public System.ComponentModel.INotifyPropertyChanged ViewObject
        {
            get { return m_ViewObject; }
        }

        public object View
        {
            get { return m_View; }
        }

        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand RealAcceptCommand { get; set; }
        public ICommand LookupCustomerCommand { get; set; }
        public ICommand LookupDestinationCountryCommand { get; set; }
        public ICommand LookupSalesInWarehouseCurrencyCommand { get; set; }
        public ICommand RetryCommand { get; private set; }

        private IDeclarationServiceClient DeclarationServiceClient
        {
            // A client is asked from the factory on first access and reused after that, so a
            // dialog that never saves or looks up declaration data never creates one.
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        private ICustomsWarehousingServiceClient CustomsWarehousingServiceClient
        {
            get { return m_CustomsWarehouseServiceClient ?? (m_CustomsWarehouseServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>()); }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        // Ctor
        public RemoveFromSingleStockItemPresenter(IRemoveFromSingleStockItemView view, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService sequoiaEntityLookupService, IServiceClientFactory serviceClientFactory, IDelegateCommandFactory delegateCommandFactory, IValidationDialogService validationDialogService, ILookupDialogService lookupDialogService, IEventAggregator eventAggregator, IMessageBoxService messageBoxService)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_ValidationDialogService = validationDialogService;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;

            // The view object wraps the removal for binding; Setup loads it later, so it is empty
            // until CreateEntity or the background load has finished.
            m_ViewObject = new RemoveFromSingleStockItemViewObject(m_DomainEntitiesProvider, m_SequoiaEntityLookupService);

            m_CustomerAccountManager = new SequoiaEntityAccountLookupManager(lookupDialogService, m_SequoiaEntityLookupService);
            m_DestinationCountryManager = new SequoiaEntityCountryLookupManager(lookupDialogService, m_SequoiaEntityLookupService);
            m_SalesInWarehouseValueCurrencyManager = new SequoiaEntityCurrencyLookupManager(lookupDialogService, m_SequoiaEntityLookupService);

            // Event subscription and command creation happen before SetPresenter, so the view sees
            // a fully wired presenter when it binds.
            BindToEvents();
            CreateCommands(delegateCommandFactory);

            m_View.SetPresenter(this);
        }

        #region events

        private void BindToEvents()
        {
            // Receives every ObjectDeletedEvent of entity identifiers, not only stock removals;
            // DeleteStockRemovalHandler filters by Id.
            m_DeleteRemovalSubscription = m_EventAggregator.GetEvent<ObjectDeletedEvent<IEntityIdentifier>>().Subscribe(DeleteStockRemovalHandler);
        }

        private void DeleteStockRemovalHandler(IEntityIdentifier entityIdentifier)
        {
            // Only the removal shown here matters, for example when the same record is deleted
            // from another screen; for any other Id the event is ignored.
            if (m_ViewObject.WrappedEntity.Id.Equals(entityIdentifier.Id))
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        #endregion

        public object GetDialogOutput()
        {
            return m_ReturnValue;
        }

        /// <summary>
        /// MakeStockRemoval calls the service synchronously, so the caller waits until the stock
        /// item is fetched and the defaults are set.
        /// </summary>
        public void CreateEntity(string stockLotNumber)
        {
            MakeStockRemoval(stockLotNumber);
            Setup();
        }

        public void OpenEntity(IEntityIdentifier removalIdentifier)
        {
            // Both fields must be set before RetryCommand runs: the background load reads
            // m_RemovalIdentifier, and Accept later reads m_Updating.
            m_Updating = true;
            m_RemovalIdentifier = removalIdentifier;
            RetryCommand.Execute(null);
        }

        private void RefetchDataCommandHandler(object obj)
        {
            // Busy is set on the calling thread before the worker starts; the completion handler
            // clears it only on success, so a failed load leaves the error panel showing.
            m_View.IsBusy = true;

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker((sender, args) =>
            {
                // Only the service call runs on the worker thread; all view updates happen in the
                // completion delegate.
                args.Result = CustomsWarehousingServiceClient.GetStockRemoval(m_RemovalIdentifier);
            }, (sender, args) =>
            {
                // A thrown error and a null result are handled the same way: the error details go
                // to the view and setup is skipped, so m_StockRemoval keeps whatever value it had
                // before.
                if (args.Error != null || args.Result == null)
                {
                    m_View.ErrorCode = "7155699";
                    m_View.ActivityName = "Open Stock Removal";
                    m_View.ErrorMessage = "Unable to re-open the removal record";
                    m_View.RetryText = "Retry";
                    m_View.IsError = true;
                    return;
                }

                var stockItem = (IStockRecordItem)args.Result;
                // The service returns the owning stock item, and the removal to edit is taken as
                // the first entry of its StockRemovals.
                m_StockRemoval = stockItem.StockRemovals.First();

                Setup();

                // Import CPC codes further restrict editing by state; an unknown code counts as
                // not import.
                var cpcCodeLookup = m_SequoiaEntityLookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", EscapeQueryValue(m_StockRemoval.CpcCode));

                if (cpcCodeLookup != null && cpcCodeLookup.IsImport)
                {
                    // When the CPC code is import and the removal's state is one of these three
                    // fixed ids, the removal becomes read-only. Every other case, including any
                    // non-import code, is left partially editable.
                    if (m_StockRemoval.State.Id == new Guid("AC95A95C-67E3-422C-A262-C0F0C316BC22")
                        || m_StockRemoval.State.Id == new Guid("4afe3fc5-8270-4a5e-9ca1-a46600becaa2")
                        || m_StockRemoval.State.Id == new Guid("7541d65c-acfa-4725-ae6c-a46600bee81d"))
                    {
                        m_ViewObject.ViewState = RemoveFromSingleStockItemViewState.NotEditable;
                    }
                    else
                    {
                        m_ViewObject.ViewState = RemoveFromSingleStockItemViewState.PartiallyEditable;
                    }
                }
                else
                {
                    m_ViewObject.ViewState = RemoveFromSingleStockItemViewState.PartiallyEditable;
                }

                m_View.IsBusy = false;
            });

            backgroundWorker.RunWorkerAsync();
        }

        private void Setup()
        {
            // The order matters: the view object is loaded first, then the destination field is
            // made editable, and only then do the lookup and CPC rules apply, which may lock it
            // again.
            m_ViewObject.Setup(m_StockRemoval);
            m_ViewObject.DestinationCountryEditable = true;
            m_View.ToggleDutyPaidControls(m_ViewObject.IsDutyPaid);
            SetupAccountLookups();
            SetupCountryLookups();
            m_SalesInWarehouseValueCurrencyManager.Setup(m_ViewObject, Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.WarehouseValueCurrency), Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.WarehouseValueCurrencyDisplay), Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.WarehouseValueCurrencyId));

            // A stored destination set by SetupCountryLookups is then overridden by the CPC rules,
            // so for an import code that needs no country the display becomes "GB" whatever was
            // saved.
            if (!string.IsNullOrEmpty(m_ViewObject.CpcCode) && m_ViewObject.CpcCode.Length == 7)
            {
                SetDestinationCountryFromCpc(m_ViewObject.CpcCode);
            }

            // Removing the handler before adding it keeps a single subscription when Setup runs
            // more than once, for instance after a retried load; otherwise each change would be
            // handled twice.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // Runs the CPC handling once by hand, because values loaded by Setup may not raise
            // PropertyChanged and the export fields must still match the current code.
            OnCpcCodeChanged();
        }

        public void HostClosed()
        {
            // Detaching both handlers lets the closed view and presenter be released, and stops a
            // later deletion event from trying to close the view.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            // Unsubscribe from events
            if (m_DeleteRemovalSubscription != null && m_EventAggregator != null)
                m_EventAggregator.GetEvent<ObjectDeletedEvent<IEntityIdentifier>>().Unsubscribe(m_DeleteRemovalSubscription);
        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only CpcCode and Quantity trigger work here; every other property change is ignored.
            if ((e.PropertyName == Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.CpcCode)))
            {
                OnCpcCodeChanged();
            }

            if ((e.PropertyName == Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.Quantity)))
            {
                OnQuantityChanged();
            }
        }

        /// <summary>
        /// Each calculation runs on the domain entity and its result is copied back, so the entity
        /// stays the single source for mass and value while the view object only displays them.
        /// </summary>
        private void OnQuantityChanged()
        {
            m_StockRemoval.CalculateGrossMassForQuantityBeingRemoved();
            m_ViewObject.GrossMass = m_StockRemoval.GrossMass;

            m_StockRemoval.CalculateNetMassForQuantityBeingRemoved();
            m_ViewObject.NetMass = m_StockRemoval.NetMass;

            m_StockRemoval.CalculateValueForQuantityBeingRemoved();
            m_ViewObject.Value = m_StockRemoval.Value;
        }

        private void OnCpcCodeChanged()
        {
            var isExport = false;

            // Only a seven-character code is treated as complete. For example, typing "400" (three
            // characters) takes the else branch: the destination display is cleared, IsExport
            // becomes false and the export reference fields are emptied.
            if (!string.IsNullOrEmpty(m_ViewObject.CpcCode) && m_ViewObject.CpcCode.Length == 7)
            {
                SetDestinationCountryFromCpc(m_ViewObject.CpcCode);

                var cpcCode = m_SequoiaEntityLookupService.GetSingleLookup<ICpcCodeLookup>("([Code] = '{0}')", EscapeQueryValue(m_ViewObject.CpcCode));
                // An unknown seven-character code counts as not export, the same as a short one.
                isExport = cpcCode != null && cpcCode.IsExport;
            }
            else
            {
                SetDestinationCountryFromCpc(string.Empty);
                m_ViewObject.DestinationCountryDisplay = string.Empty;
            }

            // IsExport is written only when it changes, so setting the same value twice does not
            // cause a second update.
            if (m_ViewObject.IsExport != isExport)
            {
                m_ViewObject.IsExport = isExport;
            }

            // Movement reference, EPU, entry number and entry date apply only to export codes, so
            // they are cleared as soon as the code stops being export, even if the user had filled
            // them in.
            if (!isExport)
            {
                m_ViewObject.MovementReferenceNumber = null;
                m_ViewObject.Epu = null;
                m_ViewObject.EntryNumber = null;
                m_ViewObject.EntryDate = null;
            }
        }

        private void SetDestinationCountryFromCpc(string cpcCode)
        {
            var isEnabled = true;

            // The code is escaped before it goes into the query text; when no row matches,
            // cpcCodeEntity is null and the field stays editable with its display left as it was.
            var cpcCodeEntity = m_SequoiaEntityLookupService.Lookup(typeof(ICpcCodeLookup), new SequoiaQuery(string.Format("([Code] = '{0}')", EscapeQueryValue(cpcCode)))).OfType<ICpcCodeLookup>().FirstOrDefault();
            if (cpcCodeEntity != null)
            {
                // An import code that needs no out-of-warehouse country locks the field to "GB".
                // Any other matched code unlocks it, and a leftover "GB" is cleared so the user
                // must choose a country again.
                if (!cpcCodeEntity.RequiresOutOfWarehouseCountryCode
                    && cpcCodeEntity.IsImport)
                {
                    isEnabled = false;
                    m_ViewObject.DestinationCountryDisplay = "GB";
                }
                else if (m_ViewObject.DestinationCountryDisplay == "GB")
                {
                    m_ViewObject.DestinationCountryDisplay = string.Empty;
                }
            }

            m_ViewObject.DestinationCountryEditable = isEnabled;
        }

        private void SetupCountryLookups()
        {
            m_DestinationCountryManager.Setup(m_ViewObject, Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.Destination), Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.DestinationCountryDisplay), Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.DestinationCountryId));
            // After the manager binds the three properties, the display shows the ISO code of an
            // already chosen destination; with no destination or no ISO code the display is left
            // alone.
            if (m_ViewObject.Destination != null && m_ViewObject.Destination.IsoCode != null)
            {
                m_ViewObject.DestinationCountryDisplay = m_ViewObject.Destination.IsoCode;
            }
        }

        private void SetupAccountLookups()
        {
            // A saved customer is matched again by short code against the current accounts before
            // it is shown.
            if (m_ViewObject.Customer != null && !string.IsNullOrEmpty(m_ViewObject.Customer.ShortCode))
            {
                var removalCustomerEntity = m_SequoiaEntityLookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery(string.Format("([ShortCode] = '{0}')", EscapeQueryValue(m_ViewObject.Customer.ShortCode)))).Cast<IAccountLookup>().FirstOrDefault();
                // With no matching account the user is alerted and the method returns early, so
                // the customer lookup manager is not set up for this dialog.
                if (removalCustomerEntity == null)
                {
                    m_MessageBoxService.Alert(Resources.RemoveFromSingleStockItemPresenterRemovalCustomerDeactivatedCaption, Resources.RemoveFromSingleStockItemPresenterRemovalCustomerDeactivatedInstruction, Resources.RemoveFromSingleStockItemPresenterRemovalCustomerDeactivatedMessage);
                    return;
                }

                m_ViewObject.RemovalCustomerAccount = removalCustomerEntity;
                // The display combines the name and short code, for example name "Northfield Ltd"
                // with short code "NF01" gives "Northfield Ltd [NF01]".
                m_ViewObject.RemovalCustomerDisplay = string.Format("{0} [{1}]", removalCustomerEntity.Name, removalCustomerEntity.ShortCode);
            }

            m_CustomerAccountManager.Setup(m_ViewObject, Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.RemovalCustomerAccount), Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.RemovalCustomerDisplay), Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.RemovalCustomerId));
        }

        private void MakeStockRemoval(string stockLotNumber)
        {
            // The stock item is fetched synchronously; any service failure is passed on to the
            // caller of CreateEntity.
            var stockItem = CustomsWarehousingServiceClient.GetStockItem(stockLotNumber);
            m_StockRemoval = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRemoval>();
            m_StockRemoval.StockItem = stockItem;
            // Duty paid is copied before the customer defaults are applied, so the removal starts
            // with the item's status.
            m_StockRemoval.DutyPaid = stockItem.DutyPaid; // default duty paid to that of the item

            SetCustomerBasedOnDefaults(stockItem);

            m_StockRemoval.DateOfRemoval = DateTime.Now;
            // The removal defaults to everything still in stock: if QuantityRemaining is 40,
            // Quantity is 40, and gross mass, net mass and value are then calculated for those 40
            // units.
            m_StockRemoval.Quantity = stockItem.QuantityRemaining;
            m_StockRemoval.CalculateGrossMassForQuantityBeingRemoved();
            m_StockRemoval.CalculateNetMassForQuantityBeingRemoved();
            m_StockRemoval.CalculateValueForQuantityBeingRemoved();
        }

        private void SetCustomerBasedOnDefaults(IStockRecordItem stockItem)
        {
            // With no owner or no owner short code no party is created, so m_StockRemoval.Customer
            // stays as the factory left it.
            if (string.IsNullOrEmpty(stockItem.Owner?.ShortCode))
            {
                Logger.Debug("Stock item owner is not set, cannot default the removal party.");
                return;
            }
            
            var query = string.Format("([ShortCode] = '{0}')", EscapeQueryValue(stockItem.Owner.ShortCode));
            // The owner must still match an account by short code; the declaration defaults are
            // looked up for that account's Id.
            var customer = m_SequoiaEntityLookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery(query)).Cast<IAccountLookup>().ToList();

            if (!customer.Any())
            {
                Logger.Debug(m => m.Message($"No account with shortcode [{stockItem.Owner.ShortCode}] found, cannot default the removal party."));
                return;
            }
            // When several accounts share the short code, the first one returned is used.
            var customerAccount = customer.First();
            var declarationDefaultData = DeclarationServiceClient.GetDeclarationDefaultData(customerAccount.Id, m_DomainEntitiesProvider);
            // A new party is always created here, whether the data then comes from the default
            // removal customer or from the stock owner.
            m_StockRemoval.Customer = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();


            // A default removal customer set for the owner's account takes priority; otherwise the
            // owner's own details are copied.
            if (declarationDefaultData != null && declarationDefaultData.DefaultRemovalCustomerId.HasValue)
            {
                var crmAccount = CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declarationDefaultData.DefaultRemovalCustomerId.Value));

                MapRemovalCustomerFromDefaultRemovalCustomerAccount(crmAccount);
            }
            else
            {
                Logger.Debug(m => m.Message($"Account with shortcode {stockItem.Owner.ShortCode} is valid"));
                // InjectFrom copies the owner's properties that match by name onto the party, and
                // AccountId then points at the account matched above.
                m_StockRemoval.Customer.InjectFrom(stockItem.Owner);
                m_StockRemoval.Customer.AccountId = customerAccount.Id;
            }
            // A default ISW CPC code is applied whichever customer branch ran, and only when it is
            // not empty; the null-conditional also covers missing default data.
            if (!string.IsNullOrEmpty(declarationDefaultData?.DefaultIswCpcCode))
            {
                m_StockRemoval.CpcCode = declarationDefaultData.DefaultIswCpcCode;
            }
            // The party's Id is reset last so it does not keep an Id copied from the owner by
            // InjectFrom.
            m_StockRemoval.Customer.Id = Guid.Empty;
        }

        private void MapRemovalCustomerFromDefaultRemovalCustomerAccount(IAccount defaultRemovalCustomerAccount)
        {
            Logger.Debug(m=>m.Message("Setting the Removal Customer to the Stock Owner's Default Removal Customer"));
            {
                m_StockRemoval.Customer.AccountId = defaultRemovalCustomerAccount.Id;
                m_StockRemoval.Customer.ShortCode = defaultRemovalCustomerAccount.ShortCode;
                m_StockRemoval.Customer.Eori = defaultRemovalCustomerAccount.Eori;
                m_StockRemoval.Customer.Name = defaultRemovalCustomerAccount.Name;

                // Only the first address marked as primary is used; without one the party keeps
                // its name and identifiers but gets no address fields.
                var primaryAddress = defaultRemovalCustomerAccount.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
                if (primaryAddress != null)
                {
                    m_StockRemoval.Customer.Street = primaryAddress.Street1;
                    m_StockRemoval.Customer.City = primaryAddress.City;
                    m_StockRemoval.Customer.State = primaryAddress.State;
                    m_StockRemoval.Customer.PostCode = primaryAddress.PostCode;

                    if (!string.IsNullOrEmpty(primaryAddress.CountryCode))
                    {
                        // The country is looked up by the address's ISO code, with quotes escaped;
                        // an empty country code leaves Country unset.
                        m_StockRemoval.Customer.Country = m_SequoiaEntityLookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", EscapeQueryValue(primaryAddress.CountryCode)));
                    }
                }
            }
        }

        private void AcceptCommandHandler(object obj)
        {
            // The view's own checks run first and the domain validation runs only if they pass, so
            // the user sees one set of problems at a time.
            if (!m_View.Validate())
            {
                return;
            }

            if (!ValidateInput())
            {
                return;
            }

            if (m_Updating)
            {
                // An update returns nothing that is used here, so the edited entity itself becomes
                // the dialog output.
                CustomsWarehousingServiceClient.UpdateStockRemoval(m_StockRemoval);
                m_ReturnValue = m_StockRemoval;
            }
            else
            {
                try
                {
                    // A create uses the object returned by the service as the output, not the
                    // local entity.
                    m_ReturnValue = CustomsWarehousingServiceClient.CreateStockRemoval(m_StockRemoval);
                }
                catch (System.ServiceModel.FaultException<GrossMassIsMandatoryFault>)
                {
                    // A missing gross mass reported by the server is shown like any validation
                    // error and the dialog stays open, so AcceptCommand does not run.
                    m_ValidationDialogService.CheckAndNotify(new List<IFailedValidationResult>() { new FailedValidationResult { ErrorMessage = Resources.RemoveFromSingleStockItemPresenterCreateStockRemovalGrossMassMandatoryErrorMessage, ErrorType = FailedValidationType.Error } });
                    return;
                }
                catch (Exception ex)
                {
                    Logger.Error(m => m.Message("An unexpected exception occured when Creating Stock Removal").Exception(ex));
                    // Any other failure is logged and thrown again, so m_ReturnValue stays unset
                    // and AcceptCommand does not run.
                    throw;
                }
            }

            // AcceptCommand runs only after a successful save, once m_ReturnValue has been set.
            AcceptCommand.Execute(null);
        }

        private bool ValidateInput()
        {
            // Commit-level rules are checked up to error level, and each failure is turned into an
            // error-type result.
            var validationResults = m_ViewObject.Validate(new ValidationContext() { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit }, m_View);
            var convertedResults = validationResults.Select(validationError => new FailedValidationResult { ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Error }).Cast<IFailedValidationResult>().ToList();
            // Checks added by CustomUiValidation go into the same list, so the user sees all
            // problems in one dialog.
            CustomUiValidation(convertedResults);
            // The result of CheckAndNotify decides whether saving goes ahead; AcceptCommandHandler
            // stops when it returns false.
            return m_ValidationDialogService.CheckAndNotify(convertedResults);
        }

        private void CustomUiValidation(IList<IFailedValidationResult> validationResults)
        {
            // This check reads the code from the entity, not from the view object, and adds
            // nothing for a missing or incomplete code.
            if (string.IsNullOrEmpty(m_StockRemoval.CpcCode) || m_StockRemoval.CpcCode.Length != 7)
            {
                return;
            }

            var cpcCodeEntity =
                m_SequoiaEntityLookupService.Lookup(typeof(ICpcCodeLookup), new SequoiaQuery(string.Format("[Code] = '{0}'", EscapeQueryValue(m_StockRemoval.CpcCode)))).Cast<ICpcCodeLookup>().
                    FirstOrDefault();

            // A code with no match, and a code that exists but is not out-of-warehouse, each add
            // an error under the same rule name.
            if (cpcCodeEntity == null)
            {
                validationResults.Add(new FailedValidationResult { ErrorMessage = Resources.StockRemovalCpcCodeInvalidErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "CpcCodeInvalidRule" });
            }
            else if (!cpcCodeEntity.IsOutOfWarehouse)
            {
                validationResults.Add(new FailedValidationResult { ErrorMessage = Resources.StockRemovalCpcCodeNotOutOfWarehouseErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "CpcCodeInvalidRule" });
            }
        }

        private static string EscapeQueryValue(string value)
        {
            // Single quotes are doubled so the value stays inside the quoted query literal, for
            // example O'Brien becomes O''Brien; null is passed through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
