/*
 * Shows a list of transit guarantee summaries and opens editor windows for them. The constructor
 * creates the commands and subscribes to TransitGuaranteeSavedEvent. LoadStaticDataList then sets
 * up the grid and calls RefreshData. RefreshData fetches summaries from the NCTS service client on
 * a background worker and refills one shared BindingList. If the completion step throws, an error
 * view replaces the grid, and its Retry command calls RefreshData again. Each save event also
 * calls RefreshData, and HostClosed removes that subscription.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.NctsService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor
{
  /// <summary>
  /// Presenter responsible for TransitGuaranteeSummaryList grid
  /// </summary>
  public class TransitGuaranteeSummaryListPresenter : IStaticDataListPresenter<ITransitGuaranteeSummary>
  {
    #region Private Fields
    private readonly IEventAggregator m_EventAggregator;
    private readonly ISequoiaEntityGridPresenter<ITransitGuaranteeSummary> m_ListPresenter;
    private readonly IMessageBoxService m_MessageBoxService;
    private readonly IErrorView m_ErrorView;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IUnityContainer m_UnityContainer;
    private readonly IRegion m_ChildFormsRegion;
    private readonly INctsServiceClient m_NctsServiceClient;
    /// <summary>
    /// The grid's DataSource is set to this instance once, so RefreshData clears and refills it in
    /// place and never replaces it.
    /// </summary>
    private readonly BindingList<ITransitGuaranteeSummary> m_TransitGuaranteeSummary = new BindingList<ITransitGuaranteeSummary>();
    //Flag to mark the first loading; to ensure only first load cursor is moved.
    private bool m_FirstLoading;
    /// <summary>
    /// Kept so HostClosed can unsubscribe the handler that BindEvents added.
    /// </summary>
    private SubscriptionToken m_TransitGuaranteeSavedEventSubscriptionToken;
    /// <summary>
    /// True while the error view is shown instead of the grid; the next successful load resets it
    /// and puts the grid back.
    /// </summary>
    private bool m_ShowingError;
    #endregion

    #region Public Properties
    /// <summary>
    /// Property for view interface
    /// </summary>
    public IStaticDataListView<ITransitGuaranteeSummary> View { get; private set; }

    /// <summary>
    /// TransitGuarantee command
    /// </summary>
    public ICommand NewItemCommand { get; private set; }

    /// <summary>
    /// TransitGuarantee command
    /// </summary>
    public ICommand OpenItemCommand { get; private set; }

    /// <summary>
    /// DoubleClick Command
    /// </summary>
    private ICommand DoubleClickCommand { get; set; }

    /// <summary>
    /// Retry command
    /// </summary>
    public ICommand RetryCommand { get; set; }
    #endregion

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="listView"></param>
    /// <param name="eventAggregator"></param>
    /// <param name="listPresenter"></param>
    /// <param name="messageBoxService"></param>
    /// <param name="errorView"></param>
    /// <param name="domainEntitiesProvider"></param>
    /// <param name="commandFactory"></param>
    /// <param name="unityContainer"></param>
    /// <param name="nctsServiceClient"></param>
    /// <param name="regionManager"></param>
    public TransitGuaranteeSummaryListPresenter(IStaticDataListView<ITransitGuaranteeSummary> listView,
                                  IEventAggregator eventAggregator,
                                  ISequoiaEntityGridPresenter<ITransitGuaranteeSummary> listPresenter,
                                  IMessageBoxService messageBoxService,
                                  IErrorView errorView,
                                  IDomainEntitiesProvider domainEntitiesProvider,
                                  IDelegateCommandFactory commandFactory,
                                  IUnityContainer unityContainer,
                                  INctsServiceClient nctsServiceClient,
                                  IRegionManager regionManager)
    {
      m_EventAggregator = eventAggregator;
      m_ListPresenter = listPresenter;
      m_MessageBoxService = messageBoxService;
      m_ErrorView = errorView;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_UnityContainer = unityContainer;
      // Editors opened by the New and Open commands are added to this region.
      m_ChildFormsRegion = regionManager.Regions["region://childForms"];
      m_NctsServiceClient = nctsServiceClient;
      m_FirstLoading = true;

      // Runs before View.Presenter is assigned, so the commands already exist when the view gets
      // the presenter.
      CreateCommands(commandFactory);

      // From here on, each TransitGuaranteeSavedEvent calls RefreshData, even before
      // LoadStaticDataList has run.
      BindEvents();

      View = listView;
      View.Presenter = this;
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Loads the View
    /// </summary>
    public void LoadStaticDataList()
    {
      View.SetTitle(Resources.TransitGuaranteeListTitle, Resources.TransitGuaranteeListDescription);

      m_ListPresenter.BuildGrid(GridBuilderNames.NctsTransitGuaranteeListGridBuilder);
      // The grid is built first and then bound to the shared list, which is still empty until
      // RefreshData completes.
      m_ListPresenter.DataSource = m_TransitGuaranteeSummary;

      //Feed the commands for Double click
      m_ListPresenter.DoubleClickCommand = DoubleClickCommand;

      //Add the command buttons
      //We cannot use the view button generation, because that doesn't work with the datasource.
      m_ListPresenter.AddContextMenuItem(Properties.Resources.NewButtonCaption, null, 10, NewItemCommand);

      m_ListPresenter.AddContextMenuItem(Properties.Resources.OpenButtonCaption, null, 20, OpenItemCommand);

      // The grid is shown at once, with IsBusy set by RefreshData while the rows load.
      View.SetListView((Control)m_ListPresenter.View);

      RefreshData();
    }

    private void CreateCommands(IDelegateCommandFactory commandFactory)
    {
      // Only the New command is given an action string; the other three are created without one.
      NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, "action://ncts/manageTransitGuarantee");

      OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler);

      // The handler ignores the rows passed in, because the Open command reads the selection from
      // the grid itself.
      DoubleClickCommand = commandFactory.CreateDelegateCommand<List<ITransitGuaranteeSummary>>(DoubleClickCommandHandler);

      RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
    }

    private void RetryCommandHandler(object obj)
    {
      RefreshData();
    }

    private void RefreshData()
    {
      // This is reset only on the success path; the error path swaps in the error view instead.
      m_ListPresenter.IsBusy = true;

      var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
      // GetTransitGuaranteeSummaries does the fetch off the UI thread, and the lambda handles the
      // result once the worker completes.
      backgroundWorkerProvider.GetBackgroundWorker(GetTransitGuaranteeSummaries, 
        (obj, e) =>
          {
            try
            {
              // Any exception in this block, such as a failed cast or enumeration of the result,
              // is caught below and shows the error view.
              var transitGuarantees = (IList<ITransitGuaranteeSummary>)e.Result;
              // The list is cleared and then refilled item by item, so the bound grid is notified
              // of each change.
              m_TransitGuaranteeSummary.Clear();

              foreach (ITransitGuaranteeSummary transitGuaranteeSummary in transitGuarantees)
              {
                m_TransitGuaranteeSummary.Add(transitGuaranteeSummary);
              }

              //If this is the first time the data was loaded, move to the first item
              if (m_FirstLoading)
              {
                // Only the first load moves to the first row; later refreshes, such as after a
                // save, leave the cursor alone.
                m_ListPresenter.MoveFirst();
                m_FirstLoading = false;
              }

              // if data can be fetched sucessfully then switch to TGA list screen
              if (m_ShowingError)
              {
                m_ShowingError = false;
                // A retry that succeeds replaces the error view with the grid again.
                View.SetListView((Control)m_ListPresenter.View);
              }

              m_ListPresenter.IsBusy = false;
            }
            catch (System.Exception ex)
            {
              // The error details are set before the error view is shown, so the view displays
              // this failure's message and code.
              m_ShowingError = true;
              m_ErrorView.ActivityName = "fetching data";
              m_ErrorView.ErrorCode = ErrorCodes.NctsTransitGuaranteeSummaryFetchDataError;
              // Retry from the error view runs RefreshData again on a new background worker.
              m_ErrorView.RetryCommand = RetryCommand;
              m_ErrorView.ErrorMessage = ex.Message;

              View.SetListView((Control)m_ErrorView);
            }
          }).RunWorkerAsync();
    }

    private void GetTransitGuaranteeSummaries(object obj, DoWorkEventArgs e)
    {
      // Runs on the worker thread; the completion lambda casts this result to
      // IList<ITransitGuaranteeSummary>.
      e.Result = m_NctsServiceClient.GetTransitGuarantees();
    }

    /// <summary>
    /// Handler for double click
    /// </summary>
    /// <param name="obj"></param>
    private void DoubleClickCommandHandler(List<ITransitGuaranteeSummary> obj)
    {
      OpenItemCommand.Execute(null);
    }

    /// <summary>
    /// Open TransitGuarantee command
    /// </summary>
    /// <param name="obj"></param>
    private void OpenItemCommandHandler(object obj)
    {
      List<ITransitGuaranteeSummary> list = m_ListPresenter.SelectedRows;

      // Exactly one selected row is required; zero or several rows show an alert and open nothing.
      if (list.Count != 1)
      {
        m_MessageBoxService.Alert(Resources.OpenTransitGuaranteeCaption, Resources.OpenTransitGuaranteeMessage, Resources.OpenTransitGuaranteeExplaination);
        return;
      }

      var webWindowName = string.Format("view://transitGuaranteeSummary//{0}", list[0].Id);
      object existingView = m_ChildFormsRegion.GetView(webWindowName);

      // If an editor for this guarantee is already open, it is activated instead of opening a
      // second one.
      if (existingView != null)
      {
        m_ChildFormsRegion.Activate(existingView);
        return;
      }

      var editor = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://transitGuaranteeSummary");
      // The editor is registered under the per-Id name before OpenEntity, so a later Open for the
      // same row finds it.
      m_ChildFormsRegion.Add(editor.View, webWindowName);

      //Change from UI entity to Entity
      IEntityIdentifier entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(list[0]);
      // The editor opens the guarantee by an entity identifier that the provider derives from the
      // summary row.
      editor.OpenEntity(entityIdentifier);
    }

    /// <summary>
    /// New TransitGuarantee command
    /// </summary>
    /// <param name="obj"></param>
    private void NewItemCommandHandler(object obj)
    {
      var editor = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://transitGuaranteeSummary");
      // Added without a name, so GetView never finds it; each New opens a separate editor.
      m_ChildFormsRegion.Add(editor.View);

      editor.NewEntity();
    }
    #endregion

    #region IDisposable Members

    public void HostClosed()
    {
      // The null-conditional call skips the grid cleanup if no list presenter was injected.
      m_ListPresenter?.HostClosed();

      // Return if already Disposed
      if (m_EventAggregator == null)
        return;
      // Unsubscribe all the events
      if (m_TransitGuaranteeSavedEventSubscriptionToken != null)
      {
        // Without this, the event aggregator would keep calling RefreshData on this presenter
        // after its host closed.
        m_EventAggregator.GetEvent<TransitGuaranteeSavedEvent>().Unsubscribe(m_TransitGuaranteeSavedEventSubscriptionToken);
      }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Binds events
    /// </summary>
    private void BindEvents()
    {
      m_TransitGuaranteeSavedEventSubscriptionToken = m_EventAggregator.GetEvent<TransitGuaranteeSavedEvent>().Subscribe(TransitGuaranteeSavedEventHandler);
    }

    private void TransitGuaranteeSavedEventHandler(IEntityIdentifier obj)
    {
      //Immediately refresh the grid
      RefreshData();
    }

    #endregion
  }
}
