/*
 * Drives the goods-on-hand page. A split view holds a list grid in its first pane and a summary in
 * its second, and both are bound to one BindingSource owned by a live list manager. Initialise
 * starts the manager's query from the navigation node's parameters. The manager reports results
 * through success and failure events, which are marshalled onto the view's thread. A failure swaps
 * the grid pane for an error view with a retry command, and the next success puts the grid back. A
 * grid double-click and a context menu item publish aggregator events carrying the selected row's
 * ErtsInventory, and HostClosed tears everything down.
 */
namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
  #region Using Directives

  using CYRETIX.Common;
  using CYRETIX.Common.Logging;
  using CYRETIX.Common.Winforms;

  using System;
  using System.Collections.Generic;
  using System.Linq.Expressions;
  using System.ComponentModel;

  using CYRETIX.Sequoia.Client.Erts.Constants;
  using CYRETIX.Sequoia.Client.Erts.Events;
  using CYRETIX.Sequoia.Client.Erts.FilterContextProvider;
  using CYRETIX.Sequoia.Client.Erts.Properties;

  using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
  using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
  using CYRETIX.Sequoia.Client.Infrastructure.Services;

  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
  
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  using CYRETIX.Sequoia.Composite.WinForms.Views;

  using CYRETIX.Sequoia.Common.Domain.Entities.Query;
  using CYRETIX.Sequoia.Common.Query;

  using CYRETIX.Sequoia.Controls.WinForms;

  using FensaFen.Persistence;

  using Microsoft.Practices.Composite.Events;

  using Microsoft.Practices.Unity;
  
  using CYRETIX.Sequoia.BusinessObjectModel;
  
  #endregion

  public class ErtsGoodsOnHandPagePresenter : IErtsGoodsOnHandPagePresenter, INotifyWindowClosed
  {
    /// <summary>
    /// One logger for the class, named after the declaring type found through reflection.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    
    /// <summary>
    /// Set on the first failure and cleared only by a successful update. While it is set, further
    /// failures show no new error view and are not logged.
    /// </summary>
    private bool m_InError;
    private string m_NavigationParameter;
    /// <summary>
    /// Owns the BindingSource shared by both panes. It is set to null after HostClosed.
    /// </summary>
    private ILiveListBindingSourceManager<IErtsGoodsOnHandListItem, ErtsGoodsOnHandListViewObject> m_LiveListListManager;
    
    public ISplitViewControl<IErtsGoodsOnHandPagePresenter> View
    {
      get; private set;
    }

    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; private set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenConsignmentCommand { get; private set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewReleaseNoteCommand { get; private set; }

    protected IUnityContainer Container { get; private set; }
    protected IGridPresenter<ErtsGoodsOnHandListViewObject> ListPresenter { get; private set; }

    protected IEventAggregator EventAggregator { get; private set; }
    protected IMessageBoxService MessageBoxService { get; private set; }

    protected IGoodsOnHandSummaryPresenter SummaryPresenter { get; private set; }
    protected IPersistenceController PersistenceController { get; private set; }

    /// <summary>
    /// The order matters. Commands are created before the grid is built and before
    /// ConfigureCommands attaches them, otherwise the grid would get null commands. The manager is
    /// created after View is assigned, because View is passed to it.
    /// </summary>
    public ErtsGoodsOnHandPagePresenter(IUnityContainer container,
                                        ISplitViewControl<IErtsGoodsOnHandPagePresenter> mainView,
                                        IGridPresenter<ErtsGoodsOnHandListViewObject> listPresenter,
                                        IGoodsOnHandSummaryPresenter summaryPresenter,
                                        IPersistenceControllerService persistenceControllerService,
                                        IEventAggregator eventAggregator,
                                        IMessageBoxService messageBoxService,
                                        IBindingSourceManagerFactory bindingSourceManagerFactory,
                                        ILiveListBindingSourceManagerBehaviour<IErtsGoodsOnHandListItem, ErtsGoodsOnHandListViewObject> liveListBindingManagerBehaviour)
    {
      EventAggregator = eventAggregator;
      Container = container;
      MessageBoxService = messageBoxService;
      // This controller is owned by the presenter, used for entity fetches and disposed in
      // HostClosed.
      PersistenceController = persistenceControllerService.CreatePersistenceController();
     
      View = mainView;
      View.Presenter = this;
      View.ParentModule = "module://erts";
      View.Title = Resources.GoodsOnHandCaption;
      View.Text = Resources.Erts;

      CreateCommands();

      ListPresenter = listPresenter;
      SummaryPresenter = summaryPresenter;

      View.SetView1(ListPresenter.View);
      View.SetView2(SummaryPresenter.View);

      ListPresenter.BuildGrid(GridBuilderNames.GoodsOnHandMainPageGridBuilderName);

      ConfigureCommands();

      m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IErtsGoodsOnHandListItem, ErtsGoodsOnHandListViewObject>(View);
      m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
      m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;

      m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

      // Both presenters get the same BindingSource, so the summary works from the same list the
      // grid shows.
      ListPresenter.DataSource = m_LiveListListManager.BindingSource;
      SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;
    }

    /// <summary>
    /// A failure event may arrive repeatedly while the manager keeps polling. The guard keeps to
    /// one error view and one log entry per failure run.
    /// </summary>
    private void OnListListUpdateFailed(object sender, Exception ex)
    {
      if (m_InError) return;
      
      m_InError = true;

      ((ISynchronizeInvoke)View).SafeInvokeAsync(x => DisplayError(ex));

      Logger.Error("List update failed", ex);
    }

    private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
    {
      ((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);
    }

    /// <summary>
    /// Runs on the view's thread. If an error view is showing, the grid is put back into pane one
    /// and the error flag is cleared. It also ends the busy state set by Initialise.
    /// </summary>
    private void DoOnListUpdatedSuccesfully(System.ComponentModel.ISynchronizeInvoke obj)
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
    /// The node's caption replaces the constructor's default title and text. The grid stays busy
    /// until the first successful update.
    /// </summary>
    public void Initialise(INavigationFolderNode args)
    {
      View.Title = args.Caption;
      View.Text = args.Caption;

      ListPresenter.IsBusy = true;

      m_NavigationParameter = args.Parameters;
      // The parameter string becomes a SequoiaQuery. The lambda tells the manager which list call
      // to make, and the manager supplies the query and whether this is a polling call.
      m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter), (listSource, query, isPollingQuery) => listSource.GetErtsGoodsOnHandList(query, isPollingQuery), new ErtsListProviderArgs());
    }

    /// <summary>
    /// Asks the manager to refresh. The error view stays until a success event restores the grid.
    /// </summary>
    private void RetryCommandHandler(object args)
    {
      m_LiveListListManager.Refresh();
    }

    /// <summary>
    /// A new error view is resolved on each call. It carries the exception's message and the
    /// presenter's RetryCommand, so its button triggers RetryCommandHandler.
    /// </summary>
    private void DisplayError(Exception error)
    {
      m_InError = true;

      IErrorView view = Container.Resolve<IErrorView>();

      view.ActivityName = Resources.ErtsGoodsOnHandPagePresenterFetchErrorMessage;
      view.ErrorCode = ErrorCodes.ErtsConsignmentFetchDataError;
      view.ButtonText = Resources.RetryButtonText;
      view.ErrorMessage = error.Message;
      view.RetryCommand = RetryCommand;

      View.SetView1(view);
    }

    /// <summary>
    /// Events are unhooked before the manager is disposed so that late notifications do not reach a
    /// closed page. Setting the fields to null makes a second call skip these steps.
    /// </summary>
    public void HostClosed()
    {
      ListPresenter.HostClosed();

      if (SummaryPresenter != null)
      {
        SummaryPresenter.HostClosed();
      }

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

    /// <summary>
    /// If no command factory can be resolved, all three commands stay null. The two action URIs are
    /// passed to the factory along with the handlers.
    /// </summary>
    private void CreateCommands()
    {
      IDelegateCommandFactory commandFactory = Container.SafeResolve<IDelegateCommandFactory>();

      if (commandFactory == null) return;

      OpenConsignmentCommand = commandFactory.CreateDelegateCommand<List<ErtsGoodsOnHandListViewObject>>(OpenConsignmentCommandHandler, "action://erts/ertsEditor/amendConsignment");
      NewReleaseNoteCommand = commandFactory.CreateDelegateCommand<List<object>>(NewReleaseNoteCommandHandler, "action://erts/goodsIn/createReleaseNote");
      RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
    }

    private void ConfigureCommands()
    {
      ListPresenter.DoubleClickCommand = OpenConsignmentCommand;

      // Add the Release Note contextMenu action to the grid
      ListPresenter.AddContextMenuItem(Resources.NewReleaseNote, null, 10.0f, NewReleaseNoteCommand);
    }

    /// <summary>
    /// Fetches the ErtsGoodsOnHand entity whose primary key is the row's receipt ID, and takes the
    /// first result.
    /// </summary>
    ErtsGoodsOnHand GetErtsGoodsOnHandEntity(ErtsGoodsOnHandListViewObject ertsGoodsOnHandListItem)
    {
      return PersistenceController.FetchEntities<ErtsGoodsOnHand>(new PrimaryKeyList(new PrimaryKey(typeof(ErtsGoodsOnHand), ertsGoodsOnHandListItem.ErtsInventoryReceiptID)))[0];
    }

    /// <summary>
    /// Does nothing unless exactly one row is selected. A double-click with two or more rows
    /// selected is ignored.
    /// </summary>
    private void OpenConsignmentCommandHandler(List<ErtsGoodsOnHandListViewObject> selectedRows)
    {
      if (selectedRows == null || selectedRows.Count != 1) return;

      var ertsGoodsOnHand = GetErtsGoodsOnHandEntity(selectedRows[0]);

      EventAggregator.GetEvent<OpenErtsConsignmentEvent>().Publish(ertsGoodsOnHand.ErtsInventory);
    }

    /// <summary>
    /// An empty selection is ignored, and more than one row raises an alert and stops. With exactly
    /// one row, the event is published with that row's inventory.
    /// </summary>
    private void NewReleaseNoteCommandHandler(List<object> selectedRows)
    {
      if (selectedRows == null || selectedRows.Count == 0) return;

      if (selectedRows.Count > 1)
      {
        MessageBoxService.Alert(Resources.ErtsGoodsOnHandPagePresenterNewReleaseNoteMessageCaption, Resources.MultipleReleaseNoteCreationMessage);
        return;
      }
      var currentRow = selectedRows[0] as ErtsGoodsOnHandListViewObject;
      var ertsGoodsOnHand = GetErtsGoodsOnHandEntity(currentRow);

      if (ertsGoodsOnHand == null) return;

      EventAggregator.GetEvent<NewReleaseNoteEvent>().Publish(ertsGoodsOnHand.ErtsInventory);
    }
  }
}
