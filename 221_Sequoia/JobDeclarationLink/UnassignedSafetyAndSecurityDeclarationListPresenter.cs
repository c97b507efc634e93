/*
 * Lists Safety and Security declarations not yet linked to a job, in a grid, and reports which one
 * the user picked. The first Initialise builds the grid, binds it to a shared BindingList and
 * starts a background fetch; later calls do nothing. When the fetch completes, the list is
 * refilled, or an error with a Retry option is shown, and Retry repeats the fetch. A double-click
 * stores the first selected row and runs AcceptCommand, and GetSelectedRow prefers that stored
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Job.JobDeclarationLink
{
	public class UnassignedSafetyAndSecurityDeclarationListPresenter : IUnassignedDeclarationListPresenter, IBaseAsynchronousDataViewPresenter
	{
		public object View => m_View;
		
		public ICommand RetryCommand { get; private set; }
		
		public ICommand AcceptCommand { get; set; }
		
		public IPersistenceController PersistenceController { get; set; }
		
		private readonly ISequoiaEntityGridPresenter<UnassignedSafetyAndSecurityDeclarationSummary> m_GridPresenter;
		/// <summary>
		/// Bound once as the grid's data source and refilled in place, so the grid keeps its
		/// binding across fetches.
		/// </summary>
		private readonly BindingList<UnassignedSafetyAndSecurityDeclarationSummary> m_GridBindingList = new BindingList<UnassignedSafetyAndSecurityDeclarationSummary>();
		private readonly IDelegateCommandFactory m_CommandFactory;
		private readonly IUnassignedDeclarationListView m_View;
		
		private ICommand DoubleClickCommand { get; set; }
		
		/// <summary>
		/// Makes Initialise one-shot; later calls return at once whatever arguments they pass.
		/// </summary>
		private bool m_RecordsFetched;
		private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private UnassignedSafetyAndSecurityDeclarationSummary m_SelectedDeclaration;
		private Action m_RetryCommandAction;
		
		public UnassignedSafetyAndSecurityDeclarationListPresenter(ISequoiaEntityGridPresenter<UnassignedSafetyAndSecurityDeclarationSummary> gridPresenter,
																   IServiceClientFactory serviceClientFactory,
																   IDelegateCommandFactory commandFactory,
																   IUnassignedDeclarationListView view)
		{
			m_GridPresenter = gridPresenter;
			m_CommandFactory = commandFactory;
			m_View = view;
			
			m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
			
			CreateCommands();
			m_View.SetPresenter(this);
		}
		
		public void Initialise(IEnumerable<Badge> badges,
							   JobType jobType,
							   bool excludeDeclarationsLinkedToAgentInventory)
		{
			if (m_RecordsFetched == false)
			{
				SetupGrid();
				
				// Retry reruns the same fetch.
				m_RetryCommandAction = () => FetchRecordsAsync();
				FetchRecordsAsync();
				
				m_RecordsFetched = true;
			}
		}
		
		private void CreateCommands()
		{
			DoubleClickCommand = m_CommandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler);
			RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
		}
		
		private void DoubleClickCommandHandler(object obj)
		{
			// With no rows selected this stores null, and AcceptCommand still runs.
			var selectedDeclaration = m_GridPresenter.SelectedRows.FirstOrDefault();
			m_SelectedDeclaration = selectedDeclaration;
			AcceptCommand.Execute(null);
		}
		
		private void RetryCommandHandler(object obj)
		{
			m_RetryCommandAction();
		}
		
		private void FetchRecordsAsync()
		{
			var workProvider = new WrappedBackgroundWorkerProvider();
			var backgroundWorker = workProvider.GetBackgroundWorker((obj, e) =>
			{
				// Runs on the worker thread; only the service call happens here, and the list is
				// filled in the completion handler.
				e.Result = m_CdsDeclarationServiceClient.GetSafetyAndSecurityDeclarationsNotLinkedToJob();
			}, (obj, e) =>
			{
				try
				{
					if (e.Error != null)
					{
						m_View.ShowError(ErrorCodes.UnassignedSafetyAndSecurityDeclarationListPresenterError,
										 "Fetching Unassigned Safety and Security Declarations",
										 "An unexpected error occured when fetching Unassigned  Safety and Security Declarations. If this problem persists, please contact the CYRETIX Helpdesk.",
										 "Retry");
					}
					else
					{
						// A result that is not this list type, or is null, throws and is reported
						// by the catch below as the same error.
						var unassignedCdsDeclarationSummaries = (IList<UnassignedSafetyAndSecurityDeclarationSummary>)e.Result;
						
						// Item-level notifications are turned off while refilling, so the single
						// ResetBindings call refreshes the grid once.
						m_GridBindingList.RaiseListChangedEvents = false;
						m_GridBindingList.Clear();
						
						foreach (var unassignedCdsDeclarationSummary in unassignedCdsDeclarationSummaries)
						{
							m_GridBindingList.Add(unassignedCdsDeclarationSummary);
						}
						
						m_GridBindingList.RaiseListChangedEvents = true;
						m_GridBindingList.ResetBindings();
						
						m_View.IsBusy = false;
					}
				}
				catch (Exception)
				{
					m_View.ShowError(ErrorCodes.UnassignedSafetyAndSecurityDeclarationListPresenterError,
									 "Fetching Unassigned Safety and Security Declarations",
									 "An unexpected error occured when fetching Unassigned  Safety and Security Declarations. If this problem persists, please contact the CYRETIX Helpdesk.",
									 "Retry");
				}
			});
			
			// Busy is set before the worker starts and is cleared only on the success path.
			m_View.IsBusy = true;
			backgroundWorker.RunWorkerAsync();
		}
		
		private void SetupGrid()
		{
			m_GridPresenter.BuildGrid(GridBuilderNames.UnassignedSafetyAndSecurityDeclarationsListGridBuilderName);
			
			m_GridPresenter.DataSource = m_GridBindingList;
			m_GridPresenter.DoubleClickCommand = DoubleClickCommand;
			
			m_View.SetGridView(m_GridPresenter.View);
		}
		
		public object GetSelectedRow()
		{
			// A row stored by a double-click wins over whatever is selected in the grid now.
			if (m_SelectedDeclaration != null)
			{
				return m_SelectedDeclaration;
			}
			
			return m_GridPresenter.SelectedRows.FirstOrDefault();
		}
	}
}
