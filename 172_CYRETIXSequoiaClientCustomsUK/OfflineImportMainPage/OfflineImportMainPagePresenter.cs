/*
 * Drives the OLI declarations page. A split view shows a grid of offline import declarations
 * alongside a summary panel, and both are bound to a live list binding source. Initialise starts
 * the binding with the navigation folder's parameters as the query. Update results come back
 * through events that either restore the grid or swap in an error view with a retry command.
 * Commands for open, double-click, new and delete load the chosen declaration from the declaration
 * service and then publish an event or call the delete controller. HostClosed detaches from the
 * list manager and disposes it and the persistence controller.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Events;
using CYRETIX.Sequoia.Client.Customs.UK.FilterProvider;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Tariff.Client;

namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage
{
    public class OfflineImportMainPagePresenter : IOfflineImportMainPagePresenter, INotifyWindowClosed
    {
        /// <summary>
        /// One static logger for the class, keyed to the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// True while the error view replaces the grid. It stops repeated failures from stacking
        /// error views and tells a later success to put the grid back.
        /// </summary>
        private bool m_InError;
        private ILiveListBindingSourceManager<IOfflineImportListItem, OfflineImportListViewObject> m_LiveListListManager;
        private string m_NavigationParameter;

        #region Properties

        public ISplitViewControl<IOfflineImportMainPagePresenter> View { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }

        protected IGridPresenter<OfflineImportListViewObject> ListPresenter { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IOfflineImportSummaryPresenter SummaryPresenter { get; private set; }

        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        protected IDeclarationServiceClient DeclarationServiceClient { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public ICommand DoubleClickCommand { get; private set; }

        public ICommand OpenDeclarationCommand { get; private set; }

        public ICommand DeleteDeclarationCommand { get; private set; }

        public ICommand NewDeclarationCommand { get; private set; }

        #endregion

        public OfflineImportMainPagePresenter(IUnityContainer container, ISplitViewControl<IOfflineImportMainPagePresenter> mainView, IGridPresenter<OfflineImportListViewObject> gridPresenter, IMessageBoxService messageBoxService, IRegionManager regionManager, IEventAggregator eventAggregator, IPersistenceControllerService persistenceControllerService, IBindingSourceManagerFactory bindingSourceManagerFactory, IListSummaryHostView summaryHostView, IOfflineImportSummaryPresenter summaryPresenter, IDomainEntitiesProvider domainEntitiesProvider, IDeclarationServiceClient declarationServiceClient)
        {
            UnityContainer = container;
            ListPresenter = gridPresenter;
            MessageBoxService = messageBoxService;
            RegionManager = regionManager;
            EventAggregator = eventAggregator;
            SummaryPresenter = summaryPresenter;
            DomainEntitiesProvider = domainEntitiesProvider;
            DeclarationServiceClient = declarationServiceClient;
            // Each presenter creates its own persistence controller and disposes of it in
            // HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            View = mainView;
            View.Presenter = this;
            View.ParentModule = "module://ukCustoms";
            View.Title = "OLI Declarations";
            View.Text = "OLI Declaration";
            // Commands must exist before they are handed to the grid and its context menu in the
            // lines below. Otherwise those would receive null commands.
            CreateCommands();
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            ListPresenter.BuildGrid("grid://offlineImportDeclarationsList");
            AddContextMenuItemsToList();
            summaryHostView.HostControl(SummaryPresenter.View as Control);
            View.SetView1(ListPresenter.View);
            View.SetView2(summaryHostView);
            // The grid and the summary panel share one binding source, so both show the same list.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IOfflineImportListItem, OfflineImportListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;
        }

        /// <summary>
        /// Only the first failure in a run is shown and logged. m_InError is set here, before the
        /// asynchronous display, so failures that arrive before the error view appears are ignored
        /// too.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError)
                return;
            m_InError = true;
            ((ISynchronizeInvoke)View).SafeInvokeAsync(x => DisplayError(ex));
            LogError(ex);
        }

        /// <summary>
        /// Passes the success handling to the view through its ISynchronizeInvoke, as the failure
        /// path does.
        /// </summary>
        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// After an error, a success puts the grid back in place of the error view and clears the
        /// flag. It always clears the busy indicator that Initialise set.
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

        private void CreateCommands()
        {
            // SafeResolve is checked for null. If no factory is registered, every command stays
            // null.
            var factory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (factory == null)
                return;
            // The double-click and open commands share an action address and a handler path.
            DoubleClickCommand = factory.CreateDelegateCommand<IEnumerable<OfflineImportListViewObject>>(DoubleClickCommandHandler, "action://declaration/uk/openDeclaration");
            NewDeclarationCommand = factory.CreateDelegateCommand<object>(NewDeclarationCommandHandler, "action://declaration/uk/create/oli");
            OpenDeclarationCommand = factory.CreateDelegateCommand<List<object>>(OpenDeclarationCommandHandler, "action://declaration/uk/openDeclaration");
            DeleteDeclarationCommand = factory.CreateDelegateCommand<List<object>>(DeleteDeclarationCommandHandler, "action://declaration/uk/delete");
            // Retry has no action address, unlike the other commands.
            RetryCommand = factory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void DoubleClickCommandHandler(IEnumerable<OfflineImportListViewObject> args)
        {
            OpenOfflineImportDeclarationFromCurrentRecord(args);
        }

        private void NewDeclarationCommandHandler(object args)
        {
            // Passes args on only if they are an IEnumerable<object>. Otherwise the event is
            // published with null.
            EventAggregator.GetEvent<NewDeclarationEvent>().Publish(args as IEnumerable<object>);
        }

        private void OpenDeclarationCommandHandler(IEnumerable<object> args)
        {
            OpenOfflineImportDeclarationFromCurrentRecord(args);
        }

        /// <summary>
        /// Acts on the first selected list row only, and reloads the full declaration before
        /// deleting it. If the reload returns null, a warning is logged and nothing is deleted.
        /// </summary>
        private void DeleteDeclarationCommandHandler(IEnumerable<object> args)
        {
            OfflineImportListViewObject selectedRecord = args.OfType<OfflineImportListViewObject>().FirstOrDefault();
            if (selectedRecord == null)
                return;
            var offlineImportDeclaration = DeclarationServiceClient.GetOfflineImportDeclaration(selectedRecord.DeclarationID, DomainEntitiesProvider);
            if (offlineImportDeclaration == null)
            {
                Logger.Warn(x => x.Message("Failed to retrieve Offline Import Declaration with ID [{0}]", selectedRecord.DeclarationID));
                return;
            }
            // The delete controller is resolved from the container on each delete.
            UnityContainer.Resolve<IDeleteDeclarationController>().DeleteDeclaration(offlineImportDeclaration);
        }

        /// <summary>
        /// Shared by double-click and Open. Rows that are not OfflineImportListViewObject are
        /// skipped, an empty selection does nothing, and the full declaration is fetched by
        /// DeclarationID before OpenDeclarationEvent is published with it.
        /// </summary>
        private void OpenOfflineImportDeclarationFromCurrentRecord(IEnumerable<object> args)
        {
            OfflineImportListViewObject selectedRecord = args.OfType<OfflineImportListViewObject>().FirstOrDefault();
            if (selectedRecord == null)
                return;
            var declaration = DeclarationServiceClient.GetOfflineImportDeclaration(selectedRecord.DeclarationID, DomainEntitiesProvider);
            if (declaration == null)
            {
                Logger.Warn(x => x.Message("Failed to retrieve Offline Import Declaration with ID [{0}]", selectedRecord.DeclarationID));
                return;
            }
            EventAggregator.GetEvent<OpenDeclarationEvent>().Publish(declaration);
        }

        private void RetryCommandHandler(object args)
        {
            // Asks the list manager to refetch. A success then restores the grid through
            // DoOnListUpdatedSuccesfully.
            m_LiveListListManager.Refresh();
        }

        private void AddContextMenuItemsToList()
        {
            // Menu items get rising values 10, 20 and 30 in the order New, Open, Delete.
            ListPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 10, NewDeclarationCommand);
            ListPresenter.AddContextMenuItem(Resources.OpenContextMenuCaption, Resources.declarationOpenImage, 20, OpenDeclarationCommand);
            ListPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 30, DeleteDeclarationCommand);
        }

        /// <summary>
        /// Must run after construction to start loading. The folder caption replaces the default
        /// titles, and the grid shows busy until the first successful update.
        /// </summary>
        public void Initialise(INavigationFolderNode navigationFolderNode)
        {
            View.Title = navigationFolderNode.Caption;
            View.Text = navigationFolderNode.Caption;
            ListPresenter.IsBusy = true;
            m_NavigationParameter = navigationFolderNode.Parameters;
            // The folder's Parameters string is used as the query text. The lambda tells the
            // manager which list source method to call for both normal and polling queries.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                (listSource, query, isPollingQuery) => listSource.GetOfflineImportList(query, isPollingQuery), new OfflineImportEntryListProviderArgs());
        }

        /// <summary>
        /// Builds a fresh error view for each error. Its retry button is wired to RetryCommand, and
        /// it takes the grid's place in the split view.
        /// </summary>
        private void DisplayError(Exception error)
        {
            m_InError = true;
            var errorView = UnityContainer.Resolve<IErrorView>();
            errorView.ActivityName = Resources.FailedFetchingOfflineEntriesActivityName;
            // A fixed error code that is shown on every list fetch failure.
            errorView.ErrorCode = "04885";
            errorView.ButtonText = Resources.RetryButtonCaption;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            View.SetView1(errorView);
        }

        private void LogError(Exception error)
        {
            Logger.DebugFormat("Error: {0}", error);
        }

        /// <summary>
        /// Clears the summary's data source first, then closes the child presenters. It
        /// unsubscribes before disposing the list manager and nulls both fields, so a second call
        /// skips the disposals.
        /// </summary>
        public void HostClosed()
        {
            SummaryPresenter.DataSource = null;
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
                PersistenceController.Dispose();
                PersistenceController = null;
            }
        }
    }
}
