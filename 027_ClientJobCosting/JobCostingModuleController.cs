using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.ConsolidatedSalesInvoiceCreation;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.JobCosting.FindProfitAndLossReportEditor;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingControl;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor;
using CYRETIX.Sequoia.Client.JobCosting.OutstandingAccrualsList;
using CYRETIX.Sequoia.Client.JobCosting.OutstandingSalesList;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceCreation;
using CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor;
using CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceList;
using CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceAwaitingActionList;
using CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor;
using CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceList;
using CYRETIX.Sequoia.Client.JobCosting.TransferBatch;
using CYRETIX.Sequoia.Client.JobCosting.TransferBatchList;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting
{
    /// <summary>
    /// Implements IDisposable only to release the subscriptions made in the constructor; Dispose
    /// touches nothing else.
    /// </summary>
    public class JobCostingModuleController : IDisposable
    {
        /// <summary>
        /// One logger shared by all instances; GetCurrentMethod().DeclaringType inside a static
        /// field initializer resolves to this class, so log entries are tagged with it.
        /// </summary>
        private static readonly ILoggingService Logger  = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set on the first Dispose call so later calls return without unsubscribing a second time.
        /// </summary>
        private bool m_Disposed;
        /// <summary>
        /// The container is used as a service locator throughout: presenters, service clients and
        /// the shell view are resolved on demand inside each handler rather than held in fields.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegionManager m_RegionManager;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISubscriptionService m_SubscriptionService;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IModalDialogService m_ModalDialogService;

        /// <summary>
        /// Tokens returned by the event aggregator's Subscribe calls in
        /// BindToEventAggregatorEvents; UnsubscribeEventAggregatorEvents hands each non-null one
        /// back to the same event type on Dispose.
        /// </summary>
        private SubscriptionToken m_DeactivateChargeCodeSubscriptionToken;
        private SubscriptionToken m_DeactivateExchangeRateSubscriptionToken;
        private SubscriptionToken m_DeactivatePaymentTermsSubscriptionToken;
        private SubscriptionToken m_DeactivateVatCodeSubscriptionToken;
        private SubscriptionToken m_OpenJobCostingSubscriptionToken;
        private SubscriptionToken m_CreateNewSalesInvoiceSubscriptionToken;


        /// <summary>
        /// Tokens for named server messages; each pairs one message name from
        /// Constants.SubscriptionMessageNames with one handler and is passed to
        /// m_SubscriptionService.Unsubscribe on Dispose.
        /// </summary>
        private SubscriptionServiceToken m_SalesInvoiceGeneratedSubscriptionToken;
        private SubscriptionServiceToken m_SalesInvoiceSavedSubscriptionToken;
        private SubscriptionServiceToken m_PurchaseInvoiceSavedSubscriptionToken;
        private SubscriptionServiceToken m_CrmJobCostingDefaultsUpdatedSubscriptionToken;
        private SubscriptionServiceToken m_ChargeCodeUpdatedSubscriptionToken;
        private SubscriptionServiceToken m_VatCodeUpdatedSubscriptionToken;
        private SubscriptionServiceToken m_ChargeLinesSavedSubscriptionToken;
        private SubscriptionServiceToken m_MultipleChargeLinesSavedSubscriptionToken;


        private SubscriptionToken m_CreateNewSupplierPurchaseInvoiceSubscriptionToken;
        private SubscriptionToken m_PurchaseInvoiceCreatedSubscriptionToken;
        private SubscriptionToken m_OpenSalesInvoiceSubscriptionToken;
        private SubscriptionToken m_AmendSalesInvoiceSubscriptionToken;
        private SubscriptionToken m_OpenSupplierPurchaseInvoiceSubscriptionToken;
        private SubscriptionToken m_CreateTransferBatchSubscriptionToken;
        private SubscriptionToken m_OpenConsolidatedSalesInvoiceSubscriptionToken;
        private SubscriptionToken m_AmendConsolidatedSalesInvoiceSubscriptionToken;
        private SubscriptionToken m_CreateConsolidatedInvoiceSubscriptionToken;

        #region Properties

        /// <summary>
        /// Commands that show the static data lists for charge codes, exchange rates, payment terms
        /// and VAT codes; every execution adds a new list view to the child forms region.
        /// </summary>
        public ICommand ShowChargeCodesList { get; set; }
        public ICommand ShowExchangeRateList { get; set; }
        public ICommand ShowPaymentTermsList { get; set; }
        public ICommand ShowVatCodesList { get; set; }

        /// <summary>
        /// Bound to a list selection; it opens the job costing editor only when exactly one job
        /// item is selected.
        /// </summary>
        public ICommand OpenJobCostingCommand { get; set; }
        /// <summary>
        /// Bound to navigation folder nodes; the node's ViewUri picks which main page list is
        /// shown. Unlike the other commands, this one can only be set inside the class.
        /// </summary>
        public ICommand ActivateMainPageCommand { get; private set; }

        public ICommand CreateSupplierPurchaseInvoiceCommand { get; set; }
        public ICommand OpenJobCostingControlCommand { get; set; }

        /// <summary>
        /// Its parameter is the account lookup the consolidated invoice creation dialog starts
        /// from.
        /// </summary>
        public ICommand CreateConsolidatedInvoiceCommand { get; set; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="JobCostingModuleController" /> class.
        /// </summary>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        /// <param name="unityContainer">The unity container.</param>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="subscriptionService"></param>
        /// <param name="xmlSerialization"></param>
        /// <param name="serviceClientFactory"></param>
        /// <param name="validationDialogService"></param>
        /// <param name="authorisationService"></param>
        /// <param name="modalDialogService"></param>
        public JobCostingModuleController(IDelegateCommandFactory delegateCommandFactory, IUnityContainer unityContainer,
            IRegionManager regionManager, IEventAggregator eventAggregator, IMessageBoxService messageBoxService,
            IDomainEntitiesProvider domainEntitiesProvider, ISubscriptionService subscriptionService, 
            IXmlSerialization xmlSerialization, IServiceClientFactory serviceClientFactory, 
            IValidationDialogService validationDialogService, IAuthorisationService authorisationService
            , IModalDialogService modalDialogService)
        {
            // Dependencies are stored before CreateCommands and BindToEvents run, because the
            // subscriptions made there can invoke handlers that read these fields.
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SubscriptionService = subscriptionService;
            m_XmlSerialization = xmlSerialization;
            m_ServiceClientFactory = serviceClientFactory;
            m_ValidationDialogService = validationDialogService;
            m_AuthorisationService = authorisationService;
            m_ModalDialogService = modalDialogService;

            // Commands and subscriptions do not depend on each other, but both must come after the
            // field assignments above.
            CreateCommands(delegateCommandFactory);
            BindToEvents();
        }

        /// <summary>
        /// All commands are created through the injected factory, so the factory is only needed
        /// here and is not kept in a field.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            ActivateMainPageCommand = delegateCommandFactory.CreateDelegateCommand<INavigationFolderNode>(ActivateMainPageHandler);

            ShowChargeCodesList = delegateCommandFactory.CreateDelegateCommand<object>(ShowChargeCodesListHandler);
            ShowExchangeRateList = delegateCommandFactory.CreateDelegateCommand<object>(ShowExchangeRateListHandler);
            ShowPaymentTermsList = delegateCommandFactory.CreateDelegateCommand<object>(ShowPaymentTermsListHandler);
            ShowVatCodesList = delegateCommandFactory.CreateDelegateCommand<object>(ShowVatCodesListHandler);
            OpenJobCostingCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenJobCostingCommandHandler);
            // Only this command is created with an action URI. It is the same URI that
            // CreateNewSupplierPurchaseInvoiceHandler checks with IsAuthorised before opening the
            // same dialog; the command handler itself makes no check.
            CreateSupplierPurchaseInvoiceCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateSupplierPurchaseInvoiceCommandHandler, "action://jobCosting/maintainSupplierPurchaseInvoice");
            OpenJobCostingControlCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenJobCostingControlCommandHandler);
            // Typed to IAccountLookup; both this command and CreateConsolidatedInvoiceEvent end in
            // CreateConsolidatedSalesInvoice.
            CreateConsolidatedInvoiceCommand = delegateCommandFactory.CreateDelegateCommand<IAccountLookup>(CreateConsolidatedSalesInvoiceCommandHandler);
        }

        /// <summary>
        /// Keeps one job costing control view in the child forms region under a fixed name. The
        /// first call resolves a presenter, adds its view and calls Open; later calls find the view
        /// by that name and only activate it. The command argument is ignored.
        /// </summary>
        private void OpenJobCostingControlCommandHandler(object obj)
        {
            var region = m_RegionManager.Regions["region://childForms"];

            const string viewName = "view//JobCostingControlView";
            var view = region.GetView(viewName) as IJobCostingControlView;

            if (view == null)
            {
                var presenter = m_UnityContainer.SafeResolve<IJobCostingControlPresenter>();
                // The view is added before Open is called on the presenter, unlike the editor
                // handlers, which load the presenter first and add its view afterwards.
                region.Add(presenter.View, viewName);
                presenter.Open();
                view = presenter.View;
            }

            region.Activate(view);
        }

        private void CreateSupplierPurchaseInvoiceCommandHandler(object obj)
        {
            CreateNewSupplierPurchaseInvoice();
        }

        private void ActivateMainPageHandler(INavigationFolderNode targetNode)
        {
            if (targetNode == null)
            {
                return;
            }

            switch(targetNode.ViewUri)
            { 
                case "presenter://supplierPurchaseInvoice":
                    DisplaySupplierPurchaseInvoiceView(targetNode.ViewUri, targetNode);
                    break;
                case "presenter://outstandingAccruals":
                    DisplayOutstandingAccrualsView(targetNode.ViewUri, targetNode);
                    break;
                case "presenter://outstandingSales":
                    DisplayOutstandingSalesView(targetNode.ViewUri, targetNode);
                    break;
                case "presenter://salesInvoices":
                    DisplaySalesInvoiceListView(targetNode.ViewUri, targetNode);
                    break;
                case "presenter://accountsDataTransferBatches":
                    DisplayAccountsDataTransferBatchListView(targetNode.ViewUri, targetNode);
                    break;
                case "presenter://salesInvoicesAwaitingAction":
                    DisplaySalesInvoiceAwaitingActionListView(targetNode.ViewUri, targetNode);
                    break;
                case "presenter://profitAndLoss":
                    // Only this case drops the node; the profit and loss presenter is initialised
                    // with captions instead.
                    DisplayProfitAndLossListView(targetNode.ViewUri);
                    break;
            }
        }

        /// <summary>
        /// Gated by the profit and loss report action; an unauthorised user gets no view and no
        /// message from this method.
        /// </summary>
        private void DisplayProfitAndLossListView(string viewName)
        {
            if(!m_AuthorisationService.IsAuthorised("action://jobCosting/accessProfitAndLossReport", null, false))
            {
                return;                
            }

            var region = m_RegionManager.Regions["region://mainPanel"];

            var description = Resources.ProfitAndLossReportCaption;

            var view = region.GetView(viewName) as IQuerySplitViewControl<IFindProfitAndLossReportPresenter>;
            // The presenter is resolved by the same name on every call, even when an existing view
            // is reused below; only the new-view branch uses it.
            var presenter = m_UnityContainer.Resolve<IFindProfitAndLossReportPresenter>(viewName);
            if (view == null)
            {
                region.Add(presenter.View, viewName);
                // The report caption is passed as both arguments of Initialise.
                presenter.Initialise(description, description);               
            }
            else
            {
                // An existing report view is only activated and is not initialised again, unlike
                // the other main page lists.
                region.Activate(view);
            }
        }

        /// <summary>
        /// Shows the sales invoices awaiting action list. The first visit resolves a named
        /// presenter, adds its view to the main panel and initialises it with the node. Later
        /// visits activate the existing view and call Initialise again, so the view reflects the
        /// node just clicked.
        /// </summary>
        private void DisplaySalesInvoiceAwaitingActionListView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];

            // The cast yields null both when no view has this name and when the view under it is
            // of another type; either way the new-view branch runs.
            var view = region.GetView(viewName) as ISplitViewControl<ISalesInvoiceAwaitingActionListMainPagePresenter>;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<ISalesInvoiceAwaitingActionListMainPagePresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Transfer batch list page. It follows the same pattern as the awaiting action list, so
        /// Initialise runs on every visit and not just the first.
        /// </summary>
        private void DisplayAccountsDataTransferBatchListView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];

            var view = region.GetView(viewName) as ISplitViewControl<ITransferBatchMainPagePresenter>;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<ITransferBatchMainPagePresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Sales invoice list page; a repeat visit re-initialises the existing presenter with the
        /// node instead of creating a second view.
        /// </summary>
        private void DisplaySalesInvoiceListView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];

            var view = region.GetView(viewName) as ISplitViewControl<ISalesInvoiceListMainPagePresenter>;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<ISalesInvoiceListMainPagePresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Supplier purchase invoice list page. Its ViewUri doubles as the view name and as the
        /// registration name of IPurchaseInvoiceMainPagePresenter.
        /// </summary>
        private void DisplaySupplierPurchaseInvoiceView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];

            var view = region.GetView(viewName) as ISplitViewControl<IPurchaseInvoiceMainPagePresenter>;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IPurchaseInvoiceMainPagePresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Outstanding accruals list page; the first visit creates and initialises the view, and
        /// later visits activate and re-initialise it.
        /// </summary>
        private void DisplayOutstandingAccrualsView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];

            var view = region.GetView(viewName) as ISplitViewControl<IOutstandingAccrualsMainPagePresenter>;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IOutstandingAccrualsMainPagePresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Outstanding sales list page, handled the same way as the other main panel lists.
        /// </summary>
        private void DisplayOutstandingSalesView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];

            var view = region.GetView(viewName) as ISplitViewControl<IOutstandingSalesMainPagePresenter>;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IOutstandingSalesMainPagePresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Event aggregator subscriptions are made before the server message subscriptions; the two
        /// sets are independent of each other.
        /// </summary>
        private void BindToEvents()
        {
            BindToEventAggregatorEvents();
            BindToSubscriptionServiceEvents();
        }

        /// <summary>
        /// Each token carries one message name. Handlers receive MessageReceivedEventArgs whose
        /// Content is a byte array for most messages and an XML string for the purchase invoice
        /// saved and sales invoice generated messages.
        /// </summary>
        private void BindToSubscriptionServiceEvents()
         {
            m_SalesInvoiceGeneratedSubscriptionToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.SalesInvoiceGeneratedMessageName);
            m_SubscriptionService.Subscribe(m_SalesInvoiceGeneratedSubscriptionToken, SalesInvoiceGeneratedHandler);

            m_SalesInvoiceSavedSubscriptionToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.SalesInvoiceSavedMessageName);
            m_SubscriptionService.Subscribe(m_SalesInvoiceSavedSubscriptionToken, SalesInvoiceSavedHandler);

            m_PurchaseInvoiceSavedSubscriptionToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.PurchaseInvoiceSavedMessageName);
            m_SubscriptionService.Subscribe(m_PurchaseInvoiceSavedSubscriptionToken, PurchaseInvoiceSavedEventHandler);

            m_CrmJobCostingDefaultsUpdatedSubscriptionToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.CrmJobCostingDefaultsUpdatedMessageName);
            m_SubscriptionService.Subscribe(m_CrmJobCostingDefaultsUpdatedSubscriptionToken, CrmJobCostingDefaultsUpdatedEventHandler);

            m_ChargeCodeUpdatedSubscriptionToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.ChargeCodeUpdatedMessageName);
            m_SubscriptionService.Subscribe(m_ChargeCodeUpdatedSubscriptionToken, ChargeCodeUpdatedEventHandler);

            m_VatCodeUpdatedSubscriptionToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.VatCodeUpdatedMessageName);
            m_SubscriptionService.Subscribe(m_VatCodeUpdatedSubscriptionToken, VatCodeUpdatedEventHandler);

            m_ChargeLinesSavedSubscriptionToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.ChargeLinesSavedMessageName);
            m_SubscriptionService.Subscribe(m_ChargeLinesSavedSubscriptionToken, ChargeLinesSavedHandler);

            m_MultipleChargeLinesSavedSubscriptionToken = new SubscriptionServiceToken(Constants.SubscriptionMessageNames.MultipleChargeLinesSavedMessageName);
            m_SubscriptionService.Subscribe(m_MultipleChargeLinesSavedSubscriptionToken, MultipleChargeLinesSavedHandler);

        }

        /// <summary>
        /// Unpacks a batch message and republishes each charge line separately, so subscribers of
        /// ChargeLinesSavedEvent see N events for N lines. Non-byte content, a null deserialisation
        /// result or a null ChargeLines list ends the handler without publishing.
        /// </summary>
        private void MultipleChargeLinesSavedHandler(object sender, MessageReceivedEventArgs e)
        {
            var content = e.Content as byte[];

            if (content == null)
            {
                return;
            }

            var serializableObject = content.BinaryDeserializeObject<MultipleChargeLinesSavedEvent>();

            if (serializableObject?.ChargeLines == null)
            {
                return;
            }

            // Each element goes through RepublishChargeLine, which also skips null elements.
            foreach (var chargeLine in serializableObject.ChargeLines)
            {
                RepublishChargeLine(chargeLine);
            }
        }

        /// <summary>
        /// Single-line counterpart of MultipleChargeLinesSavedHandler; a null deserialisation
        /// result is left to the null check in RepublishChargeLine.
        /// </summary>
        private void ChargeLinesSavedHandler(object sender, MessageReceivedEventArgs e)
        {
            var content = e.Content as byte[];
            
            if (content == null)
            {
                return;
            }

            var serializableObject = content.BinaryDeserializeObject<ChargeLinesSavedEventArgs>();
            
            RepublishChargeLine(serializableObject);
        }

        /// <summary>
        /// Converts the raw Ids of a server message into domain entity identifiers and publishes
        /// them as a ChargeLinesSavedEvent. The payload is built on the calling thread; only the
        /// Publish call is posted through the shell view's ISynchronizeInvoke.
        /// </summary>
        private void RepublishChargeLine(ChargeLinesSavedEventArgs chargeLinesSavedEvent)
        {
            if (chargeLinesSavedEvent == null)
            {
                return;
            }

            // UpdateChargeLineIds is projected with ToList, so the payload holds a materialised
            // list rather than a deferred query over the message object; three Ids give three
            // IChargeLine identifiers.
            var chargeLinesSavedEventPayload = new ChargeLinesSavedEventPayload()
            {
                JobCostingHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(chargeLinesSavedEvent.JobCostingHeaderId),
                UpdateChargeLinesIdentifiers = chargeLinesSavedEvent.UpdateChargeLineIds.Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<IChargeLine>(x)).ToList()
            };
            
                (m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke)
                    .SafeInvokeAsync(
                        x => { m_EventAggregator.GetEvent<ChargeLinesSavedEvent>().Publish(chargeLinesSavedEventPayload); 
                        });
        }

        /// <summary>
        /// The VAT code, charge code and CRM defaults messages differ only in the event type they
        /// are republished as.
        /// </summary>
        private void VatCodeUpdatedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            RepublishEventAggregatorEvent<VatCodeUpdatedEvent>(e);
        }

        private void ChargeCodeUpdatedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            RepublishEventAggregatorEvent<ChargeCodeUpdatedEvent>(e);
        }

        private void CrmJobCostingDefaultsUpdatedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            RepublishEventAggregatorEvent<CrmJobCostingDefaultsUpdatedEvent>(e);
        }

        /// <summary>
        /// Generic path for messages whose body is a binary-serialised EntityIdentifierDto. The
        /// bytes are deserialised on the receiving thread, while the mapping to a domain identifier
        /// and the Publish both run inside the delegate posted to the shell view. The constraint
        /// lets GetEvent&lt;TEvent&gt;() return an event whose Publish takes an IEntityIdentifier.
        /// </summary>
        private void RepublishEventAggregatorEvent<TEvent>(MessageReceivedEventArgs e) where TEvent : CompositeEvent<IEntityIdentifier>
        {
            var content = e.Content as byte[];

            if (content == null)
            {
                return;
            }

            // A null DTO ends the handler without publishing anything.
            var entityIdentifier = content.BinaryDeserializeObject<EntityIdentifierDto>();

            if (entityIdentifier == null)
            {
                return;
            }

            (m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke)
                .SafeInvokeAsync(
                    x => { m_EventAggregator.GetEvent<TEvent>().Publish(EntityIdentifierDtoMapper.ToDomain(entityIdentifier, m_DomainEntitiesProvider)); });

        
        }

        /// <summary>
        /// Each Subscribe returns a token kept in a field so Dispose can undo it.
        /// SupplierPurchaseInvoiceCreatedEvent and OpenPurchaseInvoiceEvent share one handler, so a
        /// newly created purchase invoice opens through the same editor path as an existing one.
        /// </summary>
        private void BindToEventAggregatorEvents()
        {
            m_DeactivateChargeCodeSubscriptionToken = m_EventAggregator.GetEvent<DeactivateChargeCodeEvent>().Subscribe(DeactivateChargeCodeHandler);
            m_DeactivateExchangeRateSubscriptionToken = m_EventAggregator.GetEvent<DeactivateExchangeRateEvent>().Subscribe(DeactivateExchangeRateHandler);
            m_DeactivatePaymentTermsSubscriptionToken = m_EventAggregator.GetEvent<DeactivatePaymentTermsEvent>().Subscribe(DeactivatePaymentTermsHandler);
            m_DeactivateVatCodeSubscriptionToken = m_EventAggregator.GetEvent<DeactivateVatCodeEvent>().Subscribe(DeactivateVatCodeHandler);

            m_OpenJobCostingSubscriptionToken = m_EventAggregator.GetEvent<OpenJobCostingEditorEvent>().Subscribe(OpenJobCostingHandler);
            m_CreateNewSalesInvoiceSubscriptionToken = m_EventAggregator.GetEvent<CreateNewSalesInvoiceEvent>().Subscribe(CreateNewSalesInvoiceHandler);
            m_OpenSalesInvoiceSubscriptionToken = m_EventAggregator.GetEvent<OpenSalesInvoiceEvent>().Subscribe(OpenSalesInvoiceHandler);
            m_AmendSalesInvoiceSubscriptionToken = m_EventAggregator.GetEvent<AmendSalesInvoiceEvent>().Subscribe(AmendSalesInvoiceHandler);

            m_PurchaseInvoiceCreatedSubscriptionToken = m_EventAggregator.GetEvent<SupplierPurchaseInvoiceCreatedEvent>().Subscribe(OpenPurchaseInvoiceEventHandler);
            m_OpenSupplierPurchaseInvoiceSubscriptionToken = m_EventAggregator.GetEvent<OpenPurchaseInvoiceEvent>().Subscribe(OpenPurchaseInvoiceEventHandler);
            m_CreateNewSupplierPurchaseInvoiceSubscriptionToken = m_EventAggregator.GetEvent<CreateNewSupplierPurchaseInvoiceEvent>().Subscribe(CreateNewSupplierPurchaseInvoiceHandler);

            m_CreateTransferBatchSubscriptionToken = m_EventAggregator.GetEvent<CreateTransferBatchEvent>().Subscribe(CreateTransferBatchEventHandler);

            m_CreateConsolidatedInvoiceSubscriptionToken = m_EventAggregator.GetEvent<CreateConsolidatedInvoiceEvent>().Subscribe(CreateConsolidatedInvoiceEventHandler);
        }

        /// <summary>
        /// Command route; it passes the account lookup straight through, as the event route below
        /// does.
        /// </summary>
        private void CreateConsolidatedSalesInvoiceCommandHandler(IAccountLookup accountLookup)
        {
            CreateConsolidatedSalesInvoice(accountLookup);
        }

        /// <summary>
        /// Event route for CreateConsolidatedInvoiceEvent, ending in the same method as the
        /// command.
        /// </summary>
        private void CreateConsolidatedInvoiceEventHandler(IAccountLookup accountLookup)
        {
            CreateConsolidatedSalesInvoice(accountLookup);
        }

        /// <summary>
        /// Shows the consolidated invoice creation dialog and, if it is confirmed, opens a new
        /// sales invoice editor built from the dialog's invoicee and date range. Nothing happens
        /// when the user lacks the create sales invoices action or closes the dialog with anything
        /// other than OK.
        /// </summary>
        private void CreateConsolidatedSalesInvoice(IAccountLookup accountLookup)
        {
                        
            if (!m_AuthorisationService.IsAuthorised(
                    "action://jobCosting/createSalesInvoices", null, false))
            {
                return;
            }

            var presenter = m_UnityContainer.Resolve<IConsolidatedSalesInvoiceCreationPresenter>();
            presenter.SetupPresenter(accountLookup);

            object dialogResult;
            var result = m_ModalDialogService.ShowDialog(presenter, out dialogResult);
            if (result != MessageDialogResult.OK)
            {
                return;
            }

            // dialogResult is read only after an OK result; the cast throws if the dialog returns
            // another type.
            var consolidatedSalesInvoiceCreationArgs = ((ConsolidatedSalesInvoiceCreationArgs)dialogResult);
            
            var viewName = String.Format("{0}_{1}", "view://salesInvoiceEditor", GuidComb.NewComb());

            var region = m_RegionManager.Regions["region://childForms"];
            var requestedPresenter = m_UnityContainer.Resolve<ISalesInvoiceEditorPresenter>();
            // The presenter builds the invoice before its view is added to the region.
            requestedPresenter.CreateConsolidatedSalesInvoice(consolidatedSalesInvoiceCreationArgs.InvoiceeLookup, consolidatedSalesInvoiceCreationArgs.DateFrom, consolidatedSalesInvoiceCreationArgs.DateTo);
            region.Add(requestedPresenter.View, viewName);
            var view = requestedPresenter.View;
            if (view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// Opens the single transfer-to-accounting-system editor, or only activates it if it
        /// already exists. Otherwise it first allocates a server cache key with a fixed identifier;
        /// if the server reports the key locked, the locking user is shown and nothing opens. It
        /// then validates the enterprise configuration, and only when both steps pass does it
        /// resolve a presenter, create the batch and add the view.
        /// </summary>
        private void CreateTransferBatchEventHandler(object obj)
        {
            // Formatting with "{0}" yields the literal name unchanged, so every call uses the same
            // view name.
            var viewName = string.Format("{0}", "view://transferToAccountingSystemEditor");
            var region = m_RegionManager.Regions["region://childForms"];

            //only one instance allowed, therefore activate if exists
            var view = region.GetView(viewName) as ITransferBatchView;
            if (view == null)
            {
                var jobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>();
                var jobCostingCacheLockingIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingCacheAllocation>(Constants.ModuleConstants.TransferBatchEditorCacheLockingId);

                // The key is allocated before the configuration is read, so the validation failure
                // path below expires it again.
                var allocationResult = jobCostingServiceClient.AllocateJobCostingCacheKey(jobCostingCacheLockingIdentifier);

                if (allocationResult.IsLocked)
                {
                    var lockingUserId = allocationResult.LockingUser;
                    IUserInformation lockedByUser = null;
                    // LockingUser is nullable; when it is null, or the user service returns no
                    // user, the message falls back to "Unknown User".
                    if (lockingUserId != null)
                    {
                        lockedByUser = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>().GetUserInformationById(lockingUserId.Value);
                    }

                    // A known user appears as the full name followed by the user name in square
                    // brackets.
                    var lockedBy = lockedByUser == null ? "Unknown User" : String.Format("{0} [{1}]", lockedByUser.FullName, lockedByUser.UserName);
                    PromptRecordLockedByThirdParty(lockedBy);

                    return;
                }

                var configuration = jobCostingServiceClient.GetEnterpriseConfiguration();
                var failedValidationResults = GetEnterpriseConfigurationValidationResults(configuration);
                // Any failed result blocks the transfer, whatever its ErrorType.
                if (failedValidationResults.Any())
                {
                    // On this path the cache key allocated above is expired before the validation
                    // dialog is shown; the locked path above returns without expiring anything.
                    jobCostingServiceClient.ExpireJobCostingCache(jobCostingCacheLockingIdentifier);

                    m_ValidationDialogService.CheckAndNotify(failedValidationResults, "Accounts data transfer validation errors");
                    return;
                }
                
                var presenter = m_UnityContainer.Resolve<ITransferBatchPresenter>();
                // CreateBatch receives the configuration that has just passed validation.
                presenter.CreateBatch(configuration);
                region.Add(presenter.View, viewName);
                view = presenter.View;
            }

            region.Activate(view);
        }

        /// <summary>
        /// Returns an empty list when the configuration is usable. A null configuration yields
        /// exactly one error and stops there; otherwise a missing accounting system and a null or
        /// empty batch file path are checked independently, so up to two errors can come back
        /// together.
        /// </summary>
        private List<FailedValidationResult> GetEnterpriseConfigurationValidationResults(IJobCostingEnterpriseConfiguration configuration)
        {
            var failedValidationResults = new List<FailedValidationResult>();

            if (configuration == null)
            {
                failedValidationResults.Add(new FailedValidationResult { ErrorMessage = "JobCosting enterprise configuration does not exist", ErrorType = Common.Validation.FailedValidationType.Error });
                return failedValidationResults;
            }

            if (configuration.JobCostingAccountingSystem == null)
            {
                failedValidationResults.Add(new FailedValidationResult { ErrorMessage = "You cannot transfer data. Accounting system not specified in configuration", ErrorType = Common.Validation.FailedValidationType.Error });
            }

            if (String.IsNullOrEmpty(configuration.DefaultPathForBatchTransferFiles))
            {
                failedValidationResults.Add(new FailedValidationResult { ErrorMessage = "Batch transfer files path not specified in configuration", ErrorType = Common.Validation.FailedValidationType.Error });
            }

            return failedValidationResults;
        }

        /// <summary>
        /// The name passed in is formatted into the explanation resource, filling its placeholder.
        /// </summary>
        private void PromptRecordLockedByThirdParty(string lockedByUsername)
        {
            m_MessageBoxService.Alert(
                Resources.TransferToAccountingSystemCaption,
                Resources.TransferToAccountingSystemMessage,
                string.Format(Resources.TransferToAccountingSystemExplanation, lockedByUsername));
        }

        /// <summary>
        /// Unlike the binary messages, this one carries its payload as an XML string, and null or
        /// empty content is ignored. Each associated actual cost becomes one
        /// SupplierPurchaseInvoiceAssociatedCost pairing the actual cost identifier with its
        /// accrual identifier, and the finished payload is published through the shell view.
        /// </summary>
        private void PurchaseInvoiceSavedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var serializedObject = e.Content as string;

            if (string.IsNullOrEmpty(serializedObject))
            {
                return;
            }

            var deserializeFromXml = m_XmlSerialization.DeserializeFromXml<PurchaseInvoiceSavedEvent>(serializedObject);

            var purchaseInvoiceSavedPayload = new SupplierPurchaseInvoiceSavedPayload
            {
                PurchaseInvoiceIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IPurchaseInvoice>(deserializeFromXml.PurchaseInvoiceId),
                AssociatedCosts = new List<SupplierPurchaseInvoiceAssociatedCost>()
            };

            // Two costs in the message produce two entries in AssociatedCosts, in the same order.
            foreach (var cost in deserializeFromXml.AssociatedActualCosts)
            {
                var assocCost = new SupplierPurchaseInvoiceAssociatedCost
                {
                    ActualCostIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IActualCost>(cost.ActualCostId),
                    AssociatedAccrualIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccrual>(cost.AccrualId)
                };

                purchaseInvoiceSavedPayload.AssociatedCosts.Add(assocCost);
            }

            (m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke)
                .SafeInvokeAsync(
                    x => { m_EventAggregator.GetEvent<SupplierPurchaseInvoiceSavedEvent>().Publish(purchaseInvoiceSavedPayload); });            
        }
       
        /// <summary>
        /// Open requests carry their own cache flag, while amend requests always pass false.
        /// </summary>
        private void OpenSalesInvoiceHandler(OpenSalesInvoiceEventPayload payload)
        {
            AmendOpenSalesInvoice(payload.SalesInvoiceIdentifier, SalesInvoiceState.Open, payload.ShouldHandleCache);
        }

        private void AmendSalesInvoiceHandler(IEntityIdentifier salesInvoiceIdentifier)
        {
            AmendOpenSalesInvoice(salesInvoiceIdentifier, SalesInvoiceState.Amend, false);
        }

        private void AmendOpenSalesInvoice(IEntityIdentifier salesInvoiceIdentifier, SalesInvoiceState state, bool shouldHandleCache)
        {
            var viewName = string.Format("{0}{1}", "view://salesInvoiceEditor", salesInvoiceIdentifier.Id);
            var region = m_RegionManager.Regions["region://childForms"];

            var view = region.GetView(viewName) as ISalesInvoiceEditorView;
            if(view == null)
            {                
                // The resolved presenter is cast to the concrete SalesInvoiceEditorPresenter, so
                // the container must map the interface to that class or the cast throws.
                var presenter = (SalesInvoiceEditorPresenter) m_UnityContainer.Resolve<ISalesInvoiceEditorPresenter>();
                if (state == SalesInvoiceState.Amend)
                {
                    presenter.AmendSalesInvoice(salesInvoiceIdentifier);
                }
                else if(state == SalesInvoiceState.Open)
                {
                    presenter.OpenSalesInvoice(salesInvoiceIdentifier, shouldHandleCache);
                }
                else
                {
                    // Any state other than Amend or Open throws before a view is added.
                    throw new InvalidOperationException(string.Format("unexpected SalesInvoiceState: {0} for AmendOpenSalesInvoice", state));
                }

                region.Add(presenter.View, viewName);
                view = presenter.View;
            }

            // Activation is skipped when no view is available.
            if (view != null)
            {
                region.Activate(view);
            }
        }

        private void OpenPurchaseInvoiceEventHandler(IEntityIdentifier purchaseInvoiceIdentifier)
        {
            var viewName =  string.Format("{0}{1}", "view://purchaseInvoiceEditor", purchaseInvoiceIdentifier.Id);
            var region = m_RegionManager.Regions["region://childForms"];

            var view = region.GetView(viewName) as IPurchaseInvoiceEditorView;
            if (view == null)
            {
                var requestedPresenter = m_UnityContainer.Resolve<IPurchaseInvoiceEditorPresenter>();
                // The invoice is loaded into the presenter before its view is added.
                requestedPresenter.Open(purchaseInvoiceIdentifier);
                region.Add(requestedPresenter.View, viewName);
                view = requestedPresenter.View;
            }

            if (view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// Event route to the purchase invoice creation dialog. It checks the maintain action with
        /// the two-argument IsAuthorised overload on an authorisation service resolved from the
        /// container, and does nothing when the check fails.
        /// </summary>
        private void CreateNewSupplierPurchaseInvoiceHandler(object obj)
        {
            var authenticationService = m_UnityContainer.Resolve<IAuthorisationService>();
            if (authenticationService.IsAuthorised("action://jobCosting/maintainSupplierPurchaseInvoice", null))
            {
                CreateNewSupplierPurchaseInvoice();
            }
        }

        /// <summary>
        /// Shared by the command and the event. The dialog's result and return value are not used
        /// here.
        /// </summary>
        private void CreateNewSupplierPurchaseInvoice()
        {
            var requestedPresenter = m_UnityContainer.Resolve<IPurchaseInvoiceCreationPresenter>();

            object returnValue;
            m_UnityContainer.Resolve<IModalDialogService>().ShowDialog(requestedPresenter, out returnValue);
        }

        /// <summary>
        /// Maps the sales invoice Id, the job costing header Ids and the saved sale Ids to domain
        /// identifiers and publishes them as one SalesInvoiceSavedCompositeEvent. Unlike the other
        /// server message handlers, it publishes directly on the thread that delivered the message,
        /// without going through the shell view.
        /// </summary>
        private void SalesInvoiceSavedHandler(object sender, MessageReceivedEventArgs e)
        {
            var content = e.Content as byte[];

            if (content == null)
            {
                return;
            }

            var salesInvoiceSavedEvent = content.BinaryDeserializeObject<SalesInvoiceSavedEvent>();

            if (salesInvoiceSavedEvent == null)
            {
                return;
            }

            // Each list is materialised with ToList; a message with two header Ids and three sale
            // Ids gives a payload with two and three identifiers.
            var payLoad = new SalesInvoiceSavedCompositeEventPayload
                              {
                                  JobCostingHeaderIdentifiers = salesInvoiceSavedEvent.JobCostingHeaderIds.Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(x)).ToList(),
                                  SalesInvoiceIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(salesInvoiceSavedEvent.SalesInvoiceId),
                                  AssociatedSaleIdentifiers = salesInvoiceSavedEvent.SavedSales.Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<ISale>(x)).ToList()
                              };

            m_EventAggregator.GetEvent<SalesInvoiceSavedCompositeEvent>().Publish(payLoad);            
        }

        /// <summary>
        /// Turns a generated report notice about a job costing header into one about the header's
        /// parent job. The XML content is deserialised to ReportInformation, the parent is looked
        /// up through the entity linking service, and payLoad.Id is overwritten with the parent's
        /// Id before ReportGeneratedEvent is published. If no parent is found, nothing is
        /// published.
        /// </summary>
        private void SalesInvoiceGeneratedHandler(object sender, MessageReceivedEventArgs e)
        {
            var entityLinkingService = m_UnityContainer.Resolve<CYRETIX.Sequoia.Server.Client.EntityLinkingService.IEntityLinkingServiceClient>();                        

            var content = e.Content as string;
            var payLoad = m_XmlSerialization.DeserializeFromXml<ReportInformation>(content);
            var jobCostingHeader = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(payLoad.Id);

            var associatedJob = entityLinkingService.GetParentAssociatedToJobCostingHeader(jobCostingHeader);

            if(associatedJob == null)
            {
                return;
            }
            
            // For example, a report for header Id 12 whose parent job has Id 5 is published with
            // Id 5; the deserialised object itself is changed and published.
            payLoad.Id = associatedJob.Id;

            //Received from server may have been on a different thread
            //So force marshalling onto the main thread, Since we are about to update the UI
            (m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke)
                .SafeInvokeAsync(
                    x => { m_EventAggregator.GetEvent<ReportGeneratedEvent>().Publish(payLoad); });            
        }

        /// <summary>
        /// Opens a sales invoice editor for a new invoice on the given job costing header, keyed by
        /// the header's Id, so a second create request for the same header activates the existing
        /// editor instead of creating another invoice.
        /// </summary>
        private void CreateNewSalesInvoiceHandler(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            var viewName = string.Format("{0}{1}", "view://salesInvoiceEditor", jobCostingHeaderIdentifier.Id);
            var region = m_RegionManager.Regions["region://childForms"];

            var view = region.GetView(viewName) as ISalesInvoiceEditorView;
            if (view == null)
            {
                // Cast to the concrete presenter, as in AmendOpenSalesInvoice.
                var presenter = (SalesInvoiceEditorPresenter)m_UnityContainer.Resolve<ISalesInvoiceEditorPresenter>();
                presenter.CreateSalesInvoice(jobCostingHeaderIdentifier);
                region.Add(presenter.View, viewName);
                view = presenter.View;
            }

            if (view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// Event route; OpenJobCostingCommandHandler reaches the same editor code with an
        /// identifier built from a selected job list item.
        /// </summary>
        private void OpenJobCostingHandler(IEntityIdentifier parentEntityIdentifier)
        {
            DoOpenJobCostingEditor(parentEntityIdentifier);
        }

        private void DoOpenJobCostingEditor(IEntityIdentifier parentEntityIdentifier)
        {
            var viewName = string.Format("{0}{1}", "view://jobCostingEditor", parentEntityIdentifier.Id);

            var region = m_RegionManager.Regions["region://childForms"];

            var view = region.GetView(viewName) as IJobCostingEditorView;

            if (view == null)
            {
                var presenter = (JobCostingEditorPresenter)m_UnityContainer.Resolve<IJobCostingEditorPresenter>();
                presenter.Open(parentEntityIdentifier);
                region.Add(presenter.View, viewName);
                view = presenter.View;
            }

            if (view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// Deactivates a VAT code after confirmation by ending its validity yesterday, saves it
        /// through the job costing service and announces VatCodeUpdatedEvent. A missing record or
        /// Cancel ends quietly; any exception is logged and reported with the update VAT code
        /// alert, and then no event is published.
        /// </summary>
        private void DeactivateVatCodeHandler(IEntityIdentifier vatCodeIdentifier)
        {
            try
            {            
                var jobCostingWcfProxy = m_UnityContainer.Resolve<IJobCostingServiceClient>();

                var vatCode = jobCostingWcfProxy.GetVatCode(vatCodeIdentifier);
                if (vatCode == null)
                {
                    return;
                }

                // Button id 0 is Deactivate and id 1 is Cancel; only a result of 1 stops the
                // change.
                var result = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    MainIcon = DialogIcon.Question,
                    WindowTitle = Resources.DeactivateVatCodeCaption,
                    MainInstruction = string.Format(Resources.DeactiveVatCodeQuestion, vatCode.Code),
                    MessageText = Resources.DeactiveVatCodeMessage,
                    FooterText = Resources.DeactiveVatCodeExplanation,
                    Buttons = new[]
                        {
                            new CustomDialogButton(0, Resources.DeactiveButtonCaption),
                            new CustomDialogButton(1, Resources.CancelButtonCaption)
                        }
                });

                if (result == 1 /*No*/)
                {
                    return;
                }

                // ValidTo becomes yesterday, so the code is no longer valid from today. If
                // ValidFrom lies after that, for instance a code due to start next week, ValidFrom
                // is pulled back to the same day so the range is never inverted.
                vatCode.ValidTo = DateTime.Today.AddDays(-1);

                if (vatCode.ValidFrom > vatCode.ValidTo.Value)
                    vatCode.ValidFrom = vatCode.ValidTo.Value;

                jobCostingWcfProxy.UpdateVatCode(vatCode);
                // Published only after UpdateVatCode returns; a failed update jumps to the catch
                // and skips it.
                m_EventAggregator.GetEvent<VatCodeUpdatedEvent>().Publish(vatCodeIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured when updating a Payment Terms record").Exception(ex));
                m_MessageBoxService.Alert(
                        Resources.UpdateVatCodeCaption, 
                        Resources.UpdateVatCodeMessage, 
                        Resources.UpdateVatCodeExplanation);
            }
        }

        /// <summary>
        /// Same confirm, end-date and save sequence as the VAT code handler, applied to terms of
        /// payment.
        /// </summary>
        private void DeactivatePaymentTermsHandler(IEntityIdentifier paymentTermsIdentifier)
        {
            try
            {            
                var jobCostingWcfProxy = m_UnityContainer.Resolve<IJobCostingServiceClient>();

                var paymentTerms = jobCostingWcfProxy.GetTermsOfPayment(paymentTermsIdentifier);
                if (paymentTerms == null)
                {
                    return;
                }

                var result = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    MainIcon = DialogIcon.Question,
                    WindowTitle = Resources.DeactivatePaymentTermsCaption,
                    MainInstruction = string.Format(Resources.DeactivePaymentTermsQuestion, paymentTerms.PaymentTerm),
                    MessageText = Resources.DeactivePaymentTermMessage,
                    FooterText = Resources.DeactivePaymentTermExplanation,
                    Buttons = new[]
                        {
                            new CustomDialogButton(0, Resources.DeactiveButtonCaption),
                            new CustomDialogButton(1, Resources.CancelButtonCaption)
                        }
                });

                if (result == 1 /*No*/)
                {
                    return;
                }

                // Same one-day-back rule: ValidTo is set to yesterday, and ValidFrom is clamped to
                // it when it is later.
                paymentTerms.ValidTo = DateTime.Today.AddDays(-1);

                if (paymentTerms.ValidFrom > paymentTerms.ValidTo.Value)
                    paymentTerms.ValidFrom = paymentTerms.ValidTo.Value;

                jobCostingWcfProxy.UpdateTermsOfPayment(paymentTerms);
                // PaymentTermsUpdatedEvent is raised only locally here; this class has no server
                // message subscription that republishes it.
                m_EventAggregator.GetEvent<PaymentTermsUpdatedEvent>().Publish(paymentTermsIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured when updating a Payment Terms record").Exception(ex));
                m_MessageBoxService.Alert(
                        Resources.UpdatePaymentTermsCaption, 
                        Resources.UpdatePaymentTermsMessage, 
                        Resources.UpdatePaymentTermsExplanation);
            }
        }

        /// <summary>
        /// Deactivates an exchange rate; the prompt names the record by its RateCode.
        /// </summary>
        private void DeactivateExchangeRateHandler(IEntityIdentifier exchangeRateIdentifier)
        {
            try
            {            
                var jobCostingWcfProxy = m_UnityContainer.Resolve<IJobCostingServiceClient>();

                var exchangeRate = jobCostingWcfProxy.GetExchangeRate(exchangeRateIdentifier);

                if (exchangeRate == null)
                {
                    return;
                }

                var result = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    MainIcon = DialogIcon.Question,
                    WindowTitle = Resources.DeactivateExchangeRateCaption,
                    MainInstruction = string.Format(Resources.DeactiveExchangeRateQuestion, exchangeRate.RateCode),
                    MessageText = Resources.DeactiveExchangeRateMessage,
                    FooterText = Resources.DeactiveExchangeRateExplanation,
                    Buttons = new[]
                        {
                            new CustomDialogButton(0, Resources.DeactiveButtonCaption),
                            new CustomDialogButton(1, Resources.CancelButtonCaption)
                        }
                });

                if (result == 1 /*No*/)
                {
                    return;
                }

                // A rate whose ValidFrom is already before yesterday keeps it; only a later
                // ValidFrom is moved.
                exchangeRate.ValidTo = DateTime.Today.AddDays(-1);

                if (exchangeRate.ValidFrom > exchangeRate.ValidTo.Value)
                    exchangeRate.ValidFrom = exchangeRate.ValidTo.Value;

                jobCostingWcfProxy.UpdateExchangeRate(exchangeRate);
                // ExchangeRateUpdatedEvent, like the payment terms event, has no matching server
                // message subscription in this class.
                m_EventAggregator.GetEvent<ExchangeRateUpdatedEvent>().Publish(exchangeRateIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured when updating a Exchange Rate record").Exception(ex));
                m_MessageBoxService.Alert(
                        Resources.UpdateExchangeRateCaption, 
                        Resources.UpdateExchangeRateMessage, 
                        Resources.UpdateExchangeRateExplanation);
            }
        }

        /// <summary>
        /// Deactivates a charge code with the same prompt, date and save steps; errors are logged
        /// and shown with the update charge code alert.
        /// </summary>
        private void DeactivateChargeCodeHandler(IEntityIdentifier chargeCodeIdentifier)
        {
            try
            {                    
                var jobCostingWcfProxy = m_UnityContainer.Resolve<IJobCostingServiceClient>();

                var chargeCode = jobCostingWcfProxy.GetChargeCode(chargeCodeIdentifier);

                if (chargeCode == null)
                {
                    return;
                }

                var result = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                                                                {
                                                                    MainIcon = DialogIcon.Question,
                                                                    WindowTitle = Resources.DeactiveChargeCodeCaption,
                                                                    MainInstruction = string.Format(Resources.DeactiveChargeCodeQuestion, chargeCode.Code),
                                                                    MessageText = Resources.DeactiveChargeCodeMessage,
                                                                    FooterText = Resources.DeactiveChargeCodeExplanation,
                                                                    Buttons = new []
                                                                                  {
                                                                                      new CustomDialogButton(0, Resources.DeactiveButtonCaption), 
                                                                                      new CustomDialogButton(1, Resources.CancelButtonCaption)
                                                                                  }
                                                                });

                if (result == 1 /*No*/)
                {
                    return;
                }

                // The code stays on record but stops being valid from today.
                chargeCode.ValidTo = DateTime.Today.AddDays(-1);

                if (chargeCode.ValidFrom > chargeCode.ValidTo.Value)
                    chargeCode.ValidFrom = chargeCode.ValidTo.Value;

                jobCostingWcfProxy.UpdateChargeCode(chargeCode);
                // ChargeCodeUpdatedEvent is also republished by ChargeCodeUpdatedEventHandler when
                // the server sends the matching message.
                m_EventAggregator.GetEvent<ChargeCodeUpdatedEvent>().Publish(chargeCodeIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured when updating a Charge Code record").Exception(ex));
                m_MessageBoxService.Alert(
                        Resources.UpdateChargeCodeCaption, 
                        Resources.UpdateChargeCodeMessage, 
                        Resources.UpdateChargeCodeExplanation);
            }
        }

        /// <summary>
        /// The command argument must be a List&lt;object&gt; with exactly one element that is an
        /// IJobListItem; a multi-selection, an empty list or any other argument type does nothing.
        /// The item's JobHeaderID becomes a job header identifier for the shared editor path.
        /// </summary>
        private void OpenJobCostingCommandHandler(object args)
        {
            var items = args as List<object>;

            if (items == null || items.Count != 1)
            {
                return;
            }

            var header = items[0] as IJobListItem;

            if (header == null)
            {
                return;
            }

            var parentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Job.IJobHeader> (header.JobHeaderID);

            DoOpenJobCostingEditor(parentIdentifier);
        }

        /// <summary>
        /// Resolves a list presenter for the entity type and loads the list before showing it. The
        /// view is added to the child forms region without a name, so repeated invocations add
        /// further views rather than reusing one.
        /// </summary>
        private void ShowVatCodesListHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IStaticDataListPresenter<IVatCode>>();
            presenter.LoadStaticDataList();

            var region = m_RegionManager.Regions["region://childForms"];
            region.Add(presenter.View);
        }

        /// <summary>
        /// Payment terms list, handled like the VAT code list.
        /// </summary>
        private void ShowPaymentTermsListHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IStaticDataListPresenter<ITermsOfPayment>>();
            presenter.LoadStaticDataList();

            var region = m_RegionManager.Regions["region://childForms"];
            region.Add(presenter.View);                        
        }

        /// <summary>
        /// Exchange rate list, loaded before its view is added.
        /// </summary>
        private void ShowExchangeRateListHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IStaticDataListPresenter<IExchangeRate>>();
            presenter.LoadStaticDataList();

            var region = m_RegionManager.Regions["region://childForms"];
            region.Add(presenter.View);                        
        }
        /// <summary>
        /// Charge code list, added unnamed like the other static data lists.
        /// </summary>
        private void ShowChargeCodesListHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IStaticDataListPresenter<IChargeCode>>();
            presenter.LoadStaticDataList();

            var region = m_RegionManager.Regions["region://childForms"];
            region.Add(presenter.View);            
        }

        #region Dispose Pattern

        /// <summary>
        /// Cleans up
        /// </summary>
        public void Dispose()
        {
            // Follows the standard dispose pattern; SuppressFinalize tells the runtime not to run
            // a finalizer for this instance.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of items
        /// </summary>
        /// <param name="disposing">if set to true [disposing].</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is not consulted: both unsubscribe steps run on the first Dispose
            // whatever its value.
            if (m_Disposed)
            {
                return;
            }

            // The flag is set before unsubscribing, so a second call returns even if the first one
            // threw partway through.
            m_Disposed = true;
            UnsubscribeEventAggregatorEvents();
            UnsubscribeSubscriptionTokens();
        }

        private void UnsubscribeEventAggregatorEvents()
        {
            // Null tokens are skipped, and each non-null token goes back to the same event type it
            // was obtained from.
            if (m_EventAggregator == null)
            {
                return;
            }

            if (m_DeactivateChargeCodeSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<DeactivateChargeCodeEvent>().Unsubscribe(
                    m_DeactivateChargeCodeSubscriptionToken);
            }
            if (m_DeactivateExchangeRateSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<DeactivateExchangeRateEvent>().Unsubscribe(
                    m_DeactivateExchangeRateSubscriptionToken);
            }
            if (m_DeactivatePaymentTermsSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<DeactivatePaymentTermsEvent>().Unsubscribe(
                    m_DeactivatePaymentTermsSubscriptionToken);
            }
            if (m_DeactivateVatCodeSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<DeactivateVatCodeEvent>().Unsubscribe(m_DeactivateVatCodeSubscriptionToken);
            }
            if (m_OpenJobCostingSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<OpenJobCostingEditorEvent>().Unsubscribe(m_OpenJobCostingSubscriptionToken);
            }
            if (m_CreateNewSalesInvoiceSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CreateNewSalesInvoiceEvent>().Unsubscribe(
                    m_CreateNewSalesInvoiceSubscriptionToken);
            }
            if (m_CreateNewSupplierPurchaseInvoiceSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CreateNewSupplierPurchaseInvoiceEvent>().Unsubscribe(
                    m_CreateNewSupplierPurchaseInvoiceSubscriptionToken);
            }
            if (m_PurchaseInvoiceCreatedSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<SupplierPurchaseInvoiceCreatedEvent>().Unsubscribe(
                    m_PurchaseInvoiceCreatedSubscriptionToken);
            }
            if (m_OpenSalesInvoiceSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<OpenSalesInvoiceEvent>().Unsubscribe(
                    m_OpenSalesInvoiceSubscriptionToken);
            }
            if (m_AmendSalesInvoiceSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<AmendSalesInvoiceEvent>().Unsubscribe(m_AmendSalesInvoiceSubscriptionToken);
            }
            if (m_OpenSupplierPurchaseInvoiceSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<OpenPurchaseInvoiceEvent>().Unsubscribe(
                    m_OpenSupplierPurchaseInvoiceSubscriptionToken);
            }
            if (m_CreateTransferBatchSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CreateTransferBatchEvent>().Unsubscribe(m_CreateTransferBatchSubscriptionToken);
            }
            if (m_CreateConsolidatedInvoiceSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CreateConsolidatedInvoiceEvent>().Unsubscribe(m_CreateConsolidatedInvoiceSubscriptionToken);
            }
        }

        /// <summary>
        /// Releases the eight server message subscriptions through UnsubscribeSubscriptionToken,
        /// which skips any token that is null.
        /// </summary>
        private void UnsubscribeSubscriptionTokens()
        {
            if (m_SubscriptionService == null)
            {
                return;
            }

            UnsubscribeSubscriptionToken(m_SalesInvoiceGeneratedSubscriptionToken);
            UnsubscribeSubscriptionToken(m_SalesInvoiceSavedSubscriptionToken);
            UnsubscribeSubscriptionToken(m_PurchaseInvoiceSavedSubscriptionToken);
            UnsubscribeSubscriptionToken(m_CrmJobCostingDefaultsUpdatedSubscriptionToken);
            UnsubscribeSubscriptionToken(m_ChargeCodeUpdatedSubscriptionToken);
            UnsubscribeSubscriptionToken(m_VatCodeUpdatedSubscriptionToken);
            UnsubscribeSubscriptionToken(m_ChargeLinesSavedSubscriptionToken);
            UnsubscribeSubscriptionToken(m_MultipleChargeLinesSavedSubscriptionToken);
        }

        private void UnsubscribeSubscriptionToken(SubscriptionServiceToken token)
        {
            if (token != null)
            {
                m_SubscriptionService.Unsubscribe(token);
            }
        }
        #endregion



    }
}
