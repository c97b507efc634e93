/*
 * Presents the UK customs declaration list as a split view, with a grid in the first pane and a
 * summary in the second. A live list manager supplies one BindingSource that is shared by both
 * child presenters. Initialise starts the manager with a query built from the navigation
 * parameters. Update events from the manager are marshalled to the UI thread. A failure swaps the
 * grid for an error view with a Retry button, and the next successful update puts the grid back.
 * User commands are delegate commands that wrap methods on DeclarationCommandHandlers, and
 * HostClosed tears down the manager and the persistence controller.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;

    using CYRETIX.Common.ServiceStack;
    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Client.Customs.UK.FilterProvider;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Regions;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    using CYRETIX.Sequoia.Common.Query;

    using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

    internal class ListDeclarationMainPagePresenter : IDeclarationMainPagePresenter, INotifyWindowClosed
    {
        private readonly IAuthorisationService m_AuthorisationService;

        /// <summary>
        /// Set by the first update failure so the error view is shown once. It is cleared, and the
        /// grid restored, by the next successful update.
        /// </summary>
        private bool m_InError;

        /// <summary>
        /// Raw parameter string from the navigation node, used as the text of the SequoiaQuery in
        /// Initialise.
        /// </summary>
        private string m_NavigationParameter;

        /// <summary>
        /// Owns the BindingSource shared by the list and summary presenters. It is disposed and set
        /// to null in HostClosed.
        /// </summary>
        private ILiveListBindingSourceManager<IDeclarationListItem, DeclarationListViewObject> m_LiveListListManager;

        /// <summary>
        /// Held so the delegate commands built in CreateCommands keep a live target for their
        /// handler methods.
        /// </summary>
        private DeclarationCommandHandlers m_Handlers;

        private readonly IEventPublicationService m_EventPublicationService;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Gets the handle to the view that this presenter manages.
        /// </summary>
        /// <value>The view.</value>
        public ISplitViewControl<IDeclarationMainPagePresenter> View { get; private set; }

        /// <summary>
        /// Gets or sets the list presenter.
        /// </summary>
        /// <value>
        /// The list presenter.
        /// </value>
        public IGridPresenter<DeclarationListViewObject> ListPresenter { get; private set; }

        /// <summary>
        /// Gets or sets the summary presenter.
        /// </summary>
        /// <value>
        /// The summary presenter.
        /// </value>
        public IDeclarationSummaryPresenter SummaryPresenter { get; private set; }

        /// <summary>
        /// Gets or sets the double click command.
        /// </summary>
        /// <value>
        /// The double click command.
        /// </value>
        public ICommand DoubleClickCommand { get; private set; }

        /// <summary>
        /// Gets or sets the open declaration command.
        /// </summary>
        /// <value>
        /// The open declaration command.
        /// </value>
        public ICommand OpenDeclarationCommand { get; private set; }

        /// <summary>
        /// Gets the delete declaration command.
        /// </summary>
        /// <value>
        /// The delete declaration command.
        /// </value>
        public ICommand DeleteDeclarationCommand { get; private set; }

        /// <summary>
        /// Gets the new declaration command.
        /// </summary>
        /// <value>
        /// The new declaration command.
        /// </value>
        public ICommand NewDeclarationCommand { get; private set; }

        /// <summary>
        /// Gets the copy declaration command.
        /// </summary>
        /// <value>
        /// The copy declaration command.
        /// </value>
        public ICommand CopyDeclarationCommand { get; private set; }

        /// <summary>
        /// Gets the command that copies the selected declaration to a template
        /// </summary>
        public ICommand CopyToTemplateCommand { get; private set; }

        /// <summary>
        /// Gets the retry command.
        /// </summary>
        /// <value>
        /// The retry command.
        /// </value>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Gets the Reports command.
        /// </summary>
        /// <value>
        /// The Reports command.
        /// </value>
        public ICommand ReportsCommand { get; private set; }

        /// <summary>
        /// Gets the set as manually cleared command.
        /// </summary>
        /// <value>
        /// The set as manually cleared command.
        /// </value>
        public ICommand ManualClearanceCommand { get; private set; }

        protected IUnityContainer Container { get; set; }

        protected ILoggerFacade Logger { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IRegion ChildFormsRegion { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }
 

        public ListDeclarationMainPagePresenter(ISplitViewControl<IDeclarationMainPagePresenter> view,
            IDeclarationSummaryPresenter summaryPresenter, IGridPresenter<DeclarationListViewObject> listPresenter,
            IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator,
            IUnityContainer container, ILoggerFacade loggerFacade, IMessageBoxService messageBoxService,
            IRegionManager regionManager, IDelegateCommandFactory delegateCommandFactory,
            IBindingSourceManagerFactory bindingSourceManagerFactory, IAuthorisationService authorisationService,
            IEventPublicationService eventPublicationService, IServiceClientFactory serviceClientFactory)
        {
            m_AuthorisationService = authorisationService;
            EventAggregator = eventAggregator;
            MessageBoxService = messageBoxService;
            Container = container;
            Logger = loggerFacade;
            m_EventPublicationService = eventPublicationService;
            m_ServiceClientFactory = serviceClientFactory;
            RegionManager = regionManager;
            DelegateCommandFactory = delegateCommandFactory;

            ChildFormsRegion = RegionManager.Regions["region://childForms"];

            // Creates a persistence controller owned by this presenter. It is passed to the
            // handlers in CreateCommands, so it must exist first, and it is disposed in
            // HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            // Must run before the DoubleClickCommand assignment and AddContextMenuItemsToList
            // below, because both read the command properties, which are null until this call.
            CreateCommands();

            View = view;
            // Gives the view a back-reference to this presenter before the view's title and panes
            // are set.
            View.Presenter = this;

            // View settings 
            ((INavigable)View).ParentModule = "module://ukCustoms";
            View.Title = Properties.Resources.ModuleName;
            View.Text = Properties.Resources.ModuleName;

            // List presenter
            ListPresenter = listPresenter;
            // Double-clicking a grid row runs the handler's DoubleClickCommandHandler.
            ListPresenter.DoubleClickCommand = DoubleClickCommand;

            // Summary presenter
            SummaryPresenter = summaryPresenter;

            // Add them to the master-detail view. Yum.
            View.SetView1(ListPresenter.View);
            // Pane 1 holds the grid and pane 2 the summary. DisplayError and
            // DoOnListUpdatedSuccesfully later swap pane 1 between the error view and the grid.
            View.SetView2(SummaryPresenter.View);

            // Builds the grid from the layout identified by this string before any data source is
            // attached.
            ListPresenter.BuildGrid("grid://ukDeclarationsList");

            // Provide the view and presenter references to the binding-source-manager...
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IDeclarationListItem, DeclarationListViewObject>(View);

            // Subscribed here, before Initialise calls StartBinding, so the first result or
            // failure is not missed.
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;

            // Both presenters bind to the same BindingSource, so the grid and the summary read the
            // same rows.
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            AddContextMenuItemsToList();
        }

        /// <summary>
        /// Initialises the presenter for activation
        /// </summary>
        /// <param name="args">Any arguments that have been passed to this instance.
        /// In this case this will be the path that the view was navigated to.</param>
        public void Initialise(INavigationFolderNode args)
        {
            // Shows the grid as busy until the first successful update clears the flag in
            // DoOnListUpdatedSuccesfully.
            ListPresenter.IsBusy = true;

            View.Title = args.Caption;
            View.Text = args.Caption;

            m_NavigationParameter = args.Parameters;

            // The lambda tells the manager how to fetch from the list source. It passes the query
            // and the polling flag through to GetDeclarationList.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                (listSource, query, isPollingQuery) => listSource.GetDeclarationList(query, isPollingQuery),
                new DeclarationListProviderArgs());
        }

        /// <summary>
        /// The third argument passed is 10, 20, 30, 40, 60 and 70 in turn, and the manual clearance
        /// item is added with a null image.
        /// </summary>
        private void AddContextMenuItemsToList()
        {
            ListPresenter.AddContextMenuItem(Properties.Resources.NewContextMenuCaption,
                Properties.Resources.declarationAddImage, 10, NewDeclarationCommand);

            ListPresenter.AddContextMenuItem(Properties.Resources.OpenContextMenuCaption,
                Properties.Resources.declarationOpenImage, 20, OpenDeclarationCommand);

            ListPresenter.AddContextMenuItem(Properties.Resources.DeleteContextMenuCaption,
                Properties.Resources.declarationDeleteImage, 30, DeleteDeclarationCommand);

            ListPresenter.AddContextMenuItem(Properties.Resources.CopyDeclarationContextMenuCaption,
                Properties.Resources.declarationCopyImage, 40, CopyDeclarationCommand);

            ListPresenter.AddContextMenuItem(Properties.Resources.DeclarationMainPagePresenterReportsButtonCaption,
                Properties.Resources.declarationPrintImage, 60, ReportsCommand);

            ListPresenter.AddContextMenuItem(Properties.Resources.SetManualClearanceMenuCaption,
                null, 70, ManualClearanceCommand);
        }

        /// <summary>
        /// Creates the commands.
        /// </summary>
        private void CreateCommands()
        {
            // One handler object receives the shared services and this presenter's persistence
            // controller, and every command except Retry delegates to a method on it.
            m_Handlers = new DeclarationCommandHandlers(Container, EventAggregator, RegionManager,
                PersistenceController, MessageBoxService, DelegateCommandFactory, m_AuthorisationService, 
                m_EventPublicationService, m_ServiceClientFactory);

            // Each command accepts an object parameter and forwards it unchanged to the wrapped
            // handler method.
            DoubleClickCommand =
                DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.DoubleClickCommandHandler);

            NewDeclarationCommand =
                DelegateCommandFactory.CreateDelegateCommand<object>(
                    m_Handlers.NewDeclarationCommandHandler);

            OpenDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(
                m_Handlers.OpenDeclarationCommandHandler);

            DeleteDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(
                m_Handlers.DeleteDeclarationCommandHandler);

            CopyDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(
                m_Handlers.CopyDeclarationCommandHandler);

            CopyToTemplateCommand =
                DelegateCommandFactory.CreateDelegateCommand<object>(
                    m_Handlers.CopyToTemplateCommandHandler);

            ReportsCommand =
                DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.ReportsCommandHandler);

            ManualClearanceCommand =
                DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.ManualClearanceCommandHandler);

            // Retry is handled here rather than by the shared handlers, because it needs the live
            // list manager.
            RetryCommand = DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// Asks the manager to fetch again. If that succeeds, DoOnListUpdatedSuccesfully swaps the
        /// error view back out for the grid.
        /// </summary>
        private void RetryCommandHandler(object args)
        {
            // Retry populating the grid
            m_LiveListListManager.Refresh();
        }

        /// <summary>
        /// While already in error, further failures are ignored, so repeated failed polls do not
        /// stack error views.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError)
            {
                return;
            }

            // Set before the asynchronous UI call, so a failure that arrives before DisplayError
            // runs is still dropped.
            m_InError = true;

            ((ISynchronizeInvoke)View).SafeInvokeAsync(
                x => DisplayError(ex));
        }

        /// <summary>
        /// Resolves a new error view from the container on each failure. It fills the view from the
        /// exception's message and resources, wires its button to RetryCommand, and puts it in pane
        /// 1 in place of the grid.
        /// </summary>
        private void DisplayError(Exception error)
        {
            //Setup error display with some error info
            var view = Container.Resolve<IErrorView>();

            view.ActivityName = Properties.Resources.FailureActivityName;
            view.ErrorCode = "04885";
            view.ButtonText = Properties.Resources.RetryButtonCaption;
            view.ErrorMessage = error.Message;
            view.RetryCommand = RetryCommand;

            View.SetView1(view);
        }

        /// <summary>
        /// Update notifications are marshalled onto the view's thread before any pane or busy state
        /// is changed.
        /// </summary>
        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// When recovering from an error, the grid is put back in pane 1 before the flag is
        /// cleared. The busy flag set in Initialise is then cleared after the first success.
        /// </summary>
        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            if (m_InError)
            {
                View.SetView1(ListPresenter.View);
                m_InError = false;
            }

            if (ListPresenter.IsBusy)
            {
                ListPresenter.IsBusy = false;
            }
        }

        /// <summary>
        /// The child presenters are closed first, and the summary saves its height there. The
        /// manager is unsubscribed before it is disposed, so no update reaches a closed presenter.
        /// Both references are set to null, so a second call skips the disposal.
        /// </summary>
        public void HostClosed()
        {
            SummaryPresenter.HostClosed();
            ListPresenter.HostClosed();

            if (m_LiveListListManager != null)
            {
                m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
                m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
                m_LiveListListManager.Dispose();
                m_LiveListListManager = null;
            }

            if (PersistenceController != null)
            {
                // Disposed last; the command handlers still reference this controller, so commands
                // should not run after the host closes.
                PersistenceController.Dispose();
                PersistenceController = null;
            }
        }
    }
}
