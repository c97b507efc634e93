/*
 * Wires the CRM module's navigation commands and event subscriptions to the shell's regions. On
 * construction it builds three delegate commands from the container's command factory, then
 * subscribes handlers to aggregator events and to a server subscription token. Later, handlers
 * resolve presenters from the container and place their views into the main panel or child form
 * regions, reusing a view already registered under the same URI. Account lookups by identifier go
 * through a persistence controller created once in the constructor. An open-by-id request is
 * either re-published as an account-open event or opened directly with its navigation node.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Client.Crm.ScheduledReports.Host;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Client.Crm.Events;
using CYRETIX.Sequoia.Client.Crm.ScheduledReports;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Crm
{
    internal class CrmModuleController
    {
        /// <summary>
        /// Used here only to register the open-account-node-by-id event URI in BindToEvents.
        /// </summary>
        private readonly IEventPublicationService eventPublicationService;
        /// <summary>
        /// Receives server-pushed messages; the account lookup cache invalidation token is the only
        /// one subscribed here.
        /// </summary>
        private readonly ISubscriptionService subscriptionService;

        public CrmModuleController(IUnityContainer container,
                                   IRegionManager regionManager,
                                   IEventAggregator eventAggregator,
                                   IMessageBoxService messageBoxService,
                                   ISubscriptionService subscriptionService, IPersistenceControllerService persistenceControllerService,
                                   IEventPublicationService eventPublicationService)
        {
            this.subscriptionService = subscriptionService;
            this.eventPublicationService = eventPublicationService;
            Container = container;
            RegionManager = regionManager;
            EventAggregator = eventAggregator;
            MessageBoxService = messageBoxService;
            // Created once here and shared by both fetch-by-id handlers, so their account queries
            // go through the same controller.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            // CreateCommands and BindToEvents read Container and EventAggregator, so the
            // assignments above must come first.
            CreateCommands();
            BindToEvents();
        }

        protected IUnityContainer Container { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        internal ICommand ActivateCrmListPageCommand { get; private set; }

        internal ICommand CreateCrmAccountCommand { get; private set; }

        internal ICommand ShowScheduledReportsCommand { get; private set; }

        private IPersistenceController PersistenceController { get; set; }

        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = Container.Resolve<IDelegateCommandFactory>();
            // The list page command has no action URI and is typed on the navigation folder node
            // it receives; the two below pass action URIs alongside their handlers.
            ActivateCrmListPageCommand = commandFactory.CreateDelegateCommand<INavigationFolderNode>(ActivateMainPageHandler);
            CreateCrmAccountCommand = commandFactory.CreateDelegateCommand<object>(CreateAccountCommandHandler, "action://crm/accountEditor/createAmendRecord");
            ShowScheduledReportsCommand = commandFactory.CreateDelegateCommand<object>(ShowScheduledReportsCommandHandler, "action://crm/createScheduledReports");
        }

        private void BindToEvents()
        {
            EventAggregator.GetEvent<OpenCrmAccountEvent>().Subscribe(OpenAccountCommandHandler);
            EventAggregator.GetEvent<CreateCrmAccountEvent>().Subscribe(CreateAccountCommandHandler);
            EventAggregator.GetEvent<OpenAccountByIdEvent>().Subscribe(OpenAccountByIdCommandHandler);
            // The event is registered under its URI, with null arguments disallowed, before the
            // aggregator subscription that handles it.
            eventPublicationService.RegisterEvent<OpenAccountNodeByIdEvent, OpenAccountNodeByIdEventArgs>("event://crm/openAccountNodeById", NullArgument.Disallowed);
            EventAggregator.GetEvent<OpenAccountNodeByIdEvent>().Subscribe(OpenAccountNodeByIdCommandHandler);
            // Messages for this token are turned into a local lookup-cache invalidation in
            // OnInvalidateAccountLookupCache.
            subscriptionService.Subscribe(new SubscriptionServiceToken("InvalidateAccountLookupCache"), OnInvalidateAccountLookupCache);
            EventAggregator.GetEvent<DownloadScheduleReportEvent>().Subscribe(DownloadScheduleReport);
        }

        private void DownloadScheduleReport(DownloadScheduleReportEventPayload eventPayload)
        {
            // A controller is resolved for each download, and the payload's fields are passed
            // through unchanged.
            Container.Resolve<IDownloadScheduleReportController>().SaveScheduleReportLocally(eventPayload.FilePath, eventPayload.ConversationId, eventPayload.ReportName,
                eventPayload.ReportType, eventPayload.Filename);
        }

        private void OpenAccountNodeByIdCommandHandler(OpenAccountNodeByIdEventArgs eventArgs)
        {
            // Loads the account with its full span; an unknown id yields an empty result and the
            // handler does nothing.
            var account = PersistenceController.FetchEntities<Account>(AccountQueries.GetFullAccountSpan(eventArgs.AccountIdentifier.Id)); 
            if (!account.Any())
            {
                return;
            }

            IRegion childFormRegion = RegionManager.Regions["region://childForms"];
            var viewUri = "view://accountEditor/" + account.First().AccountID;
            var accountEditView = childFormRegion.GetView(viewUri);
            if (accountEditView != null)
            {
                childFormRegion.Activate(accountEditView);
                return;
            }

            IAccountEditorHostPresenter accountEditorHostPresenter = Container.Resolve<IAccountEditorHostPresenter>();
            // Unlike OpenAccountCommandHandler, this path passes the event's navigation node to
            // the editor.
            accountEditorHostPresenter.OpenAccount(account.First(), eventArgs.Node);
            childFormRegion.Add(accountEditorHostPresenter.EditorView,viewUri);
        }

        private void OpenAccountByIdCommandHandler(IEntityIdentifier accountIdentifier)
        {
            var account = PersistenceController.FetchEntities<Account>(AccountQueries.GetFullAccountSpan(accountIdentifier.Id));
            if (!account.Any())
            {
                return;
            }

            // Republishes the loaded account rather than opening it here, so
            // OpenAccountCommandHandler, subscribed to this event, handles editor creation and
            // reuse.
            EventAggregator.GetEvent<OpenCrmAccountEvent>().Publish(account.First());
        }

        private void ActivateMainPageHandler(INavigationFolderNode targetNode)
        {
            if (targetNode == null)
            {
                return;
            }
            DisplayCrmList(targetNode, targetNode.ViewUri);
        }

        private void DisplayCrmList(INavigationFolderNode targetNode, string viewName)
        {
            // Only these two presenter URIs are handled; any other view URI leaves the main panel
            // unchanged.
            if (viewName == "presenter://crmAccountMainPage")
            {
                ActivateMainPagePresenter<IAccountsMainPagePresenter>(targetNode, viewName);
            }
            else if (viewName == "presenter://crmInactiveAccountMainPage")
            {
                ActivateMainPagePresenter<IAccountsInactiveMainPagePresenter>(targetNode, viewName);
            }
        }

        private void ActivateMainPagePresenter<TPage>(INavigationFolderNode targetNode, string viewName)
            where TPage : IAccountsMainPagePresenter
        {
            IRegion mainRegion = RegionManager.Regions["region://mainPanel"];
            // The existing view is cast to a split view control over the base presenter interface,
            // so one lookup finds either page type; a view without that interface counts as
            // absent.
            var pageToHost = mainRegion.GetView(viewName) as ISplitViewControl<IAccountsMainPagePresenter>;
            if (pageToHost == null)
            {
                // Resolved with the view URI as the registration name, so each page type is looked
                // up under its own URI.
                TPage accountMainPagePresenter = Container.Resolve<TPage>(viewName);
                mainRegion.Add(accountMainPagePresenter.View, viewName);
                // A new page is added to the region before it is initialised with the node; a
                // reused page is activated and re-initialised with the new node instead.
                accountMainPagePresenter.Initialize(targetNode);
            }
            else
            {
                mainRegion.Activate(pageToHost);
                pageToHost.Presenter.Initialize(targetNode);
            }
        }

        private void CreateAccountCommandHandler(object obj)
        {
            IAccountEditorHostPresenter accountEditorHostPresenter = Container.Resolve<IAccountEditorHostPresenter>();
            accountEditorHostPresenter.CreateNewAccount();
            // New-account editors are added without a view name, so each call adds a separate
            // editor and none is reused.
            RegionManager.Regions["region://childForms"].Add(accountEditorHostPresenter.EditorView);
        }

        private void OpenAccountCommandHandler(object obj)
        {
            // Payloads that are not Account instances are ignored.
            if (!(obj is Account))
            {
                return;
            }

            var concreteAccount = (Account) obj;
            IRegion childFormRegion = RegionManager.Regions["region://childForms"];
            var viewUri = "view://accountEditor/" + concreteAccount.AccountID;
            var accountEditView = childFormRegion.GetView(viewUri);
            if (accountEditView != null)
            {
                childFormRegion.Activate(accountEditView);
                return;
            }

            IAccountEditorHostPresenter accountEditorHostPresenter = Container.Resolve<IAccountEditorHostPresenter>();
            // This path has no navigation node, so null is passed.
            accountEditorHostPresenter.OpenAccount(concreteAccount, null);
            childFormRegion.Add(accountEditorHostPresenter.EditorView,viewUri);
        }
        private void OnInvalidateAccountLookupCache(object sender, CYRETIX.Sequoia.Server.Client.PublicationService.MessageReceivedEventArgs e)
        {
            // Sender and message contents are not read; the published type identifies which lookup
            // cache is invalidated.
            EventAggregator.GetEvent<InvalidateLookupCacheEvent>().Publish(typeof(IAccountLookup));
        }

        private void ShowScheduledReportsCommandHandler(object obj)
        {
            IRegion childFormRegion = RegionManager.Regions["region://childForms"];
            var viewUri = "presenter://scheduledReportHostPresenterUri";
            // A single scheduled-reports host is kept under a fixed URI: it is created and Setup
            // runs only on the first call, and every call then activates it.
            object hostScheduledReportView = childFormRegion.GetView(viewUri);
            if (hostScheduledReportView == null)
            {
                IScheduledReportHostPresenter scheduledReportHostPresenter = Container.Resolve<IScheduledReportHostPresenter>();
                scheduledReportHostPresenter.Setup();
                hostScheduledReportView = scheduledReportHostPresenter.View;
                childFormRegion.Add(hostScheduledReportView, viewUri);
            }
            childFormRegion.Activate(hostScheduledReportView);
        }
    }
}
