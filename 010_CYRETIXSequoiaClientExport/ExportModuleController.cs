/*
 * Connects the export module's commands and incoming messages to the client shell. The constructor
 * stores the injected services, creates one persistence controller, then builds the commands and
 * subscribes to events, in that order. Handlers do one of three things: turn a request into an
 * aggregator event (for example, shipment creation by a type string), fetch an entity by id and
 * publish an open event, or show a list or editor view in a named region, reusing the view if it
 * is already there. Subscription-service messages arrive as byte arrays or XML strings and are
 * deserialized before being republished. Dispose releases the aggregator subscriptions once,
 * guarded by a flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Export.AirlineFallback;
using CYRETIX.Sequoia.Client.Export.AirwayBill;
using CYRETIX.Sequoia.Client.Export.DepMainPage;
using CYRETIX.Sequoia.Client.Export.Events;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Export.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Factories;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Export
{
    /// <summary>
    /// Owns the module's command objects and event subscriptions, and must be disposed to drop the
    /// aggregator subscriptions it holds.
    /// </summary>
    internal class ExportModuleController : IDisposable
    {
        #region Injected objects

        /// <summary>
        /// Token for server messages about deleted airway bills. Its message name comes from the
        /// module resources when events are bound.
        /// </summary>
        private SubscriptionServiceToken m_AirWaybillDeletedEventSubscriptionToken;

        /// <summary>
        /// Used to subscribe the three message-name tokens created in BindToEvents.
        /// </summary>
        private readonly ISubscriptionService m_SubscriptionService;
        /// <summary>
        /// Passed to the DTO mapper so a deleted airway bill's identifier can be turned back into a
        /// domain identifier.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Used only by the message handlers to resolve the shell view for marshalling. Presenters
        /// are resolved through Container.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        #endregion

        #region Container
        
        protected IUnityContainer Container { get; private set; }

        #endregion

        #region RegionManager

        protected IRegionManager RegionManager { get; private set; }

        #endregion

        #region EventAggregator

        protected IEventAggregator EventAggregator { get; private set; }

        #endregion


        #region MessageBoxService

        protected IMessageBoxService MessageBoxService { get; private set; }

        #endregion

        #region LookupDialogService

        protected ILookupDialogService LookupDialogService { get; private set; }

        #endregion

        #region EventPublicationService

        protected IEventPublicationService EventPublicationService { get; private set; }

        #endregion

        #region PersistenceController

        /// <summary>
        /// Filled once in the constructor from the persistence controller service, and used by both
        /// fetch-by-id handlers.
        /// </summary>
        protected IPersistenceController PersistenceController { get; set; }

        #endregion

        #region AuthorisationService

        protected IAuthorisationService AuthorisationService { get; private set; }

        #endregion


        #region Commands

        /// <summary>
        /// Typed on folder nodes, so navigation passes the selected node straight to
        /// ActivateMainPageHandler.
        /// </summary>
        internal ICommand ActivateMainListPageCommand { get; private set; }

        internal ICommand CreateAirExportShipmentCommand { get; private set; }

        internal ICommand CreateOceanExportShipmentCommand { get; private set; }

        internal ICommand CreateRoadExportShipmentCommand { get; private set; }

        internal ICommand NewConsolidationCommand { get; private set; }

        /// <summary>
        /// Handed to every shipment and consolidation list presenter as its OpenCommand, so opening
        /// a row publishes the job-open event.
        /// </summary>
        internal ICommand OpenJobCommand { get; private set; }
        
        /// <summary>
        /// Unlike the other commands, this one has a setter that other code in the assembly can use
        /// to replace it.
        /// </summary>
        internal ICommand SetAirExportFallbackStatusCommand { get; set; }

        #endregion

        #region Constructor

        #region Constructor initialisation

        /// <summary>
        /// All properties are assigned before CreateCommands and BindToEvents run, because both
        /// read Container and EventAggregator.
        /// </summary>
        public ExportModuleController(
            IUnityContainer container
            , IRegionManager regionManager
            , IEventAggregator eventAggregator
            , IMessageBoxService messageBoxService
            , ILookupDialogService lookupDialogService
            , IEventPublicationService eventPublicationService
            , IPersistenceControllerService persistenceControllerService
            , IAuthorisationService authorisationService
            , ISubscriptionService subscriptionService
            , IDomainEntitiesProvider domainEntitiesProvider
            , IUnityContainer unityContainer)
        {
            m_SubscriptionService = subscriptionService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;

            Container = container;
            RegionManager = regionManager;
            EventAggregator = eventAggregator;
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            EventPublicationService = eventPublicationService;
            // A new controller is created here rather than shared, so every fetch made by this
            // instance goes through this one controller.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            AuthorisationService = authorisationService;

            CreateCommands();
            BindToEvents();
        }

        #endregion

        /// <summary>
        /// Builds delegate commands that point at the private handlers below; most also carry an
        /// action URI string given to the factory.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            // If no factory is registered, every command stays null, and the list presenters later
            // receive a null OpenCommand.
            if(delegateCommandFactory == null) return;

            ActivateMainListPageCommand = delegateCommandFactory.CreateDelegateCommand<INavigationFolderNode>(ActivateMainPageHandler);
            CreateAirExportShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateAirExportShipmentCommandHandler,"action://export/exportModule/createExportAirShipment");
            CreateOceanExportShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateOceanExportShipmentCommandHandler, "action://export/exportModule/createExportOceanShipment");
            CreateRoadExportShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateRoadExportShipmentCommandHandler, "action://export/exportModule/createExportOceanShipment");
            NewConsolidationCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewConsolidationCommandHandler, "action://export/exportModule/showCreateConsolidationDialog");
            OpenJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenJobCommandHandler);
            SetAirExportFallbackStatusCommand = delegateCommandFactory.CreateDelegateCommand<object>(SetAirExportFallbackStatusCommandHandler, "action://ccsuk/fallback/staus");
        }

        /// <summary>
        /// Resolves a new fallback presenter on each run and shows its dialog. The command
        /// parameter is ignored.
        /// </summary>
        private void SetAirExportFallbackStatusCommandHandler(object obj)
        {
            var viewModel = Container.Resolve<IAirlineFallbackEnabledPresenter>();
            viewModel.ShowDialog();
        }     



        private void OpenJobCommandHandler(object obj)
        {
            // The cast gives null for any parameter that is not a JobHeader; the guard below then
            // stops before anything is published.
            JobHeader jobHeader = obj as JobHeader;

            if (jobHeader.IsBusinessObjectNull()) return;

            // Sent through the publication service by event URI rather than through the
            // aggregator, so the receiver is found by that string.
            EventPublicationService.PublishEvent("event://job/openJob", jobHeader);
        }

        private void NewConsolidationCommandHandler(object parameter)
        {
            // Resolves a fresh creation presenter each time and passes the command parameter on to
            // its dialog.
            IConsolidationCreationPresenter creationPresenter = Container.Resolve<IConsolidationCreationPresenter>();
            creationPresenter.ShowDialog(parameter);
        }

        private void CreateOceanExportShipmentCommandHandler(object obj)
        {
            // Leaves AssociatedEntity unset, unlike NewShipmentEventHandler, so the shipment is
            // not tied to a job. The type string must match the ones returned by
            // GetShipmentTypeToCreate.
            CreateShipmentFromShipmentTypeEventArgs args = new CreateShipmentFromShipmentTypeEventArgs() { ShipmentType = "OceanExportShipment" };
            EventAggregator.GetEvent<CreateShipmentFromShipmentTypeEvent>().Publish(args);
        }

        private void CreateAirExportShipmentCommandHandler(object obj)
        {
            CreateShipmentFromShipmentTypeEventArgs args = new CreateShipmentFromShipmentTypeEventArgs() { ShipmentType = "AirExportShipment" };
            EventAggregator.GetEvent<CreateShipmentFromShipmentTypeEvent>().Publish(args);
        }

        private void CreateRoadExportShipmentCommandHandler(object obj)
        {
            CreateShipmentFromShipmentTypeEventArgs args = new CreateShipmentFromShipmentTypeEventArgs() { ShipmentType = "RoadExportShipment" };
            EventAggregator.GetEvent<CreateShipmentFromShipmentTypeEvent>().Publish(args);
        }

        #region Event binding
        #region event tokens

        #region ShowShipmentList

        /// <summary>
        /// The aggregator tokens are kept so Dispose can unsubscribe them. Server-message
        /// subscriptions use SubscriptionServiceToken instead.
        /// </summary>
        private SubscriptionToken m_ShowShipmentListSubscriptionToken;

        #endregion

        #region OpenAirWaybill

        private SubscriptionToken m_OpenAirWaybillSubscriptionToken;

        #endregion

        #region AirWaybillGenerated

        private SubscriptionServiceToken m_AirWaybillGeneratedSubscriptionToken;

        #endregion

        #region OpenShipmentById

        private SubscriptionToken m_OpenShipmentByIdSubscriptionToken;
        private SubscriptionToken m_OpenConsolidationByIdSubscriptionToken;

        #endregion

        #region NewShipment

        private SubscriptionToken m_NewShipmentSubscriptionToken;

        #endregion

        #region ConsignmentLinksUpdate

        /// <summary>
        /// Token for server messages that consignment links changed. Its name comes from the
        /// SubscriptionMessageNames constants.
        /// </summary>
        private SubscriptionServiceToken m_ConsignmentLinksUpdate;

        #endregion

        #endregion


        /// <summary>
        /// Makes four aggregator subscriptions and three subscription-service subscriptions. Each
        /// server token is built from a message name: one from resources, one literal and one
        /// constant.
        /// </summary>
        private void BindToEvents()
        {
            m_ShowShipmentListSubscriptionToken = EventAggregator.GetEvent<ShowShipmentListEvent>().Subscribe(ShowShipmentListEventHandler);
            m_OpenShipmentByIdSubscriptionToken = EventAggregator.GetEvent<OpenShipmentByIdEvent>().Subscribe(OpenShipmentByIdEventHandler);
            m_OpenAirWaybillSubscriptionToken = EventAggregator.GetEvent<OpenAirWaybillEvent>().Subscribe(OpenAirWaybillEventHandler);
            m_OpenConsolidationByIdSubscriptionToken = EventAggregator.GetEvent<OpenConsolidationByIdEvent>().Subscribe(OpenConsolidationByIdEventHandler);

            m_AirWaybillDeletedEventSubscriptionToken = new SubscriptionServiceToken(
                Resources.ExportModuleControllerAirWaybillDeletedEventName);
            m_SubscriptionService.Subscribe(m_AirWaybillDeletedEventSubscriptionToken, AirWaybillDeletedHandler);

            m_AirWaybillGeneratedSubscriptionToken = new SubscriptionServiceToken("airWaybillReportGenerated");
            m_SubscriptionService.Subscribe(
                m_AirWaybillGeneratedSubscriptionToken, UpdateAirWaybillReportGeneratedHandler);

            m_NewShipmentSubscriptionToken = EventAggregator.GetEvent<NewShipmentEvent>().Subscribe(NewShipmentEventHandler);
            m_ConsignmentLinksUpdate = new SubscriptionServiceToken(SubscriptionMessageNames.ConsignmentLinksUpdate);
            m_SubscriptionService.Subscribe(m_ConsignmentLinksUpdate, ConsignmentLinksUpdateEventHandler);
        }

        #endregion

        /// <summary>
        /// Turns a binary-serialized entity identifier into a ConsignmentLinksUpdatedEvent,
        /// publishing it on the thread that received the message, not through the shell.
        /// </summary>
        private void ConsignmentLinksUpdateEventHandler(
            object sender,
            MessageReceivedEventArgs e)
        {
            IEntityIdentifier entityIdentifier =
                (e.Content as byte[]).BinaryDeserializeObject<IEntityIdentifier>();
            // A payload that deserializes to null is dropped and nothing is published.
            if (entityIdentifier == null) return;

            EventAggregator.GetEvent<ConsignmentLinksUpdatedEvent>().Publish(entityIdentifier);
        }

        #region Event handlers
        
        /// <summary>
        /// Reacts to a newly created job by requesting a matching export shipment that carries the
        /// job as its associated entity.
        /// </summary>
        private void NewShipmentEventHandler(JobHeader jobHeader)
        {
            if(jobHeader.IsBusinessObjectNull()) return;

            // Do not create a shipment for an Ocean Import Job
            if (jobHeader.JobType == JobTypeDataRow.OceanImport(jobHeader.PersistenceManager)) return;

            // Example: a job whose JobType equals the air-export row becomes a request for
            // "AirExportShipment" with AssociatedEntity set to that job header.
            CreateShipmentFromShipmentTypeEventArgs eventArgs = new CreateShipmentFromShipmentTypeEventArgs()
                {
                    ShipmentType = GetShipmentTypeToCreate(jobHeader.JobType, jobHeader.PersistenceManager),
                    AssociatedEntity = jobHeader
                };

            EventAggregator.GetEvent<CreateShipmentFromShipmentTypeEvent>().Publish(eventArgs);
        }

        /// <summary>
        /// Compares the job type with reference rows fetched through the job's own persistence
        /// manager. Ocean export gives "OceanExportShipment". Every type other than air or ocean
        /// export falls through to "RoadExportShipment", which is why the caller filters ocean
        /// import jobs out first.
        /// </summary>
        private string GetShipmentTypeToCreate(JobType jobType, PersistenceManager persistenceManager)
        {
            if (jobType == JobTypeDataRow.AirExport(persistenceManager))
            {
                return "AirExportShipment";
            }
            if (jobType == JobTypeDataRow.OceanExport(persistenceManager))
            {
                return "OceanExportShipment";
            }

            return "RoadExportShipment";
        }

        /// <summary>
        /// The message content is read as an XML string and deserialized into ReportInformation
        /// before any thread switch, so only the publish step runs through the shell.
        /// </summary>
        private void UpdateAirWaybillReportGeneratedHandler(object sender, MessageReceivedEventArgs e)
        {
            string payLoadAsXml = e.Content as string;
            XmlSerialization xmlSerialization = new XmlSerialization();
            ReportInformation payLoad = xmlSerialization.DeserializeFromXml<ReportInformation>(payLoadAsXml);

            // The shell view is cast to ISynchronizeInvoke so that ReportGeneratedEvent
            // subscribers are invoked asynchronously through the shell's invoker.
            ISynchronizeInvoke shellView = m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke;
            shellView.SafeInvokeAsync(x => EventAggregator.GetEvent<ReportGeneratedEvent>().Publish(payLoad));
        }

        private void AirWaybillDeletedHandler(object sender, MessageReceivedEventArgs e)
        {
            // The binary payload is a DTO, not a domain identifier, so it is mapped with the
            // domain entities provider before being published.
            EntityIdentifierDto entityIdentifierDto = (e.Content as byte[]).BinaryDeserializeObject<EntityIdentifierDto>();
            IEntityIdentifier airWaybillIdentifier = EntityIdentifierDtoMapper.ToDomain(entityIdentifierDto, m_DomainEntitiesProvider);

            ISynchronizeInvoke shellView = m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke;
            shellView.SafeInvokeAsync(x => EventAggregator.GetEvent<AirWaybillDeletedEvent>().Publish(airWaybillIdentifier));
        }

        /// <summary>
        /// Fetches by id through the persistence controller. No match publishes nothing; otherwise
        /// only the first result is opened.
        /// </summary>
        private void OpenShipmentByIdEventHandler(IEntityIdentifier shipmentIdentifier)
        {
            IList<Shipment> shipments = PersistenceController.FetchEntities<Shipment>(ShipmentQueries.GetShipmentById(shipmentIdentifier.Id));
            if (!shipments.Any()) return;

            EventAggregator.GetEvent<OpenShipmentEvent>().Publish(shipments.First());
        }

        private void OpenConsolidationByIdEventHandler(IEntityIdentifier consolidationIdentifier)
        {
            // Same lookup as for shipments, but for consolidations, publishing
            // OpenConsolidationEvent for the first match.
            IList<Consolidation> consolidations = PersistenceController.FetchEntities<Consolidation>(ConsolidationQueries.GetConsolidationById(consolidationIdentifier.Id));
            if (!consolidations.Any()) return;

            EventAggregator.GetEvent<OpenConsolidationEvent>().Publish(consolidations.First() as object);
        }

        /// <summary>
        /// Always shows the shipment main page, whatever view URI the node carries.
        /// </summary>
        private void ShowShipmentListEventHandler(INavigationFolderNode targetNode)
        {
            DisplayShipmentList(targetNode, "presenter://shipmentMainPage");
        }

        /// <summary>
        /// Picks the page by the node's ViewUri. The checks are separate ifs, but the URIs all
        /// differ, so at most one branch runs. An unknown URI does nothing.
        /// </summary>
        private void ActivateMainPageHandler(INavigationFolderNode targetNode)
        {
            if (targetNode == null) return;

            if (targetNode.ViewUri == "presenter://shipmentMainPage")
            {
                DisplayShipmentList(targetNode, "presenter://shipmentMainPage");
            }

            if (targetNode.ViewUri == "presenter://consolidationMainPage")
            {
                DisplayConsolidationList(targetNode, "presenter://consolidationMainPage");
            }

            if (targetNode.ViewUri == "presenter://depMainPage")
            {
                DisplayDepList(targetNode, "presenter://depMainPage");
            }


            // The three job list pages belong to the job module and are reached only by event URI.
            // An InvalidOperationException from publishing is reported to the user as access to
            // that module being denied.
            if (targetNode.ViewUri == "presenter://airExportJobMainPage"
                || targetNode.ViewUri == "presenter://oceanExportJobMainPage"
                || targetNode.ViewUri == "presenter://roadExportJobMainPage")
            {
                try
                {
                    EventPublicationService.PublishEvent("event://job/showJobList", targetNode);
                }
                catch (InvalidOperationException)
                {
                    MessageBoxService.Alert(Infrastructure.Properties.Resources.AccessToModuleDeniedErrorCaption,
                                            String.Format(Infrastructure.Properties.Resources.AccessToModuleErrorMessage,
                                                          Infrastructure.Properties.Resources.JobModuleName),
                                            Infrastructure.Properties.Resources.AccessToModuleErrorText);
                }
            }

            // The job search page uses the same pattern, and the same access-denied alert, with
            // the find-view event.
            if (targetNode.ViewUri == "presenter://jobSearchMainPage")
            {
                try
                {
                    EventPublicationService.PublishEvent("event://job/showJobFindView", targetNode);
                }
                catch (InvalidOperationException)
                {
                    MessageBoxService.Alert(Infrastructure.Properties.Resources.AccessToModuleDeniedErrorCaption,
                                            String.Format(Infrastructure.Properties.Resources.AccessToModuleErrorMessage,
                                                          Infrastructure.Properties.Resources.JobModuleName),
                                            Infrastructure.Properties.Resources.AccessToModuleErrorText);
                }
            }

        }

        /// <summary>
        /// If no view of the expected type is registered under viewName in the main panel, a
        /// presenter is resolved by that name, its view is added under the name and then
        /// initialised. Otherwise the existing view is activated and re-initialised with the new
        /// node.
        /// </summary>
        private void DisplayDepList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion region = RegionManager.Regions["region://mainPanel"];
            if(!(region.GetView(viewName) is ISplitViewControl<IDepMainPagePresenter> depMainPageControl))
            {
                IDepMainPagePresenter depMainPagePresenter = Container.Resolve<IDepMainPagePresenter>(viewName);
                region.Add(depMainPagePresenter.View, viewName);

                depMainPagePresenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(depMainPageControl);
                depMainPageControl.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Checks for the base shipment presenter type but resolves the export-specific presenter
        /// when creating one. OpenCommand is set on both paths so a reused page stays wired to
        /// OpenJobCommand.
        /// </summary>
        private void DisplayShipmentList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion region = RegionManager.Regions["region://mainPanel"];
            if(!(region.GetView(viewName) is ISplitViewControl<IShipmentMainPagePresenter> shipmentMainPageControl))
            {
                IExportShipmentMainPagePresenter shipmentMainPagePresenter = Container.Resolve<IExportShipmentMainPagePresenter>(viewName);
                region.Add(shipmentMainPagePresenter.View, viewName);

                shipmentMainPagePresenter.Initialise(targetNode);
                shipmentMainPagePresenter.OpenCommand = OpenJobCommand;
            }
            else
            {
                region.Activate(shipmentMainPageControl);
                shipmentMainPageControl.Presenter.Initialise(targetNode);
                shipmentMainPageControl.Presenter.OpenCommand = OpenJobCommand;
            }
        }

        /// <summary>
        /// Follows the same add-or-reuse pattern for the consolidation main page, also assigning
        /// OpenJobCommand on both paths.
        /// </summary>
        private void DisplayConsolidationList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion region = RegionManager.Regions["region://mainPanel"];
            if (!(region.GetView(viewName) is ISplitViewControl<IConsolidationMainPagePresenter> consolidationMainPageControl))
            {
                IConsolidationMainPagePresenter consolidationMainPagePresenter = Container.Resolve<IConsolidationMainPagePresenter>(viewName);
                region.Add(consolidationMainPagePresenter.View, viewName);

                consolidationMainPagePresenter.Initialise(targetNode);
                consolidationMainPagePresenter.OpenCommand = OpenJobCommand;
            }
            else
            {
                region.Activate(consolidationMainPageControl);
                consolidationMainPageControl.Presenter.Initialise(targetNode);
                consolidationMainPageControl.Presenter.OpenCommand = OpenJobCommand;
            }
        }

        private void OpenAirWaybillEventHandler(OpenAirWaybillRequest request)
        {
            // The view name will have focus on the existing AWB if it is already open
            // The enum AirWaybillType will also have to convert toString due to this being used as a URI string
            string viewName = string.Format("view://airWaybillEditor/{0}/{1}", request.EntityIdentifier.Id, request.AirWaybillType);

            IRegion region = RegionManager.Regions["region://childForms"];

            // A missing view, or one that is not a hosting view, yields null and leads to a new
            // editor being created.
            IAirwayBillWinformsHostingView airWaybillHostingView = region.GetView(viewName) as IAirwayBillWinformsHostingView;

            if (airWaybillHostingView == null)
            {
                // The presenter is opened and its dimension formatter hooked up before the view is
                // registered under viewName, so later requests with that name find the prepared
                // editor.
                IAirwayBillPresenter airWaybillPresenter = Container.Resolve<IAirwayBillPresenter>();
                airWaybillHostingView = airWaybillPresenter.View;
                airWaybillPresenter.Open(request.EntityIdentifier,request.AirWaybillType);
                airWaybillPresenter.HookUpDimensionFormatter(request.EntityIdentifier);
                region.Add(airWaybillHostingView, viewName);
            }

            // Runs on both paths, so a new editor is brought forward just as an existing one is.
            region.Activate(airWaybillHostingView);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Suppresses finalization after the managed cleanup, since everything released here is
        /// managed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Disposer

        #region Non-Public Members

        /// <summary>
        /// Flags whether this object has already been disposed.
        /// </summary>
        private bool m_Disposed;

        /// <summary>
        /// Called to dispose this object.
        /// </summary>
        /// <param name="disposing">Flags whether the object is actually being disposed, or just finalized.</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second call returns here, so unsubscribing never happens twice.
            if (m_Disposed)
                return;

            // Runs only when called from Dispose(). It unsubscribes each aggregator token that was
            // set, skipping any that are null.
            if (disposing)
            {
                // Dispose/free all managed resources
                if (m_OpenAirWaybillSubscriptionToken != null)
                    EventAggregator.GetEvent<OpenAirWaybillEvent>().Unsubscribe(m_OpenAirWaybillSubscriptionToken);
                if (m_ShowShipmentListSubscriptionToken != null)
                    EventAggregator.GetEvent<ShowShipmentListEvent>().Unsubscribe(m_ShowShipmentListSubscriptionToken);
                if (m_OpenShipmentByIdSubscriptionToken != null)
                    EventAggregator.GetEvent<OpenShipmentByIdEvent>().Unsubscribe(m_OpenShipmentByIdSubscriptionToken);
                if (m_OpenConsolidationByIdSubscriptionToken != null)
                    EventAggregator.GetEvent<OpenConsolidationByIdEvent>().Unsubscribe(m_OpenConsolidationByIdSubscriptionToken);
                if (m_NewShipmentSubscriptionToken != null)
                    EventAggregator.GetEvent<NewShipmentEvent>().Unsubscribe(m_NewShipmentSubscriptionToken);
            }

            // Set on both the disposing and non-disposing paths.
            m_Disposed = true;
        }

        #endregion

        #endregion

        #endregion

    }
}
