using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.ArrivalEditor;
using CYRETIX.Sequoia.Client.Ncts.DeclarationEditor;
using CYRETIX.Sequoia.Client.Ncts.Events;
using CYRETIX.Sequoia.Client.Ncts.FindCtGuaranteeReportEditor;
using CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations;
using CYRETIX.Sequoia.Client.Ncts.MovementGuarantee;
using CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage;
using CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory;
using CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor;
using CYRETIX.Sequoia.Client.Ncts.NotificationService;
using CYRETIX.Sequoia.Client.Ncts.TransitMovementCreation;
using CYRETIX.Sequoia.Client.Ncts.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System.Reflection;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using ILoggingService = CYRETIX.Common.Logging.ILoggingService;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;

namespace CYRETIX.Sequoia.Client.Ncts
{
    internal class NctsModuleController
    {
        /// <summary>
        /// Two region managers are injected: regionManager backs the RegionManager property used by
        /// most handlers, while regionManager1 is kept in m_RegionManager, which only the status
        /// history and movement guarantee handlers use.
        /// </summary>
        public NctsModuleController(IUnityContainer unityContainer,
                                    IRegionManager regionManager,
                                    IMessageBoxService messageBoxService,
                                    IEventAggregator eventAggregator,
                                    IEventPublicationService eventPublicationService,
                                    IRegionManager regionManager1,
                                    ISubscriptionService subscriptionService,
                                    IAuthorisationService authorisationService)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
            EventPublicationService = eventPublicationService;
            m_RegionManager            = regionManager1;
            EventAggregator            = eventAggregator;
            m_AuthorisationService     = authorisationService;
            m_SubscriptionService      = subscriptionService;
            // CreateCommands must run before BindToEvents, because the event handlers forward to
            // the command properties that it assigns.
            CreateCommands();
            BindToEvents();
        }

        private readonly IRegionManager m_RegionManager;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly ISubscriptionService m_SubscriptionService;

        /// <summary>
        /// Assigned in BindToEvents. Holding the reference keeps the resolved notification
        /// controller alive as long as this controller.
        /// </summary>
        private NotificationController m_NotificationController;

        protected IEventPublicationService EventPublicationService { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// The logger is keyed by the declaring type, obtained through reflection on the static
        /// initialiser.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// All command properties are assigned only in CreateCommands and stay null if no command
        /// factory could be resolved.
        /// </summary>
        internal ICommand ActivateMainListPageCommand { get; private set; }
        internal ICommand NewTransitMovementCommand { get; private set; }
        internal ICommand AmendTransitMovementCommand { get; private set; }
        internal ICommand OpenNctsDeclarationCommand { get; private set; }
        internal ICommand OpenNctsArrivalCommand { get; private set; }
        internal ICommand OpenUnloadingRemarksCommand { get; private set; }
        internal ICommand ShowTransitGuaranteeListCommand { get; private set; }
        internal ICommand FindTransitDeclarationCommand { get; private set; }

        #region Created commands

        private void CreateCommands()
        {
            var commandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            // Without a factory, every command property is left null.
            if (commandFactory == null)
                return;

            ActivateMainListPageCommand =
                commandFactory.CreateDelegateCommand<INavigationFolderNode>(ActivateMainPageHandler);

            // Commands built with a second string argument pass an action URI to the factory. The
            // guarantee list and find commands are created without one.
            NewTransitMovementCommand = commandFactory.CreateDelegateCommand<object>(NewTransitMovementCommandHandler, "action://ncts/createTransitMovement");
            AmendTransitMovementCommand =
                commandFactory.CreateDelegateCommand<NctsMovement>(AmendTransitMovementCommandHandler,
                                                                   "action://ncts/amendTransitMovement");

            OpenNctsDeclarationCommand =
                commandFactory.CreateDelegateCommand<NctsDeclaration>(OpenNctsDeclarationCommandHandler,
                                                                      "action://ncts/declaration/open");

            OpenNctsArrivalCommand =
                commandFactory.CreateDelegateCommand<NctsArrival>(OpenNctsArrivalCommandHandler,
                                                                  "action://ncts/arrival/open");

            OpenUnloadingRemarksCommand =
                commandFactory.CreateDelegateCommand<NctsUnloadingRemarksHeader>(OpenUnloadingRemarksCommandHandler,
                                                                                 "action://ncts/unloadingRemarks/open");
            ShowTransitGuaranteeListCommand =
                commandFactory.CreateDelegateCommand<object>(ShowTransitGuaranteeListCommandHandler);
            FindTransitDeclarationCommand =
                commandFactory.CreateDelegateCommand<object>(FindTransitDeclarationCommandHandler);
        }

        private void ShowTransitGuaranteeListCommandHandler(object obj)
        {
            // A fresh presenter is resolved by its named registration each time, and the list is
            // loaded before the view is added. No existing view is looked up first, unlike the
            // other handlers.
            var listPresenter =
                UnityContainer.Resolve<IStaticDataListPresenter<ITransitGuaranteeSummary>>("editor://transitGuaranteeSummary");
            listPresenter.LoadStaticDataList();
            RegionManager.Regions["region://childForms"].Add(listPresenter.View);
        }

        private void NewTransitMovementCommandHandler(object obj)
        {
            var createTransit = UnityContainer.SafeResolve<ITransitMovementCreationPresenter>();
            // If no presenter is resolved, nothing is shown. Otherwise the command parameter is
            // passed straight to the dialog.
            if (createTransit == null) return;
            createTransit.ShowDialog(obj);
        }

        private void BindToEvents()
        {
            // Each event is routed to a handler. The open handlers run the matching command, so
            // events and commands share the same logic for finding or creating an editor.
            EventAggregator.GetEvent<OpenTransitMovementEvent>().Subscribe(OpenTransitMovementEventHandler);
            EventAggregator.GetEvent<OpenNctsDeclarationEvent>().Subscribe(OpenNctsDeclarationEventHandler);
            EventAggregator.GetEvent<OpenNctsArrivalEvent>().Subscribe(OpenNctsArrivalEventHandler);
            EventAggregator.GetEvent<OpenNctsUnloadingRemarksEvent>()
                .Subscribe(OpenUnloadingRemarksEventHandler);

            EventAggregator.GetEvent<OpenMovementGuaranteeEvent>()
                .Subscribe(OpenMovementGuaranteeEventHandler);

            EventAggregator.GetEvent<OpenNctsStatusHistoryEvent>()
                .Subscribe(OpenNctsStatusHistoryEventHandler);

            EventAggregator.GetEvent<ShowTransitDeclarationFindEvent>()
                .Subscribe(ShowTransitDeclarationFindHandler);
            // Resolve is used here rather than SafeResolve, and the resolved concrete type is
            // written to the debug log.
            m_NotificationController = UnityContainer.Resolve<NotificationController>();
            Logger.Debug(x => x.Message("resolved Notification Controller as [{0}]", m_NotificationController.GetType()));
            
        }

        /// <summary>
        /// Runs the arrival command, so OpenNctsArrivalCommandHandler and OpenEditor decide whether
        /// an arrival editor is created or reused.
        /// </summary>
        private void OpenNctsArrivalEventHandler(NctsArrival arrival)
        {
            OpenNctsArrivalCommand.Execute(arrival);
        }

        private void OpenUnloadingRemarksEventHandler(NctsUnloadingRemarksHeader nctsUnloadingRemarksHeader)
        {
            OpenUnloadingRemarksCommand.Execute(nctsUnloadingRemarksHeader);
        }

        private void OpenNctsDeclarationEventHandler(NctsDeclaration declaration)
        {
            OpenNctsDeclarationCommand.Execute(declaration);
        }

        /// <summary>
        /// Opening a movement by event takes the same path as the amend command, which shows the
        /// transit editor host.
        /// </summary>
        private void OpenTransitMovementEventHandler(NctsMovement movement)
        {
            AmendTransitMovementCommand.Execute(movement);
        }

        private void OpenNctsStatusHistoryEventHandler(IEntityIdentifier nctsMovementIdentifier)
        {
            var presenterKey = "view://ncts/NctsStatusHistoryView/";
            var regionKey = string.Format("{0}-{1}", presenterKey, nctsMovementIdentifier.Id);

            var region = m_RegionManager.Regions["region://childForms"];
            // The as-cast yields null both when no view is registered under the key and when the
            // view found has a different type. Either case creates a new view.
            var view = region.GetView(regionKey) as INctsStatusHistoryListView;
            if (view == null)
            {
                var presenter = UnityContainer.SafeResolve<INctsStatusHistoryListPresenter>();
                // Here the view is added before the presenter opens the entity, which is the
                // reverse of the order used in OpenEditor.
                region.Add(presenter.View, regionKey);
                presenter.OpenEntity(nctsMovementIdentifier);
                view = presenter.View;
            }

            region.Activate(view);
        }

        private void OpenMovementGuaranteeEventHandler(IMovementGuarantee movementGuarantee)
        {
            var presenterKey = "view://ncts/MovementGuaranteeView/";
            var regionKey = string.Format("{0}-{1}", presenterKey, movementGuarantee.Id);

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(regionKey) as IMovementGuaranteeView;
            if (view == null)
            {
                var presenter = UnityContainer.SafeResolve<IMovementGuaranteePresenter>();
                region.Add(presenter.View, regionKey);
                presenter.OpenMovementGuarantee(movementGuarantee);
                view = presenter.View;
            }

            region.Activate(view);
        }

        private void AmendTransitMovementCommandHandler(NctsMovement movement)
        {
            OpenEditor<INctsTransitEditorHostPresenter, NctsMovement>("view://ncts/transitMovementEditorView/",
                                                                      movement);
        }

        private void OpenNctsDeclarationCommandHandler(NctsDeclaration declaration)
        {
            OpenEditor<INctsDeclarationEditorPresenter, NctsDeclaration>("view://ncts/declarationEditorView/",
                                                                         declaration);
        }

        private void OpenNctsArrivalCommandHandler(NctsArrival arrival)
        {
            OpenEditor<INctsArrivalEditorPresenter, NctsArrival>("view://ncts/arrivalEditorView/",
                                                                 arrival);
        }

        private void OpenUnloadingRemarksCommandHandler(NctsUnloadingRemarksHeader unloadingRemarks)
        {
            OpenEditor<IUnloadingRemarksEditorPresenter, NctsUnloadingRemarksHeader>("view://ncts/unloadingRemarksEditorView/",
                                                                                     unloadingRemarks);
        }

        /// <summary>
        /// Dispatches on the node's ViewUri. A null node or any URI not matched below is ignored
        /// without feedback.
        /// </summary>
        private void ActivateMainPageHandler(INavigationFolderNode targetNode)
        {
            if (targetNode == null)
                return;

            var presenterKey = targetNode.ViewUri;

            if (presenterKey == "presenter://nctsMovementCtGuaranteeReport")
            {
                DisplayCtGuaranteeReport(targetNode);
                return;
            }

            // These three URIs share one display routine. Each URI becomes its own view key in the
            // main panel and its own named container registration.
            if (presenterKey == "presenter://nctsMovementMainPage" || presenterKey == "presenter://nctsMovementArrival" ||
                presenterKey == "presenter://nctsMovementDeclaration")
            {
                DisplayMovementPagePresenter(targetNode);
                return;
            }

            if (presenterKey == "presenter://nctsFindMovement")
            {
                DisplayTransitDeclarationFindView(targetNode);
            }
        }

        private void DisplayMovementPagePresenter(INavigationFolderNode targetNode)
        {
            object view;
            var region = RegionManager.Regions["region://mainPanel"];

            var splitViewControl =
                region.GetView(targetNode.ViewUri) as ISplitViewControl<INctsMovementMainPagePresenter>;
            if (splitViewControl == null)
            {
                // An unregistered URI returns silently, so a navigation node without a matching
                // named presenter does nothing.
                if (!UnityContainer.IsRegistered<INctsMovementMainPagePresenter>(targetNode.ViewUri))
                    return;

                var newPresenter = UnityContainer.Resolve<INctsMovementMainPagePresenter>(targetNode.ViewUri);

                view = newPresenter.View;
                region.Add(newPresenter.View, targetNode.ViewUri);
                newPresenter.Initialise(targetNode);
            }
            else
            {
                // Returning to an existing page activates it and runs Initialise again with the
                // current node. A new page is initialised only after its view is added.
                region.Activate(splitViewControl);
                splitViewControl.Presenter.Initialise(targetNode);
            }
        }

        private void DisplayCtGuaranteeReport(INavigationFolderNode targetNode)
        {
            // If the report action is not authorised, the method returns without showing anything.
            // The second argument is passed as null.
            if (!m_AuthorisationService.IsAuthorised("action://ncts/produceCtGuaranteeReport", null))
                return;

            var region = RegionManager.Regions["region://mainPanel"];

            var splitViewControl =
                region.GetView(targetNode.ViewUri) as IQuerySplitViewControl<IFindCtGuaranteeReportPresenter>;
            if (splitViewControl == null)
            {
                // The report presenter is resolved without a name. An existing report view is only
                // activated, not re-initialised, unlike the movement pages.
                var newPresenter = UnityContainer.Resolve<IFindCtGuaranteeReportPresenter>();

                region.Add(newPresenter.View, targetNode.ViewUri);
                newPresenter.Initialise();
            }
            else
            {
                region.Activate(splitViewControl);
            }
        }

        /// <summary>
        /// Shared by the four editor commands. TPresenterType must edit TEntityToEdit, and the
        /// entity must derive from Entity so that IsNullEntity and PrimaryKey are available.
        /// </summary>
        private void OpenEditor<TPresenterType, TEntityToEdit>(string viewName, TEntityToEdit recordtoEdit) where TPresenterType : class, INctsEditorPresenter<TEntityToEdit> where TEntityToEdit : Entity
        {
            // Null references and null-object entities are skipped, so no empty editor is opened.
            if (recordtoEdit == null || recordtoEdit.IsNullEntity)
                return;

            var recordEditKey = string.Format("{0}{1}", viewName, recordtoEdit.PrimaryKey);

            var region = RegionManager.Regions["region://childForms"];
            var view = region.GetView(recordEditKey) as INctsEditorPresenterView<TEntityToEdit>;

            if (view == null)
            {
                var presenter = UnityContainer.SafeResolve<TPresenterType>();
                if (presenter == null)
                    return;

                // The entity is opened before the editor view is added to the region.
                presenter.OpenEntity(recordtoEdit);
                region.Add(presenter.EditorView, recordEditKey);
                view = presenter.EditorView;
            }

            region.Activate(view);
        }

        private void FindTransitDeclarationCommandHandler(object obj)
        {
            // Passing null leaves the search view's ParentModule unset.
            ShowTransitDeclarationFind(null);
        }

        private void ShowTransitDeclarationFind(INavigationFolderNode targetNode)
        {
            var region = RegionManager.Regions["region://mainPanel"];
            // The search page uses one fixed key whatever node requested it, so at most one search
            // view lives in the main panel.
            var searchView =
                region.GetView("presenter://transitDeclarationSearchMainPage") as IQueryHostSplitViewControl
                <IFindTransitDeclarationPresenter>;
            if (searchView == null)
            {
                IFindTransitDeclarationPresenter presenter = UnityContainer.SafeResolve<IFindTransitDeclarationPresenter>("presenter://transitDeclarationSearchMainPage");
                if (targetNode!=null)
                {
                    // ParentModule is set only when the view is first created. Later calls with a
                    // different node just activate and re-initialise the existing view.
                    presenter.View.ParentModule = targetNode.ModuleUri;
                }
                region.Add(presenter.View, "presenter://transitDeclarationSearchMainPage");
                presenter.Initialise();
                return;
            }
            region.Activate(searchView);
            searchView.Presenter.Initialise();
        }

        private void ShowTransitDeclarationFindHandler(INavigationFolderNode targetNode)
        {
            // A null node from the event is ignored here, while the find command path deliberately
            // passes null.
            if (targetNode != null)
            {
                DisplayTransitDeclarationFindView(targetNode);
            }
        }

        /// <summary>
        /// Both the navigation dispatch and the find event reach the shared search logic through
        /// this method.
        /// </summary>
        private void DisplayTransitDeclarationFindView(INavigationFolderNode targetNode)
        {

            ShowTransitDeclarationFind(targetNode);

        }

        #endregion
    }
}
