/*
 * Runs the OLE declaration list page, a split view with a grid of offline entries on top and a
 * summary below, both bound to one binding source fed by a live list manager. The constructor
 * builds the commands, grid and context menu and wires the manager's events, and Initialise must
 * follow to start binding with the navigation node's query. A failed update swaps the grid for an
 * error view with a retry command, and the next successful update restores it. Open, double-click
 * and delete load the full Declaration through a persistence controller that HostClosed disposes
 * with the manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Customs.UK.FilterProvider;
using CYRETIX.Sequoia.Client.Customs.UK.OleEditor;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;

namespace CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage
{
    public class OfflineEntryMainPagePresenter : IOfflineEntryMainPagePresenter, INotifyWindowClosed
    {
        /// <summary>
        /// One logger for all instances, named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// True while the error view is meant to replace the grid. The first failed update sets it,
        /// and the next successful update clears it so that a later failure is shown again.
        /// </summary>
        private bool m_InError;
        /// <summary>
        /// Owns the binding source that the grid and summary both use. It is null after HostClosed.
        /// </summary>
        private ILiveListBindingSourceManager<IOfflineEntryListItem, OfflineEntryListViewObject> m_LiveListListManager;
        /// <summary>
        /// Parameters string from the navigation node, kept by Initialise and turned into the
        /// SequoiaQuery.
        /// </summary>
        private string m_NavigationParameter;

        public OfflineEntryMainPagePresenter(
            IUnityContainer container,
            ISplitViewControl<IOfflineEntryMainPagePresenter> mainView,
            IGridPresenter<OfflineEntryListViewObject> gridPresenter,
            IOfflineEntrySummaryPresenter summaryPresenter,
            IMessageBoxService messageBoxService, 
            IRegionManager regionManager,
            IEventAggregator eventAggregator, 
            IPersistenceControllerService persistenceControllerService,
            IBindingSourceManagerFactory bindingSourceManagerFactory)
        {
            UnityContainer = container;
            ListPresenter = gridPresenter;
            MessageBoxService = messageBoxService;
            SummaryPresenter = summaryPresenter;
            RegionManager = regionManager;
            EventAggregator = eventAggregator;
            // This presenter gets its own persistence controller, which it uses for fetches, hands
            // to the delete controller and disposes in HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            View = mainView;
            View.Presenter = this;
            View.ParentModule = "module://ukCustoms";
            View.Title = "OLE Declarations";
            View.Text = "OLE Declaration";
            // Commands must exist before the grid and context menu take them. If no
            // IDelegateCommandFactory resolves, they stay null and the grid and menu items receive
            // null.
            CreateCommands();
            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            ListPresenter.BuildGrid("grid://offlineDeclarationsList");
            AddContextMenuItemsToList();
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);
            m_LiveListListManager =
                bindingSourceManagerFactory.GetNewManager<IOfflineEntryListItem, OfflineEntryListViewObject>(View);
            // Both handlers are detached again in HostClosed before the manager is disposed.
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            // Grid and summary get the same binding source, so they show the same data and current
            // item.
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;
        }

        /// <summary>
        /// The flag is set before the error display is queued, so further failures that arrive
        /// before a success are neither shown nor logged.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            // only show the first listupdatefailed
            if (m_InError)
            {
                return;
            }
            m_InError = true;
            ((ISynchronizeInvoke)View).SafeInvokeAsync(x => DisplayError(ex));
            LogError(ex);
        }

        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Runs on the view's thread. If an error view was showing, it puts the grid back in the
        /// first pane and clears the flag, then turns off the busy indicator that Initialise
        /// switched on.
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
        /// Builds the five commands from a container-resolved factory. Four get an action
        /// identifier, with double-click and Open sharing the same one, and Retry gets none.
        /// </summary>
        private void CreateCommands()
        {
            var delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (delegateCommandFactory == null)
            {
                return;
            }
            DoubleClickCommand =
                    delegateCommandFactory.
                        CreateDelegateCommand<IEnumerable<OfflineEntryListViewObject>>(DoubleClickCommandHandler,
                            "action://declaration/uk/openDeclaration");
            NewDeclarationCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(NewDeclarationCommandHandler, "action://declaration/uk/create/ole");
            OpenDeclarationCommand =
                delegateCommandFactory.
                    CreateDelegateCommand<List<object>>(OpenDeclarationCommandHandler,
                        "action://declaration/uk/openDeclaration");
            DeleteDeclarationCommand =
                delegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteDeclarationCommandHandler,
                    "action://declaration/uk/delete");
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// Only the first selected row is opened, and an empty selection does nothing.
        /// </summary>
        private void DoubleClickCommandHandler(IEnumerable<OfflineEntryListViewObject> listOfflineEntries)
        {
            var listOfflineEntry = listOfflineEntries.FirstOrDefault();
            if (listOfflineEntry == null)
            {
                return;
            }
            var declarationToOpen = GetDeclarationFromListItem(listOfflineEntry);
            OpenDeclaration(declarationToOpen);
        }

        /// <summary>
        /// Fetches a one-key list built from the row's DeclarationID and takes element 0 as the
        /// full Declaration.
        /// </summary>
        private Declaration GetDeclarationFromListItem(OfflineEntryListViewObject listOfflineEntry)
        {
            return
                PersistenceController.FetchEntities<Declaration>(new PrimaryKeyList(new[]
                {
                    new PrimaryKey(typeof (Declaration), listOfflineEntry.DeclarationID)
                })
                )[0];
        }

        private void NewDeclarationCommandHandler(object obj)
        {
            // The command argument is republished as IEnumerable<object>, and an argument of any
            // other type is published as null.
            EventAggregator.GetEvent<NewDeclarationEvent>().Publish(obj as IEnumerable<object>);
        }

        /// <summary>
        /// Takes the first item that is an OfflineEntryListViewObject, skips items of other types,
        /// and does nothing when none is found.
        /// </summary>
        private void OpenDeclarationCommandHandler(List<object> listOfflineEntries)
        {
            var listOfflineEntry = listOfflineEntries.OfType<OfflineEntryListViewObject>().FirstOrDefault();
            if (listOfflineEntry == null)
            {
                return;
            }
            var declarationToOpen = GetDeclarationFromListItem(listOfflineEntry);
            OpenDeclaration(declarationToOpen);
        }

        private void OpenDeclaration(Declaration declarationToOpen)
        {
            //create the window
            var viewName = string.Concat("view://oleDeclarationEditor/",
                                         declarationToOpen.DeclarationID);
            var childForms = RegionManager.Regions["region://childForms"];
            object view = childForms.GetView(viewName);
            if (view != null)
            {
                childForms.Activate(view);
                return;
            }
            // A new editor presenter is resolved for each new window, and nothing opens if
            // resolution gives null.
            var presenter = UnityContainer.SafeResolve<IOleDeclarationPresenter>();
            if (presenter == null)
            {
                return;
            }
            // The view is added to the region only when the presenter reports that the declaration
            // opened.
            if (presenter.OpenDeclaration(declarationToOpen))
            {
                childForms.Add(presenter.View, viewName);
            }
        }

        /// <summary>
        /// Deletes the first selected declaration. It is fetched before the controller is resolved,
        /// so the fetch happens even when no controller is available.
        /// </summary>
        private void DeleteDeclarationCommandHandler(List<object> listOfflineEntries)
        {
            var listOfflineEntry = listOfflineEntries.OfType<OfflineEntryListViewObject>().FirstOrDefault();
            if (listOfflineEntry == null)
            {
                return;
            }
            var declarationToDelete = GetDeclarationFromListItem(listOfflineEntry);
            var deleteDeclarationController = UnityContainer.SafeResolve<IDeleteDeclarationController>();
            if (deleteDeclarationController == null)
            {
                return;
            }
            // The controller is given the same persistence controller that fetched the
            // declaration.
            deleteDeclarationController.PersistenceController = PersistenceController;
            deleteDeclarationController.DeleteDeclaration(declarationToDelete);
        }

        private void RetryCommandHandler(object args)
        {
            // Re-runs the list query. A successful update then puts the grid back through
            // DoOnListUpdatedSuccesfully.
            m_LiveListListManager.Refresh();
        }

        /// <summary>
        /// Each item takes a command built in CreateCommands, so this must run after it.
        /// </summary>
        private void AddContextMenuItemsToList()
        {
            ListPresenter.AddContextMenuItem(Resources.NewContextMenuCaption,
                                                                Resources.declarationAddImage, 10f, NewDeclarationCommand);
            ListPresenter.AddContextMenuItem(Resources.OpenContextMenuCaption,
                                                                Resources.declarationOpenImage, 20f,
                                                                OpenDeclarationCommand);
            ListPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption,
                                                                Resources.declarationDeleteImage, 30f,
                                                                DeleteDeclarationCommand);
        }

        public ISplitViewControl<IOfflineEntryMainPagePresenter> View { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }
        protected IGridPresenter<OfflineEntryListViewObject> ListPresenter { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IOfflineEntrySummaryPresenter SummaryPresenter { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }
        public ICommand OpenDeclarationCommand { get; private set; }
        public ICommand DeleteDeclarationCommand { get; private set; }
        public ICommand NewDeclarationCommand { get; private set; }

        /// <summary>
        /// The node's caption replaces the default titles set in the constructor, and the grid
        /// stays busy until the first successful update. The lambda tells the manager how to fetch
        /// and passes through whether the call is a polling query.
        /// </summary>
        public void Initialise(INavigationFolderNode navigationFolderNode)
        {
            View.Title = navigationFolderNode.Caption;
            View.Text = navigationFolderNode.Caption;
            //show progress bar on grid
            ListPresenter.IsBusy = true;
            m_NavigationParameter = navigationFolderNode.Parameters;
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                                              (listSource, query, isPollingQuery) =>
                                              listSource.GetOfflineEntryList(query,
                                                                                      isPollingQuery),
                                              new OfflineEntryListProviderArgs());
        }

        /// <summary>
        /// Replaces the grid pane with an error view whose button runs RetryCommand and which shows
        /// the exception message with a fixed error code.
        /// </summary>
        private void DisplayError(Exception error)
        {
            m_InError = true;
            // A new error view is resolved for each error displayed, with no null check.
            var errorView = UnityContainer.Resolve<IErrorView>();
            errorView.ActivityName = Resources.FailedFetchingOfflineEntriesActivityName;
            errorView.ErrorCode = "04885";
            errorView.ButtonText = Resources.RetryButtonCaption;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            View.SetView1(errorView);
        }

        private void LogError(Exception error)
        {
            // Logged at debug level with the whole exception formatted into the message.
            Logger.DebugFormat("Error: {0}", error);
        }

        #region INotifyWindowClosed Members

        /// <summary>
        /// The summary is unbound first and then saves its height, and the grid is closed. The
        /// manager and the persistence controller are unsubscribed, disposed and nulled, so a
        /// repeated call skips them.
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

        #endregion
    }
}
