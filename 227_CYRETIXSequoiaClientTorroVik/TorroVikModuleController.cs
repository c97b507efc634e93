using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
using CYRETIX.Sequoia.Client.TorroVik.CcsukInventoryFindPage;
using CYRETIX.Sequoia.Client.TorroVik.Events;
using CYRETIX.Sequoia.Client.TorroVik.Events;
using CYRETIX.Sequoia.Client.TorroVik.QueryInventory;
using CYRETIX.Sequoia.Client.TorroVik.TextMessageEditor;
using CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Client.TorroVik.Prearrival;
using CYRETIX.Sequoia.Client.TorroVik.RequestToRenominate;
using CYRETIX.Sequoia.Client.TorroVik.ConsignmentReport;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Client.TorroVik.QueryInventoryReport;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.TorroVik.Controllers;
using CYRETIX.Sequoia.Client.TorroVik.ConsignmentViewer;
using CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage;
using CYRETIX.Sequoia.Common.Validation;
using System.Collections;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.Constants;

namespace CYRETIX.Sequoia.Client.TorroVik
{
    /// <summary>
    /// Built with all of its dependencies injected. The public command properties are set once in
    /// CreateCommands for menus and lists to bind to, and the event subscriptions route events
    /// published by other code (and by this class) back to the private handlers below.
    /// </summary>
    internal class TorroVikModuleController
    {
        protected IUnityContainer Container { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IListConverterService ListConverterService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; set; }
        /// <summary>
        /// Created once in the constructor and shared by every record lookup in this class. The
        /// report handler is the exception: it creates and disposes its own controller.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }

        /// <summary>
        /// Each command is assigned only in CreateCommands. Where a string is given there, it is an
        /// action URI passed to the command factory together with the handler.
        /// </summary>
        public ICommand ShowQueryCcsukCommand { get; private set; }
        public ICommand ActivateCcsukListPageCommand { get; private set; }
        public ICommand NewTextMessageCommand { get; private set; }
        public ICommand TranshipmentRemovalCommand { get; private set; }
        public ICommand InterAirportRemovalCommand { get; private set; }
        public ICommand NewPrearrivalCommand { get; private set; }
        public ICommand ErtsTranshipmentRemovalCommand { get; private set; }
        public ICommand ErtsInterAirportRemovalCommand { get; private set; }
        public ICommand RequestRenominationCommand { get; private set; }
        public ICommand QueryCcsukCommand { get; private set; }
        public ICommand OpenInventoryRecordCommand { get; private set; }
        public ICommand DeleteConsignmentCommand { get; private set; }
        public ICommand CreateOceanImportShipmentCommand { get; private set; }
        public ICommand CreateRoadImportShipmentCommand { get; private set; }
        public ICommand PrintConsignmentCommand { get; private set; }
        public ICommand ShowInventorySearchCommand { get; private set; }
        /// <summary>
        /// Internal rather than public, and handed to the shipment and consolidation list pages as
        /// their OpenCommand.
        /// </summary>
        internal ICommand OpenJobCommand { get; private set; }


        public TorroVikModuleController(IUnityContainer container,
                                          IRegionManager regionManager,
                                          IMessageBoxService messageBoxService,
                                          IEventAggregator eventAggregator,
                                          IListConverterService listConverterService,
                                          IValidationDialogService validationDialogService,
                                          IEventPublicationService eventPublicationService,           
                                          IAuthorisationService authorisationService,
                                          IPersistenceControllerService persistenceControllerService)
        {
            this.Container = container;
            this.RegionManager = regionManager;
            this.MessageBoxService = messageBoxService;
            this.EventAggregator = eventAggregator;
            this.ListConverterService = listConverterService;
            this.ValidationDialogService = validationDialogService;
            this.EventPublicationService = eventPublicationService;
            this.AuthorisationService = authorisationService;
            // The controller is created here and kept for the object's lifetime. It must exist
            // before any handler or command runs, because they fetch records through it.
            this.PersistenceController = persistenceControllerService.CreatePersistenceController();

            // These run after every service property is set, because the commands, subscriptions
            // and registrations below resolve from Container and use the stored services.
            CreateCommands();
            BindToEvents();
            RegisterListConverters();
            RegisterDeclarationCreationDefaulters();
        }

        #region Initialise
        private void RegisterListConverters()
        {
            // The setup object receives this controller along with the list converter service, so
            // the registration can reach this controller's public members.
            ListConverterServiceSetup listConvertorsToSetup = new ListConverterServiceSetup(this.ListConverterService, this);
            listConvertorsToSetup.RegisterListConverters();
        }

        private void RegisterDeclarationCreationDefaulters()
        {
            // If no declaration builder comes back, the registration is skipped and construction
            // carries on.
            IDeclarationBuilderService declarationBuilderService = this.Container.Resolve<IDeclarationBuilderService>();

            if (declarationBuilderService == null)
                return;

            // The defaulter is keyed by the namespace-qualified name that Type.ToString returns
            // for AgentInventory.
            declarationBuilderService.Register<AgentInventoryDeclarationDefaulter>(typeof(AgentInventory).ToString());
        }

        /// <summary>
        /// Several of these events are also published by this class. The print, query and
        /// renominate commands publish their events, OpenAgentInventoryByIdEvent is republished as
        /// OpenAgentInventoryEvent, and OpenRemovalEvent is republished as a transhipment or
        /// inter-airport removal event, so these paths pass through the aggregator before reaching
        /// the worker handler.
        /// </summary>
        private void BindToEvents()
        {         
            EventAggregator.GetEvent<ViewAgentConsignmentEvent>().Subscribe(ViewAgentInventoryRecord);
            EventAggregator.GetEvent<AgentInventoryDeleteRecordEvent>().Subscribe(DeleteAgentInventoryEventCommandHandler);
            EventAggregator.GetEvent<AgentInventoryInterAirportRemovalEvent>().Subscribe(InterAirportRemovalEventCommandHandler);
            EventAggregator.GetEvent<AgentInventoryQueryCcsukEvent>().Subscribe(ShowQueryCcsukCommandHandler);
            EventAggregator.GetEvent<AgentInventoryRequestRenominationEvent>().Subscribe(RequestRenominationEventCommandHandler);
            EventAggregator.GetEvent<AgentInventoryTranshipRecordEvent>().Subscribe(TranshipRecordEventCommandHandler);
            EventAggregator.GetEvent<AgentInventoryReportEvent>().Subscribe(AgentInventoryReportHandler);
            EventAggregator.GetEvent<OpenAgentInventoryEvent>().Subscribe(OpenAgentInventoryEventHandler);
            EventAggregator.GetEvent<OpenAgentInventoryByIdEvent>().Subscribe(OpenAgentInventoryByIdEventHandler);
            EventAggregator.GetEvent<QueryCcsukConsignmentReportEvent>().Subscribe(QueryCcsukConsignmentReportEventHandler);
            EventAggregator.GetEvent<NewShipmentEvent>().Subscribe(NewShipmentEventHandler);
            EventAggregator.GetEvent<OpenRemovalEvent>().Subscribe(OpenRemovalEventHandler);
        }


        /// <summary>
        /// Looks up the record by id and routes it by its declaration type. A TSR declaration
        /// publishes the transhipment event and an IAR declaration publishes the inter-airport
        /// event, and each of those events comes back to a removal handler below. Any other
        /// declaration type does nothing.
        /// </summary>
        private void OpenRemovalEventHandler(IEntityIdentifier agentInventoryIdentifier)
        {
            // FirstOrDefault turns an id with no match into null, and the business-object null
            // check that follows turns that into a silent return.
            AgentInventory inventoryRecord = this.PersistenceController.FetchEntities<AgentInventory>(AgentInventoryQueries.GetAgentInventoryById(agentInventoryIdentifier.Id)).FirstOrDefault();

            if (BusinessObjectFunctions.IsBusinessObjectNull(inventoryRecord))
                return;       
             
            // Both comparisons fetch the reference declaration type through the record's own
            // PersistenceManager before comparing it with the record's value.
            DeclarationType declarationType = inventoryRecord.Declaration.DeclarationType;            
            
            if (declarationType == DeclarationTypeDataRow.TSR(inventoryRecord.PersistenceManager))
            {
                EventAggregator.GetEvent<AgentInventoryTranshipRecordEvent>().Publish(inventoryRecord);
            }

            if (declarationType == DeclarationTypeDataRow.IAR(inventoryRecord.PersistenceManager))
            {
                EventAggregator.GetEvent<AgentInventoryInterAirportRemovalEvent>().Publish(inventoryRecord);
            }

        }


        /// <summary>
        /// Reacts only to ocean import jobs. A null job, any other job type, or a region manager or
        /// shipment editor host that resolves to null ends the handler without a message.
        /// </summary>
        private void NewShipmentEventHandler(JobHeader jobHeader)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                return;

            if (jobHeader.JobType != JobTypeDataRow.OceanImport(jobHeader.PersistenceManager))
                return;

            IRegionManager regionManager = Container.SafeResolve<IRegionManager>();

            if (regionManager == null)
                return;

            IShipmentEditorHostPresenter presenter = Container.SafeResolve<IShipmentEditorHostPresenter>();

            if (presenter == null)
                return;

            // The shipment is created from the job before the view is added, so the view already
            // holds it when it is added to and activated in the child form region.
            presenter.CreateShipment(jobHeader);			

            IRegion region = regionManager.Regions["region://childForms"];
            region.Add(presenter.View);
            region.Activate(presenter.View);		
        }


        /// <summary>
        /// Turns an id-only request into the entity-based OpenAgentInventoryEvent, so opens by id
        /// also pass through the authorisation check in OpenAgentInventoryEventHandler. An id with
        /// no matching record is ignored.
        /// </summary>
        private void OpenAgentInventoryByIdEventHandler(IEntityIdentifier agentInventoryIdentifier)
        {
            IList<AgentInventory> inventoryRecordList = this.PersistenceController.FetchEntities<AgentInventory>(AgentInventoryQueries.GetAgentInventoryById(agentInventoryIdentifier.Id));

            if (!inventoryRecordList.Any())
                return;

            this.EventAggregator.GetEvent<OpenAgentInventoryEvent>().Publish(inventoryRecordList.First());
        }

        /// <summary>
        /// Passes the query response straight to the report presenter. If the presenter cannot be
        /// resolved, nothing happens.
        /// </summary>
        private void QueryCcsukConsignmentReportEventHandler(ResponseConsignment responseConsignment)
        {
            IQueryConsignmentReportPresenter queryConsginmentPresenter = Container.SafeResolve<IQueryConsignmentReportPresenter>();
            
            if (queryConsginmentPresenter == null)
                return;

            queryConsginmentPresenter.PrintReport(responseConsignment);
        }

        /// <summary>
        /// Opening requires the "openConsignment" action to be authorised for this particular
        /// record. When it is not, the handler returns without showing anything here.
        /// </summary>
        private void OpenAgentInventoryEventHandler(AgentInventory agentInventory)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                return;

            if (this.AuthorisationService.IsAuthorised("action://imports/ccsukModule/openConsignment", agentInventory))
                ViewAgentInventoryRecord(agentInventory);
        }

        /// <summary>
        /// Builds a one-row data source for the import consignment report and shows it as a
        /// preview.
        /// </summary>
        private void AgentInventoryReportHandler(AgentInventory agentInventory)
        {
            if(BusinessObjectFunctions.IsBusinessObjectNull(agentInventory)) 
                return;

            // A separate persistence controller is created just to construct the report data
            // object. It is disposed immediately afterwards, before the report is shown, and the
            // shared controller is not used here.
            IPersistenceController persistenceController = Container.Resolve<IPersistenceControllerService>().CreatePersistenceController();
            ConsignmentReportDataObject dataRow = new ConsignmentReportDataObject(agentInventory, persistenceController);
            persistenceController.Dispose();
            // The report takes a list as its data source, so the single row is wrapped in a
            // one-element list.
            List<ConsignmentReportDataObject> source = new List<ConsignmentReportDataObject>() { dataRow };

            ImportConsignmentReport rpt = new ImportConsignmentReport();
            rpt.DataSource = source;
            rpt.ShowPreview();
        }

        /// <summary>
        /// Renomination goes ahead only if the record's own CanRenominate checks pass. The
        /// presenter's view is added to the child form region before Renominate is called on it.
        /// </summary>
        private void RequestRenominationEventCommandHandler(AgentInventory agentInventory)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                return;

            if (!CanRenominateRecord(agentInventory))
                return;

            IRequestToRenominatePresenter presenter = Container.Resolve<IRequestToRenominatePresenter>();
            RegionManager.Regions["region://childForms"].Add(presenter.View);
            presenter.Renominate(agentInventory);
        }

        /// <summary>
        /// Returns true when CanRenominate reports no failures. Otherwise the failures go to the
        /// validation dialog service and false is returned, which stops the caller. For example,
        /// two failed results give Count 2, one CheckAndNotify call and false.
        /// </summary>
        private bool CanRenominateRecord(AgentInventory recordToRenominate)
        {
            IList<IFailedValidationResult> failedValidationResults = recordToRenominate.CanRenominate();

            if (failedValidationResults.Count == 0)
                return true;

            ValidationDialogService.CheckAndNotify(failedValidationResults);
            
            return false;
        }

        /// <summary>
        /// Unlike the other list commands, this one also alerts on a null or empty selection, and
        /// it opens the record directly instead of publishing an event. Outcomes: no selection, or
        /// a record that cannot be reloaded, gives the "nothing to open" alert; more than one item
        /// gives the "cannot open multiple" alert; exactly one item opens the viewer.
        /// </summary>
        private void OpenInventoryRecordCommandHandler(IList<object> selectedRecords)
        {
            if (selectedRecords == null || selectedRecords.Count == 0)
            {
                MessageBoxService.Alert(Properties.Resources.OpenInventoryRecordCommandHandlerMessageCaption,
                                        Properties.Resources.OpenInventoryRecordCommandHandlerNoConsignmentFoundToOpenMessage,
                                        string.Empty);
                return;
            }

            if (selectedRecords.Count > 1)
            {
                MessageBoxService.Alert(Properties.Resources.OpenInventoryRecordCommandHandlerMessageCaption,
                                       Properties.Resources.OpenInventoryRecordCommandHandlerCannotOpenMultipleConsignmentsMessage,
                                       string.Empty);
                return;
            }

            // The selection is reloaded from the data source. A selected record that no longer
            // exists comes back null and is reported as not found.
            AgentInventory selectedRecord = GetAgentInventoryFromArgument(selectedRecords);

            if (BusinessObjectFunctions.IsBusinessObjectNull(selectedRecord))
            {
                MessageBoxService.Alert(Properties.Resources.OpenInventoryRecordCommandHandlerMessageCaption,
                                        Properties.Resources.OpenInventoryRecordCommandHandlerNoConsignmentFoundToOpenMessage,
                                        string.Empty);
                return;
            }

            ViewAgentInventoryRecord(selectedRecord);
        }

        private void ViewAgentInventoryRecord(AgentInventory inventoryRecord)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(inventoryRecord))
                return;

            string viewUri = string.Format("{0}{1}", "view://agentInventoryEditorView/", inventoryRecord.AgentInventoryID);
            IRegion region = RegionManager.Regions["region://childForms"];

            // If no view is registered under that name, or the view found is not a consignment
            // viewer, the as-cast gives null and a new presenter is resolved.
            IConsignmentViewerView editor = region.GetView(viewUri) as IConsignmentViewerView;
            IConsignmentViewerPresenter consignmentViewerPresenter;

            if (editor == null)
            {
                consignmentViewerPresenter = Container.Resolve<IConsignmentViewerPresenter>();                
                // The entity is opened on the presenter before its view is added under the URI, so
                // a later lookup by that URI finds a loaded viewer.
                consignmentViewerPresenter.OpenEntity(inventoryRecord);
                region.Add(consignmentViewerPresenter.View,viewUri);                
            }
            else
            {
                consignmentViewerPresenter = editor.Presenter;
            }

            region.Activate(consignmentViewerPresenter.View);
        }


        /// <summary>
        /// Each command wraps a private handler. The generic argument is the parameter type that
        /// handler expects, and the string, where given, is the action URI passed with it. Three
        /// commands are created without one: ActivateCcsukListPageCommand,
        /// ShowInventorySearchCommand and OpenJobCommand.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = Container.Resolve<IDelegateCommandFactory>();
            this.ShowQueryCcsukCommand = commandFactory.CreateDelegateCommand<object>(ShowQueryCcsukCommandHandler, "action://imports/ccsukModule/queryCcsuk"); 

            this.ActivateCcsukListPageCommand = commandFactory.CreateDelegateCommand<INavigationFolderNode>(ActivateCcsukListPageCommandHandler);

            this.NewTextMessageCommand = commandFactory.CreateDelegateCommand<object>(NewTextMessageCommandHandler, "action://imports/textMessageEditor/createTextMessage");

            this.TranshipmentRemovalCommand = commandFactory.CreateDelegateCommand<object>(TranshipmentRemovalCommandHandler, "action://imports/transhipmentEditor/createTsr");
            this.InterAirportRemovalCommand = commandFactory.CreateDelegateCommand<object>(InterAirportRemovalCommandHandler, "action://imports/interAirportRemovalEditor/createIar");

            this.NewPrearrivalCommand = commandFactory.CreateDelegateCommand<object>(NewPrearrivalCommandCommandHandler, "action://imports/preArrivalEditor/createPreArrival");

            // The ERTS variants use the same action URIs as the plain TSR and IAR commands above,
            // but they work from ERTS list items rather than agent inventory view objects.
            this.ErtsTranshipmentRemovalCommand = commandFactory.CreateDelegateCommand<IList<object>>(ErtsTranshipmentRemovalCommandHandler, "action://imports/transhipmentEditor/createTsr");
            this.ErtsInterAirportRemovalCommand = commandFactory.CreateDelegateCommand<IList<object>>(ErtsInterAirportRemovalCommandHandler, "action://imports/interAirportRemovalEditor/createIar");
            this.OpenInventoryRecordCommand = commandFactory.CreateDelegateCommand<IList<object>>(OpenInventoryRecordCommandHandler, "action://imports/ccsukModule/openConsignment");      
            this.DeleteConsignmentCommand = commandFactory.CreateDelegateCommand<object>(DeleteConsignmentCommandHandler, "action://imports/ccsukModule/deleteConsignment");
            this.CreateOceanImportShipmentCommand = commandFactory.CreateDelegateCommand<object>(CreateOceanImportShipmentCommandHandler, "action://imports/shipmentEditor/createOceanImportShipment");
            this.CreateRoadImportShipmentCommand = commandFactory.CreateDelegateCommand<object>(CreateRoadImportShipmentCommandHandler, "action://imports/shipmentEditor/createOceanImportShipment");

            this.RequestRenominationCommand = commandFactory.CreateDelegateCommand<IList<object>>(RequestRenominationCommandHandler, "action://imports/ccsukModule/renominateConsignment");
            this.QueryCcsukCommand = commandFactory.CreateDelegateCommand<IList<object>>(QueryCcsukCommandHandler, "action://imports/ccsukModule/queryCcsuk");
            this.PrintConsignmentCommand = commandFactory.CreateDelegateCommand<IList<object>>(PrintConsignmentCommandHandler, "action://imports/ccsukModule/printConsignmentReport");

            this.ShowInventorySearchCommand = commandFactory.CreateDelegateCommand<object>(ShowInventorySearchCommandHandler);
            this.OpenJobCommand = commandFactory.CreateDelegateCommand<object>(OpenJobCommandHandler);
        }

        /// <summary>
        /// Opens the agent inventory search page under the same view name the navigation node uses,
        /// so the menu command and the tree node share one find view.
        /// </summary>
        private void ShowInventorySearchCommandHandler(object obj)
        {
            DisplayFindView(Properties.Resources.FindAgentInventoryCaption, 
                "presenter://agentInventorySearchMainPage"
            );
        }

        /// <summary>
        /// If a find view named viewName is already in the main panel, it is activated and
        /// re-initialised with the caption. Otherwise a presenter registered under that name is
        /// resolved, its view is added, and it is initialised. The caption is passed as both
        /// arguments of Initialise.
        /// </summary>
        private void DisplayFindView(string caption, string viewName)
        {
            IRegion region = RegionManager.Regions["region://mainPanel"];
            IQueryHostSplitViewControl<IFindAgentInventoryPresenter> console = region.GetView(viewName) as IQueryHostSplitViewControl<IFindAgentInventoryPresenter>;

            if (console == null)
            {
                // The presenter is resolved by name, so the container needs a registration under
                // viewName.
                var presenter = Container.Resolve<IFindAgentInventoryPresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(caption, caption);
            }
            else
            {
                region.Activate(console);
                console.Presenter.Initialise(caption, caption); 
            }
        }

        /// <summary>
        /// Only a List&lt;object&gt; is accepted; null, any other IList implementation, or an empty
        /// list returns silently. More than one item raises an alert. A single item is reloaded and
        /// published as a report event, which AgentInventoryReportHandler picks up.
        /// </summary>
        private void PrintConsignmentCommandHandler(IList<object> arguments)
        {
            if (!(arguments is List<object>) || ((List<object>)arguments).Count == 0) return;

            if (((List<object>)arguments).Count > 1)
            {
                MessageBoxService.Alert(Properties.Resources.PrintMenuCaption, Properties.Resources.CannotPrintMultipleRecordsMessage, null);
                return;
            }
            
            AgentInventory record = GetAgentInventoryFromArgument(arguments);

            if (BusinessObjectFunctions.IsBusinessObjectNull(record))
                return;

            EventAggregator.GetEvent<AgentInventoryReportEvent>().Publish(record);      
        }

        /// <summary>
        /// Uses the same selection rules as printing, then publishes the query event, which
        /// ShowQueryCcsukCommandHandler receives to open the query screen filled in from the
        /// record.
        /// </summary>
        private void QueryCcsukCommandHandler(IList<object> arguments)
        {
            if (!(arguments is List<object>) || ((List<object>) arguments).Count == 0) return;

            if (((List<object>) arguments).Count > 1)
            {
                MessageBoxService.Alert(Properties.Resources.TorroVikListQueryCcsukDescription, Properties.Resources.CannotQueryMultipleRecordsMessage, null);
                return;
            }

            AgentInventory record = GetAgentInventoryFromArgument(arguments);
            if(BusinessObjectFunctions.IsBusinessObjectNull(record))
                return;

            EventAggregator.GetEvent<AgentInventoryQueryCcsukEvent>().Publish(record);
        }

        /// <summary>
        /// Accepts a List&lt;object&gt; or a List&lt;AgentInventoryListViewObject&gt; holding
        /// exactly one AgentInventoryListViewObject, and returns null for anything else. The list
        /// item supplies only a primary key, so the full entity is fetched by that key with
        /// QueryStrategy.DataSourceOnly, which sends the query to the data source.
        /// </summary>
        private AgentInventory GetAgentInventoryFromArgument(object args)
        {
            AgentInventoryListViewObject viewObject = null; 

            // A one-item List<object> whose item is not a view object leaves viewObject null. The
            // typed-list branch is tried only when this cast fails or the count is not one.
            List<object> objectList = args as List<object>;
            if (objectList != null && objectList.Count == 1)
            {
                viewObject = objectList[0] as AgentInventoryListViewObject;
            }
            else
            {
                List<AgentInventoryListViewObject> viewObjectList = args as List<AgentInventoryListViewObject>;
                if (viewObjectList != null && viewObjectList.Count == 1)
                    viewObject = viewObjectList[0];
            }

            if (viewObject == null)
                return null;

            IList<AgentInventory> matchingRecords = this.PersistenceController.FetchEntities<AgentInventory>(new PrimaryKeyList() { new PrimaryKey(typeof(AgentInventory), viewObject.PrimaryKey) },
                                                                                                             QueryStrategy.DataSourceOnly);
            
            // Any result count other than one, including zero for a deleted record, gives null.
            return matchingRecords.Count == 1 ? matchingRecords[0] : null;
        }

        /// <summary>
        /// Uses the same selection rules as the other list commands. The published event reaches
        /// RequestRenominationEventCommandHandler, which runs the CanRenominate check.
        /// </summary>
        private void RequestRenominationCommandHandler(IList<object> arguments)
        {
            if (!(arguments is List<object>) || ((List<object>)arguments).Count == 0) return;

            if (((List<object>)arguments).Count > 1)
            {
                MessageBoxService.Alert(Properties.Resources.RequestToRenominateViewCaption, Properties.Resources.CannotRenominateMultipleRecordsMessage, null);
                return;
            }

            AgentInventory record = GetAgentInventoryFromArgument(arguments);
            if (BusinessObjectFunctions.IsBusinessObjectNull(record))
                return;

            EventAggregator.GetEvent<AgentInventoryRequestRenominationEvent>().Publish(record);      
        }

        /// <summary>
        /// A record whose IsPreArrival is true is deleted through the prearrival presenter, and the
        /// method returns. A false or unset flag falls through to the general delete controller.
        /// </summary>
        private void DeleteAgentInventoryEventCommandHandler(AgentInventory inventoryRecord)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(inventoryRecord))
                return;

            if (inventoryRecord.IsPreArrival.HasValue)
            {
                if (inventoryRecord.IsPreArrival.Value == true)
                {
                    IAgentPrearrivalPresenter prearrivalPresenter = Container.Resolve<IAgentPrearrivalPresenter>();
                    prearrivalPresenter.DeletePreArrival(inventoryRecord);
                    return;
                }
            }

            IDeleteAgentInventoryController deleteAgentInventoryController = Container.Resolve<IDeleteAgentInventoryController>();
            deleteAgentInventoryController.DeleteAgentInventory(inventoryRecord);
        }

        /// <summary>
        /// Takes object rather than IList, so it checks for List&lt;object&gt; itself. The reloaded
        /// record may be null, and the delete handler then returns without doing anything.
        /// </summary>
        private void DeleteConsignmentCommandHandler(object arguments)
        {
            if (!(arguments is List<object>)) return;

            int numberOfItemsToDelete = ((List<object>)arguments).Count;

            if (numberOfItemsToDelete == 0 ) return;
            
            if(numberOfItemsToDelete > 1)
            {
                MessageBoxService.Alert(Properties.Resources.DeleteConsignmentCaption, Properties.Resources.CannotDeleteMultipleRecordsMessage, null);
                return;
            }

            AgentInventory recordToDelete = GetAgentInventoryFromArgument(arguments);
           
            DeleteAgentInventoryEventCommandHandler(recordToDelete);
        }

        /// <summary>
        /// The prearrival is created on the presenter before its view is added to the child form
        /// region.
        /// </summary>
        private void NewPrearrivalCommandCommandHandler(object args)
        {
            var presenter = Container.Resolve<IAgentPrearrivalPresenter>();
            presenter.CreatePrearrival();
            RegionManager.Regions["region://childForms"].Add(presenter.View);
        }

        /// <summary>
        /// The query view is added to the child form region first, whatever the argument is. With
        /// an AgentInventory argument, the query controls are then filled from its air waybill
        /// parts, its shed code and the shed location's IATA port code; with any other argument the
        /// screen stays unfilled.
        /// </summary>
        private void ShowQueryCcsukCommandHandler(object args)
        {
           var presenter = Container.Resolve<IQueryPresenter>();
           RegionManager.Regions["region://childForms"].Add(presenter.View, null, true);

           AgentInventory inventoryRecord = (args as AgentInventory);
           if (inventoryRecord == null) return;

           // Shed and Shed.UnLocation are read without null checks, so a record that reaches this
           // point needs both.
           ConsignmentReference reference = new ConsignmentReference()
                                                {
                                                    Master = inventoryRecord.AirWaybillMaster,
                                                    Prefix = inventoryRecord.AirWaybillPrefix,
                                                    House = inventoryRecord.AirWaybillHouse,
                                                    Split = inventoryRecord.AirWaybillSplitReference,
                                                    ShedCode = inventoryRecord.Shed.Code,
                                                    Location = inventoryRecord.Shed.UnLocation.IataPortCode
                                                };

            presenter.LoadQueryControls(reference);
        }

        /// <summary>
        /// Dispatches a navigation node by its ViewUri. The agent inventory and prearrival lists
        /// share one presenter type under different view names, and the search node opens the find
        /// view. Text messages use their own page, job and job-search nodes are passed on by event
        /// URI, and the road import consolidation node opens a consolidation list. Any other URI is
        /// shown as a shipment list, and a null node is ignored.
        /// </summary>
        private void ActivateCcsukListPageCommandHandler(INavigationFolderNode targetNode)
        {
            if (targetNode == null) return;
            
            if (targetNode.ViewUri == "presenter://agentMainPage")
            {
                this.DisplayPageInMainRegion<IAgentInventoryMainPagePresenter>(targetNode, "presenter://agentMainPage");
            }
            else if(targetNode.ViewUri == "presenter://agentPreArrivalMainPage")
            {
                this.DisplayPageInMainRegion<IAgentInventoryMainPagePresenter>(targetNode, "presenter://agentPreArrivalMainPage");
            }
            else if (targetNode.ViewUri == "presenter://agentInventorySearchMainPage")
            {
                DisplayFindView(Properties.Resources.FindAgentInventoryCaption, targetNode.ViewUri);
            }
            else if(targetNode.ViewUri == "presenter://textMessageMainPage")
            {
                this.DisplayPageInMainRegion<ITextMessagePagePresenter>(targetNode, "view://ccsukTextMessageListPage/");
            }
            else if (targetNode.ViewUri == "presenter://airImportJobMainPage" ||
                     targetNode.ViewUri == "presenter://oceanImportJobMainPage" ||
                     targetNode.ViewUri == "presenter://roadImportJobMainPage")
            {
                try
                {
                    // An InvalidOperationException from PublishEvent is caught and answered with
                    // the access-to-module alert, whose message is formatted with the job module
                    // name. Other exception types propagate.
                    EventPublicationService.PublishEvent("event://job/showJobList", targetNode);
                }
                catch(InvalidOperationException)
                {
                    MessageBoxService.Alert(CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.AccessToModuleDeniedErrorCaption,
                                            String.Format(CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.AccessToModuleErrorMessage, CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.JobModuleName), 
                                            CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.AccessToModuleErrorText);
                }
            }
            else if (targetNode.ViewUri == "presenter://jobSearchMainPage")
            {
                try
                {
                    // Handled the same way as the job list case, but publishes the job find-view
                    // event.
                    EventPublicationService.PublishEvent("event://job/showJobFindView", targetNode);
                }
                catch (InvalidOperationException)
                {
                    MessageBoxService.Alert(CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.AccessToModuleDeniedErrorCaption,
                                            String.Format(CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.AccessToModuleErrorMessage, CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.JobModuleName),
                                            CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.AccessToModuleErrorText);
                }
            }
            else if(targetNode.ViewUri == "presenter://roadImportConsolidationMainPage")
            {
                DisplayConsolidationList(targetNode, "presenter://roadImportConsolidationMainPage");
            }
            else
            {
                // Any URI that matches none of the cases above goes here and is opened as a named
                // import shipment main page.
                DisplayShipmentList(targetNode);
            }
        }

        /// <summary>
        /// Generic form of the reuse-or-create pattern for the main panel. An existing split view
        /// under viewName is activated and re-initialised with the node; otherwise a presenter
        /// registered under viewName is resolved, its view added, and it is initialised. The
        /// constraint gives access to View and Initialise.
        /// </summary>
        private void DisplayPageInMainRegion<TPagePresenter>(INavigationFolderNode targetNode, string viewName)
                                                                where TPagePresenter : IMainRegionPresenter<TPagePresenter>
        {
            IRegion region = RegionManager.Regions["region://mainPanel"];
            ISplitViewControl<TPagePresenter> page = region.GetView(viewName) as ISplitViewControl<TPagePresenter>;

            if(page == null)
            {
                var presenter = this.Container.Resolve<TPagePresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(page);
                page.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// The new message is created on the presenter before its view is added to the child form
        /// region.
        /// </summary>
        private void NewTextMessageCommandHandler(object args)
        {
            var presenter = Container.Resolve<ITextMessageEditorPresenter>();
            presenter.CreateNewTextMessage();
            RegionManager.Regions["region://childForms"].Add(presenter.View);
        }

        /// <summary>
        /// Both the TSR event and the TSR command end here. The removal controller is resolved
        /// afresh on each call.
        /// </summary>
        private void TranshipRecordEventCommandHandler(AgentInventory recordToRemove)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToRemove))
                return;

            IRemovalController removalController = Container.Resolve<IRemovalController>();
            removalController.DoRemoval(RemovalType.Tsr, recordToRemove);
        }

        /// <summary>
        /// Uses the same single-selection rule as delete. A null reloaded record is ignored by
        /// TranshipRecordEventCommandHandler.
        /// </summary>
        private void TranshipmentRemovalCommandHandler(object arguments)
        {
            if (!(arguments is List<object>)) return;

            int numberOfItemsToRemove = ((List<object>)arguments).Count;

            if (numberOfItemsToRemove == 0) return;

            if (numberOfItemsToRemove > 1)
            {
                MessageBoxService.Alert(Properties.Resources.MultipleSelectConsignmentsRemovalErrorCaption, 
                                        Properties.Resources.MultipleSelectConsignmentsRemovalErrorMessage, 
                                        null);
                return;
            }

            AgentInventory recordToRemove = this.GetAgentInventoryFromArgument(arguments);

            this.TranshipRecordEventCommandHandler(recordToRemove);
    
        }


        /// <summary>
        /// Fetches the ERTS record by the list item's ErtsInventoryID and returns the first result.
        /// </summary>
        private ErtsInventory GetErtsInventoryEntity(IErtsInventoryListItem inventoryListItem)
        {
            return this.PersistenceController.FetchEntities<ErtsInventory>(new PrimaryKeyList() { new PrimaryKey(typeof(ErtsInventory), inventoryListItem.ErtsInventoryID) })[0];
        }


        /// <summary>
        /// ERTS transhipment path: take the single selected ERTS list item, load its ERTS record,
        /// find the one agent inventory record that matches it, and run a TSR removal on that
        /// record. An empty selection, or a selected item that is not an ERTS list item, stops
        /// silently.
        /// </summary>
        private void ErtsTranshipmentRemovalCommandHandler(IList<object> args)
        {
            IErtsInventoryListItem inventoryListItem = GetSelectedListErtsInventoryViewObject(args, Properties.Resources.MultipleSelectConsignmentsRemovalErrorCaption, Properties.Resources.MultipleSelectConsignmentsRemovalErrorMessage, null);

            if (inventoryListItem == null)
                return;

            ErtsInventory inventoryErtsRecord = this.GetErtsInventoryEntity(inventoryListItem);
            if (BusinessObjectFunctions.IsBusinessObjectNull(inventoryErtsRecord))
                return;

            AgentInventory recordToRemove = GetAgentInventoryRecordFromErtsRecord(inventoryErtsRecord, Properties.Resources.TranshipmentRemovalDialogCaption);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToRemove))
            {
                IRemovalController removalController = Container.Resolve<IRemovalController>();
                removalController.DoRemoval(RemovalType.Tsr, recordToRemove);
            }
        }

        private void InterAirportRemovalEventCommandHandler(AgentInventory recordToRemove)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToRemove))
                return;

            IRemovalController removalController = Container.Resolve<IRemovalController>();
            removalController.DoRemoval(RemovalType.Iar, recordToRemove);
        }

        private void InterAirportRemovalCommandHandler(object arguments)
        {
            if (!(arguments is List<object>)) return;

            int numOfItemsToRemove = ((List<object>)arguments).Count;

            if (numOfItemsToRemove == 0 ) return;
            
            if(numOfItemsToRemove > 1)
            {
                MessageBoxService.Alert(Properties.Resources.MultipleSelectConsignmentsRemovalErrorCaption, Properties.Resources.MultipleSelectConsignmentsRemovalErrorMessage, null);
                return;
            }

            AgentInventory recordToRemove = GetAgentInventoryFromArgument(arguments);

            InterAirportRemovalEventCommandHandler(recordToRemove);
        }

        /// <summary>
        /// Follows the same path as the ERTS transhipment removal but ends in an IAR removal, and
        /// passes the inter-airport dialog caption for the case where several records match.
        /// </summary>
        private void ErtsInterAirportRemovalCommandHandler(IList<object> args)
        {
            IErtsInventoryListItem inventoryListItem = GetSelectedListErtsInventoryViewObject(args, Properties.Resources.MultipleSelectConsignmentsRemovalErrorCaption, Properties.Resources.MultipleSelectConsignmentsRemovalErrorMessage, null);

            if (inventoryListItem == null)
                return;

            ErtsInventory inventoryErtsRecord = this.GetErtsInventoryEntity(inventoryListItem);
            if (BusinessObjectFunctions.IsBusinessObjectNull(inventoryErtsRecord))
                return;

            AgentInventory recordToRemove = GetAgentInventoryRecordFromErtsRecord(inventoryErtsRecord, Properties.Resources.InterAirportRemovalDialogCaption);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToRemove))
            {
                IRemovalController removalController = Container.Resolve<IRemovalController>();
                removalController.DoRemoval(RemovalType.Iar, recordToRemove);
            }
        }

        /// <summary>
        /// Matches agent inventory on agent code, shed code, arrival IATA port and the four air
        /// waybill parts, reading from the data source. Zero matches and several matches both show
        /// the same message and text and return null. They differ only in caption: zero matches use
        /// the removal error caption, several use the caption passed in. Exactly one match is
        /// returned.
        /// </summary>
        private AgentInventory GetAgentInventoryRecordFromErtsRecord(ErtsInventory ertsInventory, string messageBoxCaption)
        {
            RdbQuery agentInventoryRecordsQuery = AgentInventoryQueries.GetAgentInventory(ertsInventory.Agent.Code, 
                                                                                          ertsInventory.ShedCode,
                                                                                          ertsInventory.ArrivalUnLocation.IataPortCode, 
                                                                                          ertsInventory.AirWaybillPrefix, 
                                                                                          ertsInventory.AirWaybillMaster,
				                                                                          ertsInventory.AirWaybillHouse, 
                                                                                          ertsInventory.AirWaybillSplitReference);

            IList<AgentInventory> matchingInventoryRecords = this.PersistenceController.FetchEntities<AgentInventory>(agentInventoryRecordsQuery, QueryStrategy.DataSourceOnly);
            
            if (matchingInventoryRecords.Count == 0)
            {
                MessageBoxService.Alert(Properties.Resources.MultipleSelectConsignmentsRemovalErrorCaption, Properties.Resources.MissingAgentInventoryRemovalErrorMessage, Properties.Resources.MissingAgentInventoryRemovalErrorText);
                return null;
            }
            
            if (matchingInventoryRecords.Count > 1)
            {
                MessageBoxService.Alert(messageBoxCaption, Properties.Resources.MissingAgentInventoryRemovalErrorMessage, Properties.Resources.MissingAgentInventoryRemovalErrorText);
                return null;
            }

            return matchingInventoryRecords[0];    
        }

        /// <summary>
        /// A null or empty selection returns null without a message, and more than one item alerts
        /// with the given texts. A single item that is not an IErtsInventoryListItem yields null
        /// from the as-cast without an alert.
        /// </summary>
        private IErtsInventoryListItem GetSelectedListErtsInventoryViewObject(IList<object> selectedObjects, string errorCaption, string errorMessage, string errorText)
        {
            if (selectedObjects == null || selectedObjects.Count == 0)
                return null;


            if (selectedObjects.Count > 1)
            {
                MessageBoxService.Alert(errorCaption, errorMessage, errorText);
                return null;
            }

            return selectedObjects[0] as IErtsInventoryListItem;        
        }

        #endregion Initialise

        /// <summary>
        /// Public, so any holder of this controller can build the text message sender query for the
        /// persistence controller it passes. The user is taken from that controller's LoggedInUser.
        /// </summary>
        public IEntityQuery GenerateQueryForCurrentUserTextMessageUsers(IPersistenceController persistenceController)
        {
            return TextMessageUserQueries.GetTextMessageSendersForCurrentUser(persistenceController.LoggedInUser); 
        }	

        /// <summary>
        /// Unlike NewShipmentEventHandler, which starts from a job, this creates an ocean import
        /// ShipmentType entity in the presenter's own persistence controller and starts the
        /// shipment from it. If either resolve returns null, the handler ends silently.
        /// </summary>
        private void CreateOceanImportShipmentCommandHandler(object obj)
        {
            IRegionManager regionManager = Container.SafeResolve<IRegionManager>();
            if (regionManager == null)
                return;

            IShipmentEditorHostPresenter presenter = Container.SafeResolve<IShipmentEditorHostPresenter>();
            if (presenter == null)
                return;

            var shipmentType = presenter.PersistenceController.CreateEntity<ShipmentType>(pm => ShipmentTypeDataRow.OceanImport(pm));
            presenter.CreateShipment(shipmentType);

            IRegion region = regionManager.Regions["region://childForms"];
            region.Add(presenter.View);
            region.Activate(presenter.View);		
        }

        /// <summary>
        /// Does not create the shipment itself. It publishes a CreateShipmentFromShipmentTypeEvent
        /// carrying the type name "RoadImportShipment" for that event's subscribers to handle.
        /// </summary>
        private void CreateRoadImportShipmentCommandHandler(object obj)
        {
            CreateShipmentFromShipmentTypeEventArgs eventArgs = new CreateShipmentFromShipmentTypeEventArgs() { ShipmentType = "RoadImportShipment" };
            this.EventAggregator.GetEvent<CreateShipmentFromShipmentTypeEvent>().Publish(eventArgs);		
        }

        private void OpenJobCommandHandler(object obj)
        {
            JobHeader jobHeader = obj as JobHeader;

            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                return;

            EventPublicationService.PublishEvent("event://job/openJob", jobHeader);
        }

        /// <summary>
        /// Uses the node's own ViewUri as the view name, so each shipment list node gets its own
        /// page. Existing pages are looked up as IShipmentMainPagePresenter views, while new
        /// presenters are resolved as IImportShipmentMainPagePresenter under that name. OpenCommand
        /// is set on reuse as well as on creation, so a reused page opens jobs through this
        /// controller.
        /// </summary>
        private void DisplayShipmentList(INavigationFolderNode targetNode)
        {
            IRegion region = RegionManager.Regions["region://mainPanel"];
            string viewName = targetNode.ViewUri;

            ISplitViewControl<IShipmentMainPagePresenter> page = region.GetView(viewName) as ISplitViewControl<IShipmentMainPagePresenter>;

            if (page == null)
            {
                var presenter = this.Container.Resolve<IImportShipmentMainPagePresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(targetNode);
                presenter.OpenCommand = OpenJobCommand;
            }
            else
            {
                region.Activate(page);
                page.Presenter.Initialise(targetNode);
                page.Presenter.OpenCommand = OpenJobCommand;
            }
        }


        /// <summary>
        /// Follows the same reuse-or-create steps as DisplayShipmentList for consolidation lists,
        /// including setting OpenJobCommand on both new and reused pages.
        /// </summary>
        private void DisplayConsolidationList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion region = RegionManager.Regions["region://mainPanel"];
           
            ISplitViewControl<IConsolidationMainPagePresenter> page = region.GetView(viewName) as ISplitViewControl<IConsolidationMainPagePresenter>;

            if (page == null)
            {
                var presenter = this.Container.Resolve<IConsolidationMainPagePresenter>(viewName);
                region.Add(presenter.View, viewName);
                presenter.Initialise(targetNode);
                presenter.OpenCommand = OpenJobCommand;
            }
            else
            {
                region.Activate(page);
                page.Presenter.Initialise(targetNode);
                page.Presenter.OpenCommand = OpenJobCommand;
            }
        }
    }
}
