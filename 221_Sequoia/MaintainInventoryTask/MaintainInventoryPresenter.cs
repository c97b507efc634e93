/*
 * Presents the job task that links a job header to an agent inventory record, showing a link view
 * while no inventory is linked and a summary view once one is. The constructor stores the injected
 * services and builds the commands. Assigning the data source subscribes to the header's property
 * changes, so a change to AgentInventory re-runs RefreshView, which finds this task's status row
 * and passes its completion flag to SetView. The link, delete and open commands act on the header
 * and Task, then refresh the view or the job editor, and HostClosed unsubscribes and tears down
 * whichever view is current.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.MaintainInventoryTask;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
	public class MaintainInventoryPresenter : JobTaskPresenterBase, IMaintainInventoryPresenter
	{

		//****** Constructors ******
		public MaintainInventoryPresenter( ILookupDialogService lookupDialogService, IMessageBoxService messageBoxService, IUnityContainer container, IEventAggregator eventAggregator )
		{
			LookupDialogService = lookupDialogService;
			MessageBoxService = messageBoxService;
			Container = container;
			EventAggregator = eventAggregator;
			// This key is the same task key RefreshView matches against, so the presenter finds
			// its own status row on the header.
			TaskName = "jobTask://imports.air.inventoryConsignment";
			CreateCommands();
		}

		//Refreshes the view based on state of Job Header.
		public override void RefreshView()
		{
			// Takes the first non-deleted status row whose task key matches; if there is none, the
			// method returns and the current view stays as it is.
			var jobTaskStatus = ((JobHeader)DataSource).JobTaskStatuses
												.FirstOrDefault( x => !((JobTaskStatusDataRow)x).IsDeleted && ((JobTaskDataRow)((JobTaskStatusDataRow)x).JobTask).TaskKey == "jobTask://imports.air.inventoryConsignment" );

			if(jobTaskStatus == null || ((JobTaskStatusDataRow)jobTaskStatus).IsDeleted )
				return;

			SetView( ((JobTaskStatusDataRow)jobTaskStatus).IsCompleted );
		}

		/// <summary>
		/// Pairs with HostClosed, which removes this handler again.
		/// </summary>
		protected override void OnDataSourceSet()
		{
			((JobHeader)DataSource).PropertyChanged += OnRecordBeingEditedPropertyChanged;
		}

		private void OnRecordBeingEditedPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// GetMemberName turns the lambda into the property name, so only changes to
			// AgentInventory trigger a refresh and every other property change is ignored.
			if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<JobHeader>( x => x.AgentInventory ) )
			{
				RefreshView();
			}
		}

		#region Private Methods

		private void CreateCommands()
		{
			var commandFactory = Container.Resolve<IDelegateCommandFactory>();
			// The delete and link commands carry action identifiers, while OpenInventoryRecord is
			// created without one.
			DeleteTaskCommand = commandFactory.CreateDelegateCommand<object>( DeleteCommandHandler, "action://jobs/maintainInventory/deleteLinkToAgentInventory" );
			LinkToInventoryCommand = commandFactory.CreateDelegateCommand<object>( LinkInventoryCommandHander, "action://jobs/maintainInventory/linkToAgentInventory" );
			OpenInventoryRecord = commandFactory.CreateDelegateCommand<object>( OpenInventoryRecordCommandHandler );
		}

		private void OpenInventoryRecordCommandHandler( object arguments )
		{
			var selectedJobHeader = DataSource as JobHeader;
			if (selectedJobHeader != null)
			{
				var selectedInventory = selectedJobHeader.AgentInventory;

				// The event is published only when a real inventory is linked, so with nothing
				// linked the command does nothing.
				if (!selectedInventory.IsBusinessObjectNull())
					EventAggregator.GetEvent<OpenAgentInventoryEvent>().Publish( selectedInventory );
			}
		}

		private void LinkInventoryCommandHander( object arguments )
		{
			var jobHeader = DataSource as JobHeader;
			var linkTask = Container.Resolve<LinkJobToAgentInventory>();
			// The lookup receives RefreshJobEditor as its callback; if the user links nothing, the
			// header's AgentInventory stays null and no save happens below.
			linkTask.LookupAndLink( jobHeader, PersistenceController, RefreshJobEditor );

			// A newly linked inventory is copied onto Task as well, because SetView decides which
			// view to show from Task.AgentInventory, not from the header.
			if (jobHeader != null && !jobHeader.AgentInventory.IsBusinessObjectNull() )
			{
				Task.AgentInventory = jobHeader.AgentInventory;
				((Entity)jobHeader).PersistenceManager.SaveChanges();
			}

			//Refreshes the view if the jobHeader was Completed.
			SetView( IsCompleted );
		}

		/// <summary>
		/// BindingSource needs a list, so the single inventory is wrapped in a one-item list for
		/// the summary view to bind to.
		/// </summary>
		private static void SetBindingSourceOnView( AgentInventory agentInventory, IMaintainInventorySummaryTask view )
		{
			var bindingSource = new BindingSource();
			IList<AgentInventory> agentInventories = new List<AgentInventory> { agentInventory };
			bindingSource.DataSource = agentInventories;
			view.SetBindingSource( bindingSource );
		}

		// ReSharper disable once RedundantOverridenMember
		// Necessary override. We don't want to call the base class in through this, since we don't need to use the base class's bindingsource,
		// and it will throw an exception in doing so. 
		protected override void SetView( bool isComplete )
		{
			// The summary view needs both a data source and an inventory on Task; if either is
			// missing, the link view is shown instead.
			if (DataSource != null && !Task.AgentInventory.IsBusinessObjectNull() )
			{
				ShowSummaryView( isComplete );
			}
			else
			{
				ShowLinkView();
			}
		}

		private void ShowLinkView()
		{
			var view = Container.Resolve<IMaintainInventoryLinkTask>();

			view.Presenter = this;
			view.Name = TaskName;
			view.Title = Resources.MaintainInventoryViewTitle;
			// If the resolved view is not a Control, View becomes null and the tab order is not
			// set.
			View = view as Control;
			if (View != null)
				View.TabIndex = ((JobTaskStatusDataRow)Task).DisplayOrder;
		}

		private void ShowSummaryView( bool isComplete )
		{
			// Only the first call resolves and configures the summary view and captures the
			// header; later calls reuse the same view instance.
			if (m_SummaryView == null)
			{
				m_SummaryView = Container.Resolve<IMaintainInventorySummaryTask>();

				m_SummaryView.Presenter = this;
				m_SummaryView.Name = TaskName;
				m_SummaryView.Title = Resources.MaintainInventoryViewTitle;
				m_JobHeader = DataSource as JobHeader;
			}

			View = m_SummaryView as Control;
			if (View != null)
				View.TabIndex = ((JobTaskStatusDataRow)Task).DisplayOrder;

			if (m_JobHeader == null)
				return;

			// The binding is rebuilt on every call, so the summary always shows the header's
			// current AgentInventory.
			SetBindingSourceOnView( m_JobHeader.AgentInventory, m_SummaryView );
			m_SummaryView.IsComplete = isComplete;
		}

		private void DeleteCommandHandler( object arguments )
		{
			// From the summary view the link is removed, with a confirmation prompt only when the
			// header's RowState is Unchanged; from the link view the whole task is removed without
			// asking.
			if (View is IMaintainInventorySummaryTask) //Event was initiated from the summary view?
			{
				if (DataSource != null && !Task.AgentInventory.IsBusinessObjectNull())
					RemoveLinkToAgentInventory( ((JobHeader)DataSource).RowState == DataRowState.Unchanged );
			}
			else //Otherwise the job task is complete is this is why the message box is queried, otherwise it will be removed without comfirmation.
				RemoveTask();
		}

		public override void RemoveTask()
		{
			// The header is taken from DataSource if the summary view never captured it.
			if (m_JobHeader == null)
				m_JobHeader = (JobHeader)DataSource;
			m_JobHeader.RemoveTask( Task );
			CloseTask();
		}

		private bool RemoveLinkToAgentInventory( bool askQuestion )
		{
			// With askQuestion false the removal goes ahead straight away; otherwise it goes ahead
			// only when the user answers Yes, and the method returns false if they decline.
			if (!askQuestion ||
			    PromptQuestionResult.Yes ==
			    MessageBoxService.PromptQuestion( Resources.RemoveLinkCaption, Resources.RemoveLinkQuestion,
			                                               Resources.RemoveLinkText ))
			{
				if (m_JobHeader == null)
					m_JobHeader = (JobHeader)DataSource;
				m_JobHeader.IncompleteTask( Task );

				// The editor is refreshed so the change made to the header's task is shown.
				RefreshJobEditor();

				return true;
			}
			return false;
		}

		/// <summary>
		/// Removes the event handlers for the object.
		/// </summary>
		public override void HostClosed()
		{
			// Detaches the handler attached in OnDataSourceSet so the header no longer calls back
			// into this presenter.
			var job = DataSource as JobHeader;
			if (job != null)
				((Entity)job).PropertyChanged -= OnRecordBeingEditedPropertyChanged;

			var view = View as IMaintainInventoryViewBase;

			if (view != null)
				view.TearDown();
		}

		#endregion

		#region Private Properties

		protected ILookupDialogService LookupDialogService { get; set; }

		protected IMessageBoxService MessageBoxService { get; set; }

		protected IUnityContainer Container { get; set; }

		protected IEventAggregator EventAggregator { get; set; }
		
		#endregion

		#region Private Fields
		
		private JobHeader m_JobHeader;
		private IMaintainInventorySummaryTask m_SummaryView;
		#endregion

		#region ICommand Properties

		public ICommand DeleteTaskCommand { get; set; }
		public ICommand LinkToInventoryCommand { get; set;}
		public ICommand OpenInventoryRecord { get; set; }

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns null when DataSource is not a JobHeader.
		/// </summary>
		public JobHeader JobHeader
		{
			get { return DataSource as JobHeader; }
		}

		#endregion
	}
}
