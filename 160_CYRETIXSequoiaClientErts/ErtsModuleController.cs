namespace CYRETIX.Sequoia.Client.Erts
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx;
    using CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt;
    using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
    using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
    using CYRETIX.Sequoia.Client.Erts.DeliverGoods;
    using CYRETIX.Sequoia.Client.Erts.QuanebexInventoryFindPage;
    using CYRETIX.Sequoia.Client.Erts.Events;
    using CYRETIX.Sequoia.Client.Erts.GoodsOnHand;
    using CYRETIX.Sequoia.Client.Erts.InterShedRemoval;
    using CYRETIX.Sequoia.Client.Erts.PrearrivalConsignmentEditor;
    using CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation;
    using CYRETIX.Sequoia.Client.Erts.ReceiveGoods;
    using CYRETIX.Sequoia.Client.Erts.ReceiveTo;
    using CYRETIX.Sequoia.Client.Erts.ReleaseNote;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using FensaFen.Persistence;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.Client.Erts.Properties;

    #endregion

    /// <summary>
    /// Holds the module's services and exposes the commands its UI binds to. Every service property
    /// and every command with a private setter is assigned only during construction; commands with
    /// a non-private setter can also be replaced from elsewhere in the assembly.
    /// </summary>
    internal class ErtsModuleController
    {
        protected IUnityContainer Container { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected Infrastructure.Services.IValidationDialogService ValidationDialogService { get; private set; }

        /// <summary>
        /// Created once from PersistenceControllerService in the constructor and shared by every
        /// fetch in this class, so entities loaded by different handlers come through the same
        /// controller.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        protected IPersistenceControllerService PersistenceControllerService { get; set; }

        /// <summary>
        /// Typed on INavigationFolderNode rather than object; its handler picks the page to show
        /// from the node's ViewUri.
        /// </summary>
        internal ICommand ActivateErtsListPageCommand { get; private set; }

        internal ICommand CreateBasicCommand { get; private set; }

        internal ICommand CreateMasterCommand { get; private set; }

        internal ICommand CreatePrearrivalBasicCommand { get; private set; }

        internal ICommand CreatePrearrivalMasterCommand { get; private set; }

        /// <summary>
        /// Besides being bound by the module, this command is handed to each consignment list page
        /// presenter as its OpenCommand, so opening a row from those pages runs
        /// OpenConsignmentCommandHandler.
        /// </summary>
        internal ICommand OpenConsignmentCommand { get; set; }

        internal ICommand OpenConsignmentFromGoodsOnHandCommand { get; private set; }

        internal ICommand OpenConsolidationCommand { get; set; }

        internal ICommand ReceiveCommand { get; set; }

        internal ICommand ReceiveMultipleToMultiLocationsCommand { get; set; }

        internal ICommand DeleteSelectreceiptCommand { get; set; }

        internal ICommand DeleteConsignmentCommand { get; set; }

        internal ICommand SplitConsignmentCommand { get; set; }

        internal ICommand ArrivePrearrivalCommand { get; set; }

        internal ICommand InterShedRemovalCommand { get; set; }

        internal ICommand DeliverCommand { get; set; }

        internal ICommand OpenDeclarationCommand { get; set; }

        internal ICommand OpenUnidentifiedFreightCommand { get; set; }

        internal ICommand ResendFsnCommand { get; set; }

        /// <summary>
        /// One of only two commands built without an action URI string; the other is
        /// ActivateErtsListPageCommand.
        /// </summary>
        public ICommand ShowInventorySearchCommand { get; private set; }

        internal ICommand SendAirlineFallbackConsignmentDeletionCommand { get; private set; }

        /// <summary>
        /// The order of the steps matters: the persistence controller must exist before any handler
        /// can fetch, and the commands must exist before events are bound, because the
        /// NewErtsConsignmentEvent handler executes the create commands.
        /// </summary>
        public ErtsModuleController(
            IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IMessageBoxService messageBoxService,
            Infrastructure.Services.IValidationDialogService validationDialogService,
            IPersistenceControllerService persistenceControllerService)
        {
            Container = container;
            RegionManager = regionManager;
            EventAggregator = eventAggregator;
            MessageBoxService = messageBoxService;
            ValidationDialogService = validationDialogService;
            PersistenceControllerService = persistenceControllerService;
            // The service is asked for its controller once here; later fetches never call the
            // service again.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            CreateCommands();
            // Subscribing last means an event published during construction cannot reach a handler
            // whose commands are still null.
            BindToEvents();
        }

        /// <summary>
        /// Subscribes seven handlers, one per event type; each handler receives the event payload
        /// directly, so the entity types here must match the payloads the publishers send.
        /// </summary>
        private void BindToEvents()
        {
            EventAggregator.GetEvent<OpenErtsConsignmentEvent>().Subscribe(OpenConsignmentInEditorHandler);
            EventAggregator.GetEvent<NewReleaseNoteEvent>().Subscribe(NewReleaseNoteEventHandler);
            EventAggregator.GetEvent<OpenReleaseNoteEvent>().Subscribe(OpenReleaseNoteEventHandler);
            EventAggregator.GetEvent<NewReceiptsEvent>().Subscribe(ReceiveCommandEventHandler);
            EventAggregator.GetEvent<AmendReceiptEvent>().Subscribe(AmendReceiptEventHandler);
            EventAggregator.GetEvent<NewErtsConsignmentEvent>().Subscribe(NewErtsConsignmentEventHandler);
            // This event carries only an entity identifier, so its handler has to query for the
            // inventory before it can open an editor.
            EventAggregator.GetEvent<Client.Infrastructure.Events.OpenQuanebexInventoryByIdEvent>().Subscribe(OpenQuanebexInventoryConsignmentHandler);
        }

        /// <summary>
        /// Builds every command through the factory resolved from the container, pairing each
        /// handler with an action URI string where one is given. Several commands share a URI: both
        /// basic and master creation use the createConsignment URI, and the three open commands all
        /// use amendConsignment.
        /// </summary>
        private void CreateCommands()
        {
            var delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();

            // When no factory is registered the method stops here and every command property stays
            // null.
            if (delegateCommandFactory == null)
            {
                return;
            }

            ActivateErtsListPageCommand = delegateCommandFactory.CreateDelegateCommand<INavigationFolderNode>(ActivateMainPageHandler);
            CreateBasicCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateBasicCommandHandler, "action://erts/ertsEditor/createConsignment");
            CreateMasterCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateMasterCommandHandler, "action://erts/ertsEditor/createConsignment");
            SplitConsignmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(SplitConsignmentCommandHandler, "action://erts/ertsEditor/createSplitConsignment");
            CreatePrearrivalBasicCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreatePrearrivalBasicCommandHandler, "action://erts/ertsEditor/createPreArrivalConsignment");
            CreatePrearrivalMasterCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreatePrearrivalMasterCommandHandler, "action://erts/ertsEditor/createPreArrivalConsignment");
            ArrivePrearrivalCommand = delegateCommandFactory.CreateDelegateCommand<object>(ArrivePrearrivalCommandHandler, "action://erts/ertsEditor/arrivePreArrivalConsignment");
            OpenConsignmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenConsignmentCommandHandler, "action://erts/ertsEditor/amendConsignment");
            // Unlike the other commands, this one is typed on List<object>, so its handler
            // receives the selected rows without a cast.
            OpenConsignmentFromGoodsOnHandCommand = delegateCommandFactory.CreateDelegateCommand<List<object>>(OpenConsignmentFromGoodsOnHandCommandHandler, "action://erts/ertsEditor/amendConsignment");
            OpenConsolidationCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenConsignmentAsConsolidationCommandHandler, "action://erts/ertsEditor/amendConsignment");
            ReceiveCommand = delegateCommandFactory.CreateDelegateCommand<object>(ReceiveCommandHandler, "action://erts/goodsIn/receiveGoods");
            ReceiveMultipleToMultiLocationsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ReceiveMultipleToMultiLocationsCommandHandler, "action://erts/goodsIn/receiveGoods");
            DeleteConsignmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteConsignmentCommandHandler, "action://erts/ertsEditor/deleteConsignment");
            InterShedRemovalCommand = delegateCommandFactory.CreateDelegateCommand<object>(InterShedRemovalCommandHandler, "action://erts/removal/createInterShedRemoval");
            DeliverCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeliverCommandHandler, "action://erts/goodsOut/deliverGoods");
            ResendFsnCommand = delegateCommandFactory.CreateDelegateCommand<object>(ResendFsnCommandHandler, "action://erts/ertsModule/retransmitFsn");
            ShowInventorySearchCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowInventorySearchCommandHandler);
            SendAirlineFallbackConsignmentDeletionCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendAirlineFallbackConsignmentDeletionCommandHandler, "action://airlineFallback/SendFrxDeletionMessage");
        }

        /// <summary>
        /// Ignores its argument. SetupPresenter runs before the view is shown, so the presenter is
        /// prepared by the time the modal dialog opens.
        /// </summary>
        private void SendAirlineFallbackConsignmentDeletionCommandHandler(object obj)
        {
            ISendFrxPresenter sendFrxPresenter = Container.Resolve<ISendFrxPresenter>();
            sendFrxPresenter.SetupPresenter();
            var modalDialogService = Container.Resolve<IModalDialogService>();
            modalDialogService.ShowDialog(sendFrxPresenter.View);
        }

        /// <summary>
        /// Uses the same view name that ActivateMainPageHandler passes for the search navigation
        /// node, so the toolbar command and the navigation tree both reach the one main panel view.
        /// </summary>
        private void ShowInventorySearchCommandHandler(object obj)
        {
            DisplayFindView(Resources.FindQuanebexInventoryCaption, "presenter://quanebexInventorySearchMainPage");
        }

        /// <summary>
        /// Looks for a view already registered in the main panel under viewName. If there is none,
        /// it resolves the container registration named viewName, adds its view under that name and
        /// then initialises it. Otherwise it activates the existing view and re-initialises its
        /// presenter. The caption is passed for both Initialise arguments on either path.
        /// </summary>
        private void DisplayFindView(string caption, string viewName)
        {
            IRegion mainPanelRegion = RegionManager.Regions["region://mainPanel"];
            // The as cast yields null when no view has this name or when the named view is of
            // another type, and either case resolves and adds a new presenter.
            var existingView = mainPanelRegion.GetView(viewName) as IQueryHostSplitViewControl<IFindQuanebexInventoryPresenter>;

            if (existingView == null)
            {
                var existingPresenter = Container.Resolve<IFindQuanebexInventoryPresenter>(viewName);
                mainPanelRegion.Add(existingPresenter.View, viewName);
                existingPresenter.Initialise(caption, caption);
            }
            else
            {
                mainPanelRegion.Activate(existingView);
                existingView.Presenter.Initialise(caption, caption);
            }
        }

        /// <summary>
        /// Refetches a single ErtsInventory by the primary key carried on the list row, using
        /// QueryStrategy.DataSourceOnly for the fetch. Callers test the result with
        /// IsBusinessObjectNull before using it.
        /// </summary>
        private ErtsInventory GetErtsInventoryEntity(ErtsInventoryListViewObject inventoryListItem)
        {
            IList<ErtsInventory> ertsInventoryEntities = PersistenceController.FetchEntities<ErtsInventory>(
                new PrimaryKeyList(
                    new PrimaryKey(typeof(ErtsInventory), inventoryListItem.ErtsInventoryID)),
                QueryStrategy.DataSourceOnly);

            // Any count other than one gives null: no match returns null, and so does a key that
            // yields two rows.
            if (ertsInventoryEntities.Count != 1)
            {
                return null;
            }

            return ertsInventoryEntities[0];
        }

        /// <summary>
        /// Resends a message for exactly one selected consignment. Multiple rows raise an alert
        /// through GetSelectedListErtsInventoryViewObject; an empty selection, an entity that fails
        /// to load or an unregistered ISendMessageService each return silently.
        /// </summary>
        private void ResendFsnCommandHandler(object args)
        {
            ErtsInventoryListViewObject selectedRecord = GetSelectedListErtsInventoryViewObject(
                args as List<object>, 
                Resources.SendMultipleFsnMessagesCaption,
                Resources.SendMultipleFsnMessagesMessage,
                Resources.SendMultipleFsnMessagesText);

            if (selectedRecord == null)
            {
                return;
            }

            var consignment = GetErtsInventoryEntity(selectedRecord);
            if (consignment.IsBusinessObjectNull())
            {
                return;
            }

            var sendMessageService = Container.SafeResolve<ISendMessageService>();

            if (sendMessageService == null)
            {
                return;
            }

            // Confirmation is shown only when Send returns true; a false result ends the handler
            // with no message.
            if (sendMessageService.Send(consignment, "process://cukfsr.fsn.ccsuk"))
            {
                MessageBoxService.Alert(Resources.SendMultipleFsnMessagesCaption, Resources.FsnMessageSentCaption, null);
            }
        }

        /// <summary>
        /// Shared selection check for single-record commands. A null list, which also covers
        /// command arguments that are not a List&lt;object&gt;, or an empty list returns null
        /// silently. More than one row shows the caller's alert texts and returns null; for
        /// example, three rows produce one alert and no record. A single row of another type also
        /// returns null, with no alert.
        /// </summary>
        private ErtsInventoryListViewObject GetSelectedListErtsInventoryViewObject(
            IList<object> selectedObjects,
            string errorCaption,
            string errorMessage,
            string errorText)
        {
            if (selectedObjects == null || selectedObjects.Count == 0)
            {
                return null;
            }

            if (selectedObjects.Count > 1)
            {
                MessageBoxService.Alert(errorCaption, errorMessage, errorText);
                return null;
            }

            return selectedObjects[0] as ErtsInventoryListViewObject;
        }

        /// <summary>
        /// The view is added only when CreateReleaseNote returns true. It is added to the child
        /// forms region without a name, so no existing release note view is looked up or reused
        /// here.
        /// </summary>
        private void NewReleaseNoteEventHandler(ErtsInventory ertsInventory)
        {
            var existingReleaseNotePresenter = Container.Resolve<IReleaseNotePresenter>();
            if (!existingReleaseNotePresenter.CreateReleaseNote(ertsInventory))
            {
                return;
            }

            RegionManager.Regions["region://childForms"].Add(existingReleaseNotePresenter.View);
        }

        /// <summary>
        /// Unlike creation, opening does not check a result: the view is added after
        /// OpenReleaseNote whatever it does.
        /// </summary>
        private void OpenReleaseNoteEventHandler(ErtsReleaseNote ertsReleaseNote)
        {
            var releaseNotePresenter = Container.Resolve<IReleaseNotePresenter>();
            releaseNotePresenter.OpenReleaseNote(ertsReleaseNote);
            RegionManager.Regions["region://childForms"].Add(releaseNotePresenter.View);
        }

        /// <summary>
        /// The presenter is loaded with the inventory before the modal dialog is shown; the dialog
        /// result is not read.
        /// </summary>
        private void AmendReceiptEventHandler(ErtsInventory ertsInventory)
        {
            var modalDialogService = Container.Resolve<IModalDialogService>();
            var amendReceiptPresenter = Container.Resolve<IAmendGoodsReceiptPresenter>();
            amendReceiptPresenter.AmendReceipts(ertsInventory);
            object dialogResult;
            modalDialogService.ShowDialog(amendReceiptPresenter, out dialogResult);
        }

        /// <summary>
        /// Each of the four create handlers ignores its argument and fixes the inventory type;
        /// master and basic go to the standard editor, and the two pre-arrival types go to the
        /// pre-arrival editor.
        /// </summary>
        private void CreateMasterCommandHandler(object obj)
        {
            ShowConsignmentEditor(ErtsInventoryType.Master);
        }

        private void CreateBasicCommandHandler(object obj)
        {
            ShowConsignmentEditor(ErtsInventoryType.Basic);
        }

        private void CreatePrearrivalMasterCommandHandler(object obj)
        {
            ShowPrearrivalConsignmentEditor(ErtsInventoryType.PreArrivalMaster);
        }

        private void CreatePrearrivalBasicCommandHandler(object obj)
        {
            ShowPrearrivalConsignmentEditor(ErtsInventoryType.PreArrivalBasic);
        }

        /// <summary>
        /// Records published with NewReceiptsEvent are already entities, so they skip the refetch
        /// that ReceiveCommandHandler performs and go straight to the shared receive logic.
        /// </summary>
        private void ReceiveCommandEventHandler(IList<ErtsInventory> records)
        {
            DoReceiveCommandHandler(records);
        }

        /// <summary>
        /// Accepts only a List&lt;object&gt; argument; anything else is ignored. Each selected row
        /// is refetched in selection order and the resulting list is passed to
        /// DoReceiveCommandHandler.
        /// </summary>
        private void ReceiveCommandHandler(object args)
        {
            if (!(args is List<object>))
            {
                return;
            }

            // Cast is deferred, so each row is converted as the loop below reaches it, and a row
            // that is not an ErtsInventoryListViewObject throws at that point.
            var selectedRows = (args as List<object>).Cast<ErtsInventoryListViewObject>();

            var recordToReceive = new List<ErtsInventory>();

            foreach (var inventoryListItem in selectedRows)
            {
                recordToReceive.Add(GetErtsInventoryEntity(inventoryListItem));
            }

            DoReceiveCommandHandler(recordToReceive);
        }

        /// <summary>
        /// Filters the records through ReceiveAllRecordSelector, passing the message box service
        /// along, then chooses a dialog. Nothing valid means nothing is shown. Exactly one record
        /// that is not a master consignment gets the single receipt dialog; everything else gets
        /// consolidation. For example, one basic consignment opens ReceiveSingleConsignment, while
        /// one master or two basics open ReceiveConsolidation.
        /// </summary>
        private void DoReceiveCommandHandler(IEnumerable<ErtsInventory> recordToReceive)
        {
            IList<ErtsInventory> recordsTorReceiveTo = ReceiveTo.ReceiveAllRecordSelector.SelectValidRecordsToReceive(
                recordToReceive, MessageBoxService);

            if (recordsTorReceiveTo.Count == 0)
            {
                return;
            }

            if (recordsTorReceiveTo.Count == 1
                    && recordsTorReceiveTo[0].ConsignmentCategory != ConsignmentCategory.MasterConsignment(recordsTorReceiveTo[0].PersistenceManager))
            {
                ReceiveSingleConsignment(recordsTorReceiveTo[0]);
            }
            else
            {
                ReceiveConsolidation(recordsTorReceiveTo);
            }
        }

        /// <summary>
        /// Routes through the create commands instead of calling the editor methods directly, so
        /// the same command path runs as from the menu. Any type not listed in the switch does
        /// nothing.
        /// </summary>
        private void NewErtsConsignmentEventHandler(ErtsInventoryType args)
        {
            switch (args)
            {
                case (ErtsInventoryType.Master):
                    CreateMasterCommand.Execute(args);
                    break;
                case (ErtsInventoryType.Basic):
                    CreateBasicCommand.Execute(args);
                    break;
                case (ErtsInventoryType.PreArrivalBasic):
                    CreatePrearrivalBasicCommand.Execute(args);
                    break;
                case (ErtsInventoryType.PreArrivalMaster):
                    CreatePrearrivalMasterCommand.Execute(args);
                    break;
            }
        }

        /// <summary>
        /// The presenter is loaded with all records before the modal dialog opens; the dialog
        /// result is not read.
        /// </summary>
        private void ReceiveConsolidation(IList<ErtsInventory> recordsToReceive)
        {
            var modalDialogService = Container.Resolve<IModalDialogService>();
            var receivePresenter = Container.Resolve<IReceiveConsolidationPresenter>();
            receivePresenter.ReceiveConsolidation(recordsToReceive);
            object dialogResult;
            modalDialogService.ShowDialog(receivePresenter, out dialogResult);
        }

        /// <summary>
        /// Starts a new receipt for the one record, then shows the presenter modally; the dialog
        /// result is not read.
        /// </summary>
        private void ReceiveSingleConsignment(ErtsInventory recordToReceive)
        {
            var modalDialogService = Container.Resolve<IModalDialogService>();
            var receivePresenter = Container.Resolve<IReceiveToPresenter>();
            receivePresenter.CreateNewReceipt(recordToReceive);
            object dialogResult;
            modalDialogService.ShowDialog(receivePresenter, out dialogResult);
        }

        /// <summary>
        /// Requires exactly one selected row, refetches it and then opens it the same way the open
        /// event does, so the choice between the pre-arrival editor and the standard editor is made
        /// in one place.
        /// </summary>
        private void OpenConsignmentCommandHandler(object args)
        {
            ErtsInventoryListViewObject selectedListViewItem;
            if ((selectedListViewItem = GetSelectedListErtsInventoryViewObject(
                    args as List<object>,
                    Resources.OpenConsignmentCaption,
                    Resources.OpenMultipleConsignmentsMessage,
                    Resources.OpenMultipleConsignmentsText)) == null)
            {
                return;
            }

            var selectedEntity = GetErtsInventoryEntity(selectedListViewItem);
            if (selectedEntity.IsBusinessObjectNull())
            {
                return;
            }

            OpenConsignmentInEditorHandler(selectedEntity);
        }

        /// <summary>
        /// Applies the same empty and multiple-selection checks as
        /// GetSelectedListErtsInventoryViewObject, but for goods-on-hand rows. A row of any other
        /// type is ignored. The editor opens the ErtsInventory that owns the goods-on-hand record,
        /// not the receipt itself.
        /// </summary>
        private void OpenConsignmentFromGoodsOnHandCommandHandler(List<object> selectedRows)
        {
            if (selectedRows == null || selectedRows.Count == 0)
            {
                return;
            }

            if (selectedRows.Count > 1)
            {
                MessageBoxService.Alert(
                    Resources.OpenConsignmentCaption,
                    Resources.OpenMultipleConsignmentsMessage,
                    Resources.OpenMultipleConsignmentsText);
                return;
            }

            if (!(selectedRows[0] is ErtsGoodsOnHandListViewObject))
            {
                return;
            }

            var ertsGoodsOnHandEntity = GetErtsGoodsOnHandEntity(selectedRows[0] as ErtsGoodsOnHandListViewObject);
            OpenConsignmentInEditorHandler(ertsGoodsOnHandEntity.ErtsInventory);
        }

        /// <summary>
        /// Keys the fetch on the row's ErtsInventoryReceiptID and, unlike GetErtsInventoryEntity,
        /// uses the overload with no QueryStrategy, returning the first entity fetched.
        /// </summary>
        private ErtsGoodsOnHand GetErtsGoodsOnHandEntity(ErtsGoodsOnHandListViewObject ertsGoodsOnHandListItem)
        {
            IList<ErtsGoodsOnHand> ertsGoodsOnHandEntities = PersistenceController.FetchEntities<ErtsGoodsOnHand>(
                new PrimaryKeyList(
                    new PrimaryKey(typeof(ErtsGoodsOnHand), ertsGoodsOnHandListItem.ErtsInventoryReceiptID)));

            return ertsGoodsOnHandEntities[0];
        }

        /// <summary>
        /// Opens the consolidation that a consignment belongs to. A house consignment opens its
        /// parent inventory, and a master opens itself; any other category does nothing. Both paths
        /// use the standard editor directly, so the pre-arrival check in DoOpenConsignmentInEditor
        /// does not apply here.
        /// </summary>
        private void OpenConsignmentAsConsolidationCommandHandler(object args)
        {
            ErtsInventoryListViewObject selectedListViewItem;
            if ((selectedListViewItem = GetSelectedListErtsInventoryViewObject(
                    args as List<object>,
                    Resources.OpenConsignmentCaption,
                    Resources.OpenMultipleConsignmentsMessage,
                    Resources.OpenMultipleConsignmentsText)) == null)
            {
                return;
            }

            var selectedEntity = GetErtsInventoryEntity(selectedListViewItem);
            if (selectedEntity.IsBusinessObjectNull())
            {
                return;
            }

            if (selectedEntity.ConsignmentCategory == ConsignmentCategory.HouseConsignment(selectedEntity.PersistenceManager))
            {
                OpenInventoryEditor(selectedEntity.ParentErtsInventory);
            }
            else if (selectedEntity.ConsignmentCategory == ConsignmentCategory.MasterConsignment(selectedEntity.PersistenceManager))
            {
                OpenInventoryEditor(selectedEntity);
            }
        }

        /// <summary>
        /// Returns the presenter so that callers such as the delete handler can act on the editor
        /// after it is shown.
        /// </summary>
        private IConsignmentEditorHostPresenter OpenInventoryEditor(ErtsInventory ertsInventory)
        {
            return OpenEditor<IConsignmentEditorHostPresenter>("view://ertsEditorView/", ertsInventory);
        }

        private void OpenPrearrivalInventoryEditor(ErtsInventory ertsInventory)
        {
            OpenEditor<IErtsPrearrivalConsignmentEditorHostPresenter>("view://ertsPrearrivalEditorView/", ertsInventory);
        }

        private T OpenEditor<T>(string viewName, ErtsInventory ertsInventory) where T : IConsignmentEditorHostBasePresenter
        {
            T presenter;
            var moduleViewName = string.Format("{0}{1}", viewName, ertsInventory.ErtsInventoryID);
            var childFormsRegion = RegionManager.Regions["region://childForms"];

            var existingView = childFormsRegion.GetView(moduleViewName) as IConsignmentEditorHostView;
            if (existingView == null)
            {
                presenter = Container.Resolve<T>();
                // The entity is loaded into the presenter before its view joins the region.
                presenter.OpenEntity(ertsInventory);
                childFormsRegion.Add(presenter.View, moduleViewName);
            }
            else
            {
                presenter = (T)existingView.Presenter;
            }

            childFormsRegion.Activate(presenter.View);
            return presenter;
        }

        /// <summary>
        /// Looks the inventory up by the event's Id; an empty result does nothing, and otherwise
        /// the first inventory is opened.
        /// </summary>
        private void OpenQuanebexInventoryConsignmentHandler(IEntityIdentifier quanebexInventoryIdentifier)
        {
            var query = ErtsInventoryQueries.GetErtsInventoryById(quanebexInventoryIdentifier.Id);
            var inventories = PersistenceController.FetchEntities<ErtsInventory>(query);

            if (!inventories.Any())
            {
                return;
            }

            DoOpenConsignmentInEditor(inventories.First());
        }

        /// <summary>
        /// Subscribed to OpenErtsConsignmentEvent and also called directly by the open command
        /// handlers, so both paths share the editor selection below.
        /// </summary>
        private void OpenConsignmentInEditorHandler(ErtsInventory selectedInventory)
        {
            DoOpenConsignmentInEditor(selectedInventory);
        }

        /// <summary>
        /// A pre-arrival record opens in the pre-arrival editor unless its status is
        /// IntershedTransfer; every other record opens in the standard editor. For example, a
        /// pre-arrival record with IntershedTransfer status opens in the standard editor.
        /// </summary>
        private void DoOpenConsignmentInEditor(ErtsInventory ertsInventory)
        {
            if (ertsInventory.IsPreArrival && ertsInventory.ErtsInventoryStatus != ErtsInventoryStatus.IntershedTransfer(ertsInventory.PersistenceManager))
            {
                OpenPrearrivalInventoryEditor(ertsInventory);
            }
            else
            {
                OpenInventoryEditor(ertsInventory);
            }
        }

        /// <summary>
        /// Creates a blank entity of the given type and adds the view to the child forms region
        /// without a name, so OpenEditor's lookup by consignment ID does not find this editor.
        /// </summary>
        private void ShowConsignmentEditor(ErtsInventoryType ertsInventoryType)
        {
            var editor = Container.Resolve<IConsignmentEditorHostPresenter>();
            editor.CreateNewEntity(ertsInventoryType);
            RegionManager.Regions["region://childForms"].Add(editor.View);
        }

        /// <summary>
        /// Same as ShowConsignmentEditor, but it uses the pre-arrival editor presenter.
        /// </summary>
        private void ShowPrearrivalConsignmentEditor(ErtsInventoryType ertsInventoryType)
        {
            var editor = Container.Resolve<IErtsPrearrivalConsignmentEditorHostPresenter>();
            editor.CreateNewEntity(ertsInventoryType);
            RegionManager.Regions["region://childForms"].Add(editor.View);
        }

        /// <summary>
        /// A null node is ignored. The node's ViewUri picks the page to show, and a ViewUri that
        /// matches none of the four is ignored. Both consignment list URIs share
        /// DisplayErtsInventoryListList, with the URI serving as both registration name and view
        /// name.
        /// </summary>
        private void ActivateMainPageHandler(INavigationFolderNode targetNode)
        {
            if (targetNode == null)
            {
                return;
            }

            if (targetNode.ViewUri == "presenter://ertsMainPage")
            {
                DisplayErtsInventoryListList(targetNode, "presenter://ertsMainPage");
            }
            else if (targetNode.ViewUri == "presenter://quanebexInventorySearchMainPage")
            {
                DisplayFindView(Resources.FindQuanebexInventoryCaption, targetNode.ViewUri);
            }
            else if (targetNode.ViewUri == "presenter://ertsPrearrivalMainPage")
            {
                DisplayErtsInventoryListList(targetNode, "presenter://ertsPrearrivalMainPage");
            }
            else if (targetNode.ViewUri == "presenter://ertsGoodsOnHandPage")
            {
                DisplayErtsGoodsOnHandList(targetNode, "presenter://ertsGoodsOnHandPage");
            }
        }

        /// <summary>
        /// Follows the same find-or-create pattern as DisplayFindView, except that it resolves the
        /// unnamed IErtsGoodsOnHandPagePresenter registration and initialises the page with the
        /// navigation node.
        /// </summary>
        private void DisplayErtsGoodsOnHandList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion mainPanelRegion = RegionManager.Regions["region://mainPanel"];
            var existingView = mainPanelRegion.GetView(viewName) as ISplitViewControl<IErtsGoodsOnHandPagePresenter>;
            if (existingView == null)
            {
                var existingPresenter = Container.Resolve<IErtsGoodsOnHandPagePresenter>();
                mainPanelRegion.Add(existingPresenter.View, viewName);
                existingPresenter.Initialise(targetNode);
            }
            else
            {
                mainPanelRegion.Activate(existingView);
                existingView.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Resolves the container registration named by viewName, so the main page and the
        /// pre-arrival page each get the presenter registered under their own URI. On both paths
        /// OpenCommand is assigned after Initialise, so the page always opens rows through this
        /// controller's OpenConsignmentCommand.
        /// </summary>
        private void DisplayErtsInventoryListList(INavigationFolderNode targetNode, string viewName)
        {
            IRegion mainPanelRegion = RegionManager.Regions["region://mainPanel"];
            var existingView = mainPanelRegion.GetView(viewName) as ISplitViewControl<IErtsConsignmentPagePresenter>;
            
            if (existingView == null)
            {
                var existingPresenter = Container.Resolve<IErtsConsignmentPagePresenter>(viewName);
                mainPanelRegion.Add(existingPresenter.View, viewName);
                existingPresenter.Initialise(targetNode);
                existingPresenter.OpenCommand = OpenConsignmentCommand;
            }
            else
            {
                mainPanelRegion.Activate(existingView);
                existingView.Presenter.Initialise(targetNode);
                existingView.Presenter.OpenCommand = OpenConsignmentCommand;
            }
        }

        /// <summary>
        /// A null argument starts a delivery with an empty record list. Otherwise each selected row
        /// is refetched, and any row whose entity fails to load is dropped. A missing presenter or
        /// dialog service, or a false result from CreateNewDelivery, ends the handler without
        /// showing a dialog.
        /// </summary>
        private void DeliverCommandHandler(object args)
        {
            IList<ErtsInventory> recordsToDeliver = new List<ErtsInventory>();

            if (args != null)
            {
                var selectedRecords = (args as List<object>).Cast<ErtsInventoryListViewObject>().ToList();

                foreach (var inventoryListItem in selectedRecords)
                {
                    var record = GetErtsInventoryEntity(inventoryListItem);
                    if (!record.IsBusinessObjectNull())
                    {
                        recordsToDeliver.Add(record);
                    }
                }
            }

            var deliveryPresenter = Container.SafeResolve<IDeliverConsignmentsPresenter>();
            if (deliveryPresenter == null)
            {
                return;
            }

            if (!deliveryPresenter.CreateNewDelivery(recordsToDeliver))
            {
                return;
            }

            var modalDialogService = Container.SafeResolve<IModalDialogService>();
            if (modalDialogService == null)
            {
                return;
            }

            object dialogResult;
            modalDialogService.ShowDialog(deliveryPresenter, out dialogResult);
        }

        private void SplitConsignmentCommandHandler(object args)
        {
            MessageBoxService.AlertNotImplemented();
        }

        /// <summary>
        /// Uses only the first selected row and ignores the rest, with no multiple-selection alert.
        /// A split record is deleted through the editor of its parent inventory, which is opened or
        /// reactivated first; any other record goes to IDeleteErtsController.
        /// </summary>
        private void DeleteConsignmentCommandHandler(object args)
        {
            if ((args as List<object>).Count == 0)
            {
                return;
            }

            var selectedListViewItem = (args as List<object>)[0] as ErtsInventoryListViewObject;
            if (selectedListViewItem == null)
            {
                return;
            }

            var selectedEntity = GetErtsInventoryEntity(selectedListViewItem);
            if (selectedEntity.IsBusinessObjectNull())
            {
                return;
            }

            var deleteErtsPresenter = Container.Resolve<IDeleteErtsController>();

            if (selectedEntity.IsRecordASplit())
            {
                OpenInventoryEditor(selectedEntity.ParentErtsInventory).DeleteSplit(selectedEntity);
            }
            else
            {
                deleteErtsPresenter.DeleteErtsConsignment(selectedEntity);
            }
        }

        /// <summary>
        /// Requires exactly one selected row and passes no alert text for multiple rows. The
        /// refetched entity is handed to the arrival controller.
        /// </summary>
        private void ArrivePrearrivalCommandHandler(object args)
        {
            ErtsInventoryListViewObject selectedListViewItem;
            if ((selectedListViewItem = GetSelectedListErtsInventoryViewObject(
                    args as List<object>,
                    Resources.ArrivePrearrivalCaption,
                    Resources.MultiSelectArrivePrearrivalMessage,
                    null)) == null)
            {
                return;
            }

            var selectedEntity = GetErtsInventoryEntity(selectedListViewItem);
            if (selectedEntity.IsBusinessObjectNull())
            {
                return;
            }

            var arriveErtsPresenter = Container.Resolve<IErtsArrivePrearrivalController>();
            arriveErtsPresenter.ArriveConsignment(selectedEntity);
        }

        /// <summary>
        /// Requires exactly one selected row, refetches it and checks whether the removal may open.
        /// The view is added to the child forms region before Remove is called with the entity.
        /// </summary>
        private void InterShedRemovalCommandHandler(object args)
        {
            ErtsInventoryListViewObject selectedListViewItem;
            if ((selectedListViewItem = GetSelectedListErtsInventoryViewObject(
                    args as List<object>,
                    Resources.InterShedRemovalCaption,
                    Resources.MultipleSelectionIntershedRemovalErrorMessage,
                    null)) == null)
            {
                return;
            }

            var selectedEntity = GetErtsInventoryEntity(selectedListViewItem);
            if (selectedEntity.IsBusinessObjectNull())
            {
                return;
            }

            if (!CanOpenInterShedRemoval(selectedEntity))
            {
                return;
            }

            IInterShedRemovalPresenter interShedRemovalView = Container.Resolve<IInterShedRemovalPresenter>();
            RegionManager.Regions["region://childForms"].Add(interShedRemovalView.View);

            interShedRemovalView.Remove(selectedEntity);
            return;
        }

        /// <summary>
        /// Returns false for a missing record. Otherwise it asks the entity for its failed
        /// validations: none means true, and any failure is shown through the validation dialog
        /// service under the inter-shed removal caption before false is returned.
        /// </summary>
        private bool CanOpenInterShedRemoval(ErtsInventory recordToRemove)
        {
            if (recordToRemove.IsBusinessObjectNull())
            {
                return false;
            }

            IList<IFailedValidationResult> failedValidationResults = recordToRemove.CanOpenInterShedRemoval();

            if (failedValidationResults.Count == 0)
            {
                return true;
            }

            ValidationDialogService.CheckAndNotify(failedValidationResults, Resources.InterShedRemovalCaption);
            return false;
        }

        /// <summary>
        /// Ignores the selection and starts a blank receipt, then shows it modally. Unlike the
        /// deliver handler, it uses Resolve rather than SafeResolve for both the presenter and the
        /// dialog service.
        /// </summary>
        private void ReceiveMultipleToMultiLocationsCommandHandler(object obj)
        {
            var receivePresenter = Container.Resolve<IReceiveGoodsPresenter>();
            receivePresenter.CreateNewReceipt();
            object dialogResult;
            Container.Resolve<IModalDialogService>().ShowDialog(receivePresenter, out dialogResult);
        }
    }
}
