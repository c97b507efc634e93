/*
 * Sets up the transit phase 5 client module, but only when the user info service reports that
 * module as enabled. Initialize runs the setup steps in a fixed order: it creates the module
 * controller, wires navigation and commands, and registers lookup behaviours. It then fills a
 * series of container-held factories: grid lookup mappings, expandable list view objects for the
 * declaration header, items and unloading remarks, and view object populators for the declaration
 * and arrival editors. After those it registers the module as startable and adds search providers.
 * Each factory is registered as a container singleton before it is resolved and filled, so later
 * resolvers get the same filled instance.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.ExpandableLists;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjectPopulators;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Client.Ctc.Properties;


namespace CYRETIX.Sequoia.Client.Ctc
{
    public partial class CtcModule : IModule
    {
        /// <summary>
        /// Unity container shared by every registration and resolution in this module; the
        /// factories registered on it are the ones the editors later resolve.
        /// </summary>
        private readonly IUnityContainer m_Container;
        /// <summary>
        /// Not readonly because it is assigned inside Initialize by CreateModuleController, after
        /// construction.
        /// </summary>
        private CtcModuleController m_CtcModuleController;
        private readonly IRegionManager m_RegionManager;
        private readonly ICueCommandService m_CueCommandService;
        private readonly IToolbarAndMenuService m_ToolbarAndMenuService;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IReferenceSearchService m_ReferenceSearchService;



        /// <summary>
        /// Only stores the injected services. No registration happens until Initialize, so a
        /// disabled module leaves the container untouched.
        /// </summary>
        public CtcModule(IUnityContainer container, IRegionManager regionManager, ICueCommandService cueCommandService, IToolbarAndMenuService toolbarAndMenuService, IUserInfoService userInfoService, IReferenceSearchService referenceSearchService)
        {
            m_Container = container;
            m_RegionManager = regionManager;
            m_CueCommandService = cueCommandService;
            m_ToolbarAndMenuService = toolbarAndMenuService;
            m_UserInfoService = userInfoService;
            m_ReferenceSearchService = referenceSearchService;
        }


        /// <summary>
        /// Module entry point called by the composite framework; the order of the steps below
        /// matters because later steps resolve services that earlier ones register.
        /// </summary>
        public void Initialize()
        {
            // Disabled feature gate: returning here skips every registration, so no views,
            // commands, factories, startable entry or search providers exist for this module.
            if (!m_UserInfoService.IsNctsPhase5ModuleEnabled())
            {
                return;
            }

            // Views and services are registered before the controller is created so the controller
            // can resolve them.
            RegisterViewsAndServices();
            CreateModuleController();
            ConfigureNavigation();
            RegisterCommands();
            RegisterLookupBehaviours();
            RegisterExpandableGrids();
            RegisterGridLookupInformation();
            RegisterDeclarationEditorFactories();
            RegisterArrivalEditorFactories();
            // Registers the startable entry under the fixed key "Transit_Phase_5" with the
            // localized module name as its display text; it follows the factory registrations so
            // they are in place before the module can be started.
            m_Container.Resolve<IStartableModuleService>().Register(new StartableModuleInfo("Transit_Phase_5", Resources.ModuleName));

            RegisterSearchProviders();
        }

        /// <summary>
        /// Each call pairs an entity interface with a lookup interface and two member names, all
        /// under this module's name. The same entity can appear more than once with different
        /// lookups, told apart by the last argument.
        /// </summary>
        private void RegisterGridLookupInformation()
        {
            var gridLookupInformationFactory = m_Container.Resolve<IGridLookupInformationFactory>();

            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcSupportingDocument),
            typeof(ICtcSupportingDocumentTypeLookup),
            "Code",
            "Type");

            // ICtcHouseItemPreviousDocument gets two lookup columns: a measurement unit one here
            // and a document type one further down.
            gridLookupInformationFactory.Register(
             Resources.ModuleName,
             typeof(ICtcHouseItemPreviousDocument),
             typeof(ICtcPreviousDocumentMeasurementUnitLookup),
             "Code",
             "MeasurementUnitAndQualifier");

            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcAdditionalInformation),
            typeof(ICtcAdditionalInformationCodeLookup),
            "Code",
            "Code");

            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcBorderTransportMeans),
            typeof(ICtcTransportMeansTypeLookup),
            "Code",
            "Type");

            // For expanded list of transitional editors
            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcSupplyChainActor),
            typeof(ICtcSupplyChainActorRoleLookup),
            "Code",
            "Role");
            // For expanded list of transitional editors end

            gridLookupInformationFactory.Register(
           Resources.ModuleName,
           typeof(ICtcRoutingCountry),
           typeof(ICtcCountryCodeLookup),
           "Code",
            "Country");

            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcDangerousGoods),
            typeof(ICtcUnDangerousGoodsCodeLookup),
            "Code",
            "UnNumber");

            gridLookupInformationFactory.Register(
           Resources.ModuleName,
           typeof(ICtcDeclaredTransitOffice),
           typeof(ICtcCustomsOfficeTransitLookup),
           "ReferenceNumber",
           "ReferenceNumber");

            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcGuarantees),
            typeof(ICtcGuaranteeTypeLookup),
            "Code",
            "Type");

            // Second registration for ICtcGuarantees: the guarantee type lookup above fills
            // "Type", and this currency lookup fills "Currency" on the same entity.
            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcGuarantees),
            typeof(IHeliosCurrencyCodeLookup),
            "Code",
            "Currency");

            gridLookupInformationFactory.Register(
           Resources.ModuleName,
           typeof(ICtcDeclaredExitTransitOffice),
           typeof(ICtcCustomsOfficeTransitExitLookup),
           "ReferenceNumber",
           "ReferenceNumber");

            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcHouseItemPreviousDocument),
            typeof(ICtcPreviousDocumentTypeLookup),
            "Code",
            "Type");

            gridLookupInformationFactory.Register(
             Resources.ModuleName,
             typeof(ICtcPackaging),
             typeof(IKindOfPackagesLookup),
             "Code",
             "Kind");

            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcAuthorisation),
            typeof(ICtcAuthorisationTypeDepartureLookup),
            "Code",
            "AuthorisationType");

            gridLookupInformationFactory.Register(
            Resources.ModuleName,
            typeof(ICtcArrivalAuthorisation),
            typeof(ICtcAuthorisationTypeDestinationLookup),
            "Code",
            "Type");
        }


        /// <summary>
        /// Every populator is registered under a distinct name because the factory gathers them
        /// with ResolveAll, which returns only named registrations; reusing a name would replace
        /// the earlier populator.
        /// </summary>
        private void RegisterDeclarationEditorFactories()
        {
            // The container-controlled lifetime makes the factory a singleton, so the populators
            // registered below stay on the instance that editors resolve later; without it each
            // Resolve would return an empty factory.
            m_Container.RegisterType<IViewObjectPopulatorFactory, ViewObjectPopulatorFactory>(new ContainerControlledLifetimeManager());
            var factory = m_Container.Resolve<IViewObjectPopulatorFactory>();

            // The URI-style names only need to be unique; the factory never looks a populator up
            // by name.
            factory.RegisterPopulator<DeclarationTypeViewObjectPopulator>("viewObjectPopulatorFactory://declarationType");
            factory.RegisterPopulator<AdditionalDeclarationTypesViewObjectPopulator>("viewObjectPopulatorFactory://declarationAddtionalDeclarationType");
            factory.RegisterPopulator<ReducedDatasetItemsViewObjectBuilder>("viewObjectPopulatorFactory://declarationReducedDatasetItemsViewObjectPopulatorUri");
            factory.RegisterPopulator<BindingItineraryItemsViewObjectPopulator>("viewObjectPopulatorFactory://declarationBindingItineraryItemsViewObjectPopulatorUri");
            factory.RegisterPopulator<CtcSpecificCircumstancesViewObjectPopulator>("viewObjectPopulatorFactory://declarationSpecificCircumstancesViewObjectPopulatorUri");
            factory.RegisterPopulator<DeclarationTypeSecurityViewObjectPopulator>("viewObjectPopulatorFactory://declarationTypeSecurity");
            factory.RegisterPopulator<BorderTransportModeViewObjectPopulator>("viewObjectPopulatorFactory://declarationBorderTransportModeViewObjectPopulatorUri");
            factory.RegisterPopulator<InlandTransportModeViewObjectPopulator>("viewObjectPopulatorFactory://declarationInlandTransportModeViewObjectPopulatorUri");
            factory.RegisterPopulator<RepresentativeStatusCodeViewObjectPopulator>("viewObjectPopulatorFactory://declarationRepresentativeStatusCodeViewObjectPopulatorUri");
            factory.RegisterPopulator<TransportChargesMethodOfPaymentViewObjectPopulator>("viewObjectPopulatorFactory://declarationTransportChargesMethodOfPaymentViewObjectPopulatorUri");
            factory.RegisterPopulator<GoodsLocationTypeViewObjectPopulator>("viewObjectPopulatorFactory://declarationGoodsLocationTypeViewObjectPopulatorUriViewObjectPopulatorUri");
            factory.RegisterPopulator<GoodsLocationQualifierViewObjectPopulator>("viewObjectPopulatorFactory://declarationGGoodsLocationQualifierViewObjectPopulatorUri");
            factory.RegisterPopulator<HouseConsignmentItemDeclarationTypeViewObjectPopulator>("viewObjectPopulatorFactory://houseConsignmentItemDeclarationTypeViewObjectPopulatorUri");
            factory.RegisterPopulator<TransitionalEndDateViewObjectPopulator>("viewObjectPopulatorFactory://transitionalEndDateViewObjectPopulatorUri");
        }

        private void RegisterArrivalEditorFactories()
        {
            // The arrival editor uses its own singleton factory and interface, so its populators
            // are kept apart from the declaration editor's list.
            m_Container.RegisterType<IArrivalViewObjectPopulatorFactory, ArrivalViewObjectPopulatorFactory>(new ContainerControlledLifetimeManager());
            var factory = m_Container.Resolve<IArrivalViewObjectPopulatorFactory>();

            factory.RegisterPopulator<ArrivalGoodsLocationTypeViewObjectPopulator>("viewObjectPopulatorFactory://arrivalGoodsLocationTypeViewObjectPopulatorUriViewObjectPopulatorUri");
            factory.RegisterPopulator<ArrivalGoodsLocationQualifierViewObjectPopulator>("viewObjectPopulatorFactory://arrivalGoodsLocationQualifierViewObjectPopulatorUri");
        }

        /// <summary>
        /// Fills three separate factories that map an entity interface to the view object type
        /// shown in its expandable grid: declaration header lists, declaration item lists, and
        /// unloading remarks consignment lists. Because each factory keeps its own mapping, the
        /// same entity type such as ICtcSupportingDocument can appear in several of them.
        /// </summary>
        private void RegisterExpandableGrids()
        {
            // Singleton lifetime so that RegisterList calls on this resolved instance are what
            // editors see when they resolve the header list factory.
            m_Container.RegisterType<ICtcDeclarationHeaderExpandableListFactory, CtcDeclarationHeaderExpandableListFactory>(new ContainerControlledLifetimeManager());
            var expandableListFactory = m_Container.Resolve<ICtcDeclarationHeaderExpandableListFactory>();
            expandableListFactory.RegisterList<ICtcAuthorisation, CtcAuthorisationViewObject>();
            expandableListFactory.RegisterList<ICtcDeclaredTransitOffice, CtcCustomsOfficeOfTransitViewObject>();
            expandableListFactory.RegisterList<ICtcDeclaredExitTransitOffice, CtcCustomsExitOfficeOfTransitViewObject>();
            expandableListFactory.RegisterList<ICtcGuarantees, CtcGuaranteeViewObject>();

            expandableListFactory.RegisterList<ICtcPreviousDocument, CtcPreviousDocumentViewObject>();
            expandableListFactory.RegisterList<ICtcSupportingDocument, CtcSupportingDocumentViewObject>();

            expandableListFactory.RegisterList<ICtcDocument, CtcDocumentViewObject>();
            expandableListFactory.RegisterList<ICtcTransportEquipment, CtcTransportEquipmentViewObject>();
            expandableListFactory.RegisterList<ICtcRoutingCountry, CtcRoutingCountriesViewObject>();
            expandableListFactory.RegisterList<ICtcBorderTransportMeans, CtcActiveBorderTransportMeansViewObject>();
            expandableListFactory.RegisterList<ICtcAdditionalInformation, CtcAdditionalInformationViewObject>();
            expandableListFactory.RegisterList<ICtcTransportMeans, CtcTransportMeansViewObject>();

            //Transitional editor entities
            expandableListFactory.RegisterList<ICtcSupplyChainActor, CtcSupplyChainActorViewObject>();
            //Transitional editor entities end

            //Part of Arrival Editor
            expandableListFactory.RegisterList<ICtcArrivalAuthorisation, CtcArrivalAuthorisationViewObject>();

            m_Container.RegisterType<IExpandableListFactory, ExpandableListFactory>("listFactory://CtcDeclaration", new ContainerControlledLifetimeManager());

            var ctcDeclarationExpandableListFactory = m_Container.Resolve<IExpandableListFactory>("listFactory://CtcDeclaration");

            // Item-level lists use RegisterItemList on the named factory, unlike the header
            // factory's RegisterList.
            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcPackaging, CtcPackagesViewObject>();
            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcHouseItemPreviousDocument, CtcHouseItemPreviousDocumentViewObject>();
            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcSupportingDocument, CtcSupportingDocumentViewObject>();
            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcDocument, CtcDocumentViewObject>();
            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcAdditionalInformation, CtcAdditionalInformationViewObject>();
            //Part of Transitional Editor(s)
            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcSupplyChainActor, CtcSupplyChainActorViewObject>();
            //End.
            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcDangerousGoods, CtcDangerousGoodsViewObject>();
            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcTransportMeans, CtcTransportMeansViewObject>();
            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcPreviousDocument, CtcPreviousDocumentViewObject>();

            ctcDeclarationExpandableListFactory.RegisterItemList<ICtcUnloadingRemarksSupportingDocument, CtcUnloadingRemarksSupportingDocumentViewObject>();

            //Unloading Remarks
            m_Container.RegisterType<ICtcUnloadingRemarksConsignmentExpandableListFactory, CtcUnloadingRemarksConsignmentExpandableListFactory>(new ContainerControlledLifetimeManager());

            // Unloading remarks consignment lists use a separate singleton factory, resolved right
            // after it is registered so the registrations below stick to the shared instance.
            var ctcUnloadingRemarksConsignmentExpandableListFactory = m_Container.Resolve<ICtcUnloadingRemarksConsignmentExpandableListFactory>();
            ctcUnloadingRemarksConsignmentExpandableListFactory.RegisterList<ICtcTransportEquipment, CtcTransportEquipmentViewObject>();
            ctcUnloadingRemarksConsignmentExpandableListFactory.RegisterList<ICtcTransportMeans, CtcTransportMeansViewObject>();
            ctcUnloadingRemarksConsignmentExpandableListFactory.RegisterList<ICtcUnloadingRemarksSupportingDocument, CtcUnloadingRemarksSupportingDocumentViewObject>();
            ctcUnloadingRemarksConsignmentExpandableListFactory.RegisterList<ICtcDocument, CtcDocumentViewObject>();
            ctcUnloadingRemarksConsignmentExpandableListFactory.RegisterList<ICtcSupportingDocument, CtcSupportingDocumentViewObject>();
            ctcUnloadingRemarksConsignmentExpandableListFactory.RegisterList<ICtcRoutingCountry, CtcRoutingCountriesViewObject>();

            ctcUnloadingRemarksConsignmentExpandableListFactory.RegisterList<ICtcTransportEquipment, CtcUnloadingRemarksExpectedTransportEquipmentViewObject>();

            //Unloading Remarks ends

        }
    }
}
