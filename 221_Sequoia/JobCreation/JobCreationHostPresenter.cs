/*
 * Runs a modal job-creation dialog and publishes the job it yields. ShowDialog opens a persistence
 * controller and builds the list of page presenters. That list always starts with the create-new
 * page, and a second page is added when one is registered under the source object's type name.
 * Each page's view becomes a tab, plus an optional supplementary control. The dialog's commands
 * set m_ReturnValue, either from the selected tab's GetJob or from a job handed in directly, and
 * then run AcceptCommand, while GetDialogOutput returns that value. On an OK result the job is
 * published through OpenJobEvent, and the persistence controller is then disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Events;
using CYRETIX.Sequoia.Client.Job.JobCreation.CreateNewJob;
using CYRETIX.Sequoia.Client.Job.JobCreation.SupplementaryInformation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using BusinessObjectFunctions = CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectFunctions;
using CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.JobCreation
{
	public class JobCreationHostPresenter : IJobCreationHostPresenter, IModalDialogPresenter
	{
		/// <summary>
		/// Job chosen by CreateNewJobCommandHandler or ReturnValueSelectedCommandHandler; it is the
		/// value GetDialogOutput returns.
		/// </summary>
		private JobHeader m_ReturnValue;
		private TypeOfJob m_TypeOfJob;
		private object m_ObjectToCreateFrom;
		
		/// <summary>
		/// Set while a page's GetJob runs so a second Create request arriving meanwhile is ignored.
		/// </summary>
		private bool m_Creating;
		
		protected IUnityContainer Container { get; private set; }
		protected IJobCreationHostView View { get; private set; }
		protected IEventAggregator EventAggregator { get; private set; }
		protected IModalDialogService ModalDialogService { get; private set; }
		public IPersistenceController PersistenceController { get; private set; }
		
		#region Implementation of IJobCreationHostPresenter

		object IModalDialogPresenter.View => View;
		
		public IRegionManager RegionManager { get; set; }
		
		public ICommand AcceptCommand { get; set; }
		
		public ICommand CancelCommand { get; set; }
		
		public ICommand CreateNewJobCommand { get; private set; }
		
		/// <summary>
		/// Page presenters in tab order: the create-new page first, then at most one page
		/// specialised for the source object's type.
		/// </summary>
		private readonly List<IJobCreationPagePresenter> m_PagePresenters = new List<IJobCreationPagePresenter>();
		
		public ICommand LoadLinkToExistingJobFromAgentInventoryPresenterCommand { get; private set; }
		
		public ICommand ReturnValueSelectedCommand { get; private set; }
		
		public JobCreationHostPresenter(IUnityContainer container,
										IJobCreationHostView view,
										IEventAggregator eventAggregator,
										IModalDialogService modalDialogService)
		{
			Container = container;
			EventAggregator = eventAggregator;
			ModalDialogService = modalDialogService;
			View = view;
			
			// Commands are built before the view receives its presenter, so they already exist
			// when the view reaches them through Presenter.
			CreateCommands();
			view.Presenter = this;
		}
		
		public MessageDialogResult ShowDialog(TypeOfJob typeOfJob, object objectToCreateFrom)
		{
			object returnValue;
			var persistenceControllerService = Container.Resolve<IPersistenceControllerService>();
			// A new controller for each dialog; it is disposed at the end of this method, after
			// any OK handling.
			PersistenceController = persistenceControllerService.CreatePersistenceController();
			
			SetupPresenter(typeOfJob, objectToCreateFrom);
			
			var result = ModalDialogService.ShowDialog(this, out returnValue);
			
			if (result == MessageDialogResult.OKButton)
			{
				// Only an OK result opens the job; any other result just closes the dialog.
				ShowJob(returnValue);
			}
			
			PersistenceController.Dispose();
			
			return result;
		}

		private void ShowJob(object returnValue)
		{
			// A null or non-JobHeader value publishes nothing.
			if (returnValue is JobHeader job)
			{
				EventAggregator.GetEvent<OpenJobEvent>().Publish(job);
			}
		}

		private void SetupPresenter(TypeOfJob typeOfJob, object objectToCreateFrom)
		{
			m_TypeOfJob = typeOfJob;
			m_ObjectToCreateFrom = objectToCreateFrom;
			
			var presenter = Container.Resolve<IJobCreationPagePresenter>("jobCreationPagePresenter://createNew");
			
			m_PagePresenters.Add(presenter);
			
			if (objectToCreateFrom != null)
			{
				var viewName = string.Format("jobCreationPagePresenter://{0}", objectToCreateFrom.GetType().Name);
				
				try
				{
					var specializedPresenter = Container.Resolve<IJobCreationPagePresenter>(viewName);
					m_PagePresenters.Add(specializedPresenter);
				}
				catch (ResolutionFailedException)
				{
					// do nothing, because there isn't a specialized version of the job creation view for this
					// object to create from.
				}
			}

			SetupViews(typeOfJob, objectToCreateFrom);
		}

		private void SetupViews(TypeOfJob typeOfJob, object objectToCreateFrom)
		{
			// This must be set before the view's GetViewInfo reads it, since that is where the
			// larger size gets applied.
			if (IsExtendedHeightDialog())
			{
				View.RequiresExtendedDimensions = true;
			}
			
			SetupSupplementaryView(objectToCreateFrom);
			SetupChildViews(typeOfJob, objectToCreateFrom);
		}

		private void SetupChildViews(TypeOfJob typeOfJob, object objectToCreateFrom)
		{
			foreach (var postableJobCreationPagePresenter in m_PagePresenters)
			{
				postableJobCreationPagePresenter.HostPresenter = this;
				
				// The link-to-existing page is not set up here; its SetupForDisplay is deferred
				// until its tab is selected, through
				// LoadLinkToExistingJobFromAgentInventoryPresenterCommand.
				if (!(postableJobCreationPagePresenter is LinkToExistingJobFromAgentInventoryPresenter))
				{
					postableJobCreationPagePresenter.SetupForDisplay(typeOfJob, objectToCreateFrom);
				}

				// The view titles each tab with the page view's Text, and
				// CreateNewJobCommandHandler later finds the page by that same text.
				View.AddPageView(postableJobCreationPagePresenter.PageView);
			}
		}
		
		private void SetupSupplementaryView(object objectToCreateFrom)
		{
			Control supplementaryInformationView = null;
			if (objectToCreateFrom != null)
			{
				var viewName = string.Format("jobCreationPageSupplementaryPresenter://{0}", objectToCreateFrom.GetType().Name);
				
				try
				{
					var specializedPresenter = Container.Resolve<ISupplementaryInformationPresenter>(viewName);
					specializedPresenter.Setup(objectToCreateFrom);
					supplementaryInformationView = specializedPresenter.View;
				}
				catch (ResolutionFailedException)
				{
					// do nothing, because there isn't a specialized version of the job creation view for this
					// object to create from.
				}
			}
			
			// A null control tells the view to hide the supplementary panel and give its space to
			// the tabs.
			View.AddSupplementaryControl(supplementaryInformationView);
		}

		private bool IsExtendedHeightDialog()
		{
			// True only when the specialised page is the agent-inventory link page.
			var linkToAgentInventory = m_PagePresenters.FirstOrDefault(x => x is LinkToExistingJobFromAgentInventoryPresenter);
			
			if (linkToAgentInventory != null)
			{
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Finds the page whose tab text matches, asks it for a job, and accepts only a non-null
		/// result; if there is no match or GetJob returns a null business object, the dialog stays
		/// open.
		/// </summary>
		public void CreateNewJobCommandHandler(string selectedTabName)
		{
			// ignore re-entrant call
			if (m_Creating)
			{
				return;
			}
			
			m_Creating = true;
			
			try
			{
				foreach (var postableJobCreationPagePresenter in m_PagePresenters)
				{
					if (postableJobCreationPagePresenter.PageView.Text == selectedTabName)
					{
						m_ReturnValue = postableJobCreationPagePresenter.GetJob();
						break;
					}
				}
			}
			finally
			{
				// The finally block clears the flag even when GetJob throws, so later Create
				// clicks still work.
				m_Creating = false;
			}

			if (BusinessObjectFunctions.IsBusinessObjectNull(m_ReturnValue) == false)
			{
				AcceptCommand.Execute(null);
			}
		}
		
		private void ReturnValueSelectedCommandHandler(JobHeader returnValue)
		{
			// A null business object is ignored and the dialog stays open.
			if (BusinessObjectFunctions.IsBusinessObjectNull(returnValue))
			{
				return;
			}
			
			m_ReturnValue = returnValue;
			AcceptCommand.Execute(null);
		}
		
		private void LoadLinkToExistingJobFromAgentInventoryPresenterCommandHandler(object obj)
		{
			// Takes the first page that is not the create-new page, which is the specialised page
			// at index 1 if one was resolved, and sets it up with the job type and source object
			// stored by SetupPresenter.
			var linkToAgentInventoryPresenter = m_PagePresenters.FirstOrDefault(x => (x is CreateNewJobPagePresenter) == false);
			
			if (linkToAgentInventoryPresenter != null)
			{
				linkToAgentInventoryPresenter.SetupForDisplay(m_TypeOfJob, m_ObjectToCreateFrom);
			}
		}

		private void CreateCommands()
		{
			var commandFactory = Container.Resolve<IDelegateCommandFactory>();
			
			CreateNewJobCommand = commandFactory.CreateDelegateCommand<string>(CreateNewJobCommandHandler);
			ReturnValueSelectedCommand = commandFactory.CreateDelegateCommand<JobHeader>(ReturnValueSelectedCommandHandler);
			LoadLinkToExistingJobFromAgentInventoryPresenterCommand = commandFactory.CreateDelegateCommand<object>(LoadLinkToExistingJobFromAgentInventoryPresenterCommandHandler);
		}
		
		public object GetDialogOutput()
		{
			// Null until one of the handlers has stored a job.
			return m_ReturnValue;
		}
		
		public void HostClosed()
		{
			// Called through the view's HostClosed, and forwards the close to every page.
			foreach (var postableJobCreationPagePresenter in m_PagePresenters)
			{
				postableJobCreationPagePresenter.HostClosed();
			}
		}

		#endregion
	}
}
