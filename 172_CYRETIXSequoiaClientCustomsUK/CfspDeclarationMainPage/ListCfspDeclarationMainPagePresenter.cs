/*
 * Presents a split view whose first pane is a grid of CFSP declaration list items and whose second
 * is a declaration summary, both bound to one BindingSource fed by a live list manager. The
 * constructor wires the panes, the commands and the context menu. Initialise must follow to set
 * the caption and start binding with the navigation node's query. Update events from the manager
 * are moved onto the view's thread, where a failure swaps the grid pane for an error view with
 * Retry and the next success swaps it back. HostClosed unhooks and disposes the manager and the
 * persistence controller.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.CfspDeclarationMainPage
{
    using System;
    using System.Linq.Expressions;

    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
    using CYRETIX.Sequoia.Client.Customs.UK.FilterProvider;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Data.Contracts;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Regions;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using System.ComponentModel;

    /// <summary>
    /// Implements INotifyWindowClosed so the host can call HostClosed to release the list manager;
    /// every command except Retry is carried out by DeclarationCommandHandlers rather than here.
    /// </summary>
    class ListCfspDeclarationMainPagePresenter : ICfspDeclarationMainPagePresenter, INotifyWindowClosed
    {
        private readonly IAuthorisationService m_AuthorisationService;
        /// <summary>
        /// True from the first update failure until a later success is handled; it stops repeated
        /// failures from stacking error views and tells the success path to restore the grid pane.
        /// </summary>
        private bool m_InError;
        /// <summary>
        /// Parameters string of the navigation node passed to Initialise, used as the SequoiaQuery
        /// text.
        /// </summary>
        private string m_NavigationParameter;
        /// <summary>
        /// Owns the BindingSource shared by the grid and the summary; null once HostClosed has run.
        /// </summary>
        private ILiveListBindingSourceManager<ICfspDeclarationListItem, CfspDeclarationListViewObject> m_LiveListListManager;
        /// <summary>
        /// Built in CreateCommands; eight of the nine commands wrap its methods, and Initialise
        /// sets its IsFsdDeclaration flag afterwards.
        /// </summary>
        private DeclarationCommandHandlers m_Handlers;
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        public ISplitViewControl<ICfspDeclarationMainPagePresenter> View { get; private set; }

        public IGridPresenter<CfspDeclarationListViewObject> ListPresenter { get; private set; }

        public IDeclarationSummaryPresenter SummaryPresenter { get; private set; }

        public ICommand DoubleClickCommand { get; private set; }
        
        public ICommand OpenDeclarationCommand { get; private set; }
        
        public ICommand DeleteDeclarationCommand { get; private set; }

        public ICommand NewDeclarationCommand { get; private set; }

        public ICommand CopyDeclarationCommand { get; private set; }

        public ICommand CopyToTemplateCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public ICommand ReportsCommand { get; private set; }

        public ICommand ManualClearanceCommand { get; private set; }

        protected IUnityContainer Container { get; set; }
        
        protected ILoggerFacade Logger { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IRegion ChildFormsRegion { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }

        public ListCfspDeclarationMainPagePresenter(ISplitViewControl<ICfspDeclarationMainPagePresenter> view, IDeclarationSummaryPresenter summaryPresenter, 
            IGridPresenter<CfspDeclarationListViewObject> listPresenter,
            IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator, IUnityContainer container, ILoggerFacade loggerFacade,
            IMessageBoxService messageBoxService, IRegionManager regionManager, IDelegateCommandFactory delegateCommandFactory, IBindingSourceManagerFactory bindingSourceManagerFactory,
            IAuthorisationService authorisationService, IEventPublicationService eventPublicationService, IServiceClientFactory serviceClientFactory)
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
            // Created once per presenter, handed to the command handlers, and disposed in
            // HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            // Must run before the double-click command is handed to the grid and before the
            // context menu is built, or both would receive null commands.
            CreateCommands();
      
            View = view;
            View.Presenter = this;
            View.ParentModule = "module://ukCustoms";
            // Initial captions; Initialise replaces both with the navigation node's caption.
            View.Title = Resources.ModuleName;
            View.Text = Resources.ModuleName;
            
            ListPresenter = listPresenter;
            ListPresenter.DoubleClickCommand = DoubleClickCommand;

            SummaryPresenter = summaryPresenter;

            // Pane one starts as the grid; DisplayError and DoOnListUpdatedSuccesfully swap it to
            // and from an error view.
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);

            ListPresenter.BuildGrid("grid://ukCfspDeclarationsGrid");

            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<ICfspDeclarationListItem, CfspDeclarationListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;

            // Both presenters read the same BindingSource, so they share its contents and current
            // position.
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            AddContextMenuItemsToList();
        }

        /// <summary>
        /// Marks the grid busy until the first successful update clears it, then starts binding;
        /// the delegate forwards the query and polling flag unchanged to GetCfspDeclarationList.
        /// </summary>
        public void Initialise(INavigationFolderNode args)
        {
            ListPresenter.IsBusy = true;
			View.Title = args.Caption;
			View.Text = args.Caption;
            // True only when the node's Id equals this fixed Guid; any other node sets it false.
            m_Handlers.IsFsdDeclaration = (args.Id == new Guid("d81f4a55-dd40-4487-87b5-12168dff8683"));
            m_NavigationParameter = args.Parameters;
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                                               (listSource, query, isPollingQuery) => listSource.GetCfspDeclarationList(query, isPollingQuery), new DeclarationListProviderArgs());
        }

        /// <summary>
        /// Adds six items with rising float weights from 10 to 70; the manual clearance entry is
        /// given no image.
        /// </summary>
        private void AddContextMenuItemsToList()
        {
            ListPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 10f, NewDeclarationCommand);
            ListPresenter.AddContextMenuItem(Resources.OpenContextMenuCaption, Resources.declarationOpenImage, 20f, OpenDeclarationCommand);
            ListPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 30f, DeleteDeclarationCommand);
            ListPresenter.AddContextMenuItem(Resources.CopyDeclarationContextMenuCaption, Resources.declarationCopyImage, 40f, CopyDeclarationCommand);
            ListPresenter.AddContextMenuItem(Resources.DeclarationMainPagePresenterReportsButtonCaption, Resources.declarationPrintImage, 60f, ReportsCommand);
            ListPresenter.AddContextMenuItem(Resources.SetManualClearanceMenuCaption, null, 70f, ManualClearanceCommand);
        }

        /// <summary>
        /// Creates the handler object first, since every command but Retry wraps one of its
        /// methods.
        /// </summary>
        private void CreateCommands()
        {
            m_Handlers = new DeclarationCommandHandlers(Container, EventAggregator, RegionManager, PersistenceController,
                                                        MessageBoxService, DelegateCommandFactory, m_AuthorisationService, m_EventPublicationService, m_ServiceClientFactory);

            DoubleClickCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.DoubleClickCommandHandler);
            NewDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.NewDeclarationCommandHandler);
            OpenDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.OpenDeclarationCommandHandler);
            DeleteDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.DeleteDeclarationCommandHandler);
            CopyDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.CopyDeclarationCommandHandler);
            CopyToTemplateCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.CopyToTemplateCommandHandler);
            ReportsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.ReportsCommandHandler);
            ManualClearanceCommand = DelegateCommandFactory.CreateDelegateCommand<object>(m_Handlers.ManualClearanceCommandHandler);
            RetryCommand = DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// Asks the manager to reload; the error view stays until a successful update arrives and
        /// DoOnListUpdatedSuccesfully restores the grid.
        /// </summary>
        private void RetryCommandHandler(object args)
        {
            m_LiveListListManager.Refresh();
        }
        
        /// <summary>
        /// Only the first failure since the last handled success queues DisplayError on the view's
        /// thread. For example, three failures in a row show one error view and ignore the other
        /// two.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError)
            {
                return;
            }

            m_InError = true;

            ((ISynchronizeInvoke)View).SafeInvokeAsync(x => DisplayError(ex));
        }
        
        /// <summary>
        /// Resolves a fresh error view each time and puts it in pane one, with its retry button
        /// wired to RetryCommand; the grid view stays held by ListPresenter so it can be put back.
        /// </summary>
        private void DisplayError(Exception error)
        {
            var view = Container.Resolve<IErrorView>();
            view.ActivityName = Resources.FailureActivityName;
            view.ErrorCode = "04885";
            view.ButtonText = Resources.RetryButtonCaption;
            view.ErrorMessage = error.Message;
            view.RetryCommand = RetryCommand;
            View.SetView1(view);
        }
        
        /// <summary>
        /// Defers the work to the view's thread, where the panes and the busy state are changed.
        /// </summary>
        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2) 
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Restores the grid pane and clears the flag only after a failure. It also clears the busy
        /// state that Initialise set, on the first success.
        /// </summary>
        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            if (m_InError == true)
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
        /// Closes both child presenters, then unhooks the manager's events before disposing it so
        /// no late update reaches this presenter. The fields are set to null, so a second call
        /// skips the disposal steps.
        /// </summary>
        public void HostClosed()
        {
            SummaryPresenter.HostClosed();
            ListPresenter.HostClosed();
            if(m_LiveListListManager != null)
            {
                m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
                m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
                
                m_LiveListListManager.Dispose();
                m_LiveListListManager = null;
            }

            if(PersistenceController != null)
            {
                PersistenceController.Dispose();
                PersistenceController = null;
            }
        }
    }
}
