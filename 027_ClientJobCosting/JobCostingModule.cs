/*
 * Sets up the job costing client module when the composite application loads it. The constructor
 * only stores injected services, and Initialize then runs the setup steps in a fixed order. It
 * registers privilege keys, builds the module controller, and adds a navigation tree to the shell.
 * It then maps many view, presenter and grid builder types into the Unity container, registers a
 * search provider, and wires menu and toolbar commands to controller members. The controller is
 * shared state, so every step that binds a controller command has to run after it is created.
 */
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.ChargeCode;
using CYRETIX.Sequoia.Client.JobCosting.ConsolidatedSalesInvoiceCreation;
using CYRETIX.Sequoia.Client.JobCosting.CrmJobCostingEditor;
using CYRETIX.Sequoia.Client.JobCosting.ExchangeRateEditor;
using CYRETIX.Sequoia.Client.JobCosting.GridBuilders;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingControl;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ApportionCostDialog;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.PanelOrganisers;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingTask;
using CYRETIX.Sequoia.Client.JobCosting.OutstandingAccrualsList;
using CYRETIX.Sequoia.Client.JobCosting.OutstandingSalesList;
using CYRETIX.Sequoia.Client.JobCosting.PaymentTermsEditor;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Sequoia.Client.JobCosting.FindProfitAndLossReportEditor;
using CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceCreation;
using CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor;
using CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceList;
using CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceAwaitingActionList;
using CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor;
using CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceList;
using CYRETIX.Sequoia.Client.JobCosting.SearchProviders;
using CYRETIX.Sequoia.Client.JobCosting.TransferBatch;
using CYRETIX.Sequoia.Client.JobCosting.TransferBatchList;
using CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.JobCostingService;

namespace CYRETIX.Sequoia.Client.JobCosting
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
    using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Module entry point picked up by the Prism module loader through IModule. Everything it sets
    /// up happens inside Initialize, and the container mappings it adds are used when views and
    /// presenters are resolved later.
    /// </summary>
    public class JobCostingModule : IModule
    {
        #region Fields

        /// <summary>
        /// Container that every registration and resolution in this module goes through. The
        /// mappings added to it are how the views and presenters of this module get their
        /// implementations.
        /// </summary>
        private readonly IUnityContainer m_Container;

        /// <summary>
        /// Used only in RegisterCommands to bind command keys to controller members and attach them
        /// to menus.
        /// </summary>
        private readonly ICueCommandService m_CueCommandService;

        /// <summary>
        /// Receives the action keys registered in RegisterAuthorisationProviders.
        /// </summary>
        private readonly IStaticDataPrivilegeProvider m_PrivilegeProvider;
        private readonly IToolbarAndMenuService m_ToolbarAndMenuService;

        /// <summary>
        /// Not readonly because it is assigned in CreateController, not in the constructor. It
        /// stays null until then, so anything that reads it must run after CreateController.
        /// </summary>
        private JobCostingModuleController m_ModuleController;
        /// <summary>
        /// Used by ConfigureNavigation to place the navigation tree view into the shell's
        /// navigation region.
        /// </summary>
        private readonly IRegionManager m_RegionManager;
        private readonly IReferenceSearchService m_ReferenceSearchService;

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the injected services and does no other work. All setup waits until the
        /// module loader calls Initialize.
        /// </summary>
        public JobCostingModule(IUnityContainer container, ICueCommandService cueCommandService, IStaticDataPrivilegeProvider privilegeProvider, IToolbarAndMenuService toolbarAndMenuService, IRegionManager regionManager, IReferenceSearchService referenceSearchService)
        {
            m_Container = container;
            m_CueCommandService = cueCommandService;
            m_PrivilegeProvider = privilegeProvider;
            m_ToolbarAndMenuService = toolbarAndMenuService;
            m_RegionManager = regionManager;
            m_ReferenceSearchService = referenceSearchService;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Order matters here. CreateController must run before ConfigureNavigation and
        /// RegisterCommands, because both pass m_ModuleController members as callbacks and would
        /// hit a null field otherwise. The controller is resolved before RegisterViewsAndServices,
        /// so its constructor can only use services registered outside this module. The last step
        /// registers the module under the id "Job_Costing" with its localised name as a startable
        /// module.
        /// </summary>
        public void Initialize()
        {
            RegisterAuthorisationProviders();
            CreateController();
            ConfigureNavigation();
            RegisterViewsAndServices();
            RegisterSearchProviders();
            RegisterCommands();
            m_Container.Resolve<IStartableModuleService>().Register(new StartableModuleInfo("Job_Costing", Properties.Resources.ModuleName));
        }

        /// <summary>
        /// Resolves the invoice number search provider from the container and hands it to the
        /// shared reference search service. This runs after RegisterViewsAndServices, so the
        /// provider can be built from any mapping registered there.
        /// </summary>
        private void RegisterSearchProviders()
        {
            m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<JobCostingInvoiceNumberSearchProvider>());
        }

        private void RegisterCommands()
        {
            m_ToolbarAndMenuService.AddSubMenu("subMenu://newJobCostingMenu", Properties.Resources.JobCostingToolbarCaption, 20, "JobCostingList", "subMenu://newMenu", "bar://toolbar");
            m_CueCommandService.RegisterCommand("command://buildConsolidatedInvoiceCommand", Properties.Resources.JobCostingMenuCaption, null, "JobCostingList", 0, "Consolidated Sales Invoice", m_ModuleController.CreateConsolidatedInvoiceCommand, "subMenu://newJobCostingMenu");

            m_ToolbarAndMenuService.AddSubMenu("subMenu://dataMenu//jobCostingMenu", Properties.Resources.JobCostingDataMenuCaption, 0, "subMenu://jobCostingMenu", "subMenu://dataMenu");
            m_ToolbarAndMenuService.AddSubMenu("subMenu://dataMenu//jobCosting//referenceDataMenu", Properties.Resources.ReferenceDataMenuCaption, 10, "subMenu://jobCosting//referenceDataMenu", "subMenu://dataMenu//jobCostingMenu");
            m_CueCommandService.RegisterCommand("command://showJobCostingControl", Properties.Resources.JobCostingControlMenuCaption, null, "subMenu://jobCosting//jobCostingControlMenu", 99, "Data - Job Costing - Job Costing Control", m_ModuleController.OpenJobCostingControlCommand, "subMenu://dataMenu//jobCostingMenu");

            // The four reference data commands share the same target submenu. Their numeric
            // arguments rise as 0, 10, 20 and 30 in the order charge codes, exchange rates,
            // payment terms and VAT codes.
            m_CueCommandService.RegisterCommand("command://showChargeCodeList", Properties.Resources.ChargeCodesMenuCaption, null, "subMenu://jobCosting//referenceDataMenu", 0, "Data - Job Costing - Reference Data - Charge Codes", m_ModuleController.ShowChargeCodesList, "subMenu://dataMenu//jobCosting//referenceDataMenu");
            m_CueCommandService.RegisterCommand("command://showExchangeRatesList", Properties.Resources.ExchangeRatesMenuCaption, null, "subMenu://jobCosting//referenceDataMenu", 10, "Data - Job Costing - Reference Data - Exchange Rates", m_ModuleController.ShowExchangeRateList, "subMenu://dataMenu//jobCosting//referenceDataMenu");
            m_CueCommandService.RegisterCommand("command://showPaymentTermsList", Properties.Resources.PaymentTermsMenuCaption, null, "subMenu://jobCosting//referenceDataMenu", 20, "Data - Job Costing - Reference Data - Payment Terms", m_ModuleController.ShowPaymentTermsList, "subMenu://dataMenu//jobCosting//referenceDataMenu");
            m_CueCommandService.RegisterCommand("command://showVatCodesList", Properties.Resources.VatCodesMenuCaption, null, "subMenu://jobCosting//referenceDataMenu", 30, "Data - Job Costing - Reference Data - Vat Codes", m_ModuleController.ShowVatCodesList, "subMenu://dataMenu//jobCosting//referenceDataMenu");

            // Takes two trailing menu keys, unlike the commands above, so the job costing editor
            // command is attached to both the jobs list context menu and the road import jobs list
            // context menu.
            m_CueCommandService.RegisterCommand("command://showJobCostingEditor", Properties.Resources.OpenJobCostingEditorCaption, null, "VELRANEX-UK Agent", 999, "Jobs List - Job Costing Editor", m_ModuleController.OpenJobCostingCommand, "contextMenu://jobListContextMenu", "contextMenu://roadImportJobListContextMenu");
        }

        private void RegisterViewsAndServices()
        {
            #region Charge Code

            // The charge code list reuses the generic static data list view and entity grid types,
            // closed over IChargeCode. Only the list presenter, grid builder and editor are
            // specific to charge codes.
            m_Container.RegisterType<IStaticDataListView<IChargeCode>, StaticDataListView<IChargeCode>>();
            m_Container.RegisterType<IStaticDataListPresenter<IChargeCode>, ChargeCodeListPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IChargeCode>, SequoiaEntityGridPresenter<IChargeCode>>();
            m_Container.RegisterType<IGridView<IChargeCode>, GridViewControl<IChargeCode>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, ChargeCodeGridBuilder>("grid://chargeCodeListGridBuilder");

            m_Container.RegisterType<IStaticDataEditorPresenter, ChargeCodePresenter>("editor://chargeCode");
            m_Container.RegisterType<IChargeCodeView, ChargeCodeView>();

            #endregion

            #region Exchange Rates

            m_Container.RegisterType<IStaticDataListView<IExchangeRate>, StaticDataListView<IExchangeRate>>();
            m_Container.RegisterType<IStaticDataListPresenter<IExchangeRate>, ExchangeRateListPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IExchangeRate>, SequoiaEntityGridPresenter<IExchangeRate>>();
            m_Container.RegisterType<IGridView<IExchangeRate>, GridViewControl<IExchangeRate>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, ExchangeRateGridBuilder>("grid://exchangeRateListGridBuilder");

            // The exchange rate editor has a second, toolbar grid for buying and selling rate
            // rows, with its own named grid builder. It is separate from the exchange rate list
            // grid above.
            m_Container.RegisterType<IToolbarGridPresenter<ExchangeRateBuyingSellingRateViewObject>, ToolbarGridPresenter<ExchangeRateBuyingSellingRateViewObject>>();
            m_Container.RegisterType<IToolbarGridView<ExchangeRateBuyingSellingRateViewObject>, ToolbarGridView<ExchangeRateBuyingSellingRateViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, ExchangeRateEditorGridBuilder>("grid://exchangeRateBuyingSellingRateGridBuilder");

            m_Container.RegisterType<IStaticDataEditorPresenter, ExchangeRatePresenter>("editor://exchangeRate");
            m_Container.RegisterType<IExchangeRateView, ExchangeRateView>();

            #endregion

            #region PaymentTerms

            m_Container.RegisterType<IStaticDataListView<ITermsOfPayment>, StaticDataListView<ITermsOfPayment>>();
            m_Container.RegisterType<IStaticDataListPresenter<ITermsOfPayment>, PaymentTermsListPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ITermsOfPayment>, SequoiaEntityGridPresenter<ITermsOfPayment>>();
            m_Container.RegisterType<IGridView<ITermsOfPayment>, GridViewControl<ITermsOfPayment>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, PaymentTermsGridBuilder>("grid://paymentTermsListGridBuilder");

            m_Container.RegisterType<IStaticDataEditorPresenter, PaymentTermsPresenter>("editor://paymentTerms");
            m_Container.RegisterType<IPaymentTermsView, PaymentTermsView>();

            #endregion

            #region Vat Codes

            m_Container.RegisterType<IStaticDataListView<IVatCode>, StaticDataListView<IVatCode>>();
            m_Container.RegisterType<IStaticDataListPresenter<IVatCode>, VatCodeListPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<IVatCode>, SequoiaEntityGridPresenter<IVatCode>>();
            m_Container.RegisterType<IGridView<IVatCode>, GridViewControl<IVatCode>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, VatCodeGridBuilder>("grid://vatCodesGridBuilder");

            // VAT codes follow the same shape as exchange rates. They have a list grid plus a
            // toolbar grid of rate rows inside the editor, each with its own named builder.
            m_Container.RegisterType<IToolbarGridPresenter<VatRateViewObject>, ToolbarGridPresenter<VatRateViewObject>>();
            m_Container.RegisterType<IToolbarGridView<VatRateViewObject>, ToolbarGridView<VatRateViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, VatRatesGridBuilder>("grid://vatRatesGridBuilder");

            m_Container.RegisterType<IStaticDataEditorPresenter, VatCodeEditorPresenter>("editor://vatCode");
            m_Container.RegisterType<IVatCodeView, VatCodeView>();

            #endregion

            #region Job Costing Account Page

            m_Container.RegisterType<IAccountPagePresenter, CrmJobCostingPresenter>("editor://crmJobCostingDefault");
            m_Container.RegisterType<ICrmJobCostingView, CrmJobCostingView>();

            #endregion

            #region Job Costing Task

            m_Container.RegisterType<IJobCostingJobTaskValidator, JobCostingJobTaskValidator>();
            m_Container.RegisterType<IJobTaskPresenter, JobCostingTaskPresenter>("jobTask://jobCosting");
            m_Container.RegisterType<IJobCostingActionViewTask, JobCostingActionViewTask>();
            m_Container.RegisterType<IJobCostingSummaryViewTask, JobCostingSummaryViewTask>();

            m_Container.RegisterType<IJobCostingEditorView, JobCostingEditorView>();
            m_Container.RegisterType<IJobCostingEditorPresenter, JobCostingEditorPresenter>();

            m_Container.RegisterType<IJobCostingChargeSummaryView, JobCostingChargeSummaryView>();
            m_Container.RegisterType<IJobCostingChargeSummaryPresenter, JobCostingChargeSummaryPresenter>();

            m_Container.RegisterType<IApportionCostDialogPresenter, ApportionCostDialogPresenter>();
            m_Container.RegisterType<IApportionCostDialogView, ApportionCostDialogView>();

            // The credential is fetched once, right here at registration time, and that same value
            // goes into the factory's dictionary. Every JobCostingServiceClient resolved later
            // therefore gets the credential that was current when the module initialised, not a
            // fresh one.
            var credentialsService = m_Container.Resolve<ICredentialService>();

            // The dictionary supplies the named constructor arguments "configurationEndPointName"
            // and "credential" to JobCostingServiceClient. "endPointJobCostingServiceNetTcp" is
            // the name of an endpoint entry in configuration, so renaming either side breaks
            // client creation.
            m_Container.RegisterType<IJobCostingServiceClient, JobCostingServiceClient>(
                new AutoResolvingConstructorInjectionFactory(new Dictionary<string, object>
                                                                 {
                                                                    {"configurationEndPointName","endPointJobCostingServiceNetTcp"},
                                                                    {"credential",credentialsService.GetCredential()}
                                                                 }));

            m_Container.RegisterType<IPanelOrganiserFactory, PanelOrganiserFactory>();

            m_Container.RegisterType<IJobCostingEntitySummaryView, JobCostingEditor.JobSummary.JobCostingJobEntitySummaryView>("jobCostingSummaryView://Job");
            m_Container.RegisterType<IJobCostingEntitySummaryPresenter, JobCostingEditor.JobSummary.JobCostingJobEntitySummaryPresenter>("jobCostingSummaryPresenter://Job");

            m_Container.RegisterType<IJobCostingEntitySummaryView, JobCostingEditor.ShipmentSummary.JobCostingShipmentEntitySummaryView>("jobCostingSummaryView://Shipment");
            m_Container.RegisterType<IJobCostingEntitySummaryPresenter, JobCostingEditor.ShipmentSummary.JobCostingShipmentEntitySummaryPresenter>("jobCostingSummaryPresenter://Shipment");

            m_Container.RegisterType<IJobCostingEntitySummaryView, JobCostingEditor.AgentInventorySummary.JobCostingAgentInventoryEntitySummaryView>("jobCostingSummaryView://AgentInventory");
            m_Container.RegisterType<IJobCostingEntitySummaryPresenter, JobCostingEditor.AgentInventorySummary.JobCostingAgentInventoryEntitySummaryPresenter>("jobCostingSummaryPresenter://AgentInventory");

            m_Container.RegisterType<IJobCostingEntitySummaryView, JobCostingEditor.ConsolidationSummary.JobCostingConsolidationEntitySummaryView>("jobCostingSummaryView://Consolidation");
            m_Container.RegisterType<IJobCostingEntitySummaryPresenter, JobCostingEditor.ConsolidationSummary.JobCostingConsolidationEntitySummaryPresenter>("jobCostingSummaryPresenter://Consolidation");

            m_Container.RegisterType<IJobCostingEntitySummaryView, JobCostingEditor.QuanebexInventorySummary.JobCostingQuanebexInventoryEntitySummaryView>("jobCostingSummaryView://QuanebexInventory");
            m_Container.RegisterType<IJobCostingEntitySummaryPresenter, JobCostingEditor.QuanebexInventorySummary.JobCostingQuanebexInventoryEntitySummaryPresenter>("jobCostingSummaryPresenter://QuanebexInventory");

            #endregion

            #region Invoice Editor

            // Sales invoice charge lines use a toolbar grid. The single and consolidated invoice
            // editors get separately named grid builders but share these grid presenter and view
            // mappings.
            m_Container.RegisterType<IToolbarGridPresenter<SalesInvoiceChargeLineViewObject>, ToolbarGridPresenter<SalesInvoiceChargeLineViewObject>>();
            m_Container.RegisterType<IToolbarGridView<SalesInvoiceChargeLineViewObject>, ToolbarGridView<SalesInvoiceChargeLineViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, SalesInvoiceEditorGridBuilder>("grid://salesInvoiceGridBuilder");

            m_Container.RegisterType<ISequoiaEntityGridBuilder, ConsolidatedSalesInvoiceEditorGridBuilder>("grid://consolidatedSalesInvoiceGridBuilder");

            m_Container.RegisterType<ISalesInvoiceEditorPresenter, SalesInvoiceEditorPresenter>();
            m_Container.RegisterType<ISalesInvoiceEditorView, SalesInvoiceEditorView>();

            #endregion

            #region Sales Invoice Processing

            m_Container.RegisterType<ISequoiaEntityGridPresenter<SupplierPurchaseInvoiceListViewObject>, SequoiaEntityGridPresenter<SupplierPurchaseInvoiceListViewObject>>();
            m_Container.RegisterType<IGridView<SupplierPurchaseInvoiceListViewObject>, GridViewControl<SupplierPurchaseInvoiceListViewObject>>();
            // RecordIdentifierObjectDeletedBehaviour takes the list item interface twice plus the
            // row view object. The same three-argument pattern is used for the accruals,
            // outstanding sales, sales invoice and transfer batch lists below.
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IPurchaseInvoiceListItem, SupplierPurchaseInvoiceListViewObject>, RecordIdentifierObjectDeletedBehaviour<IPurchaseInvoiceListItem, IPurchaseInvoiceListItem, SupplierPurchaseInvoiceListViewObject>>();

            m_Container.RegisterType<IPurchaseInvoiceSummaryView, PurchaseInvoiceSummaryView>();
            m_Container.RegisterType<IPurchaseInvoiceSummaryPresenter, PurchaseInvoiceSummaryPresenter>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, SupplierPurchaseInvoiceListGridBuilder>("grid://supplierPurchaseInvoiceGridBuilder");

            m_Container.RegisterType<ISplitViewControl<IPurchaseInvoiceMainPagePresenter>, SplitViewControl<IPurchaseInvoiceMainPagePresenter>>();
            m_Container.RegisterType<IPurchaseInvoiceMainPagePresenter, PurchaseInvoiceMainPagePresenter>("presenter://supplierPurchaseInvoice");
            #endregion

            #region Outstanding Accruals

            // Outstanding accruals, outstanding sales, sales invoices and transfer batches all
            // register the same kind of list page. Each has a grid, a deletion behaviour, a named
            // grid builder, a summary view and presenter, and a named main page presenter inside a
            // split view control.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<OutstandingAccrualsListViewObject>, SequoiaEntityGridPresenter<OutstandingAccrualsListViewObject>>();
            m_Container.RegisterType<IGridView<OutstandingAccrualsListViewObject>, GridViewControl<OutstandingAccrualsListViewObject>>();
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IOutstandingAccrualsListItem, OutstandingAccrualsListViewObject>, RecordIdentifierObjectDeletedBehaviour<IOutstandingAccrualsListItem, IOutstandingAccrualsListItem, OutstandingAccrualsListViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, OutstandingAccrualsListGridBuilder>("grid://outstandingAccrualsGridBuilder");

            m_Container.RegisterType<IOutstandingAccrualsSummaryView, OutstandingAccrualsSummaryView>();
            m_Container.RegisterType<IOutstandingAccrualsSummaryPresenter, OutstandingAccrualsSummaryPresenter>();

            m_Container.RegisterType<ISplitViewControl<IOutstandingAccrualsMainPagePresenter>, SplitViewControl<IOutstandingAccrualsMainPagePresenter>>();
            m_Container.RegisterType<IOutstandingAccrualsMainPagePresenter, OutstandingAccrualsMainPagePresenter>("presenter://outstandingAccruals");
            #endregion Outstanding Accruals

            #region Outstanding Sales List

            m_Container.RegisterType<ISequoiaEntityGridPresenter<OutstandingSalesListViewObject>, SequoiaEntityGridPresenter<OutstandingSalesListViewObject>>();
            m_Container.RegisterType<IGridView<OutstandingSalesListViewObject>, GridViewControl<OutstandingSalesListViewObject>>();
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IOutstandingSalesListItem, OutstandingSalesListViewObject>, RecordIdentifierObjectDeletedBehaviour<IOutstandingSalesListItem, IOutstandingSalesListItem, OutstandingSalesListViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, OutstandingSalesListGridBuilder>("grid://outstandingSalesGridBuilder");

            m_Container.RegisterType<IOutstandingSalesSummaryView, OutstandingSalesListSummaryView>();
            m_Container.RegisterType<IOutstandingSalesSummaryPresenter, OutstandingSalesSummaryPresenter>();

            m_Container.RegisterType<ISplitViewControl<IOutstandingSalesMainPagePresenter>, SplitViewControl<IOutstandingSalesMainPagePresenter>>();
            m_Container.RegisterType<IOutstandingSalesMainPagePresenter, OutstandingSalesMainPagePresenter>("presenter://outstandingSales");
            #endregion Outstanding Sales List

            #region SalesInvoices

            m_Container.RegisterType<ISequoiaEntityGridPresenter<SalesInvoiceListViewObject>, SequoiaEntityGridPresenter<SalesInvoiceListViewObject>>();
            m_Container.RegisterType<IGridView<SalesInvoiceListViewObject>, GridViewControl<SalesInvoiceListViewObject>>();
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<ISalesInvoiceListItem, SalesInvoiceListViewObject>, RecordIdentifierObjectDeletedBehaviour<ISalesInvoiceListItem, ISalesInvoiceListItem, SalesInvoiceListViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, SalesInvoiceListGridBuilder>("grid://salesInvoiceListGridBuilder");

            m_Container.RegisterType<ISalesInvoiceListSummaryView, SalesInvoiceListSummaryView>();
            m_Container.RegisterType<ISalesInvoiceListSummaryPresenter, SalesInvoiceListSummaryPresenter>();

            m_Container.RegisterType<ISplitViewControl<ISalesInvoiceListMainPagePresenter>, SplitViewControl<ISalesInvoiceListMainPagePresenter>>();
            m_Container.RegisterType<ISalesInvoiceListMainPagePresenter, SalesInvoiceListMainPagePresenter>("presenter://salesInvoices");
            #endregion SalesInvoices

            #region PurchaseInvoiceCreation

            // Purchase invoice creation and editing are registered only under their interfaces,
            // with no names, so each resolves by interface alone.
            m_Container.RegisterType<IPurchaseInvoiceCreationView, PurchaseInvoiceCreationView>();
            m_Container.RegisterType<IPurchaseInvoiceCreationPresenter, PurchaseInvoiceCreationPresenter>();

            #endregion
            #region PurchaseInvoiceEditor

            m_Container.RegisterType<IPurchaseInvoiceEditorView, PurchaseInvoiceEditorView>();
            m_Container.RegisterType<IPurchaseInvoiceEditorPresenter, PurchaseInvoiceEditorPresenter>();

            #endregion

            #region Job Costing Control

            m_Container.RegisterType<IJobCostingControlPresenter, JobCostingControlPresenter>();
            m_Container.RegisterType<IJobCostingControlView, JobCostingControlView>();

            #endregion

            #region Transfer Batch

            // The transfer batch editor uses a toolbar grid of batch rows. The list of accounts
            // data transfer batches uses a separate entity grid with its own named builder.
            m_Container.RegisterType<IToolbarGridPresenter<TransferBatchRowViewObject>, ToolbarGridPresenter<TransferBatchRowViewObject>>();
            m_Container.RegisterType<IToolbarGridView<TransferBatchRowViewObject>, ToolbarGridView<TransferBatchRowViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, TransferBatchGridBuilder>("grid://transferBatchEditorGridBuilder");

            m_Container.RegisterType<ITransferBatchPresenter, TransferBatchPresenter>();
            m_Container.RegisterType<ITransferBatchView, TransferBatchView>();

            m_Container.RegisterType<ISequoiaEntityGridPresenter<AccountsDataTransferBatchListViewObject>, SequoiaEntityGridPresenter<AccountsDataTransferBatchListViewObject>>();
            m_Container.RegisterType<IGridView<AccountsDataTransferBatchListViewObject>, GridViewControl<AccountsDataTransferBatchListViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, AccountsDataTransferBatchListGridBuilder>("grid://accountsDataTransferBatchListGridBuilder");
            m_Container.RegisterType<ITransferBatchSummaryView, TransferBatchSummaryView>();
            m_Container.RegisterType<ITransferBatchSummaryPresenter, TransferBatchSummaryPresenter>();

            m_Container.RegisterType<ISplitViewControl<ITransferBatchMainPagePresenter>, SplitViewControl<ITransferBatchMainPagePresenter>>();
            m_Container.RegisterType<ITransferBatchMainPagePresenter, TransferBatchMainPagePresenter>("presenter://accountsDataTransferBatches");

            // This deletion behaviour for the transfer batch list is registered after its main
            // page presenter. That is fine, because registration order within this method does not
            // matter until something is resolved.
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<ITransferBatchListItem, AccountsDataTransferBatchListViewObject>, RecordIdentifierObjectDeletedBehaviour<ITransferBatchListItem, ITransferBatchListItem, AccountsDataTransferBatchListViewObject>>();

            #endregion Transfer Batch

            #region Sales Invoice Awaiting / Action List

            // These three mappings are the same as those in the SalesInvoices region, with
            // identical generic arguments. The awaiting action list therefore uses the same grid
            // presenter, grid view and deletion behaviour as the sales invoice list. Only its
            // named grid builder, summary pane and main page presenter differ.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<SalesInvoiceListViewObject>, SequoiaEntityGridPresenter<SalesInvoiceListViewObject>>();
            m_Container.RegisterType<IGridView<SalesInvoiceListViewObject>, GridViewControl<SalesInvoiceListViewObject>>();
            m_Container.RegisterType<ILiveListBindingSourceManagerBehaviour<ISalesInvoiceListItem, SalesInvoiceListViewObject>, RecordIdentifierObjectDeletedBehaviour<ISalesInvoiceListItem, ISalesInvoiceListItem, SalesInvoiceListViewObject>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, SalesInvoiceAwaitingActionListGridBuilder>("grid://salesInvoiceAwaitingActionListGridBuilder");

            m_Container.RegisterType<ISalesInvoiceAwaitingActionListSummaryView, SalesInvoiceAwaitingActionListSummaryView>();
            m_Container.RegisterType<ISalesInvoiceAwaitingActionListSummaryPresenter, SalesInvoiceAwaitingActionListSummaryPresenter>();

            m_Container.RegisterType<ISplitViewControl<ISalesInvoiceAwaitingActionListMainPagePresenter>, SplitViewControl<ISalesInvoiceAwaitingActionListMainPagePresenter>>();
            m_Container.RegisterType<ISalesInvoiceAwaitingActionListMainPagePresenter, SalesInvoiceAwaitingActionListMainPagePresenter>("presenter://salesInvoicesAwaitingAction");
            #endregion Sales Invoice Awaiting / Action List

            #region Profit And Loss Report

            // The profit and loss page uses a query split view control and a status bar grid over
            // IProfitAndLossSummary, instead of the split view and entity grid pairs used by the
            // list pages above.
            m_Container.RegisterType<IQuerySplitViewControl<IFindProfitAndLossReportPresenter>, QuerySplitViewControl<IFindProfitAndLossReportPresenter>>();

            m_Container.RegisterType<ISequoiaEntityGridBuilder, ProfitAndLossSummaryListGridBuilder>("grid://profitAndLossSummaryListGridBuilder");
            m_Container.RegisterType<IStatusBarGridPresenter<IProfitAndLossSummary>, StatusBarGridPresenter<IProfitAndLossSummary>>();
            m_Container.RegisterType<IStatusBarGridView<IProfitAndLossSummary>, StatusBarGridView<IProfitAndLossSummary>>();

            m_Container.RegisterType<IFindProfitAndLossReportPresenter, FindProfitAndLossReportPresenter>("presenter://profitAndLoss");
            #endregion Profit And Loss Report

            #region Consolidated Sales Invoice Creation

            m_Container.RegisterType<IConsolidatedSalesInvoiceCreationView, ConsolidatedSalesInvoiceCreationView>();

            m_Container.RegisterType<IConsolidatedSalesInvoiceCreationPresenter, ConsolidatedSalesInvoiceCreationPresenter>();

            #endregion Consolidated Sales Invoice Creation
        }
        /// <summary>
        /// Resolves the concrete controller type directly from the container and stores it. Every
        /// later step that binds commands reads this field.
        /// </summary>
        private void CreateController()
        {
            m_ModuleController = m_Container.Resolve<JobCostingModuleController>();
        }

        private void ConfigureNavigation()
        {
            var presenter = m_Container.Resolve<ITreeNavigationPanelPresenter>();
            presenter.Intialise(
                Properties.Resources.ModuleName,
                "module://jobCosting",
                "popupMenu://jobCostingNavigationMenu",
                m_ModuleController.ActivateMainPageCommand);

            m_RegionManager.Regions["region://navigationOptions"].Add(presenter.View, "module://jobCosting");

            presenter.RefreshNodes();
        }

        /// <summary>
        /// Runs first in Initialize, so the privilege keys are registered before any views,
        /// commands or navigation are set up. The keys go into different argument positions: the
        /// sales invoice key is the first argument for IJobCostingHeader, while the supplier
        /// purchase invoice key is the third argument for IPurchaseInvoice, with null in every
        /// other position.
        /// </summary>
        private void RegisterAuthorisationProviders()
        {
            m_PrivilegeProvider.RegisterPrivilegeActionKeys<IJobCostingHeader>(
                "action://jobCosting/createSalesInvoices", null, null, null, null);
            m_PrivilegeProvider.RegisterPrivilegeActionKeys<IPurchaseInvoice>(null, null, "action://jobCosting/maintainSupplierPurchaseInvoice", null, null);
        }
        #endregion
    }
}
