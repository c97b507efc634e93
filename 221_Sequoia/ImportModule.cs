namespace CYRETIX.Sequoia.Client.Job
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Data.Contracts;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.Job;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Job.AuthorisationProviders;
    using CYRETIX.Sequoia.Client.Job.DataModel;
    using ExternalJobReference = CYRETIX.Sequoia.Client.Job.DataModel.ExternalJobReference;
    using CYRETIX.Sequoia.Client.Job.Events;
    using CYRETIX.Sequoia.Client.Job.ExternalJobReferenceType;
    using CYRETIX.Sequoia.Client.Job.GridBuilders;
    using CYRETIX.Sequoia.Client.Job.JobBuilders;
    using CYRETIX.Sequoia.Client.Job.JobBuilders.CdsDeclarationJobPopulator;
    using CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator;
    using CYRETIX.Sequoia.Client.Job.JobCreation;
    using CYRETIX.Sequoia.Client.Job.JobCreation.AutoPopulation;
    using CYRETIX.Sequoia.Client.Job.JobCreation.CreateNewJob;
    using CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting;
    using CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl;
    using CYRETIX.Sequoia.Client.Job.JobCreation.SupplementaryInformation;
    using CYRETIX.Sequoia.Client.Job.JobDeclarationLink;
    using CYRETIX.Sequoia.Client.Job.JobEditor;
    using CYRETIX.Sequoia.Client.Job.JobFind;
    using CYRETIX.Sequoia.Client.Job.JobInventoryLink;
    using CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobCcsUkValidation;
    using CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation;
    using CYRETIX.Sequoia.Client.Job.JobMainPage;
    using CYRETIX.Sequoia.Client.Job.JobOpener;
    using CYRETIX.Sequoia.Client.Job.JobPagePresenter;
    using CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume;
    using CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask;
    using CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask.Providers;
    using CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask;
    using CYRETIX.Sequoia.Client.Job.MaintainInventoryTask;
    using CYRETIX.Sequoia.Client.Job.MaintainNonInventoryLinkedCustomsActionTask;
    using CYRETIX.Sequoia.Client.Job.Properties;
    using CYRETIX.Sequoia.Client.Job.QueryEditor;
    using CYRETIX.Sequoia.Client.Job.SearchProviders;
    using CYRETIX.Sequoia.Common.AopPatterns;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.EntitySearchEditor;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;
    using CYRETIX.Sequoia.Server.Client.JobService;

    using DevExpress.XtraBars;

    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    using global::Omu.ValueInjecter;

    /// <summary>
    /// Provides registration services for Open Jobs Client Module.
    /// </summary>
    public class JobModule : IModule
    {
        /// <summary>
        /// The module controller.
        /// </summary>
        private JobModuleController m_Controller;

        /// <summary>
        /// Gets the unity dependency injector container.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Gets the region manager.
        /// </summary>
        protected IRegionManager RegionManager { get; private set; }

        /// <summary>
        /// Gets the cue command service.
        /// </summary>
        protected ICueCommandService CommandService { get; private set; }

        /// <summary>
        /// Gets the toolbar and menu service.
        /// </summary>
        protected IToolbarAndMenuService ToolbarAndMenuService { get; private set; }

        /// <summary>
        /// Gets the list converter service.
        /// </summary>
        protected IListConverterService ListConverterService { get; private set; }

        /// <summary>
        /// Gets the reference search service.
        /// </summary>
        protected IReferenceSearchService ReferenceSearchService { get; private set; }

        /// <summary>
        /// Gets the query editor field repository.
        /// </summary>
        protected IQueryEditorFieldRepository QueryEditorFieldRepository { get; private set; }

        /// <summary>
        /// Gets the persistence controller service.
        /// </summary>
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }

        /// <summary>
        /// Gets the global event publication service.
        /// </summary>
        protected IEventPublicationService EventPublicationService { get; private set; }

        /// <summary>
        /// Gets the lookup dialog service.
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// Gets the authorisation service.
        /// </summary>
        protected IAuthorisationService AuthorisationService { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobModule"/> class.
        /// </summary>
        /// <param name="container">
        /// The unity container.
        /// </param>
        /// <param name="regionManager">
        /// The region manager.
        /// </param>
        /// <param name="menuService">
        /// The toolbar menu service.
        /// </param>
        /// <param name="cueCommandService">
        /// The cue command service.
        /// </param>
        /// <param name="lookupDialogService">
        /// The lookup dialog service.
        /// </param>
        /// <param name="listConverterService">
        /// The list converter service.
        /// </param>
        /// <param name="referenceSearchService">
        /// The reference search service.
        /// </param>
        /// <param name="queryEditorFieldRepository">
        /// The query edit field repository. 
        /// </param>
        /// <param name="persistenceControllerService">
        /// The persistence controller service.
        /// </param>
        /// <param name="eventPublicationService">
        /// The event publication service.
        /// </param>
        /// <param name="authorisationService">
        /// The authorisation service.
        /// </param>
        public JobModule(IUnityContainer container, IRegionManager regionManager, IToolbarAndMenuService menuService, ICueCommandService cueCommandService, ILookupDialogService lookupDialogService, IListConverterService listConverterService, IReferenceSearchService referenceSearchService, IQueryEditorFieldRepository queryEditorFieldRepository, IPersistenceControllerService persistenceControllerService, IEventPublicationService eventPublicationService, IAuthorisationService authorisationService)
        {
            // The properties have private setters and these constructor assignments are the only
            // place the class sets them, so derived modules can read the services but not swap
            // them after construction.
            Container = container;
            RegionManager = regionManager;
            // The constructor parameter order differs from the property order: cueCommandService
            // feeds CommandService and menuService feeds ToolbarAndMenuService, so take care when
            // adding or reordering parameters.
            CommandService = cueCommandService;
            ToolbarAndMenuService = menuService;
            LookupDialogService = lookupDialogService;
            ListConverterService = listConverterService;
            ReferenceSearchService = referenceSearchService;
            QueryEditorFieldRepository = queryEditorFieldRepository;
            PersistenceControllerService = persistenceControllerService;
            EventPublicationService = eventPublicationService;
            AuthorisationService = authorisationService;

            // Done in the constructor rather than in Initialize so that m_Controller already
            // exists when RegisterCommands hands its command handlers to the command service. None
            // of this module's own registrations have run yet at this point.
            CreateController();
        }

        /// <summary>
        /// Initializes the Module.
        /// </summary>
        public void Initialize()
        {
            // Runs first so every type mapping is in the container before RegisterSearchProviders
            // asks the container to build JobReferenceSearchProvider, and before the filter fields
            // are keyed by the presenter names mapped here.
            RegisterViewsAndServices();
            // Each command handler passed to the command service is a member of m_Controller,
            // which the constructor already created.
            RegisterCommands();
            // Adds the custom providers for job actions to the shared authorisation service; it
            // uses nothing from the container.
            RegisterAuthorisationProviders();
            // Adds one list converter; independent of the other steps.
            RegisterListConverters();
            // Resolves its provider from the container, hence after RegisterViewsAndServices.
            RegisterSearchProviders();
            // Keys the job list filter fields by the six main page presenter names registered in
            // the first step.
            RegisterQueryEditorFields();
            // Event names are registered last; no other step in Initialize publishes or refers to
            // them.
            RegisterGlobalEvents();
        }

        /// <summary>
        /// Registers authorisation providers.
        /// </summary>
        private void RegisterAuthorisationProviders()
        {
            // Each JobHeaderAuthorisationTypeProvider is built around one action name string, and
            // seven are registered, one per job header action such as saving, printing, copying or
            // deleting a job. Changing a string here changes which action name that provider is
            // registered for, so it must stay the same as the name used where the action is
            // checked.
            AuthorisationService.RegisterCustomAuthorisationProvider(
                new JobHeaderAuthorisationTypeProvider("action://jobs/jobEditor/saveJob"));
            AuthorisationService.RegisterCustomAuthorisationProvider(
                new JobHeaderAuthorisationTypeProvider("action://jobs/jobEditor/printJob"));
            AuthorisationService.RegisterCustomAuthorisationProvider(
                new JobHeaderAuthorisationTypeProvider("action://jobs/jobEditor/createDeclaration"));
            AuthorisationService.RegisterCustomAuthorisationProvider(
                new JobHeaderAuthorisationTypeProvider("action://jobs/jobModule/copyJob"));
            AuthorisationService.RegisterCustomAuthorisationProvider(
                new JobHeaderAuthorisationTypeProvider("action://jobs/jobModule/deleteJob"));
            AuthorisationService.RegisterCustomAuthorisationProvider(
                new JobHeaderAuthorisationTypeProvider("action://jobs/jobEditor/linkExistingDeclaration"));
            AuthorisationService.RegisterCustomAuthorisationProvider(
                new JobHeaderAuthorisationTypeProvider("actions://jobs/jobEditor/removeDeclarationTask"));
            // The create job action is the only one registered with the
            // CreateJobAuthorisationProvider type; every other action above uses
            // JobHeaderAuthorisationTypeProvider.
            AuthorisationService.RegisterCustomAuthorisationProvider(
                new CreateJobAuthorisationProvider("action://jobs/jobModule/createJob"));
        }

        /// <summary>
        /// Registers global events.
        /// </summary>
        private void RegisterGlobalEvents()
        {
            EventPublicationService.RegisterEvent<NewJobEvent, IList<object>>("event://job/newJob", NullArgument.Allowed);
            EventPublicationService.RegisterEvent<OpenJobEvent, JobHeader>("event://job/openJob", NullArgument.NotAllowed);
            // The show job list and show job find events share the INavigationFolderNode payload
            // type but use separate event types and names.
            EventPublicationService.RegisterEvent<ShowJobListEvent, INavigationFolderNode>("event://job/showJobList", NullArgument.NotAllowed);
            EventPublicationService.RegisterEvent<OpenJobByIdEvent, IEntityIdentifier>("event://job/openJobById", NullArgument.NotAllowed);
            EventPublicationService.RegisterEvent<ShowJobFindEvent, INavigationFolderNode>(
                "event://job/showJobFindView", NullArgument.NotAllowed);
        }

        /// <summary>
        /// Creates the module controller.
        /// </summary>
        private void CreateController()
        {
            // Unity can build a concrete class that has no registration, filling its constructor
            // parameters from the container; if one of them cannot be resolved, this throws and
            // module construction fails.
            m_Controller = Container.Resolve<JobModuleController>();
        }

        /// <summary>
        /// Registers views and services for this module.
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            // ContainerControlledLifetimeManager makes the container return one shared
            // JobModuleController to every later Resolve. The registration does not change
            // m_Controller, which the constructor resolved before this line runs.
            Container.RegisterType<JobModuleController, JobModuleController>(new ContainerControlledLifetimeManager());
            // Mappings without a lifetime manager, like this one, are transient: each Resolve
            // builds a new instance.
            Container.RegisterType<IOpenJobFactory, OpenJobFactory>();
            // The open job providers are named registrations of one interface. Each can be
            // resolved by its own name, and Unity's ResolveAll returns the named set together; the
            // unnamed IOpenJobFactory mapping above is not part of that set.
            Container.RegisterType<IOpenJobProvider, JobHeaderOpenProvider>("JobHeaderOpenProvider");
            Container.RegisterType<IOpenJobProvider, AgentInventoryOpenJobProvider>("AgentInventoryOpenJobProvider");
            Container.RegisterType<IOpenJobProvider, DeclarationOpenJobProvider>("DeclarationOpenJobProvider");
            Container.RegisterType<IOpenJobProvider, OleDeclarationOpenJobProvider>("OleDeclarationOpenJobProvider");
            Container.RegisterType<IOpenJobProvider, OliDeclarationOpenJobProvider>("OliDeclarationOpenJobProvider");
            Container.RegisterType<IOpenJobProvider, CdsDeclarationOpenJobProvider>("CdsDeclarationOpenJobProvider");

            Container.RegisterType<IOpenJobProvider, SafteyAndSecurityDeclarationOpenJobProvider>(
                "SafetyAndSecurityDeclarationOpenJobProvider");

            // Main Page
            Container.RegisterType<ISplitViewControl<IJobMainPagePresenter>, SplitViewControl<IJobMainPagePresenter>>();

            // - Main Page Presenter
            Container.RegisterType<IJobMainPagePresenter, ImportJobMainPagePresenter>("presenter://airImportJobMainPage");
            Container.RegisterType<IJobMainPagePresenter, ImportJobMainPagePresenter>("presenter://oceanImportJobMainPage");
            Container.RegisterType<IJobMainPagePresenter, ImportJobMainPagePresenter>("presenter://roadImportJobMainPage");
            Container.RegisterType<IJobMainPagePresenter, ExportJobMainPagePresenter>("presenter://airExportJobMainPage");
            Container.RegisterType<IJobMainPagePresenter, ExportJobMainPagePresenter>("presenter://oceanExportJobMainPage");
            Container.RegisterType<IJobMainPagePresenter, ExportJobMainPagePresenter>("presenter://roadExportJobMainPage");

            // - Grid Builders
            Container.RegisterType<IGridBuilder, ImportAirJobListGridBuilder>(Constants.GridBuilderNames.AirImportJobListGridBuilderName);
            // Each transport mode and direction has its own list grid builder, named by a constant
            // from Constants.GridBuilderNames. Code that needs a given job list grid resolves
            // IGridBuilder with the matching constant.
            Container.RegisterType<IGridBuilder, ExportAirJobListGridBuilder>(Constants.GridBuilderNames.AirExportJobListGridBuilderName);
            Container.RegisterType<IGridBuilder, ImportOceanJobListGridBuilder>(Constants.GridBuilderNames.OceanImportJobListGridBuilderName);
            Container.RegisterType<IGridBuilder, ExportOceanJobListGridBuilder>(Constants.GridBuilderNames.OceanExportJobListGridBuilderName);
            Container.RegisterType<IGridBuilder, ImportRoadJobListGridBuilder>(Constants.GridBuilderNames.RoadImportJobListGridBuilderName);
            Container.RegisterType<IGridBuilder, ExportRoadJobListGridBuilder>(Constants.GridBuilderNames.RoadExportJobListGridBuilderName);

            // - Main Summary View
            Container.RegisterType<IJobMainSummaryView, JobMainSummaryView>();
            // The summary view and presenter are unnamed transient mappings, so each request gets
            // a fresh pair.
            Container.RegisterType<IJobMainSummaryPresenter, JobMainSummaryPresenter>();

            // - Grid Views
            Container.RegisterType<IGridPresenter<JobListViewObject>, GridPresenter<JobListViewObject>>();
            // The generic grid presenter and grid view are closed over JobListViewObject. A closed
            // generic mapping covers only that type argument, so every other row type below needs
            // its own presenter and view pair.
            Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<JobListViewObject>, Infrastructure.DevForce.GridBuilder.GridViewControl<JobListViewObject>>();
            // The live list behaviour for job list items is closed over JobHeader, IJobListItem
            // and JobListViewObject, the same row type as the grid pair above.
            Container.RegisterType<ILiveListBindingSourceManagerBehaviour<IJobListItem, JobListViewObject>, PubSubBindingSourceManagerOnObjectDeletedBehaviour<JobHeader, IJobListItem, JobListViewObject>>();

            // Job Creation
            Container.RegisterType<IJobCreationHostView, JobCreationHostView>();
            // The creation host view and presenter are unnamed; the pages shown inside the host
            // are chosen by name below.
            Container.RegisterType<IJobCreationHostPresenter, JobCreationHostPresenter>();
            Container.RegisterType<IJobCreationPagePresenter, CreateNewJobPagePresenter>("jobCreationPagePresenter://createNew");
            Container.RegisterType<ICreateNewJobPageView, CreateNewJobPageView>();
            Container.RegisterType<ISupplementaryInformationPresenter, DeclarationJobSummaryPresenter>("jobCreationPageSupplementaryPresenter://Declaration");
            Container.RegisterType<ISupplementaryInformationPresenter, CdsDeclarationJobSummaryPresenter>("jobCreationPageSupplementaryPresenter://CdsDeclaration");
            Container.RegisterType<ISupplementaryInformationPresenter, AgentInventoryJobSummaryPresenter>("jobCreationPageSupplementaryPresenter://AgentInventory");
            Container.RegisterType<ISupplementaryInformationPresenter, ShipmentSummaryInformationPresenter>("jobCreationPageSupplementaryPresenter://Shipment");
            Container.RegisterType<ISupplementaryInformationPresenter, SafetyAndSecuritysDeclarationJobSummaryPresenter>(
                "jobCreationPageSupplementaryPresenter://SafetyAndSecurityJobOpenerDetailsWrapper");
             
            // - Auto Population
            Container.RegisterType<IJobViewAutoPopulation, DeclarationJobAutoPopulator>("jobCreationInformationProvider://Declaration");
            Container.RegisterType<IJobViewAutoPopulation, CdsDeclarationJobAutoPopulator>("jobCreationInformationProvider://CdsDeclaration");
            Container.RegisterType<IJobViewAutoPopulation, AgentInventoryJobAutoPopulator>("jobCreationInformationProvider://AgentInventory");
            Container.RegisterType<IJobViewAutoPopulation, SafetyAndSecurityDeclarationJobAutoPopulator>("jobCreationInformationProvider://SafetyAndSecurityJobOpenerDetailsWrapper");

            // - RelationshipControl
            Container.RegisterType<IRelationshipLookupControlPresenter, RelationshipLookupControlPresenter>();
            // The relationship lookup presenter and dropdown view are unnamed transient mappings.
            Container.RegisterType<IRelationshipDropdownView, RelationshipDropdownView>();

            // - JobBuilders
            Container.RegisterType<IJobBuilder, AirImportJobBuilder>("builder://import/air");
            Container.RegisterType<IJobBuilder, AirExportJobBuilder>("builder://export/air");
            Container.RegisterType<IJobBuilder, OceanImportJobBuilder>("builder://import/ocean");
            Container.RegisterType<IJobBuilder, OceanExportJobBuilder>("builder://export/ocean");
            Container.RegisterType<IJobBuilder, RoadImportJobBuilder>("builder://import/road");
            Container.RegisterType<IJobBuilder, RoadExportJobBuilder>("builder://export/road");

            // - JobPopulator
            Container.RegisterType<JobBuilders.IJobPopulator<AgentInventory>, PopulateJobFromAgentInventory>();
            // Two IJobPopulator interfaces from different namespaces are registered, hence the
            // qualified names. The JobBuilders one is closed over AgentInventory, Declaration and
            // Shipment, and the DomainObjectJobPopulator one over ICdsDeclaration and
            // IEntityIdentifier. All are unnamed, giving one mapping per closed generic type.
            Container.RegisterType<JobBuilders.IJobPopulator<Declaration>, PopulateJobFromDeclaration>();
            Container.RegisterType<JobBuilders.IJobPopulator<Shipment>, PopulateJobFromShipment>();
            Container.RegisterType<JobBuilders.DomainObjectJobPopulator.IJobPopulator<ICdsDeclaration>, PopulateJobFromCdsDeclaration>();
            // PopulateJobFromDomainObject is itself generic and is closed over IEntityIdentifier
            // here; this registration gives no mapping for any other type argument.
            Container.RegisterType<JobBuilders.DomainObjectJobPopulator.IJobPopulator<IEntityIdentifier>, PopulateJobFromDomainObject<IEntityIdentifier>>();

            // Job Editor
            Container.RegisterType<IEditorUpdateController<IJobEditorHostPresenter>, JobUpdateController>(new ContainerControlledLifetimeManager());
            // The update controller above is a container singleton, so every host presenter that
            // asks for IEditorUpdateController<IJobEditorHostPresenter> shares one instance, while
            // the host presenter and view themselves are new on each resolve.
            Container.RegisterType<IJobEditorHostPresenter, JobEditorHostPresenter>();
            Container.RegisterType<IJobEditorHostView, JobEditorHostView>();
            Container.RegisterType<IJobDetailPresenter, ImportAirJobDetailPresenter>("jobDetailPresenter://importAir");
            Container.RegisterType<IJobDetailPresenter, ImportOceanJobDetailPresenter>("jobDetailPresenter://importOcean");
            Container.RegisterType<IJobDetailPresenter, ImportRoadJobDetailPresenter>("jobDetailPresenter://importRoad");
            Container.RegisterType<IImportAirJobDetailView, ImportAirJobDetailView>();
            Container.RegisterType<IImportOceanJobDetailView, ImportOceanJobDetailView>();
            Container.RegisterType<IImportRoadJobDetailView, ImportRoadJobDetailView>();
            Container.RegisterType<IJobPagePresenter, TasksPagePresenter>("jobPagePresenter://tasks");
            Container.RegisterType<IJobPagePresenter, DocumentsPagePresenter>("jobPagePresenter://document");
            Container.RegisterType<IDocumentsHostView, DocumentsHostView>();
            Container.RegisterType<IJobPagePresenter, NotesPagePresenter>("jobPagePresenter://notes");
            Container.RegisterType<IJobPagePresenter, PackagesPagePresenter>("jobPagePresenter://package");
            Container.RegisterType<IJobPagePresenter, ExternalReferencePagePresenter>("jobPagePresenter://externalReferences");

            Container.RegisterType<IJobTaskPresenter, MaintainInventoryPresenter>("jobTask://imports.air.inventoryConsignment");
            Container.RegisterType<IMaintainInventoryLinkTask, MaintainInventoryLinkTask>();
            Container.RegisterType<IMaintainInventorySummaryTask, MaintainInventorySummaryTask>();
            // ImportCustomsActionPresenter serves the air, ocean and road import customs action
            // tasks, and ExportCustomsActionPresenter serves the export ones. The air export
            // mapping comes further down with its own task and summary views.
            Container.RegisterType<IJobTaskPresenter, ImportCustomsActionPresenter>("jobTask://imports.air.customsAction");
            Container.RegisterType<IImportCustomsActionTaskView, ImportCustomsActionTaskView>();
            Container.RegisterType<IImportCustomsActionSummaryView, ImportCustomsActionSummaryView>("view://declarationSummaryView/");
            Container.RegisterType<IImportCustomsActionSummaryView, AirImportRemovalSummaryView>("view://removalSummaryView/");
            Container.RegisterType<IImportCustomsActionSummaryView, ImportOliCustomsActionSummaryView>("view://oliDeclarationSummaryView/");
            Container.RegisterType<IOfflineImportDeclarationBindingSourceProvider, OfflineImportDeclarationBindingSourceProvider>();
            Container.RegisterType<IJobTaskPresenter, ImportCustomsActionPresenter>("jobTask://imports.ocean.customsAction");
            Container.RegisterType<IJobTaskPresenter, ExportCustomsActionPresenter>("jobTask://exports.ocean.customsAction");
            Container.RegisterType<IJobTaskPresenter, ImportCustomsActionPresenter>("jobTask://imports.road.customsAction");
            Container.RegisterType<IJobTaskPresenter, ExportCustomsActionPresenter>("jobTask://exports.road.customsAction");

            // The same generic grid presenter and view pair is registered again, closed over
            // JobType, for the job type lookup grid named by its constant.
            Container.RegisterType<IGridBuilder, JobTypeLookupGridBuilder>(
                Constants.GridBuilderNames.JobTypeLookupGridBuilder);
            Container.RegisterType<IGridPresenter<JobType>, GridPresenter<JobType>>();
            Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<JobType>, Infrastructure.DevForce.GridBuilder.GridViewControl<JobType>>();

            Container.RegisterType<IUnassignedDeclarationSelectionView, UnassignedDeclarationSelectionView>();
            Container.RegisterType<ILookupContentPresenter, UnassignedDeclarationSelectionPresenter>("lookupDialog://linkToExistingDeclaration");

            // unassigned declarations list
            Container.RegisterType<IGridBuilder, UnassignedDeclarationsListGridBuilder>(
                Constants.GridBuilderNames.DeclarationsListGridBuilderName);

            // Rows of type UnassignedChiefDeclarationViewObject get their own DevForce grid
            // presenter and view pair for the declarations list builder above.
            Container.RegisterType<IGridPresenter<UnassignedChiefDeclarationViewObject>, GridPresenter<UnassignedChiefDeclarationViewObject>>();
            Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<UnassignedChiefDeclarationViewObject>, Infrastructure.DevForce.GridBuilder.GridViewControl<UnassignedChiefDeclarationViewObject>>();

            // unassigned ccsuk declaration link validation
            Container.RegisterType<IJobDeclarationLinkValidationPresenter, JobDeclarationLinkValidationPresenter>();
            // Link validation presenter and view are unnamed, so there is one pair for every
            // caller.
            Container.RegisterType<IJobDeclarationLinkValidationView, JobDeclarationLinkValidationView>();

            // unassigned declaration list
            Container.RegisterType<IUnassignedDeclarationListPresenter, UnassignedChiefDeclarationListPresenter>("presenter://unassignedListPresenter");

            // unassigned cds declaration list
            Container.RegisterType<ISequoiaEntityGridBuilder, UnassignedCdsDeclarationListGridBuilder>(
                Constants.GridBuilderNames.CdsDeclarationsListGridBuilderName);
            // The unassigned declaration list presenters share one interface and differ only by
            // name: chief, CDS and safety and security. All three pair with the unnamed
            // IUnassignedDeclarationListView mapping.
            Container.RegisterType<IUnassignedDeclarationListPresenter, UnassignedCdsDeclarationListPresenter>("presenter://unassignedCdsListPresenter");
            Container.RegisterType<IUnassignedDeclarationListView, UnassignedDeclarationListView>();

            // The CDS and safety and security summary grids use the SequoiaEntityGridBuilder
            // family, a separate set of builder, presenter and view interfaces from the DevForce
            // grid types above. A row type must be mapped in the family whose builder shows it.
            Container.RegisterType<ISequoiaEntityGridPresenter<UnassignedCdsDeclarationSummary>, SequoiaEntityGridPresenter<UnassignedCdsDeclarationSummary>>();
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<UnassignedCdsDeclarationSummary>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<UnassignedCdsDeclarationSummary>>();

            // unassigned export cds declaration list
            Container.RegisterType<ISequoiaEntityGridBuilder, UnassignedCdsExportDeclarationListGridBuilder>(
               Constants.GridBuilderNames.CdsExportDeclarationsListGridBuilderName);

            // unassigned safety and security declaration list
            Container.RegisterType<ISequoiaEntityGridBuilder, UnassignedSafetyAndSecurityDeclarationListGridBuilder>(
               Constants.GridBuilderNames.UnassignedSafetyAndSecurityDeclarationsListGridBuilderName);
            Container.RegisterType<IUnassignedDeclarationListPresenter, UnassignedSafetyAndSecurityDeclarationListPresenter>("presenter://unassignedSafetyAndSecurityListPresenter");
            Container.RegisterType<IUnassignedDeclarationListView, UnassignedDeclarationListView>();

            Container.RegisterType<ISequoiaEntityGridPresenter<UnassignedSafetyAndSecurityDeclarationSummary>, SequoiaEntityGridPresenter<UnassignedSafetyAndSecurityDeclarationSummary>>();
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<UnassignedSafetyAndSecurityDeclarationSummary>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<UnassignedSafetyAndSecurityDeclarationSummary>>();

            // unassigned safety and security declaration list
            Container.RegisterType<ISequoiaEntityGridBuilder, UnassignedSafetyAndSecurityDeclarationListGridBuilder>(
               Constants.GridBuilderNames.UnassignedSafetyAndSecurityDeclarationsListGridBuilderName);

            // The link-to-existing job list grid builder sits with the link-to-existing page
            // presenters, whose keys reuse the creation source suffixes registered earlier.
            Container.RegisterType<IGridBuilder, LinkToExistingJobList>(Constants.GridBuilderNames.LinkToExistingJobListName);
            Container.RegisterType<IJobCreationPagePresenter, LinkToExistingJobFromCdsDeclarationPresenter>("jobCreationPagePresenter://CdsDeclaration");
            // The link pages' job grids need typed DevForce presenter and view pairs for
            // UnassignedJobsByDeclaration and for UnassignedJobBySafetyAndSecurityDeclaration.
            Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<UnassignedJobsByDeclaration>, Infrastructure.DevForce.GridBuilder.GridViewControl<UnassignedJobsByDeclaration>>();
            Container.RegisterType<IGridPresenter<UnassignedJobsByDeclaration>, GridPresenter<UnassignedJobsByDeclaration>>();
            Container.RegisterType<IJobCreationPagePresenter, LinkToExistingJobFromDeclarationPresenter>("jobCreationPagePresenter://Declaration");
            Container.RegisterType<IJobCreationPagePresenter, LinkToExistingJobFromSafetyAndSecurityDeclarationPresenter>("jobCreationPagePresenter://SafetyAndSecurityJobOpenerDetailsWrapper");
            Container.RegisterType<Infrastructure.DevForce.GridBuilder.IGridView<UnassignedJobBySafetyAndSecurityDeclaration>, Infrastructure.DevForce.GridBuilder.GridViewControl<UnassignedJobBySafetyAndSecurityDeclaration>>();
            Container.RegisterType<IGridPresenter<UnassignedJobBySafetyAndSecurityDeclaration>, GridPresenter<UnassignedJobBySafetyAndSecurityDeclaration>>();
            Container.RegisterType<IJobCreationPagePresenter, LinkToExistingJobFromAgentInventoryPresenter>("jobCreationPagePresenter://AgentInventory");
            // CCS-UK validation presenter and view, both unnamed transient mappings.
            Container.RegisterType<IJobCcsUkValidationPresenter, JobCcsUkValidationPresenter>();
            Container.RegisterType<IJobCcsUkValidationView, JobCcsUkValidationView>();
            // This adds the air export customs action task to the export set. Unlike the import
            // tasks, it uses its own export task view and export summary view interfaces, each
            // with a single unnamed mapping.
            Container.RegisterType<IJobTaskPresenter, ExportCustomsActionPresenter>("jobTask://exports.air.customsAction");
            Container.RegisterType<IExportCustomsActionTaskView, ExportCustomsActionTaskView>();
            Container.RegisterType<IExportCustomsActionSummaryView, ExportCustomsActionSummaryView>();

            Container.RegisterType<IJobTaskContextMenuProvider, AirImportJobTaskContextMenuProvider>("builder://import/air");
            Container.RegisterType<IJobTaskContextMenuProvider, AirExportJobTaskContextMenuProvider>("builder://export/air");
            Container.RegisterType<IJobTaskContextMenuProvider, OceanImportJobTaskContextMenuProvider>("builder://import/ocean");
            Container.RegisterType<IJobTaskContextMenuProvider, OceanExportJobTaskContextMenuProvider>("builder://export/ocean");
            Container.RegisterType<IJobTaskContextMenuProvider, OceanExportJobTaskContextMenuProvider>("builder://export/ocean");
            Container.RegisterType<IJobTaskContextMenuProvider, RoadImportJobTaskContextMenuProvider>("builder://import/road");
            Container.RegisterType<IJobTaskContextMenuProvider, RoadExportJobTaskContextMenuProvider>("builder://export/road");

            // JobServiceFacade and client.
            Container.RegisterType<IJobServiceFacade, JobServiceFacade>();
            // These are resolved during registration, so ICredentialService and
            // IDomainEntitiesProvider must already be registered before this module initializes;
            // Unity throws when asked for an interface it has no mapping for.
            var credentialService = Container.Resolve<ICredentialService>();
            var entityProvider = Container.Resolve<IDomainEntitiesProvider>();
            // InjectionConstructor fixes the constructor arguments for every JobServiceClient the
            // container builds: the endpoint name string, the credential and the entity provider.
            // GetCredential() runs once here, so every client gets that same returned value. The
            // declaration service client below does the same with its own endpoint name and a
            // second GetCredential() call, without the entity provider.
            Container.RegisterType<IJobServiceClient, JobServiceClient>(
                   new InjectionConstructor(new object[] { "endPointJobServiceNetTcp", credentialService.GetCredential(), entityProvider }));

            // External Reference Controls
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridPresenter<ExternalJobReference>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridPresenter<ExternalJobReference>>();
            // ExternalJobReference here is the DataModel class selected by the using alias at the
            // top, so these toolbar grid mappings are closed over that type and no other of the
            // same name.
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridView<ExternalJobReference>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridView<ExternalJobReference>>();
            Container.RegisterType<ISequoiaEntityGridBuilder, ExternalJobReferenceGridBuilder>(
                "grid://externalReferences");
            Container.RegisterType<IExternalReferenceHostView, ExternalReferenceHostView>();

            // Declaration Service Client
            Container.RegisterType<IDeclarationServiceClient, DeclarationServiceClient>(
                    new InjectionConstructor(new object[] { "endPointDeclarationServiceNetTcp", credentialService.GetCredential() }));

            // Custom Action page document open providers.
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("ICR");
            // Open providers are keyed by a three-letter code. Most codes map to
            // OpenDeclarationProvider, IAR and TSR map to OpenRemovalProvider, and OLI maps to
            // OpenOfflineImportDeclarationProvider. A code with no entry has no named mapping, so
            // resolving it by name fails, and supporting a new code means adding a line here.
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("IFD");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("SFD");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("ISD");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("ISW");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("FSD");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("IFW");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("EFD");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("ECR");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("ELP");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("ESP");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("ESD");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("OLE");
            Container.RegisterType<IOpenDeclarationProvider, OpenDeclarationProvider>("EID");
            Container.RegisterType<IOpenDeclarationProvider, OpenRemovalProvider>("IAR");
            Container.RegisterType<IOpenDeclarationProvider, OpenRemovalProvider>("TSR");
            Container.RegisterType<IOpenDeclarationProvider, OpenOfflineImportDeclarationProvider>("OLI");

            // Customs Warehouse Task
            Container.RegisterType<IJobTaskPresenter, WarehouseJobTaskPresenter>("jobTask://customswarehouse.stockHeader");
            Container.RegisterType<ICustomsWarehouseJobTaskView, WarehouseJobTaskView>();

            // External Job Reference Types
            Container.RegisterType<IStaticDataListView<IExternalJobReferenceType>, StaticDataListView<IExternalJobReferenceType>>();
            Container.RegisterType<IStaticDataListPresenter<IExternalJobReferenceType>, ExternalJobReferenceTypeListPresenter>();
            Container.RegisterType<ISequoiaEntityGridPresenter<IExternalJobReferenceType>, SequoiaEntityGridPresenter<IExternalJobReferenceType>>();
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<IExternalJobReferenceType>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<IExternalJobReferenceType>>();
            Container.RegisterType<ISequoiaEntityGridBuilder, ExternalJobReferenceTypeGridBuilder>(
                "grid://externalJobReferenceType");
            Container.RegisterType<IExternalJobReferenceEditorView, ExternalJobReferenceTypeEditor>();
            Container.RegisterType<IExternalJobReferenceEditorPresenter, ExternalJobReferenceTypeEditorPresenter>();

            // Chargeable dimensions
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridPresenter<ChargeableDimensionsViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridPresenter<ChargeableDimensionsViewObject>>();
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IToolbarGridView<ChargeableDimensionsViewObject>, Infrastructure.SequoiaEntityGridBuilder.ToolbarGridView<ChargeableDimensionsViewObject>>();
            Container.RegisterType<ISequoiaEntityGridBuilder, ChargeableDimensionGridBuilder>(
                "grid://chargeableDimensions");
            Container.RegisterType<IChargeableVolumeView, ChargeableVolumeView>();
            Container.RegisterType<IChargeableVolumePresenter, ChargeableVolumePresenter>();

            // Job search
            Container.RegisterType<IJobRecordSummaryPresenter, JobRecordSummaryPresenter>();
            Container.RegisterType<IJobRecordSummaryView, JobRecordSummaryView>();
            Container.RegisterType<ISequoiaEntityGridBuilder, FindJobGridBuilder>(
               "grid://findJob");
            Container.RegisterType<IQueryHostSplitViewControl<IFindJobRecordPresenter>, QueryHostSplitViewControl<IFindJobRecordPresenter>>();
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridPresenter<IJobFind>, Infrastructure.SequoiaEntityGridBuilder.StatusBarGridPresenter<IJobFind>>();
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridView<IJobFind>, Infrastructure.SequoiaEntityGridBuilder.StatusBarGridView<IJobFind>>();
            Container.RegisterType<IFindJobRecordPresenter, FindJobRecordPresenter>("presenter://jobSearchMainPage");

            // Job report
            Container.RegisterType<ISequoiaEntityGridBuilder, JobReportGridBuilder>(
                "grid://jobReport");
            Container.RegisterType<ISequoiaEntityGridPresenter<IJobReport>, SequoiaEntityGridPresenter<IJobReport>>();
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IGridView<IJobReport>, Infrastructure.SequoiaEntityGridBuilder.GridViewControl<IJobReport>>();

            // We only require a generic one.
            Container.RegisterType<IJobBuilderAuthorisationProvider, JobBuilderAuthorisationProvider>();

            // The agent inventory and unassigned jobs grid builders are named by constants, like
            // the other list grids.
            Container.RegisterType<ISequoiaEntityGridBuilder, UnassignedAgentInventoryGridBuilder>(Constants.GridBuilderNames.UnassignedAgentInventoryGridBuilderName);
            Container.RegisterType<ISequoiaEntityGridBuilder, UnassignedJobsGridBuilder>(Constants.GridBuilderNames.UnassignedJobsGridBuilderName);

            // Agent Inventory selection 
            Container.RegisterType<IEntitySearchHostPresenter, EntitySearchHostPresenter>();
            // Agent inventory selection needs an entity search host presenter and view inside a
            // query split view, a status bar grid over UnassignedAgentInventoryViewObject, and the
            // unassigned agent inventory search presenter and view.
            Container.RegisterType<IEntitySearchHostView, EntitySearchHostView>();
            Container.RegisterType<IQuerySplitViewControl<IEntitySearchHostPresenter>, QuerySplitViewControl<IEntitySearchHostPresenter>>();
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridPresenter<UnassignedAgentInventoryViewObject>, Infrastructure.SequoiaEntityGridBuilder.StatusBarGridPresenter<UnassignedAgentInventoryViewObject>>();
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridView<UnassignedAgentInventoryViewObject>, Infrastructure.SequoiaEntityGridBuilder.StatusBarGridView<UnassignedAgentInventoryViewObject>>();
            Container.RegisterType<IUnassignedAgentInventorySearchPresenter, UnassignedAgentInventorySearchPresenter>();
            Container.RegisterType<IUnassignedAgentInventorySearchView, UnassignedAgentInventorySearchView>();

            // Agent Inventory Summary
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridPresenter<UnassignedJobByAgentInventoryViewObject>, Infrastructure.SequoiaEntityGridBuilder.StatusBarGridPresenter<UnassignedJobByAgentInventoryViewObject>>();
            // Status bar grid presenter and view closed over
            // UnassignedJobByAgentInventoryViewObject rows.
            Container.RegisterType<Infrastructure.SequoiaEntityGridBuilder.IStatusBarGridView<UnassignedJobByAgentInventoryViewObject>, Infrastructure.SequoiaEntityGridBuilder.StatusBarGridView<UnassignedJobByAgentInventoryViewObject>>();

            // Inventory Link Information
            Container.RegisterType<IJobInventoryLinkInformationProvider, JobInventoryLinkInformationProvider>();
        }

        /// <summary>
        /// Registers the commands provided by this module.
        /// </summary>
        private void RegisterCommands()
        {
            // register the new job dialog.
            CommandService.RegisterCommand("command://newJobDialog", Resources.JobMenuCaption, null, Resources.JobMenuCategory, 0, Resources.JobMenuFriendlyDescription, m_Controller.NewJobCommand, "subMenu://newMenu", "bar://toolbar");
            CommandService.RegisterCommand("command://openJobDialog", Resources.JobMenuCaption, null, "CCS-UK Agent", 5, Resources.OpenJobCategoryFriendlyName, m_Controller.OpenCcsukInventoryJobCommand, "contextMenu://torroVikListContextMenu");
            CommandService.RegisterCommand("command://openJobDialog", Resources.JobMenuCaption, null, "CCS-UK Agent", 100, Resources.OpenJobCategoryFriendlyName, m_Controller.OpenDeclarationJobCommand, "contextMenu://ukDeclarationListContextMenu", "contextMenu://ukCfspDeclarationListContextMenu");
            CommandService.RegisterCommand("command://openJobDialog", Resources.JobMenuCaption, null, "CCS-UK Agent", 100, Resources.OpenJobCategoryFriendlyName, m_Controller.OpenOfflineDeclarationJobCommand, "contextMenu://offlineDeclarationListContextMenu");
            CommandService.RegisterCommand("command://openJobDialog", Resources.JobMenuCaption, null, "CCS-UK Agent", 100, Resources.OpenJobCategoryFriendlyName, m_Controller.OpenImportOfflineDeclarationJobCommand, "contextMenu://offlineImportDeclarationListContextMenu");

            // This goes into the data submenu and uses
            // Constants.CommandTitles.ExternalJobReferenceType where the other commands pass a
            // resource string.
            CommandService.RegisterCommand("command://showJobExternalReferenceList", Resources.ExternalJobReferenceTypeMenuCaption, null, "Data Menu", 1400, Constants.CommandTitles.ExternalJobReferenceType, m_Controller.ShowExternalJobReferenceTypes, "subMenu://dataMenu");

            // Safety and security job open command
            CommandService.RegisterCommand("command://openJobDialog", Resources.JobMenuCaption, null, "CCS-UK Agent", 100, Resources.OpenJobCategoryFriendlyName, m_Controller.OpenSafetyAndSecurityJobCommand, "contextMenu://safetyAndSecurityDeclarationListGridContextMenu");

            // register the find job dialog.
            CommandService.RegisterCommand(null, Resources.FindJobMenuCaption, null, "CCS-UK Agent", 9, "query:\\\\jobFind", m_Controller.FindJobCommand, "subMenu://findMenu");
        }

        /// <summary>
        /// Registers all the list converters handled by this module.
        /// </summary>
        private void RegisterListConverters()
        {
            ListConverterService.Register("listConverterService://communityTransitStatuses", CommunityTransitQueries.GetCommunityTransitStatuses(), EntityPropertyDescriptors.CommunityTransit.Code, ListSortDirection.Ascending);
        }

        /// <summary>
        /// Registers all the reference search providers for this module.
        /// </summary>
        private void RegisterSearchProviders()
        {
            // The container builds the provider, so its constructor dependencies come from
            // registrations, including any made in RegisterViewsAndServices. This is the only
            // search provider the module registers.
            ReferenceSearchService.RegisterSearchProvider(Container.Resolve<JobReferenceSearchProvider>());
        }

        /// <summary>
        /// Registers all the query editor fields handled by this module.
        /// </summary>
        private void RegisterQueryEditorFields()
        {
            // One filter field map, built for ListJobHeaderViewObject with the edit control
            // repository, persistence controller and lookup dialog services, is shared by all six
            // main job pages. The same instance is added under every key, so any state it holds is
            // shared across those pages.
            var mainJobListFilterFieldmap = new MainJobListQueryEditorFilterFields(QueryEditorFieldRepository.EditControlRepository, PersistenceControllerService, LookupDialogService, typeof(ListJobHeaderViewObject));

            // The keys match the six presenter names registered in RegisterViewsAndServices, so
            // each main page resolved by name has filter fields under that same name. A main page
            // presenter name added there needs a matching entry here to get filter fields.
            QueryEditorFieldRepository.FilterQueries.Add("presenter://airImportJobMainPage", mainJobListFilterFieldmap);
            QueryEditorFieldRepository.FilterQueries.Add("presenter://airExportJobMainPage", mainJobListFilterFieldmap);
            QueryEditorFieldRepository.FilterQueries.Add("presenter://oceanImportJobMainPage", mainJobListFilterFieldmap);
            QueryEditorFieldRepository.FilterQueries.Add("presenter://oceanExportJobMainPage", mainJobListFilterFieldmap);
            QueryEditorFieldRepository.FilterQueries.Add("presenter://roadImportJobMainPage", mainJobListFilterFieldmap);
            QueryEditorFieldRepository.FilterQueries.Add("presenter://roadExportJobMainPage", mainJobListFilterFieldmap);
        }
    }
}
