using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.CdsWorksheet.Constants;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.LookupBehaviours;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection;
using CYRETIX.Sequoia.Client.CdsWorksheet.Controllers;
using CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders;
using CYRETIX.Sequoia.Client.CdsWorksheet.LookupManagement;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData;
using CYRETIX.Sequoia.Client.CdsWorksheet.WorksheetsSelectionDialog;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.CdsWorksheets;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CdsWorksheet {
    /// <summary>
    /// Implements IModule, so the framework constructs it through the container and then calls
    /// Initialize once to perform the registrations below.
    /// </summary>
    public class CdsWorksheetModule : IModule {
        /// <summary>
        /// The container passed in by the framework. Every registration and resolve in this class
        /// goes through it, so the mappings added here are visible to every other part of the
        /// application that shares this container.
        /// </summary>
        private readonly IUnityContainer m_Container;
        /// <summary>
        /// Holds the controller instance resolved during Initialize.
        /// </summary>
        private CdsWorksheetModuleController m_Controller;

        /// <summary>
        /// Receives the container through constructor injection and only stores it. No registration
        /// happens until Initialize runs.
        /// </summary>
        public CdsWorksheetModule(IUnityContainer container) {
            m_Container = container;
        }

        /// <summary>
        /// The order matters. Views and services are registered before the controller is resolved.
        /// Each factory is registered as a single instance before it is resolved and filled, so the
        /// filled instance is the one that later consumers receive.
        /// </summary>
        public void Initialize() {
            RegisterViewsAndServices();
            // Builds the single controller instance registered in RegisterViewsAndServices.
            // Whatever its construction needs must already be in the container at this point,
            // because the registrations made on the following lines do not yet exist when it is
            // built.
            m_Controller = m_Container.Resolve<CdsWorksheetModuleController>();
            // Resolves an IGridLookupInformationFactory that this module never registers, so that
            // factory must already be in the container before this call.
            RegisterGridLookupInformation();
            RegisterLookupBehaviours();
            RegisterExpandableGrids();
            // Uses the default lifetime, so each resolve of ICdsWorksheetRowLookupManager yields a
            // new CdsWorksheetRowLookupManager.
            m_Container.RegisterType<ICdsWorksheetRowLookupManager, CdsWorksheetRowLookupManager>();
        }

        private void RegisterExpandableGrids() {
            // The name and the container-controlled lifetime together make this one shared
            // factory. The resolve on the next line, and any later resolve that uses the same
            // name, return the instance that holds the item-list mappings added below.
            m_Container.RegisterType<IExpandableListFactory, ExpandableListFactory>("listFactory://cdsWorksheet", new ContainerControlledLifetimeManager());
            // Must use the same name as the registration above. An unnamed resolve would not pick
            // up this registration.
            var listFactory = m_Container.Resolve<IExpandableListFactory>("listFactory://cdsWorksheet");

            listFactory.RegisterItemList<ICdsPreviousDocument, PreviousDocumentViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<PreviousDocumentViewObject>, SequoiaEntityGridPresenter<PreviousDocumentViewObject>>();
            m_Container.RegisterType<IGridView<PreviousDocumentViewObject>, GridViewControl<PreviousDocumentViewObject>>();
            // Several ISequoiaEntityGridBuilder mappings can coexist only because each one has its
            // own name. Registering a second builder under a name already in use replaces the
            // earlier mapping for that name.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, PreviousDocumentGridBuilder>("grid://cdsWorksheetPreviousDocumentGrid");

            listFactory.RegisterItemList<ICdsTaxline, TaxlineViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<TaxlineViewObject>, SequoiaEntityGridPresenter<TaxlineViewObject>>();
            m_Container.RegisterType<IGridView<TaxlineViewObject>, GridViewControl<TaxlineViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, TaxlineGridBuilder>("grid://cdsWorksheetTaxlinesGrid");

            listFactory.RegisterItemList<ICdsPackage, PackageViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<PackageViewObject>, SequoiaEntityGridPresenter<PackageViewObject>>();
            m_Container.RegisterType<IGridView<PackageViewObject>, GridViewControl<PackageViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, PackagesGridBuilder>("grid://cdsWorksheetPackagesGrid");

            listFactory.RegisterItemList<ICdsDocumentCertificateAuthorisationReference, DocumentCertificateAuthorisationReferenceViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<DocumentCertificateAuthorisationReferenceViewObject>, SequoiaEntityGridPresenter<DocumentCertificateAuthorisationReferenceViewObject>>();
            m_Container.RegisterType<IGridView<DocumentCertificateAuthorisationReferenceViewObject>, GridViewControl<DocumentCertificateAuthorisationReferenceViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, DocumentCertificateAuthorisationReferenceGridBuilder>("grid://cdsWorksheetDocumentCertificateAuthorisationReferenceGrid");

            listFactory.RegisterItemList<ICdsAdditionsDeductions, AdditionAndDeductionViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<AdditionAndDeductionViewObject>, SequoiaEntityGridPresenter<AdditionAndDeductionViewObject>>();
            m_Container.RegisterType<IGridView<AdditionAndDeductionViewObject>, GridViewControl<AdditionAndDeductionViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, AdditionsAndDeductionsGridBuilder>("grid://cdsWorksheetAdditionsAndDeductionsGrid");

            listFactory.RegisterItemList<ICdsAdditionalInformation, AdditionalInformationViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<AdditionalInformationViewObject>, SequoiaEntityGridPresenter<AdditionalInformationViewObject>>();
            m_Container.RegisterType<IGridView<AdditionalInformationViewObject>, GridViewControl<AdditionalInformationViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, AdditionalInformationGridBuilder>("grid://cdsWorksheetAdditionalInformationGrid");

            listFactory.RegisterItemList<ICdsCustomerDefinedInformation, CustomerDefinedInformationViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<CustomerDefinedInformationViewObject>, SequoiaEntityGridPresenter<CustomerDefinedInformationViewObject>>();
            m_Container.RegisterType<IGridView<CustomerDefinedInformationViewObject>, GridViewControl<CustomerDefinedInformationViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CustomerDefinedValuesGridBuilder>("grid://cdsWorksheetCustomerDefinedInformationGrid");

            listFactory.RegisterItemList<ICdsCommodityAdditionalCode, CommodityAdditionalCodeViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<CommodityAdditionalCodeViewObject>, SequoiaEntityGridPresenter<CommodityAdditionalCodeViewObject>>();
            m_Container.RegisterType<IGridView<CommodityAdditionalCodeViewObject>, GridViewControl<CommodityAdditionalCodeViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CommodityAdditionalCodeGridBuilder>("grid://cdsWorksheetCommodityAdditionalCodeGrid");

            listFactory.RegisterItemList<ICdsProcedureCode, ProcedureCodeViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ProcedureCodeViewObject>, SequoiaEntityGridPresenter<ProcedureCodeViewObject>>();
            m_Container.RegisterType<IGridView<ProcedureCodeViewObject>, GridViewControl<ProcedureCodeViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, ProcedureCodeGridBuilder>("grid://cdsWorksheetProcedureCodeGrid");

            listFactory.RegisterItemList<ICdsSupplyChainActor, SupplyChainActorViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<SupplyChainActorViewObject>, SequoiaEntityGridPresenter<SupplyChainActorViewObject>>();
            m_Container.RegisterType<IGridView<SupplyChainActorViewObject>, GridViewControl<SupplyChainActorViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, SupplyChainActorGridBuilder>("grid://cdsWorksheetSupplyChainActorGrid");

            listFactory.RegisterItemList<ICdsFiscalReference, FiscalReferenceViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<FiscalReferenceViewObject>, SequoiaEntityGridPresenter<FiscalReferenceViewObject>>();
            m_Container.RegisterType<IGridView<FiscalReferenceViewObject>, GridViewControl<FiscalReferenceViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, FiscalReferenceGridBuilder>("grid://cdsWorksheetFiscalReferenceGrid");
            
            listFactory.RegisterItemList<ICdsContainer, ContainerViewObject>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<ContainerViewObject>, SequoiaEntityGridPresenter<ContainerViewObject>>();
            m_Container.RegisterType<IGridView<ContainerViewObject>, GridViewControl<ContainerViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, ContainerGridBuilder>("grid://cdsWorksheetContainerGrid");
        }

        /// <summary>
        /// Registers one lookup behaviour factory per view object type, the worksheet and the
        /// worksheet party. Each factory is then filled with behaviour types keyed by strings.
        /// RegisterGrid is used for three keys and Register for the others.
        /// </summary>
        private void RegisterLookupBehaviours() {
            // Lifetime is container controlled, so the instance resolved on the next line is the
            // one that keeps these behaviour registrations for every later consumer.
            m_Container.RegisterType<ILookupBehaviourFactory<CdsWorksheetViewObject>, CdsWorksheetLookupBehaviourFactory>(new ContainerControlledLifetimeManager());
            var behaviourFactory = m_Container.Resolve<ILookupBehaviourFactory<CdsWorksheetViewObject>>();
            behaviourFactory.RegisterGrid<DocumentCertificateAuthorisationGridLookupBehaviour>("ICdsDocumentCertificateAuthorisationReference");
            // The key is built by formatting: "{0}-Item" with "ICdsAiStatementCodeLookup" gives
            // "ICdsAiStatementCodeLookup-Item".
            behaviourFactory.RegisterGrid<AiStatementCodeItemLookupBehaviour>(String.Format("{0}-Item", "ICdsAiStatementCodeLookup"));
            behaviourFactory.RegisterGrid<AdditionsDeductionsLookupBehaviour>("ICdsAdditionsDeductions");
            behaviourFactory.Register<DeliveryTermLookupBehaviour>("ICdsDeliveryTermLookup");
            // Produces the key "IUnLocationLookup-DeliveryTermUnLocode". The suffix separates this
            // behaviour from any other registered for the same lookup name.
            behaviourFactory.Register<DeliveryTermUnLocodeLookupBehaviour>(String.Format("{0}-DeliveryTermUnLocode", "IUnLocationLookup"));
            behaviourFactory.Register<AccountLookupBehaviour>("IAccountLookup");

            // A separate factory typed on CdsWorksheetPartyViewObject, again held as a single
            // instance so that its registration survives past this method.
            m_Container.RegisterType<ILookupBehaviourFactory<CdsWorksheetPartyViewObject>, CdsWorksheetPartyLookupBehaviourFactory>(new ContainerControlledLifetimeManager());
            var worksheetPartyViewObjectLookupBehaviourFactory = m_Container.Resolve<ILookupBehaviourFactory<CdsWorksheetPartyViewObject>>();
            // Produces the key "ICountryLookup-WorksheetParty".
            worksheetPartyViewObjectLookupBehaviourFactory.Register<CountryLookupBehaviour>(String.Format("{0}-WorksheetParty", "ICountryLookup"));
        }

        /// <summary>
        /// Registers the module controller, the service client, the dialog and editor presenters
        /// and views, the named controllers, and the remaining grid builders. Apart from the
        /// controller, these use the default lifetime, so each resolve creates a new object.
        /// </summary>
        private void RegisterViewsAndServices() {
            // Container-controlled lifetime means Initialize and any other consumer share one
            // controller instance.
            m_Container.RegisterType<CdsWorksheetModuleController>(new ContainerControlledLifetimeManager());
            // Despite its name, this variable holds the ICredentialService. That service must
            // already be registered, because this module does not register it.
            var worksheetService = m_Container.Resolve<ICredentialService>();
            // The client's constructor parameters are supplied by name. The credential comes from
            // a single GetCredential call made here at registration time, so every client resolved
            // later receives the object returned by that one call.
            m_Container.RegisterType<ICdsWorksheetServiceClient, CdsWorksheetServiceClient>(
              new AutoResolvingConstructorInjectionFactory(
                new Dictionary<String, Object> { { "configurationEndPointName", "endPointCdsWorksheetServiceNetTcp" }, { "credential", worksheetService.GetCredential() } }));

            // The finalisation and creation controllers are registered under keys. A consumer
            // resolving the interface without the matching key does not get these types.
            m_Container.RegisterType<IFinaliseWorksheetController, FinaliseWorksheetController>("cdsWorksheetFinalisation");
            m_Container.RegisterType<ICreateWorksheetController, CreateCdsWorksheetController>("createCdsWorksheet");
            m_Container.RegisterType<ICdsWorksheetTransitionalDataController, CdsWorksheetTransitionalDataController>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, AvailableWorksheetsGridBuilder>("grid://availableWorksheets");

            // The presenter interface here is the plain ISequoiaEntityGridPresenter, but the
            // implementation is the toolbar variant, paired with a toolbar view for the available
            // worksheets list.
            m_Container.RegisterType<ISequoiaEntityGridPresenter<AvailableWorksheetSummaryViewObject>, ToolbarGridPresenter<AvailableWorksheetSummaryViewObject>>();
            m_Container.RegisterType<IToolbarGridView<AvailableWorksheetSummaryViewObject>, ToolbarGridView<AvailableWorksheetSummaryViewObject>>();
            m_Container.RegisterType<ICdsWorksheetsSelectionView, CdsWorksheetsSelectionView>();
            m_Container.RegisterType<ICdsWorksheetsSelectionPresenter, CdsWorksheetsSelectionPresenter>();

            // Transitional data uses a toolbar grid for rows, plus its own view and presenter.
            m_Container.RegisterType<IToolbarGridPresenter<TransitionalRowViewObject>, ToolbarGridPresenter<TransitionalRowViewObject>>();
            m_Container.RegisterType<IToolbarGridView<TransitionalRowViewObject>, ToolbarGridView<TransitionalRowViewObject>>();
            m_Container.RegisterType<ICdsTransitionalDataView, CdsTransitionalDataView>();
            m_Container.RegisterType<ICdsTransitionalDataPresenter, CdsTransitionalDataPresenter>();
            // Import and export transitional rows each get a builder under a separate name, so the
            // caller chooses the layout by name.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, ImportTransitionalRowGridBuilder>("grid://transitionalDataGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, ExportTransitionalRowGridBuilder>("grid://exportTransitionalDataGridBuilder");

            m_Container.RegisterType<ICdsWorksheetEditorPresenter, CdsWorksheetEditorPresenter>();
            m_Container.RegisterType<ICdsWorksheetEditorView, CdsWorksheetEditorView>();
            // The import and export editor grids are also told apart only by builder name.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CdsImportWorksheetEditorGridBuilder>("grid://cdsWorksheetEditorGridBuilderName");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CdsExportWorksheetEditorGridBuilder>("grid://cdsExportWorksheetEditorGridBuilderName");
            m_Container.RegisterType<IToolbarGridPresenter<CdsWorksheetRowViewObject>, ToolbarGridPresenter<CdsWorksheetRowViewObject>>();
            m_Container.RegisterType<IToolbarGridView<CdsWorksheetRowViewObject>, ToolbarGridView<CdsWorksheetRowViewObject>>();
            // Worksheet party editing pairs a presenter, a control, a presenter factory and a
            // lookup manager. The matching lookup behaviour factory is registered in
            // RegisterLookupBehaviours.
            m_Container.RegisterType<ICdsWorksheetPartyPresenter, CdsWorksheetPartyPresenter>();
            m_Container.RegisterType<ICdsWorksheetPartyControl, CdsWorksheetPartyControl>();
            m_Container.RegisterType<ICdsWorksheetPartyPresenterFactory, CdsWorksheetPartyPresenterFactory>();
            m_Container.RegisterType<ICdsWorksheetPartyLookupManager, CdsWorksheetPartyLookupManager>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, WorksheetRowStockItemGridBuilder>("grid://WorksheetRowStockItemGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, WorksheetHeaderDeclarationImportGridBuilder>("grid://WorksheetHeaderDeclarationImportGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, WorksheetRowDeclarationImportGridBuilder>("grid://WorksheetRowDeclarationImportGridBuilder");

            // Row selection registers the selection view object twice, once as a status toolbar
            // grid and once as a plain grid. The header view object gets a plain grid pair.
            m_Container.RegisterType<ICdsWorksheetRowSelectionView, CdsWorksheetRowSelectionView>();
            m_Container.RegisterType<ICdsWorksheetRowSelectionPresenter, CdsWorksheetRowSelectionPresenter>();
            m_Container.RegisterType<ISequoiaEntityGridBuilder, WorksheetRowDeclarationExportGridBuilder>("grid://WorksheetRowDeclarationExportGridBuilder");
            m_Container.RegisterType<IStatusToolbarGridPresenter<CdsWorksheetRowSelectionViewObject>, StatusToolbarGridPresenter<CdsWorksheetRowSelectionViewObject>>();
            m_Container.RegisterType<IStatusToolbarGridView<CdsWorksheetRowSelectionViewObject>, StatusToolbarGridView<CdsWorksheetRowSelectionViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<CdsWorksheetRowSelectionViewObject>, SequoiaEntityGridPresenter<CdsWorksheetRowSelectionViewObject>>();
            m_Container.RegisterType<IGridView<CdsWorksheetRowSelectionViewObject>, GridViewControl<CdsWorksheetRowSelectionViewObject>>();
            m_Container.RegisterType<ISequoiaEntityGridPresenter<CdsWorksheetRowSelectionHeaderViewObject>, SequoiaEntityGridPresenter<CdsWorksheetRowSelectionHeaderViewObject>>();
            m_Container.RegisterType<IGridView<CdsWorksheetRowSelectionHeaderViewObject>, GridViewControl<CdsWorksheetRowSelectionHeaderViewObject>>();

            // The delete controller is resolved by its key, like the other worksheet controllers.
            m_Container.RegisterType<IDeleteWorksheetController, DeleteCdsWorksheetController>("deleteCdsWorksheet");

            // The import controller and the item-level row selection pieces registered after it,
            // which are grid builders and a presenter, are registered together.
            m_Container.RegisterType<IImportWorksheetController, ImportCdsWorksheetController>("importCdsWorksheet");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, AvailableWorksheetsForItemGridBuilder>("grid://availableWorksheetsForItemGridBuilderName");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, WorksheetRowDeclarationItemImportGridBuilder>("grid://WorksheetRowDeclarationItemImportGridBuilder");
            m_Container.RegisterType<ISequoiaEntityGridBuilder, WorksheetRowDeclarationItemExportGridBuilder>("grid://WorksheetRowDeclarationItemExportGridBuilder");
            m_Container.RegisterType<ICdsWorksheetRowSelectionForItemPresenter, CdsWorksheetRowSelectionForItemPresenter>();

            m_Container.RegisterType<IChangeWorksheetCustomerDialogPresenter, ChangeWorksheetCustomerDialogPresenter>();
            // This builder's name comes from the GridBuilderNames constant rather than a literal,
            // so consumers must use the same constant.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, CdsWorksheetReportGridBuilder>(GridBuilderNames.WorksheetReportGridBuilderName);
            m_Container.RegisterType<ISequoiaEntityGridPresenter<CdsWorksheetReportRowViewObject>, SequoiaEntityGridPresenter<CdsWorksheetReportRowViewObject>>();
            m_Container.RegisterType<IGridView<CdsWorksheetReportRowViewObject>, GridViewControl<CdsWorksheetReportRowViewObject>>();
        }
        
        /// <summary>
        /// Records lookup column information for the child grids. Each call passes the module name,
        /// the grid's entity type, a lookup type and two strings. In all but one call the first
        /// string is "Code", while the second varies with the column, for example "Type",
        /// "Currency" or "Role". The same lookup type can serve several grids: ICurrencyLookup is
        /// used for both taxlines and additions/deductions.
        /// </summary>
        private void RegisterGridLookupInformation()
        {
            // Resolved rather than registered here, so whatever lifetime the factory has was set
            // outside this module.
            var gridLookupInformationFactory = m_Container.Resolve<IGridLookupInformationFactory>();
            // Taxlines have four lookup columns: tax type, payment method, measurement unit and
            // currency. All four are registered against ICdsTaxline.
            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsTaxline), typeof(ICdsTaxTypeLookup), "Code", "Type");
            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsTaxline), typeof(ICdsMethodOfPaymentLookup), "Code", "MethodOfPayment");
            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsTaxline), typeof(ICdsMeasurementUnitLookup), "Code", "MeasurementUnit");
            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsTaxline), typeof(ICurrencyLookup), "Code", "Currency");

            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsPackage), typeof(ICdsPackageTypeLookup), "Code", "Type");

            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsPreviousDocument), typeof(ICdsPreviousDocumentCategoryLookup), "Code", "Category");
            // The only call whose first string is "Type" rather than "Code".
            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsPreviousDocument), typeof(ICdsPreviousDocumentTypeLookup), "Type", "Type");

            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsAdditionsDeductions), typeof(ICurrencyLookup), "Code", "Currency");

            // The measurement unit lookup is reused here, with "Unit" as the second string instead
            // of the taxline's "MeasurementUnit".
            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsDocumentCertificateAuthorisationReference), typeof(ICdsMeasurementUnitLookup), "Code", "Unit");

            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsSupplyChainActor), typeof(ICdsSupplyChainActorRoleLookup), "Code", "Role");

            // Fiscal references, like supply chain actors above, register a role lookup with
            // "Role" as the second string, each using its own lookup type.
            gridLookupInformationFactory.Register(Resources.ModuleName, typeof(ICdsFiscalReference), typeof(ICdsFiscalReferenceRoleLookup), "Code", "Role");
        }
    }
}
