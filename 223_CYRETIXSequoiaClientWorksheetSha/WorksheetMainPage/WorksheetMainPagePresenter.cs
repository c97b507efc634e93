/*
 * Runs the worksheet list page, a split view with an entity grid in the first pane and a summary
 * in the second, both fed by one live-list binding source. The constructor creates the commands,
 * wires them into the grid's double-click and context menu, then subscribes to the manager's
 * success and failure events. Initialise starts the live query from the navigation node, and
 * HostClosed tears the page down. Grid commands turn the selection into event arguments and
 * publish them through the event aggregator, while deletion resolves a named controller from the
 * container. A failed update puts an error view in the grid's place, and its retry refreshes the
 * manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet.Events;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.WorksheetShared.Properties;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.Data.Filtering.Exceptions;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage
{
  public class WorksheetMainPagePresenter
    : IWorksheetMainPagePresenter, INotifyWindowClosed
  {
    private readonly IErrorView m_ErrorView;
    /// <summary>
    /// Created in the constructor and set to null by HostClosed after it is detached and disposed.
    /// </summary>
    private ILiveListBindingSourceManager<IWorksheetListItem, WorksheetListViewObject> m_LiveListListManager;
    /// <summary>
    /// Parameters string from the navigation node, kept by Initialise and turned into the
    /// SequoiaQuery the live list runs.
    /// </summary>
    private string m_NavigationParameter;
    /// <summary>
    /// True while the error view fills the first pane. It is set before the async error display so
    /// later failures in a burst are dropped, and cleared when a later update succeeds.
    /// </summary>
    private bool m_InError;
    /// <summary>
    /// Set at the start of HostClosed and never cleared. Success callbacks that arrive afterwards
    /// only log instead of marshalling onto the UI thread.
    /// </summary>
    private bool m_FormClosing;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IValidationDialogService m_ValidationDialogService;

    protected IUnityContainer UnityContainer { get; private set; }
    protected Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; private set; }
    protected IMessageBoxService MessageBoxService { get; private set; }
    protected IEventAggregator EventAggregator { get; private set; }
    public IWorksheetMainSummaryPresenter SummaryPresenter { get; set; }
    public ISplitViewControl<IWorksheetMainPagePresenter> View { get; private set; }
    public ISequoiaEntityGridPresenter<WorksheetListViewObject> ListPresenter { get; set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; private set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DoubleClickCommand { get; private set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenCommand { get; set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CreateWorksheetCommand { get; private set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ImportWorksheetCommand { get; private set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ChangeCustomerCommand { get; private set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteWorksheetCommand { get; private set; }
    public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ToggleFinaliseWorksheetCommand { get; private set; }

    /// <summary>
    /// The order matters here. Commands must exist before SetupListPresenter hands them to the
    /// grid, and the view and list presenter must be assigned before the manager is built from the
    /// view and its binding source is shared.
    /// </summary>
    public WorksheetMainPagePresenter(
      IErrorView errorView,
      IWorksheetMainSummaryPresenter summaryPresenter,
      IUnityContainer unityContainer,
      Microsoft.Practices.Composite.Regions.IRegionManager regionManager,
      IMessageBoxService messageBoxService,
      ISplitViewControl<IWorksheetMainPagePresenter> view,
      ISequoiaEntityGridPresenter<WorksheetListViewObject> listPresenter,
      IEventAggregator eventAggregator,
      IBindingSourceManagerFactory bindingSourceManagerFactory,
      IDomainEntitiesProvider domainEntitiesProvider,
      ILiveListBindingSourceManagerBehaviour<IWorksheetListItem, WorksheetListViewObject> liveListBindingManagerBehaviour,
      IValidationDialogService validationDialogService)
    {
      SummaryPresenter = summaryPresenter;
      UnityContainer = unityContainer;
      RegionManager = regionManager;
      MessageBoxService = messageBoxService;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_ValidationDialogService = validationDialogService;
      EventAggregator = eventAggregator;
      m_ErrorView = errorView;

      // Must run before SetupListPresenter, otherwise the double-click and context menu entries
      // would get null commands.
      CreateCommands();

      View = view;
      ListPresenter = listPresenter;
      View.Presenter = this;

      SetupListPresenter(listPresenter);

      // Both handlers are attached before Initialise starts binding, so no update result arrives
      // unobserved.
      m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IWorksheetListItem, WorksheetListViewObject>(View);
      m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
      m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
      m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

      // Grid and summary share one binding source, so the summary reflects the same rows the grid
      // shows.
      ListPresenter.DataSource = m_LiveListListManager.BindingSource;
      SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

      // Placeholder captions; Initialise replaces both with the navigation node's caption.
      View.Title = Properties.Resources.WorksheetListPageTitle;
      View.Text = Properties.Resources.WorksheetListPageText;
      View.SetView1(ListPresenter.View);
      View.SetView2(SummaryPresenter.View);
    }

    /// <summary>
    /// Each handler is wrapped by a delegate command from the container's factory. The generic
    /// argument is the parameter type the handler expects, for example a list of view objects for
    /// double-click.
    /// </summary>
    private void CreateCommands()
    {
      var factory = UnityContainer.Resolve<IDelegateCommandFactory>();

      CreateWorksheetCommand = 
        factory.CreateDelegateCommand<IEnumerable<object>>(
          CreateWorksheetCommandHandler);

      ImportWorksheetCommand = 
        factory.CreateDelegateCommand<IEnumerable<object>>(
          ImportWorksheetCommandHandler);

      OpenCommand =
        factory.CreateDelegateCommand<IEnumerable<object>>(
          OpenCommandHandler);

      DeleteWorksheetCommand =
        factory.CreateDelegateCommand<IEnumerable<object>>(
          DeleteWorksheetCommandHandler);

      ToggleFinaliseWorksheetCommand =
          factory.CreateDelegateCommand<List<object>>(
              ToggleFinaliseWorksheetCommandHandler);

      RetryCommand =
        factory.CreateDelegateCommand<object>(
          RetryCommandHandler);

      DoubleClickCommand =
        factory.CreateDelegateCommand<List<WorksheetListViewObject>>(
          DoubleClickCommandHandler);

      ChangeCustomerCommand =
        factory.CreateDelegateCommand<IEnumerable<object>>(
          ChangeCustomerCommandHandler);
    }

    /// <summary>
    /// Only a single selected item is accepted; zero or two items both show the multiple-lines
    /// alert. An item that is not a WorksheetListViewObject is ignored without a message. Used or
    /// finalised worksheets are refused with instructions. Otherwise the reference, the type and an
    /// identifier built from WorksheetHeaderID are published.
    /// </summary>
    private void ChangeCustomerCommandHandler(IEnumerable<object> worksheets)
    {
      var selectedWorksheetsList = worksheets.ToList();

      if (selectedWorksheetsList.Count != 1)
      {
        MessageBoxService.Alert(Resources.ChangeCustomerWorksheetCaption, Resources.ChangeCustomerMultipleLinesErrorMessage, string.Empty);

        return;
      }

      var worksheetHeader = selectedWorksheetsList.FirstOrDefault() as WorksheetListViewObject;

      if (worksheetHeader == null)
      {
        return;
      }

      if (IsWorksheetUsedOrFinalised(worksheetHeader))
      {
        MessageBoxService.Alert(Resources.ChangeCustomerWorksheetCaption, Resources.ChangeCustomerWorksheetUsedOrFinalisedMessage, Resources.ChangeCustomerWorksheetUsedOrFinalisedInstructions);

        return;
      }
    
      var eventArgs = new ChangeWorksheetCustomerEventArgs
      {
        WorksheetReference = worksheetHeader.WorksheetReference,
        WorksheetType = worksheetHeader.WorksheetType,
        WorksheetIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IWorksheetHeader>(worksheetHeader.WorksheetHeaderID)
      };

      EventAggregator
        .GetEvent<ChangeWorksheetCustomerEvent>()
        .Publish(eventArgs);
    }

    /// <summary>
    /// Returns true when the header is non-null and either its WorksheetStatus equals 1 or Used is
    /// set. A null header yields false.
    /// </summary>
    private bool IsWorksheetUsedOrFinalised(WorksheetListViewObject worksheetHeader)
    {
      return worksheetHeader != null && (worksheetHeader?.WorksheetStatus == 1 || worksheetHeader.Used);
    }

    /// <summary>
    /// Publishes with a null payload; the subscriber decides what to show.
    /// </summary>
    private void ImportWorksheetCommandHandler(IEnumerable<object> obj)
    {
      EventAggregator.GetEvent<ImportNewWorksheetEvent>().Publish(null);
    }

    /// <summary>
    /// Takes the first WorksheetListViewObject in the selection and ignores the rest and any other
    /// item types. With none it does nothing. Publishes the same arguments a double-click would.
    /// </summary>
    private void OpenCommandHandler(IEnumerable<object> worksheets)
    {
      var worksheet = worksheets.OfType<WorksheetListViewObject>().FirstOrDefault();

      if (worksheet == null)
        return;

      IEntityIdentifier worksheetIdentifier =
        m_DomainEntitiesProvider.MakeEntityIdentifier<IWorksheetHeader>(worksheet.WorksheetHeaderID);


      var parameter = new OpenWorksheetEventArgs(worksheet.WorksheetType, worksheet.WorksheetReference, worksheetIdentifier);
      EventAggregator.GetEvent<OpenWorksheetEvent>().Publish(parameter);
    }

    /// <summary>
    /// Acts on the grid's SelectedRows. No rows does nothing. One row takes the single path, which
    /// explains a used worksheet. Several rows take the batch path behind one confirmation prompt.
    /// </summary>
    private void DeleteWorksheetCommandHandler(IEnumerable<object> worksheets)
    {
      var worksheetsToDelte = ListPresenter.SelectedRows;

      if (worksheetsToDelte.Count == 0)
      {
        return;
      }

      if (worksheetsToDelte.Count == 1)
      {
        DoDeleteSingleWorksheet(worksheetsToDelte.First());
      }
      else
      {
        DoDeleteWorksheets(worksheetsToDelte);
      }
    }

    /// <summary>
    /// After one confirmation, rows marked Used are dropped without notice. The rest are split by a
    /// case-insensitive CDS prefix on WorksheetType. For example, unused types cdsA, X and CDSB
    /// send X to the controller named deleteChiefWorksheet and the other two to deleteCdsWorksheet.
    /// A controller is resolved only when its group is non-empty.
    /// </summary>
    private void DoDeleteWorksheets(IList<WorksheetListViewObject> worksheetsToDelete)
    {
      if (MessageBoxService.PromptDelete(@"these worksheets") != PromptDeleteResult.Yes)
      {
        return;
      }

      IList<WorksheetListViewObject> chiefWorksheetsToDelete = worksheetsToDelete
        .Where(x => !x.Used)
        .Where(x => !x.WorksheetType.StartsWith("CDS", StringComparison.InvariantCultureIgnoreCase)).ToList();

      if (chiefWorksheetsToDelete.Any())
      {
        var _controller = UnityContainer.Resolve<IDeleteWorksheetController>("deleteChiefWorksheet");
        
        _controller.DeleteWorksheets(chiefWorksheetsToDelete);
      }

      IList<WorksheetListViewObject> cdsWorksheetsToDelete =
        worksheetsToDelete
          .Where(x => !x.Used)
          .Where(x => x.WorksheetType.StartsWith(
            "CDS",
            StringComparison.InvariantCultureIgnoreCase)).ToList();

      if (cdsWorksheetsToDelete.Any())
      {
        var _controller = UnityContainer.Resolve<IDeleteWorksheetController>("deleteCdsWorksheet");

        _controller.DeleteWorksheets(cdsWorksheetsToDelete);
      }
    }

    /// <summary>
    /// Unlike the batch path, this path has no prompt, and a used worksheet gets a validation
    /// dialog explaining why it is kept.
    /// </summary>
    private void DoDeleteSingleWorksheet(WorksheetListViewObject worksheetToDelete)
    {

      // display some information to user if its used. Cannot be deleted
      if (worksheetToDelete.Used)
      {
        var validationResults = new List<IFailedValidationResult>
          {
            new FailedValidationResult
              {
                ErrorType = CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error,
                ErrorMessage = "Worksheet cannot be deleted as it is linked to one or more Declarations."
              }
          };

        m_ValidationDialogService.CheckAndNotify(
          validationResults,
          Resources.DeleteWorksheetControllerDisplayCreationErrorsCaption);
        return;
      }


      // Uses the same prefix test as the batch path. CDS worksheets are addressed by an identifier
      // built from PrimaryKey as ICdsWorksheetHeader, and others by their WorksheetReference
      // string.
      bool IsCdsType = worksheetToDelete.WorksheetType
                          .StartsWith(
                              "CDS",
                              StringComparison.InvariantCultureIgnoreCase);

      var deleteWorksheetController = UnityContainer.Resolve<IDeleteWorksheetController>(IsCdsType? "deleteCdsWorksheet" : "deleteChiefWorksheet");

      var deleteWorksheetArgsForSingle = IsCdsType ? 
        
        new DeleteWorksheetArgs(

          m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(
            worksheetToDelete.PrimaryKey
            )

        )

        : 
          new DeleteWorksheetArgs(
            worksheetToDelete.WorksheetReference
          );

      deleteWorksheetController.DeleteWorksheet(deleteWorksheetArgsForSingle);
    }

    /// <summary>
    /// Builds one FinaliseWorksheetEventArgs per selected row, holding only type and reference, and
    /// publishes the whole list in a single event. With no selection nothing is published.
    /// </summary>
    private void ToggleFinaliseWorksheetCommandHandler(List<object> finaliseWorksheetEvent)
    {
      if (ListPresenter.SelectedRows.Count == 0)
      {
        return;
      }

      var selectedWorksheets = ListPresenter.SelectedRows;
      var eventsArgs = new List<FinaliseWorksheetEventArgs>();

      foreach (var item in selectedWorksheets)
      {
        var eventArg = new FinaliseWorksheetEventArgs()
        {
          WorksheetType = item.WorksheetType,
          WorksheetReference = item.WorksheetReference
        };

        eventsArgs.Add(eventArg);
      }

      EventAggregator.GetEvent<FinaliseWorksheetEvent>().Publish(eventsArgs);
    }

    /// <summary>
    /// Re-runs the live query. A success then restores the grid pane through
    /// DoOnListUpdatedSuccesfully.
    /// </summary>
    private void RetryCommandHandler(object obj)
    {
      m_LiveListListManager.Refresh();
    }

    /// <summary>
    /// Opens only when exactly one row is passed; null, empty or multi-row lists are ignored.
    /// </summary>
    private void DoubleClickCommandHandler(List<WorksheetListViewObject> worksheets)
    {
      if (worksheets == null || worksheets.Count != 1)
        return;


      var worksheet = worksheets.FirstOrDefault();

      if (worksheet == null)
        return;

      IEntityIdentifier worksheetIdentifier =
        m_DomainEntitiesProvider.MakeEntityIdentifier<IWorksheetHeader>(worksheet.WorksheetHeaderID);

      var parameter = new OpenWorksheetEventArgs(worksheet.WorksheetType, worksheet.WorksheetReference, worksheetIdentifier);
      EventAggregator.GetEvent<OpenWorksheetEvent>().Publish(parameter);
    }

    private void CreateWorksheetCommandHandler(IEnumerable<object> obj)
    {
      EventAggregator.GetEvent<CreateNewWorksheetEvent>().Publish(null);
    }

    /// <summary>
    /// Marshals through the view because this handler may run off the UI thread. The flag is set
    /// here, not only in DisplayError, so it is already true before the marshalled call runs.
    /// </summary>
    private void OnListListUpdateFailed(object sender, Exception ex)
    {
      if (m_InError)
        return;

      m_InError = true;
      View.SafeInvokeAsync(x => DisplayError(ex));
    }

    /// <summary>
    /// Once closing has begun, the success result is only logged, so nothing is queued onto a view
    /// that is being torn down.
    /// </summary>
    private void OnListListUpdatedSuccesfully(object sender, EventArgs args)
    {
      if (m_FormClosing)
      {
        Logger.Warn(x => x.Message("Data is still being processed while host closed was invoked. Should not try to access UI thread at this time"));
      }
      else
      {
        View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
      }
    }

    /// <summary>
    /// Static, and keyed to this class, which is found by reflection when the type is initialised.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Runs on the UI thread. It swaps the grid back only if the error view is showing, then clears
    /// the busy state Initialise set.
    /// </summary>
    private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
    {
      if (m_InError)
      {
        View.SetView1(ListPresenter.View);
        m_InError = false;
      }

      if (ListPresenter.IsBusy)
        ListPresenter.IsBusy = false;
    }

    /// <summary>
    /// Fills the shared error view with the exception message, a fixed error code and the retry
    /// command, then puts it in the first pane in place of the grid. The summary pane is left as it
    /// is.
    /// </summary>
    private void DisplayError(Exception error)
    {
      m_InError = true;

      m_ErrorView.ActivityName = Resources.WorksheetMainPageActivity;
      m_ErrorView.ErrorCode = "770000";
      m_ErrorView.ButtonText = Resources.WorksheetMainPagePresenterRetryButtonText;
      m_ErrorView.ErrorMessage = error.Message;
      m_ErrorView.RetryCommand = RetryCommand;

      View.SetView1(m_ErrorView);
    }

    private void SetupListPresenter(ISequoiaEntityGridPresenter<WorksheetListViewObject> listPresenter)
    {
      ListPresenter = listPresenter;

      ListPresenter.DoubleClickCommand = DoubleClickCommand;

      ListPresenter.BuildGrid(
        @"grid://worksheetList");

      ListPresenter.AddContextMenuItem(
        Resources.NewWorksheetMenuCaption, Resources.addImage, 100.0f, CreateWorksheetCommand);

      ListPresenter.AddContextMenuItem(
        Resources.ImportWorksheetContextMenuCaption, Resources.importImage, 120.0f, ImportWorksheetCommand);

      ListPresenter.AddContextMenuItem(
        Resources.OpenWorksheetMenuCaption, Resources.editImage, 150.0f, OpenCommand);

      ListPresenter.AddContextMenuItem(
        Resources.DeleteWorksheetContextMenuCaption, Resources.deleteImage, 200.0f, DeleteWorksheetCommand);

      listPresenter.AddContextMenuItem(
        Resources.ChangeCustomerWorksheetContextMenuCaption, Resources.user_go, 220.0f, ChangeCustomerCommand);

      ListPresenter.AddContextMenuItem(
        Resources.FinialiseWorksheetContextMenuCaption, Resources.FinaliseImage, 230.0f, ToggleFinaliseWorksheetCommand);

    }

    /// <summary>
    /// Service contract method that is called by the host to initialize the view.
    /// </summary>
    public void Initialise(Interface.Services.INavigationFolderNode navigationFolderNode)
    {
      // The grid stays busy until the first successful update clears it.
      ListPresenter.IsBusy = true;

      View.Title = navigationFolderNode.Caption;
      View.Text = navigationFolderNode.Caption;

      m_NavigationParameter = navigationFolderNode.Parameters;
      // The lambda tells the manager how to fetch: it passes the query and the flag the manager
      // supplies to the list source's GetWorksheetList.
      m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter), (listSource, query, isPollingQuery) => listSource.GetWorksheetList(query, isPollingQuery));
    }

    /// <summary>
    /// Service contract method that is called by host to indicate it is closing.
    /// This will release any references to UI components.
    /// </summary>
    public void HostClosed()
    {
      // Set first so success callbacks arriving during teardown no longer touch the UI.
      m_FormClosing = true;
      SummaryPresenter.HostClosed();

      try
      {
        ListPresenter.HostClosed();

      }
      catch (InvalidPropertyPathException ex)
      {
        // The exception is logged as fatal and shown to the user, then rethrown. In that case the
        // manager below is neither detached nor disposed.
        Logger.Fatal(x => x.Message("The following error occured and is currently pending investigation under Bug #19667. Attempting to get user feedback").Exception(ex));

        MessageBoxService.Alert("A Fatal Error Has Occurred", "Important: Ref #19667 is currently under investigation.", "Please contact the CYRETIX Helpdesk on 01632 960000 quoting the above reference. Your feedback on when this error occurred would be highly appreciated and allow us to diagnose the problem.", DialogIcon.Information);
        throw;
      }

      // Because the field is nulled afterwards, a second HostClosed call skips the detach and
      // dispose.
      if (m_LiveListListManager != null)
      {
        m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
        m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
        m_LiveListListManager.Dispose();
        m_LiveListListManager = null;
      }
    }
  }
}
