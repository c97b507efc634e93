namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.ServiceModel;
    using System.Text;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.JobCosting.Events;
    using CYRETIX.Sequoia.Client.JobCosting.Properties;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.JobCostingService;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// The job costing task presenter.
    /// </summary>
    public class JobCostingTaskPresenter : JobTaskPresenterBase, IJobCostingTaskPresenter
    {
        /// <summary>
        /// Job Costing Task Key
        /// </summary>
        private const string JobCostingTaskKey = "jobTask://jobCosting";

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The service client factory.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The message box service.
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// The container
        /// </summary>
        private readonly IUnityContainer m_Container;

        /// <summary>
        /// The summary view object.
        /// </summary>
        private readonly IJobCostingSummaryTaskViewObject m_ViewObject;

        /// <summary>
        /// The Job Costing Service Client.
        /// </summary>
        private IJobCostingServiceClient m_JobCostingServiceClient;

        /// <summary>
        /// The is our JobTask Locked.
        /// If so, dont refresh when event occurs.
        /// </summary>
        private bool m_JobTaskLocked;

        /// <summary>
        /// The job costing header closed event subscription token
        /// </summary>
        private SubscriptionToken m_JobCostingHeaderClosedEventSubscriptionToken;

        /// <summary>
        /// The removed JobCostingHeaderId.  This is used to determine if the Header was removed from the Service or is pending savechanges.
        /// </summary>
        private Guid? m_RemovedJobCostingHeaderId;

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the create job costing record.
        /// </summary>
        /// <value>The create job costing record.</value>
        public ICommand CreateJobCostingRecord { get; private set; }

        /// <summary>
        /// Gets the open job costing record.
        /// </summary>
        /// <value>The open job costing record.</value>
        public ICommand OpenJobCostingRecord { get; private set; }

        /// <summary>
        /// Gets the remove task command.
        /// </summary>
        /// <value>The remove task command.</value>
        public ICommand RemoveTaskCommand { get; private set; }

        /// <summary>
        /// Gets the job costing service client.
        /// </summary>
        /// <value>The job costing service client.</value>
        private IJobCostingServiceClient JobCostingServiceClient
        {
            get
            {
                return m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobCostingTaskPresenter"/> class.
        /// </summary>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        /// <param name="container">The container factory.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="domainEntitiesProvider">The domain Entities provider.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="messageBoxService">The message box service.</param>
        public JobCostingTaskPresenter(
            IDelegateCommandFactory delegateCommandFactory,
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory,
            IMessageBoxService messageBoxService)
        {
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            m_Container = container;
            TaskName = JobCostingTaskKey;
            CreateCommands(delegateCommandFactory);
            this.BindToEvents();
            m_ViewObject = new JobCostingSummaryTaskViewObject();
        }

        /// <summary>
        /// Binds the view to events.
        /// </summary>
        private void BindToEvents()
        {
            m_JobCostingHeaderClosedEventSubscriptionToken = m_EventAggregator.GetEvent<JobCostingHeaderClosedEvent>().Subscribe(this.OnJobCostingHeaderClosed);
        }

        /// <summary>
        /// Called when a JobCostingHeader is closed.
        /// If the task we control is closed, unlock it, and refresh the view.
        /// </summary>
        /// <param name="JobCostingHeaderIdentifier">The JobCostingHeaderIdentifier.</param>
        private void OnJobCostingHeaderClosed(IEntityIdentifier JobCostingHeaderIdentifier)
        {
            if (JobCostingHeaderIdentifier.Id.Equals(Task.JobHeaderID))
            {
                m_JobTaskLocked = false;
                RefreshJobEditor.Invoke();
            }
        }

        /// <summary>
        /// Creates the commands.
        /// </summary>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CreateJobCostingRecord = delegateCommandFactory.CreateDelegateCommand<object>(this.CreateJobCostingRecordHandler);
            OpenJobCostingRecord = delegateCommandFactory.CreateDelegateCommand<object>(this.OpenJobCostingRecordHandler);
            RemoveTaskCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.RemoveTaskCommandHandler);
        }

        /// <summary>
        /// Removes the task command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void RemoveTaskCommandHandler(object obj)
        {
            if (View is IJobCostingActionViewTask)
            {
                DoRemoveTask();
                return;
            }

            try
            {
                if (m_MessageBoxService.PromptDelete(Resources.JobCostingTaskName) == PromptDeleteResult.No)
                {
                    return;
                }

                m_RemovedJobCostingHeaderId = Task.JobCostingHeader.JobCostingHeaderID;
                JobCostingServiceClient.DeleteJobCostingHeader(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Job.IJobHeader>(Task.JobHeaderID));
            }
            catch (FaultException<JobCostingHeaderValidationFault>)
            {
                m_MessageBoxService.Alert(Resources.UnableToDeleteJobCostingTaskCaption, Resources.JobCostingHeaderFailedToDeleteMessage, Resources.JobCostingTaskPresenterUnableToDeleteCantDeleteWhenPopulatedChargeLinesExist, DialogIcon.Warning);
                m_RemovedJobCostingHeaderId = null;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred deleting a Job Costing Header record").Exception(ex));
                m_MessageBoxService.Alert(Resources.UnableToDeleteJobCostingTaskCaption, Resources.JobCostingHeaderFailedToDeleteMessage, Resources.JobCostingHeaderFailedToDeleteExplanation);
                m_RemovedJobCostingHeaderId = null;
            }
        }

        /// <summary>
        /// Handler for Create Job Costing Record event
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void CreateJobCostingRecordHandler(object obj)
        {
            if (SaveJob.Invoke())
            {
                m_JobTaskLocked = true;

                var actionView = View as IJobCostingActionViewTask;
                if (actionView != null)
                {
                    actionView.DisableCreation();
                }

                m_EventAggregator.GetEvent<OpenJobCostingEditorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Job.IJobHeader>(Task.JobHeaderID));
            }
        }

        /// <summary>
        /// Handler for Open Job Costing Record event
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void OpenJobCostingRecordHandler(object obj)
        {
            if (SaveJob.Invoke())
            {
                m_EventAggregator.GetEvent<OpenJobCostingEditorEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Job.IJobHeader>(Task.JobHeaderID));
            }
        }

        /// <summary>
        /// Remove Job Costing Task
        /// </summary>
        public override void RemoveTask()
        {
            if (View is IJobCostingActionViewTask)
            {
                DoRemoveTask();
            }
        }

        private void DoRemoveTask()
        {
            ((JobHeader)DataSource).RemoveTask(Task);
            if (Task.RowState != DataRowState.Detached && Task.RowState != DataRowState.Deleted)
            {
                m_EventAggregator.GetEvent<JobTaskRemovedEvent>().Publish(BusinessObjectSummary.Create(Task));
            }

            CloseTask();
        }

        /// <summary>
        /// Refreshes current view.
        /// </summary>
        public override void RefreshView()
        {
            if (m_JobTaskLocked)
            {
                return;
            }

            var isCompleted = false;

            if (Task != null)
            {
                isCompleted = Task.IsCompleted;
            }

            this.SetView(isCompleted);
        }

        /// <summary>
        /// Sets the view based on the JobCostingHeader.
        /// </summary>
        protected override void SetView(bool isComplete)
        {
            // If the Task or JobCostingHeader is null, pull up the action view.
            // OR
            // If that the JobCostingHeader is set to be removed, then show action view.
            if (DataSource == null || BusinessObjectFunctions.IsBusinessObjectNull(Task.JobCostingHeader) || 
                (m_RemovedJobCostingHeaderId.HasValue && ((JobCostingHeader)Task.JobCostingHeader).JobCostingHeaderID == m_RemovedJobCostingHeaderId.Value))
            {
                this.ShowActionView();
            }
            else
            {
                this.ShowSummaryView(isComplete);
            }
        }

        /// <summary>
        /// Sets the Action view.
        /// </summary>
        private void ShowActionView()
        {
            if (View is IJobCostingActionViewTask)
            {
                return;
            }

            var actionView = m_Container.Resolve<IJobCostingActionViewTask>();
            actionView.Presenter = this;
            actionView.Name = Task.TaskName;
            actionView.Title = "Job Costing";

            var control = actionView as Control;
            if (control != null)
            {
                control.TabIndex = Task.DisplayOrder;
            }

            View = actionView as Control;
        }

        /// <summary>
        /// Sets the Summary view.
        /// </summary>
        /// <param name="isComplete">Determines whether view is complete or not</param>
        private void ShowSummaryView(bool isComplete)
        {
            var summaryView = View as IJobCostingSummaryViewTask;

            if (summaryView != null)
            {
                this.RefreshViewObject();
                summaryView.IsComplete = isComplete;
                return;
            }

            summaryView = m_Container.Resolve<IJobCostingSummaryViewTask>();
            summaryView.SetPresenter(this);
            summaryView.Name = TaskName;
            summaryView.Title = "Job Costing";

            var control = summaryView as Control;
            if (control != null)
            {
                control.TabIndex = Task.DisplayOrder;
            }

            View = summaryView as Control;

            summaryView.SetDataSource(m_ViewObject);
            this.RefreshViewObject();
            summaryView.IsComplete = isComplete;
        }

        /// <summary>
        /// Refreshes the Summary's ViewObject.
        /// </summary>
        private void RefreshViewObject()
        {
            var wrappedBackgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

            var backgroundWorker = wrappedBackgroundWorkerProvider.GetBackgroundWorker(
                delegate(object obj, DoWorkEventArgs e)
                {
                    var id = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.JobCosting.IJobCostingHeader>(Task.JobCostingHeader.JobCostingHeaderID);
                    e.Result = new JobCostingTaskData { JobCostingStatus = JobCostingServiceClient.GetJobCostingStatus(id), SalesInvoiceNumbers = JobCostingServiceClient.GetSalesInvoiceNumbersForJobCostingHeader(id) };
                },

                delegate(object obj, RunWorkerCompletedEventArgs e)
                {
                    if (e.Error == null)
                    {
                        var result = (JobCostingTaskData)e.Result;
                        m_ViewObject.JobCostingStatus = result.JobCostingStatus != null ? result.JobCostingStatus.Description : null;

                        var salesInvoiceNumbers = new StringBuilder();
                        if (result.SalesInvoiceNumbers.Any())
                        {
                            for (int i = 0; i < result.SalesInvoiceNumbers.Count; i++)
                            {
                                if (i == 5)
                                {
                                    salesInvoiceNumbers.Append("...");
                                    break;
                                }

                                if (salesInvoiceNumbers.Length > 0)
                                {
                                    salesInvoiceNumbers.Append(", ");
                                }

                                salesInvoiceNumbers.Append(result.SalesInvoiceNumbers[i]);
                            }
                        }

                        m_ViewObject.SalesInvoiceNumbers = salesInvoiceNumbers.ToString();
                    }
                });

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Called when [closing].
        /// </summary>
        public override void OnClosing()
        {
            UnbindEvents();
        }

        /// <summary>
        /// Called when host view has been closed.
        /// </summary>
        public override void HostClosed()
        {
            UnbindEvents();
        }

        /// <summary>
        /// Unbinds the events.
        /// </summary>
        private void UnbindEvents()
        {
            if (m_JobCostingHeaderClosedEventSubscriptionToken == null)
            {
                return;
            }

            m_EventAggregator.GetEvent<JobCostingHeaderClosedEvent>().Unsubscribe(m_JobCostingHeaderClosedEventSubscriptionToken);
            m_JobCostingHeaderClosedEventSubscriptionToken = null;
        }

        /// <summary>
        /// This is used to Bind data to the View.
        /// </summary>
        private class JobCostingTaskData
        {
            /// <summary>
            /// Gets or sets the job costing status.
            /// </summary>
            public IJobCostingStatusLookup JobCostingStatus { get; set; }

            public IList<string> SalesInvoiceNumbers { get; set; }
        }
    }
}
