/*
 * Acts as the client-side controller for the job module: it turns user commands, aggregated UI
 * events and inter-application subscription messages into opening, creating, listing and finding
 * jobs. Command handlers and event handlers unwrap a selected item or message and funnel it into
 * GetJob, which picks a job opener by the item's type. Other handlers create new jobs through the
 * job creation dialog, or reuse the job list and job find views in the main panel. The constructor
 * must create the commands before subscribing to events, because the list view handlers hand
 * OpenJobCommand to their presenters. A request to open a job by external reference gets a JSON
 * reply to the sender, and is then resolved on the shell's UI thread by publishing
 * OpenJobByIdEvent, which this controller also handles.
 */
namespace CYRETIX.Sequoia.Client.Job
{
#region usings

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.Client.Job.Events;
using CYRETIX.Sequoia.Client.Job.JobCreation;
using CYRETIX.Sequoia.Client.Job.JobFind;
using CYRETIX.Sequoia.Client.Job.JobMainPage;
using CYRETIX.Sequoia.Client.Job.JobOpener;
using CYRETIX.Sequoia.Client.Job.SearchProviders;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

using DevExpress.XtraEditors;

#endregion

internal partial class JobModuleController
{
#region Fields
    /// <summary>
    /// Receives the inter-application message that asks for a job to be opened by external
    /// reference; subscribed once in BindToEvents.
    /// </summary>
    private readonly ISubscriptionService m_SubscriptionService;
    /// <summary>
    /// Publishes the JSON replies to external-reference requests back to the application that sent
    /// them.
    /// </summary>
    private readonly IPublisherServiceClient m_PublisherServiceClient;
    private readonly IJsonSerializer m_JsonSerializer;
    /// <summary>
    /// Not readonly because it is created lazily, on the first external-reference message, rather
    /// than in the constructor.
    /// </summary>
    private IJobServiceClient m_JobServiceClient;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    /// <summary>
    /// Token built in BindToEvents that names the external-reference message this controller
    /// listens for.
    /// </summary>
    private SubscriptionServiceToken m_OpenJobByExternalReferenceSubscriptionToken;
    private readonly IServiceClientFactory m_ServiceClientFactory; 
#endregion // Fields

#region Properties

    /// <summary>
    /// Gets the container.
    /// </summary>
    /// <value>The container.</value>
    protected IUnityContainer Container { get; private set; }

    /// <summary>
    /// Gets the region manager.
    /// </summary>
    /// <value>The region manager.</value>
    protected IRegionManager RegionManager { get; private set; }

    /// <summary>
    /// Gets the event aggregator.
    /// </summary>
    /// <value>The event aggregator.</value>
    protected IEventAggregator EventAggregator { get; private set; }

    /// <summary>
    /// Gets the message box service.
    /// </summary>
    /// <value>The message box service.</value>
    protected IMessageBoxService MessageBoxService { get; private set; }

    /// <summary>
    /// Gets the lookup dialog service.
    /// </summary>
    /// <value>The lookup dialog service.</value>
    protected ILookupDialogService LookupDialogService { get; private set; }

    /// <summary>
    /// Gets the event publication service.
    /// </summary>
    /// <value>The event publication service.</value>
    protected IEventPublicationService EventPublicationService { get; private set; }

    /// <summary>
    /// Gets the persistence controller.
    /// </summary>
    /// <value>The persistence controller.</value>
    protected IPersistenceController PersistenceController { get; private set; }
#endregion // Properties

#region Commands

    /// <summary>
    /// Gets the open job command.
    /// </summary>
    /// <value>The open job command.</value>
    internal ICommand OpenJobCommand { get; private set; }

    /// <summary>
    /// Gets the new job command.
    /// </summary>
    /// <value>The new job command.</value>
    internal ICommand NewJobCommand { get; private set; }

    /// <summary>
    /// Gets the open CCSUK inventory job command.
    /// </summary>
    /// <value>The open CCSUK inventory job command.</value>
    internal ICommand OpenCcsukInventoryJobCommand { get; private set; }

    /// <summary>
    /// Gets the open declaration job command.
    /// </summary>
    /// <value>The open declaration job command.</value>
    internal ICommand OpenDeclarationJobCommand { get; private set; }


    /// <summary>
    /// Gets the open offline declaration job command.
    /// </summary>
    /// <value>The open offline declaration job command.</value>
    internal ICommand OpenOfflineDeclarationJobCommand { get; private set; }

    /// <summary>
    /// Gets the open import offline declaration job command.
    /// </summary>
    /// <value>The open import offline declaration job command.</value>
    internal ICommand OpenImportOfflineDeclarationJobCommand { get; private set; }

    /// <summary>
    /// Gets the show external job reference types.
    /// </summary>
    /// <value>The show external job reference types.</value>
    internal ICommand ShowExternalJobReferenceTypes { get; private set; }

    /// <summary>
    /// Gets the find job command.
    /// </summary>
    /// <value>The find job command.</value>
    internal ICommand FindJobCommand { get; private set; }

    /// <summary>
    /// Gets the open safety and security job command.
    /// </summary>
    /// <value>The open safety and security job command.</value>
    internal ICommand OpenSafetyAndSecurityJobCommand { get; private set; }
#endregion // Commands

#region Constructors

   
    /// <summary>
    /// Initializes a new instance of the <see cref="JobModuleController"/> class.
    /// </summary>
    /// <param name="container">Unity Container.</param>
    /// <param name="regionManager">Application Region Manager.</param>
    /// <param name="eventAggregator">Application eventaggregator</param>
    /// <param name="messageBoxService">Message Box service.</param>
    /// <param name="lookupDialogService">Lookup Dialog service.</param>
    /// <param name="eventPublicationService">Event Publication service.</param>
    /// <param name="persistenceControllerService">Persistence Controller Service.</param>
    public JobModuleController(IUnityContainer container,
                               IRegionManager regionManager,
                               IEventAggregator eventAggregator,
                               IMessageBoxService messageBoxService,
                               ILookupDialogService lookupDialogService,
                               IEventPublicationService eventPublicationService,
                               IPersistenceControllerService persistenceControllerService,
                               ISubscriptionService subscriptionService,
                               IPublisherServiceClient publisherServiceClient,
                               IJsonSerializer jsonSerializer,
                               IServiceClientFactory serviceClientFactory,
                               IDomainEntitiesProvider domainEntitiesProvider)
    {
        Container = container;
        RegionManager = regionManager;
        EventAggregator = eventAggregator;
        MessageBoxService = messageBoxService;
        LookupDialogService = lookupDialogService;
        EventPublicationService = eventPublicationService;

        // Each controller builds its own persistence controller from the service; every entity
        // fetch in this class goes through this one instance.
        PersistenceController = persistenceControllerService.CreatePersistenceController();
        m_SubscriptionService = subscriptionService;
        m_PublisherServiceClient = publisherServiceClient;
        m_JsonSerializer = jsonSerializer;
        m_ServiceClientFactory = serviceClientFactory;
        m_DomainEntitiesProvider = domainEntitiesProvider;

        // Commands are created before events are bound, so OpenJobCommand already exists when a
        // subscribed handler such as DisplayJobList assigns it to a presenter.
        this.CreateCommands();
        this.BindToEvents();
    }
    
#endregion // Constructors

#region Command creation and handling
    private void CreateCommands()
    {
        // Each command wraps one private handler; the handler receives the command parameter
        // untyped and has to check its shape itself.
        var delegateCommandFactory = Container.Resolve<IDelegateCommandFactory>();
        this.OpenJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.OpenJobCommandHandler);
        this.NewJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.NewJobCommandHandler);
        // Unlike the other commands, this one is created with a command URI string as an extra
        // argument.
        this.ShowExternalJobReferenceTypes = delegateCommandFactory.CreateDelegateCommand<object>(this.ShowExternalJobReferenceTypesHandler, "command://showJobExternalReferenceList");
        this.OpenCcsukInventoryJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.OpenCcsukInventoryJobCommandHandler);
        this.OpenDeclarationJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.OpenDeclarationJobCommandHandler);
        this.OpenOfflineDeclarationJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.OpenOfflineDeclarationJobCommandHandler);
        this.OpenImportOfflineDeclarationJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.OpenImportOfflineDeclarationJobCommandHandler);
        this.FindJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.FindJobCommandHandler);
        this.OpenSafetyAndSecurityJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.OpenSafetyAndSecurityJobCommandHandler);
    }

    private void ShowExternalJobReferenceTypesHandler(object obj)
    {
        // Resolves a fresh presenter for the static list of external job reference types and loads
        // its data before the view is shown.
        var presenter = Container.Resolve<IStaticDataListPresenter<IExternalJobReferenceType>>();
        presenter.LoadStaticDataList();
        // The list is shown in the child forms region, not in the main panel that the job list and
        // job find views use.
        this.RegionManager.Regions["region://childForms"].Add(presenter.View);
    }

    private void OpenImportOfflineDeclarationJobCommandHandler(object obj)
    {
        // Only the first selected item is used, and only when it is an offline import entry; any
        // other selection is ignored.
        var list = obj as List<object>;
        if (list != null && list.Count > 0 && list[0] is IOfflineImportListItem)
        {
            this.GetJob(list[0] as IOfflineImportListItem);
        }
    }


    private void OpenCcsukInventoryJobCommandHandler(object args)
    {
        // The selection arrives as a List<object>; the type check on the first element guards the
        // fetch below.
        var list = args as List<object>;
        if (list != null && list.Count > 0 && list[0] is IAgentInventoryListItem)
        {
            // If the list holds more than one item, GetAgentInventoryFromArgument returns null, so
            // GetJob is called with null.
            this.GetJob(GetAgentInventoryFromArgument(args));
        }
    }

    /// <summary>
    /// Turns a selection holding exactly one agent inventory list item into the AgentInventory
    /// entity by fetching it on its primary key; returns null for any other shape or count.
    /// </summary>
    private AgentInventory GetAgentInventoryFromArgument(object args)
    {
        IAgentInventoryListItem selectedAgentInventoryFromView = null;
        var arrArgs = args as List<object>;
        // Example: a List<object> with one list item takes this branch; with two items the count
        // test fails and the typed-list check below also fails, so the method returns null.
        if (arrArgs != null && arrArgs.Count == 1)
        {
            selectedAgentInventoryFromView = arrArgs[0] as IAgentInventoryListItem;
        }
        else
        {
            // Also accepts a strongly typed list, again only when it holds exactly one item.
            var lstArgs = args as List<IAgentInventoryListItem>;
            if (lstArgs != null && lstArgs.Count == 1)
            {
                selectedAgentInventoryFromView = lstArgs[0];
            }
        }

        // No single list item could be found, so there is no key to fetch with.
        if (selectedAgentInventoryFromView == null)
        {
            return null;
        }

        // Loads the full entity by the list item's primary key through this controller's
        // persistence controller.
        IList<AgentInventory> agentInventoryById = PersistenceController.FetchEntities<AgentInventory>(
            new PrimaryKeyList(
                new PrimaryKey(typeof (AgentInventory), selectedAgentInventoryFromView.PrimaryKey)));

        // Only an exact single match is returned; zero matches gives null.
        if (agentInventoryById.Count == 1)
        {
            return agentInventoryById[0];
        }

        return null;
    }

     /// <summary>
    /// Open Safety & Security job.
    /// </summary>
    /// <param name="obj">The object.</param>
    private void OpenSafetyAndSecurityJobCommandHandler(object obj)
    {
        // Nothing to open for a null, non-list or empty parameter.
        var sentObjects = obj as List<object>;
        if (sentObjects == null || sentObjects.Count == 0)
        {
            return;
        }

        // Only the first element is considered, and it must be a safety and security view object,
        // which GetJob then passes to the opener factory.
        var viewObject = sentObjects[0] as IIdentifierSafetyAndSecurityViewObject;
        if (viewObject == null)
        {
            return;
        }

        GetJob(viewObject);

    }

    /// <summary>
    /// Open job linked to a declaration.
    /// </summary>
    /// <param name="obj">The object.</param>
    private void OpenDeclarationJobCommandHandler(object obj)
    {
        // Nothing to open for a null, non-list or empty parameter.
        var sentObjects = obj as List<object>;
        if (sentObjects == null || sentObjects.Count == 0)
        {
            return;
        }

        // The three type checks below run one after another with no return between them, so each
        // check that matches the first element leads to its own GetJob call.
        if (sentObjects[0] is ListDeclarationViewObject)
        {
            Declaration declaration = (sentObjects[0] as ListDeclarationViewObject).GetDeclarationFromViewObject();
            this.GetJob(declaration);
        }


        // A search result is opened either through its CDS declaration identifier or by turning it
        // into a Declaration.
        var declarationSearch = sentObjects[0] as DeclarationSearch;
        if (declarationSearch != null)
        {
            // A search row with a CDS declaration id is opened through that CDS declaration rather
            // than a Declaration entity.
            if (declarationSearch.CdsDeclarationID.HasValue)
            {
                // Trader dress rehearsal declarations are refused with an alert, and no job is
                // opened.
                if (declarationSearch.IsTraderDressRehearsal)
                {
                    this.MessageBoxService.Alert(Resources.JobModuleControllerCreateJobFromDeclarationFindCaption,
                                                Resources.JobModuleControllerTestDeclarationCanNotBeLinkedToAJobInstructions,
                                                string.Empty);
                    return;
                }
                // Wraps the raw CDS declaration id in an entity identifier for ICdsDeclaration, so
                // that GetJob picks the opener for that identifier type.
                var cdsDeclarationId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationSearch.CdsDeclarationID.Value);
                this.GetJob(cdsDeclarationId);
            }
            else
            {
                // Without a CDS id, the search row is turned into a Declaration and opened like a
                // list declaration.
                Declaration declaration = declarationSearch.GetDeclarationFromViewObject();
                this.GetJob(declaration);
            }
        }

        // Declaration list items are handed to a separate helper rather than to GetJob.
        if (sentObjects[0] is IDeclarationListItem)
        {
            this.GetJobFronDeclarationListItem(sentObjects[0] as IDeclarationListItem);
        }
    }

    private void OpenOfflineDeclarationJobCommandHandler(object obj)
    {
        // Only the first element is used, and only when it is an offline entry list item.
        var list = obj as List<object>;
        if (list != null && list.Count > 0 && list[0] is IOfflineEntryListItem)
        {
            this.GetJob(list[0] as IOfflineEntryListItem);
        }
    }

    private void OpenJobCommandHandler(object obj)
    {
        // See if we have a job
        if (obj is JobHeader)
        {
            // Any parameter that is not a JobHeader is ignored.
            this.GetJob(obj as JobHeader);
        }
    }

    /// <summary>
    /// Perform logic required when open job event Published.
    /// </summary>
    private void OpenJobEventHandler(JobHeader job)
    {
        // Reached directly from OpenJobEvent, which OpenJobByIdEventHandler also publishes after
        // loading a job by id.
        this.GetJob(job);
    }

    private void GetJob(object objectLinkedToJob)
    {
        // Each call resolves the factory, which chooses the opener from the type of the object
        // linked to the job.
        var jobOpenerFactory = Container.Resolve<IOpenJobFactory>();
        // The opener is disposable and is released as soon as the job has been opened.
        using (var jobOpener = jobOpenerFactory.GetJobOpener(objectLinkedToJob))
        {
            // No opener for this kind of object means there is nothing to open, so the call ends
            // quietly.
            if (jobOpener == null)
            {
                return;
            }

            // The same object that selected the opener is passed on to be opened.
            jobOpener.OpenJob(objectLinkedToJob);
        }
    }

    private void NewJobCommandHandler(object obj)
    {
        // A plain new-job command carries no job type, so the creation dialog starts with
        // TypeOfJob.Undefined.
        this.CreateNewJob(obj, TypeOfJob.Undefined);
    }

    private void CreateNewJob(object parameter, TypeOfJob typeOfJob)
    {
        // A null presenter ends the call without showing anything.
        var jobCreationHostPresenter = Container.Resolve<IJobCreationHostPresenter>();
        if (jobCreationHostPresenter == null)
        {
            return;
        }
        // Shows the job creation dialog, with the preset job type and the object, if any, that the
        // job is built from.
        jobCreationHostPresenter.ShowDialog(typeOfJob, parameter);
    }

    /// <summary>
    /// Shows the job list - event handler.
    /// </summary>
    /// <param name="targetNode">The target node.</param>
    private void ShowJobListHandler(INavigationFolderNode targetNode)
    {
        // A null node is ignored; a non-null node supplies the view name through its ViewUri.
        if (targetNode != null)
        {
            this.DisplayJobList(targetNode, targetNode.ViewUri);
        }
    }

    /// <summary>
    /// Displays the job list view.
    /// </summary>
    /// <param name="targetNode">The target node.</param>
    /// <param name="viewName">Name of the view.</param>
    private void DisplayJobList(INavigationFolderNode targetNode, string viewName)
    {
        // Job list views are kept in the main panel region under their view name, so each view
        // name has at most one view in that region.
        IRegion mainPanelRegion = this.RegionManager.Regions["region://mainPanel"];

        // The caption is worked out every time but is only applied when a new presenter is built
        // below.
        var defaultListCaption = this.GetJobListCaption(targetNode);

        // Check if the job list view is already provided
        var jobSplitForm = mainPanelRegion.GetView(viewName) as ISplitViewControl<IJobMainPagePresenter>;

        // No view yet under this name: build one; otherwise the existing view is reused.
        if (jobSplitForm == null)
        {
            // The presenter is resolved by the same name that registers its view in the region, so
            // the view's name also selects its container registration.
            var jobMainPagePresenter = Container.Resolve<IJobMainPagePresenter>(viewName);
            jobMainPagePresenter.ListCaption = defaultListCaption;
            // Tags the view with the navigation node's module so it belongs to that module.
            jobMainPagePresenter.View.ParentModule = targetNode.ModuleUri;

            // Add the view to our region
            mainPanelRegion.Add(jobMainPagePresenter.View, viewName);

            // The view is added to the region before the presenter is initialised with the target
            // node.
            jobMainPagePresenter.Initialise(targetNode);
            jobMainPagePresenter.OpenCommand = this.OpenJobCommand;
        }
        else
        {
            // The existing view is brought to the front and then re-initialised for the node, so a
            // second visit refreshes rather than duplicates it.
            mainPanelRegion.Activate(jobSplitForm);
            // The view already exists so trigger an 
            // Initialise() of the underlying NavBar Panel.
            jobSplitForm.Presenter.Initialise(targetNode);

            // The open command is assigned in both branches, so a reused view gets the same
            // command as a new one.
            jobSplitForm.Presenter.OpenCommand = this.OpenJobCommand;
        }
    }

    /// <summary>
    /// Get the edit grid Caption by querying the target node.
    /// </summary>
    /// <param name="targetNode">The target node.</param>
    /// <returns>System.String.</returns>
    private string GetJobListCaption(INavigationFolderNode targetNode)
    {
        // Maps the navigation node's id to a fixed caption for the job list grid.
        Guid id = targetNode.Id;
        // Guid.ToString() returns lowercase hex, so it is upper-cased to match the case labels.
        switch (id.ToString().ToUpper())
        {
            case "7A20625F-5E15-4874-872E-9E9A00CB5B39":
                return "Air Export Jobs";
            case "2A72C9ED-1495-4E0C-BC71-9E9A00CC4F8B":
                return "Ocean Export Jobs";
            case "235C7ADC-4726-4DE8-9888-A9AEE516D250":
                return "Road Export Jobs";
            case "36948798-3746-4F7D-941C-9E9A00D2E36D":
                return "Air Import Jobs";
            case "7A8C7576-961C-45A8-8D30-3BCE48D40E7D":
                return "Road Import Jobs";
            // Any id not listed above, including the empty Guid, gets the last caption.
            default:
                return "Ocean Import Jobs";
        }
    }
    /// <summary>
    /// Shows the job find - event handler.
    /// </summary>
    /// <param name="targetNode">The target node.</param>
    private void ShowJobFindHandler(INavigationFolderNode targetNode)
    {
        if (targetNode != null)
        {
            // A null node is ignored here, unlike FindJobCommandHandler, which shows the find view
            // without a node.
            this.DisplayJobFindView(targetNode);
        }
    }

    /// <summary>
    /// Displays the job find view.
    /// </summary>
    /// <param name="targetNode">The target node.</param>
    private void DisplayJobFindView(INavigationFolderNode targetNode)
    {
        this.ShowJobFind(targetNode);
    }

    private void ShowJobFind(INavigationFolderNode targetNode)
    {
        // The job find view is held in the main panel under one fixed name, so at most one
        // instance exists there.
        IRegion mainPanelRegion = this.RegionManager.Regions["region://mainPanel"];

        // Check if the JobFind view is already provided
        var jobFindSplitForm = mainPanelRegion.GetView("presenter://jobSearchMainPage") as IQueryHostSplitViewControl<IFindJobRecordPresenter>;

        // No find view yet: one is created, added and initialised; otherwise the existing one is
        // activated and re-initialised.
        if (jobFindSplitForm == null)
        {
            // SafeResolve is checked for null here, so a missing registration ends the call
            // without showing a view.
            IFindJobRecordPresenter jobFindRecordPresenter = Container.SafeResolve<IFindJobRecordPresenter>("presenter://jobSearchMainPage");
            if (jobFindRecordPresenter == null)
            {
                return;
            }
            // With no node, as when called from the find command, the view's ParentModule is left
            // unset.
            if (targetNode != null)
            {
                jobFindRecordPresenter.View.ParentModule = targetNode.ModuleUri;
            }
            // Add the view to our region
            mainPanelRegion.Add(jobFindRecordPresenter.View, "presenter://jobSearchMainPage");
            // Initialise runs only after the view has been added to the region.
            jobFindRecordPresenter.Initialise();
        }
        else
        {
            // Reusing the view means the find screen keeps its place in the region and is
            // refreshed rather than duplicated.
            mainPanelRegion.Activate(jobFindSplitForm);
            // The view already exists so trigger an Initialise() of the underlying presenter.
            jobFindSplitForm.Presenter.Initialise();
        }
    }

    /// <summary>
    /// Find job command handler.
    /// </summary>
    /// <param name="obj">The object.</param>
    private void FindJobCommandHandler(object obj)
    {
        // Passing null opens the find view without tying it to any navigation module.
        this.ShowJobFind(null);
    }
    
#endregion //Command creation and handling

#region EventHandling

    private void BindToEvents()
    {
        // These aggregated events map one to one onto the handlers in this class.
        this.EventAggregator.GetEvent<NewJobEvent>().Subscribe(this.NewJobEventHandler);
        this.EventAggregator.GetEvent<OpenJobEvent>().Subscribe(this.OpenJobEventHandler);
        this.EventAggregator.GetEvent<ShowJobListEvent>().Subscribe(this.ShowJobListHandler);
        // This handler also serves external-reference requests, which resolve a single match to an
        // id and publish it here.
        EventAggregator.GetEvent<OpenJobByIdEvent>().Subscribe(this.OpenJobByIdEventHandler);
        this.EventAggregator.GetEvent<ShowJobFindEvent>().Subscribe(this.ShowJobFindHandler);

        //Subscribe to subscription service for request to open job by external reference
        this.m_OpenJobByExternalReferenceSubscriptionToken = new SubscriptionServiceToken(SubscriptionMessageNames.OpenJobByExternalReferenceMessageName);
        // Subscribes to inter-application messages, which are separate from the event aggregator
        // events above.
        this.m_SubscriptionService.Subscribe(this.m_OpenJobByExternalReferenceSubscriptionToken, this.OpenJobByExternalReferenceHandler);
    }

    private void OpenJobByExternalReferenceHandler(object sender, MessageReceivedEventArgs arguments)
    {
        //Lazy initialisation only if required
        if (this.m_JobServiceClient == null)
        {
            // The job service client is created on first use and then kept in the field for later
            // messages.
            this.m_JobServiceClient = this.m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
        }

        // A message with no content is dropped without any reply.
        if (arguments.Content == null)
        {
            return;
        }

        // The content is expected to be a JSON string holding an InteropDto envelope whose Payload
        // is itself JSON.
        InteropDto message = this.m_JsonSerializer.JsonDeserialize<InteropDto>(arguments.Content as string);
        if (string.IsNullOrEmpty(message.Payload))
        {
            return;
        }

        // The reply carries the request's correlation id so that the sender can match it to its
        // request.
        InteropDto response = new InteropDto {CorrelationId = message.CorrelationId};
        // Sender and recipient are swapped when the reply is sent, so the response goes back to
        // the requesting side.
        string originator = arguments.Sender;
        string recepient = arguments.Recipient;
        // The inner payload is deserialised into the request DTO only after the envelope has a
        // non-empty payload.
        OpenJobByExternalReferenceRequestDto requestDto = this.m_JsonSerializer.JsonDeserialize<OpenJobByExternalReferenceRequestDto>(message.Payload);
        OpenJobByExternalReferenceResponseDto responseDto = new OpenJobByExternalReferenceResponseDto();

        // While a modal dialog is open, no job is opened; the request is answered at once with an
        // error.
        if (this.RegionManager.IsModalDialogOpen())
        {
            responseDto.ErrorMessage = "Modal dialog open";
            response.Payload = this.m_JsonSerializer.JsonSerialize(responseDto);
            this.SendOpenJobByExternalReferenceResponseMessage(originator, recepient, response);
            return;
        }

        // Both the reference and its type must be present; otherwise the caller gets an error
        // reply instead of a lookup.
        if (requestDto == null
            || string.IsNullOrEmpty(requestDto.ExternalReference)
            || string.IsNullOrEmpty(requestDto.ExternalReferenceType))
        {
            responseDto.ErrorMessage = "Invalid Payload";
            response.Payload = this.m_JsonSerializer.JsonSerialize(responseDto);
            this.SendOpenJobByExternalReferenceResponseMessage(originator, recepient, response);
            return;
        }

        // All replies above and below use the same envelope with the original correlation id.
        this.OpenJobByExternalReference(requestDto, responseDto, response, originator, recepient);
    }

    private void OpenJobByExternalReference(OpenJobByExternalReferenceRequestDto requestDto,
        OpenJobByExternalReferenceResponseDto responseDto, InteropDto response, string originator, string recipient)
    {
        // Looks jobs up on the server by reference type and value; zero, one or many jobs may come
        // back.
        IList<IJobHeader> jobs = this.m_JobServiceClient.GetJobsByExternalReference(requestDto.ExternalReferenceType,
            requestDto.ExternalReference);
        // Zero matches: reply with an error and open nothing.
        if (!jobs.Any())
        {
            responseDto.ErrorMessage = "No matching Job found";
            response.Payload = this.m_JsonSerializer.JsonSerialize(responseDto);
            this.SendOpenJobByExternalReferenceResponseMessage(originator, recipient, response);
            return;
        }

        // On a match the reply goes out before any UI work, with no ErrorMessage set by this
        // method, so the caller hears back without waiting for the job to open.
        response.Payload = this.m_JsonSerializer.JsonSerialize(responseDto);
        this.SendOpenJobByExternalReferenceResponseMessage(originator, recipient, response);

        // UI work is marshalled onto the shell view through ISynchronizeInvoke rather than run in
        // the message handler.
        ISynchronizeInvoke shellView = Container.Resolve<IShellView>() as ISynchronizeInvoke;
        // Runs asynchronously, so this method returns before the job or result list appears.
        shellView.SafeInvokeAsync(x =>
            {
                // One match is opened directly by publishing its identifier;
                // OpenJobByIdEventHandler then loads it and publishes OpenJobEvent, which ends in
                // GetJob.
                if (jobs.Count == 1)
                {
                    IEntityIdentifier jobIdentifier = this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobs[0]);
                    EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(jobIdentifier);
                }
                else
                {
                    // Several matches are shown as search results so the user can choose one.
                    this.ShowListOfJobByExternalReference(jobs);
                }
            });
    }

    private void ShowListOfJobByExternalReference(IList<IJobHeader> jobs)
    {
        // Each job header is wrapped in a JobSearchResult that is given the event aggregator and
        // entities provider.
        var searchResults = new List<ISearchProviderResult>();
        foreach (var job in jobs)
        {
            ISearchProviderResult searchProviderResult = new JobSearchResult(job, EventAggregator, m_DomainEntitiesProvider);
            searchResults.Add(searchProviderResult);
        }

        // A fresh results presenter is resolved and shown for each request.
        var resultsPresenter = Container.Resolve<IReferenceSearchResultsPresenter>();
        resultsPresenter.ShowResults(searchResults);
    }

    private void SendOpenJobByExternalReferenceResponseMessage(string originator, string recipient, InteropDto responseDto)
    {
        // Builds the inter-application reply message around the serialised envelope.
        IPublicationMessage publicationMessage = new PublicationMessage();
        // Every reply uses the shared interop response operation name, not the request's name.
        publicationMessage.EventOperation = SubscriptionMessageNames.InteropResponseEventMessageName;
        // The original sender becomes the recipient, and the request's recipient becomes the
        // sender.
        publicationMessage.Recepient = originator;
        publicationMessage.Sender = recipient;
        // The envelope is serialised here while its Payload already holds serialised JSON, so the
        // response DTO travels as JSON inside JSON.
        publicationMessage.Content = m_JsonSerializer.JsonSerialize(responseDto) as object;
        // Published asynchronously; this method does not wait for delivery.
        this.m_PublisherServiceClient.PublishMessageAsync(publicationMessage);
    }

    private void OpenJobByIdEventHandler(IEntityIdentifier jobHeaderEntityIdentifier)
    {
        // Loads the business-object JobHeader by the identifier's Id.
        var query = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary.JobHeaderQueries.GetJobHeaderById(jobHeaderEntityIdentifier.Id);
        IList<CYRETIX.Sequoia.BusinessObjectModel.JobHeader> jobs = this.PersistenceController.FetchEntities<CYRETIX.Sequoia.BusinessObjectModel.JobHeader>(query);
        // An unknown id opens nothing and shows no message.
        if (!jobs.Any())
        {
            return;
        }

        // make use of open event to ensure that proper logic applied.
        EventAggregator.GetEvent<OpenJobEvent>().Publish(jobs.First());
    }

    /// <summary>
    /// Creates a new job
    /// </summary>
    private void NewJobEventHandler(IList<object> jobBuildingObjects)
    {
        // Null or empty input falls back to the plain new-job command, which passes a null
        // parameter and an Undefined job type.
        if (jobBuildingObjects == null || jobBuildingObjects.Count == 0)
        {
            this.NewJobCommandHandler(null);
            return;
        }
        // The job type stays Undefined unless the input is exactly one Shipment whose type matches
        // one of the cases below.
        TypeOfJob typeOfNewJob = TypeOfJob.Undefined;
        // Example: a list with one road export shipment yields TypeOfJob.RoadExport; two
        // shipments, or any other object, keep Undefined.
        if (jobBuildingObjects.Count == 1 && jobBuildingObjects[0] is Shipment)
        {
            ShipmentType shipmentType = (jobBuildingObjects[0] as Shipment).ShipmentType;
            // A null-entity shipment type keeps the type Undefined before any comparison runs.
            if (shipmentType.IsNullEntity)
            {
                typeOfNewJob = TypeOfJob.Undefined;
            }
            else if (shipmentType == ShipmentType.AirExport(shipmentType.PersistenceManager))
            {
                // Each case compares with the shipment type instance obtained from the same
                // persistence manager; a shipment type that matches none of these cases stays
                // Undefined.
                typeOfNewJob = TypeOfJob.AirExport;
            }
            else if (shipmentType == ShipmentType.OceanExport(shipmentType.PersistenceManager))
            {
                typeOfNewJob = TypeOfJob.OceanExport;
            }
            else if (shipmentType == ShipmentType.OceanImport(shipmentType.PersistenceManager))
            {
                typeOfNewJob = TypeOfJob.OceanImport;
            }
            else if (shipmentType == ShipmentType.RoadImport(shipmentType.PersistenceManager))
            {
                typeOfNewJob = TypeOfJob.RoadImport;
            }
            else if (shipmentType == ShipmentType.RoadExport(shipmentType.PersistenceManager))
            {
                typeOfNewJob = TypeOfJob.RoadExport;
            }
        }
        // Only the first object is passed to the creation dialog, even when the list holds
        // several.
        this.CreateNewJob(jobBuildingObjects[0], typeOfNewJob);
    }


#endregion
}
}
