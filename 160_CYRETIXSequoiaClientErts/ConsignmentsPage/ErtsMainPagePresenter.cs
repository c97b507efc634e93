/*
 * Runs the consignments page, a split view with the inventory grid in one pane and a summary in
 * the other. Both panes bind to the same live-list binding source, so they follow one list.
 * Initialise starts live binding with a query built from the navigation folder's parameters. A
 * failed update swaps the grid pane for an error view whose retry refreshes the list, and the next
 * successful update swaps the grid back and clears the busy state. The failure and success
 * handlers share the m_InError flag. HostClosed unhooks events and disposes the list manager and
 * the persistence controller.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Erts.Constants;
using CYRETIX.Sequoia.Client.Erts.Events;
using CYRETIX.Sequoia.Client.Erts.FilterContextProvider;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Common.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Erts.Properties;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentsPage
{
	class ErtsMainPagePresenter : IErtsConsignmentPagePresenter,INotifyWindowClosed
	{
		#region public properties
		public ISplitViewControl<IErtsConsignmentPagePresenter> View { get; private set; }
		public IErtsSummaryPresenter SummaryPresenter { get; private set; }
		public IGridPresenter<ErtsInventoryListViewObject> ListPresenter { get; private set; }
		protected IUnityContainer Container { get; private set; }
		protected IEventAggregator EventAggregator { get; private set; }
		protected IPersistenceController PersistenceController { get; private set; }

		#region Commands
		public ICommand OpenCommand { get; set; }
		public ICommand DoubleClickCommand { get; private set; }
		public ICommand RetryCommand { get; private set; }
		#endregion
		#endregion

		#region constructors
		public ErtsMainPagePresenter(ISplitViewControl<IErtsConsignmentPagePresenter> view,
							IErtsSummaryPresenter summaryPresenter,
							IGridPresenter<ErtsInventoryListViewObject> listPresenter,
							IPersistenceControllerService persistenceControllerService,
							IEventAggregator eventAggregator,
							IUnityContainer container,
							IBindingSourceManagerFactory bindingSourceManagerFactory,
							ILiveListBindingSourceManagerBehaviour<IErtsInventoryListItem, ErtsInventoryListViewObject> liveListBindingManagerBehaviour)
        {
			// Each presenter gets its own controller. The commands handler uses it, and HostClosed
			// disposes it.
			PersistenceController = persistenceControllerService.CreatePersistenceController();
			EventAggregator = eventAggregator;
			Container = container;

			// Set the MainView presenter and get the navigation running
			View = view;
			View.Presenter = this;
			View.ParentModule = "module://erts";
			View.Title = Resources.MainViewCaption;
			View.Text = Resources.ErtsNavigationBarCaption;
            CreateCommands();

			// Set the presenters for both views inside the wrapper
			ListPresenter = listPresenter;
			// If no command factory was resolved, DoubleClickCommand is still null here.
			ListPresenter.DoubleClickCommand = DoubleClickCommand;
			SummaryPresenter = summaryPresenter;

			// Set the views in the wrapper view
			View.SetView1(ListPresenter.View);
			View.SetView2(SummaryPresenter.View);
			ListPresenter.BuildGrid(GridBuilderNames.ErtsListGridBuilderName); 

			//creates the live list binding manager
			m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IErtsInventoryListItem, ErtsInventoryListViewObject>(View);
			//adds behaviours
			m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
			// These handlers run when the manager reports an update. They marshal onto the view
			// before touching it.
			m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
			m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            
			// Both presenters share one BindingSource, so the summary tracks the grid's current
			// row.
			ListPresenter.DataSource = m_LiveListListManager.BindingSource;
			SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;
			//the live list binding manager needs to be fetched after the grid has been binded.
			//the hosting view is needed so the listmanger can set the is busy property

		}
		#endregion

		#region error/update handlers
		/// <summary>
		/// Only the first failure in a run is shown and logged. Later failures return early until a
		/// successful update clears m_InError. The flag is set here synchronously, before the
		/// asynchronous DisplayError runs, so a second failure that arrives meanwhile is dropped.
		/// </summary>
		private void OnListListUpdateFailed(object sender ,Exception ex)
		{
			if(m_InError)
			{
				return;
			}
			m_InError = true;
			((ISynchronizeInvoke)View).SafeInvokeAsync(x => {DisplayError(ex); });
			LogError(ex);       
		}
		/// <summary>
		/// The update can be reported off the UI thread, so the work is invoked asynchronously
		/// through the view.
		/// </summary>
		private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
		{
			((ISynchronizeInvoke)View).SafeInvokeAsync(DoOnListUpdatedSuccesfully);           
		}
		/// <summary>
		/// After an error, the grid view goes back into the first pane, replacing the error view.
		/// Clearing IsBusy ends the busy state that Initialise turned on.
		/// </summary>
		private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
		{
			if(m_InError)
			{
				View.SetView1(ListPresenter.View);
				m_InError = false;
			}

			if(ListPresenter.IsBusy)
			{
				ListPresenter.IsBusy = false;
			}                       
		} 
		#endregion

		#region private/protected methods
		/// <summary>
		/// If the container gives no factory, no handler is made and DoubleClickCommand and
		/// RetryCommand both stay null.
		/// </summary>
		private void CreateCommands()
		{
			var commandFactory = Container.SafeResolve<IDelegateCommandFactory>();
			if (commandFactory == null) return;
			this.m_CommandsHandler = new QuanebexInventoryCommandsHandler(EventAggregator, commandFactory, PersistenceController);
			// This command is separate from the one the handler builds for itself, but it calls
			// the same handler method with the same action string.
			DoubleClickCommand = commandFactory.CreateDelegateCommand<IEnumerable<ErtsInventoryListViewObject>>(m_CommandsHandler.DoubleClickCommandHandler,
																														"action://erts/ertsEditor/amendConsignment");
			RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
		}
		#endregion

		#region IErtsConsignmentPagePresenter Members
		/// <summary>
		/// Sets busy before binding starts; the first successful update clears it. The fetch lambda
		/// passes the query and polling flag on to GetErtsInventoryList for every load.
		/// </summary>
		public void Initialise(INavigationFolderNode navigationFolderNode)
		{
			View.Title = navigationFolderNode.Caption;
			View.Text = navigationFolderNode.Caption;
			ListPresenter.IsBusy = true;
			m_NavigationParameter = navigationFolderNode.Parameters;
			m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter), (listSource, query, isPollingQuery) => listSource.GetErtsInventoryList(query as ISequoiaQuery, isPollingQuery), new ErtsListProviderArgs());

		}
		#endregion

		/// <summary>
		/// A fresh error view is resolved on each call and placed in the first pane. The grid
		/// returns only after a successful update.
		/// </summary>
		private void DisplayError(Exception error)
		{
			m_InError = true;
			var errorView = Container.Resolve<IErrorView>();
			errorView.ActivityName = Resources.FailureActivityName;
			errorView.ErrorCode = ErrorCodes.ErtsConsignmentFetchDataError;
			errorView.ButtonText = Resources.RetryButtonText;
			errorView.ErrorMessage = error.Message;
			errorView.RetryCommand = RetryCommand;
			View.SetView1(errorView);
		}

		private void LogError(Exception error)
		{
			Logger.Error("Error:",error);
		}

		/// <summary>
		/// Refresh reloads the list. On success, DoOnListUpdatedSuccesfully restores the grid.
		/// While m_InError is still true, a failed retry shows no new error view and logs nothing.
		/// </summary>
		private void RetryCommandHandler(object obj)
		{
			m_LiveListListManager.Refresh();
		}

		#region private members
		/// <summary>
		/// Written by the failure handler and DisplayError, and cleared only by
		/// DoOnListUpdatedSuccesfully.
		/// </summary>
		private bool m_InError;
		/// <summary>
		/// One static logger for the class, named after the declaring type.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private ILiveListBindingSourceManager<IErtsInventoryListItem, ErtsInventoryListViewObject> m_LiveListListManager = null;
		private string m_NavigationParameter = null;
		private QuanebexInventoryCommandsHandler m_CommandsHandler = null;
		#endregion

		/// <summary>
		/// Events are unhooked before Dispose so no update handler touches the closed view. Nulling
		/// the fields makes a later call skip both disposal blocks.
		/// </summary>
		public void HostClosed()
		{
			SummaryPresenter.HostClosed();
			ListPresenter.HostClosed();
			this.m_CommandsHandler = null;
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
