/*
 * Drives a split page with a movement grid on one side and a summary on the other, both bound to
 * one live list source. The constructor creates the commands, hands them to the grid, places both
 * views and creates the list manager. Initialise must follow: it picks the grid layout from the
 * navigation node, subscribes to update events and starts binding a query built from the node's
 * parameters. A failed update replaces the grid with an error view whose retry refreshes the list,
 * and the next successful update puts the grid back. Commands fetch the full movement entity by ID
 * and then open it, delete it or show a creation dialog. HostClosed unsubscribes and releases the
 * manager and persistence controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Controllers;
using CYRETIX.Sequoia.Client.Ncts.Events;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Ncts.TransitMovementCreation;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Common.Winforms;

using FensaFen.Persistence;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage
{
  public class NctsMovementMainPagePresenter : INctsMovementMainPagePresenter, INotifyWindowClosed
  {
    private readonly IErrorView m_ErrorView;
    /// <summary>
    /// True while the error view is shown in place of the grid. The failure handler and
    /// DisplayError set it; the success handler clears it.
    /// </summary>
    private bool m_InError;
    private string m_NavigationParameter;
    private ILiveListBindingSourceManager<INctsListItem, NctsListViewObject> m_LiveListListManager;
    private readonly ILiveListBindingSourceManagerBehaviour<INctsListItem, NctsListViewObject> m_LiveListBindingManagerBehaviour;

    public ISplitViewControl<INctsMovementMainPagePresenter> View { get; set; }
    public IGridPresenter<NctsListViewObject> ListPresenter { get; set; }
    public INctsMovementMainSummaryPresenter SummaryPresenter { get; set; }
    public ICommand RetryCommand { get; private set; }
    public ICommand DoubleClickCommand { get; private set; }
    public ICommand OpenCommand { get; set; }
    public ICommand NewMovementCommand { get; private set; }
    public ICommand DeleteMovementCommand { get; private set; }

    protected IPersistenceController PersistenceController { get; private set; }
    protected IUnityContainer UnityContainer { get; private set; }
    protected IRegionManager RegionManager { get; private set; }
    protected IMessageBoxService MessageBoxService { get; private set; }
    protected IEventAggregator EventAggregator { get; private set; }

    public NctsMovementMainPagePresenter(IPersistenceControllerService persistenceControllerService, IErrorView errorView,
      INctsMovementMainSummaryPresenter summaryPresenter, IUnityContainer unityContainer,
      IRegionManager regionManager, IMessageBoxService messageBoxService, ISplitViewControl<INctsMovementMainPagePresenter> view,
      IGridPresenter<NctsListViewObject> listPresenter, IEventAggregator eventAggregator, IBindingSourceManagerFactory bindingSourceManagerFactory)
    {
      m_ErrorView = errorView;
      PersistenceController = persistenceControllerService.CreatePersistenceController();
      SummaryPresenter = summaryPresenter;
      UnityContainer = unityContainer;
      RegionManager = regionManager;
      MessageBoxService = messageBoxService;

      // Commands must exist before SetupListPresenter runs, because that method hands these
      // command references to the grid. In the reverse order, the grid would receive nulls.
      CreateCommands();

      // View
      View = view;
      EventAggregator = eventAggregator;
      View.Presenter = this;
      ((INavigable)View).ParentModule = "module://ncts";
      
      ListPresenter = listPresenter;
      SetupListPresenter();

      View.Title = Resources.NctsMovementsListPageTitle;
      View.Text = Resources.NctsMovementListPageText;
      View.SetView1(ListPresenter.View);
      View.SetView2(SummaryPresenter.View);

      // The manager is created for this view, and the behaviour resolved from the container is
      // attached to it. HostClosed later tears down both of them.
      m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<INctsListItem, NctsListViewObject>(View);
      m_LiveListBindingManagerBehaviour = UnityContainer.Resolve<ILiveListBindingSourceManagerBehaviour<INctsListItem, NctsListViewObject>>();
      m_LiveListListManager.AddBehaviour(m_LiveListBindingManagerBehaviour);
    }

    /// <summary>
    /// Returns early while already in error, so a run of failed updates queues the error display
    /// only once. DisplayError is queued onto the view's thread through its ISynchronizeInvoke.
    /// </summary>
    private void OnListListUpdateFailed(object sender, Exception ex)
    {
      if (m_InError)
        return;
      m_InError = true;
      ((ISynchronizeInvoke)View).SafeInvokeAsync(x => DisplayError(ex));
    }

    private void OnListListUpdatedSuccesfully(object sender, EventArgs args)
    {
      ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
    }

    /// <summary>
    /// Runs on the view's thread. After an error, it swaps the grid back into the first pane and
    /// clears the flag. It also ends the busy state that Initialise set.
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

    private void SetupListPresenter()
    {
      ListPresenter.DoubleClickCommand = DoubleClickCommand;
      ListPresenter.AddContextMenuItem(Resources.NewMovementMenuCaption, Resources.addImage, 100, NewMovementCommand);
      ListPresenter.AddContextMenuItem(Resources.OpenMovementMenuCaption, Resources.declarationCreateFromImage, 150, OpenCommand);
      ListPresenter.AddContextMenuItem(Resources.DeleteNctsMovementMenuCaption, Resources.deleteImage, 200, DeleteMovementCommand);
    }

    /// <summary>
    /// Each known view URI selects one grid builder. For any other URI no builder runs, and the
    /// grid keeps whatever layout it already had.
    /// </summary>
    private void BuildGrid(String targetNodeViewUri)
    {
      if (targetNodeViewUri == "presenter://nctsMovementMainPage")
        ListPresenter.BuildGrid(Constants.GridBuilderNames.NctsMovementListGridBuilderName);
      else if (targetNodeViewUri == "presenter://nctsMovementDeclaration")
        ListPresenter.BuildGrid(Constants.GridBuilderNames.NctsMovementDeclarationsListGridBuilderName);
      else if (targetNodeViewUri == "presenter://nctsMovementArrival")
        ListPresenter.BuildGrid(Constants.GridBuilderNames.NctsMovementArrivalsListGridBuilderName);
    }

    /// <summary>
    /// If the container cannot supply a command factory, the method returns and every command stays
    /// null. The grid and the error view then receive null commands.
    /// </summary>
    private void CreateCommands()
    {
      IDelegateCommandFactory delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
      if (delegateCommandFactory == null)
        return;

      DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<List<NctsListViewObject>>( 
        DoubleClickCommandHandler);
      
      RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>( 
        RetryCommandHandler);

      NewMovementCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(
        NewMovementCommandHandler, "action://ncts/createTransitMovement");

      DeleteMovementCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(
        DeleteMovementCommandHandler, "action://ncts/deleteTransitMovement");

      OpenCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(
        OpenMovementCommandHandler);
    }

    /// <summary>
    /// Only the first NctsListViewObject among the given objects is opened, and any others are
    /// ignored. Input with no such object does nothing.
    /// </summary>
    private void OpenMovementCommandHandler(IEnumerable<object> movements)
    {
      var nctsListViewObject = movements.OfType<NctsListViewObject>().FirstOrDefault();
      if (nctsListViewObject == null)
        return;
      var movement = GetMovementEntity(nctsListViewObject);
      EventAggregator.GetEvent<OpenTransitMovementEvent>().Publish(movement);
    }

    /// <summary>
    /// Reads the grid's selection rather than the argument. No selected row does nothing, and more
    /// than one shows an alert instead of deleting, so only a single movement is ever passed to the
    /// delete controller.
    /// </summary>
    private void DeleteMovementCommandHandler(IEnumerable<object> obj)
    {
      if(ListPresenter.SelectedRows.Count==0)
        return;
      if (ListPresenter.SelectedRows.Count > 1)
      {
        MessageBoxService.Alert(Resources.DeleteMovementCaption,Resources.UnableToDeleteMultipleMovementsMessage,null);
        return;
      }
      IDeleteMovementController deleteMovementController = UnityContainer.SafeResolve<IDeleteMovementController>();
      if (deleteMovementController == null)
        return;
      var movement = GetMovementEntity(ListPresenter.SelectedRows[0]);

      deleteMovementController.DeleteMovement(movement);
    }

    private void NewMovementCommandHandler(IEnumerable<object> obj)
    {
      var movementCreatorPresenter = UnityContainer.SafeResolve<ITransitMovementCreationPresenter>();
      if (movementCreatorPresenter == null) return;
      movementCreatorPresenter.ShowDialog(null);
    }

    private void RetryCommandHandler(object obj)
    {
      m_LiveListListManager.Refresh();
    }


    /// <summary>
    /// Requires exactly one selected row. A null list, an empty list or a multiple selection does
    /// nothing.
    /// </summary>
    private void DoubleClickCommandHandler(List<NctsListViewObject> selectedMovements)
    {
      if (selectedMovements == null || selectedMovements.Count != 1) return;

      var movement = GetMovementEntity(selectedMovements[0]);

      EventAggregator.GetEvent<OpenTransitMovementEvent>().Publish(movement);
    }

    /// <summary>
    /// Builds a one-item key list from the row's MovementID for the NctsMovement type, fetches
    /// through this page's persistence controller and returns the first entity.
    /// </summary>
    private NctsMovement GetMovementEntity(NctsListViewObject nctsListViewObject)
    {
      var primaryKey = new PrimaryKey(typeof(NctsMovement), nctsListViewObject.MovementID);
      var keys = new PrimaryKeyList { primaryKey };

      return PersistenceController.FetchEntities<NctsMovement>(keys)[0];
    }

    /// <summary>
    /// Fills the error view with the exception message and the retry command, then shows it in the
    /// first pane in place of the grid.
    /// </summary>
    private void DisplayError(Exception error)
    {
      m_InError = true;
      m_ErrorView.ActivityName = Resources.MovementMainPageActivity;
      m_ErrorView.ErrorCode = "60000";
      m_ErrorView.ButtonText = Resources.NctsMainPagePresenterRetryButtonText;
      m_ErrorView.ErrorMessage = error.Message;
      m_ErrorView.RetryCommand = RetryCommand;
      View.SetView1(m_ErrorView);
    }
    
    public void Initialise(INavigationFolderNode navigationFolderNode)
    {
      BuildGrid(navigationFolderNode.ViewUri);
      ListPresenter.SetFocusFirstColumn(0);

      // Removing each handler before adding it keeps repeated Initialise calls from registering it
      // twice, which would run each update handler more than once.
      m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
      m_LiveListListManager.ListUpdatedSuccesfully +=  OnListListUpdatedSuccesfully;

      m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
      m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;

      // The grid and the summary share one binding source, so both show the same rows.
      ListPresenter.DataSource = m_LiveListListManager.BindingSource;
      SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

      // The grid stays busy until the first successful update clears it. After a failure it stays
      // busy until a later success.
      ListPresenter.IsBusy = true;
      View.Title = navigationFolderNode.Caption;
      View.Text = navigationFolderNode.Caption;

      m_NavigationParameter = navigationFolderNode.Parameters;

      // Any earlier binding is stopped before the new query starts. The lambda passes the query
      // and the polling flag on to the list source's GetNctsList.
      m_LiveListListManager.StopBinding();
      m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                               (listSource, query, isPollingQuery) => listSource.GetNctsList(query, isPollingQuery));
    }

    public void HostClosed()
    {
      SummaryPresenter.HostClosed();
      ListPresenter.HostClosed();

      // The behaviour is torn down before binding stops. The handlers are detached before the
      // manager is disposed.
      if(m_LiveListBindingManagerBehaviour!=null)
        m_LiveListBindingManagerBehaviour.TearDown();

      if (m_LiveListListManager != null)
      {
        m_LiveListListManager.StopBinding();
        m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
        m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
        m_LiveListListManager.Dispose();
        // Setting the manager and the persistence controller to null makes a second HostClosed
        // call skip releasing them.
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
