/*
 * Builds the activity tree run when a job is saved: maintain account relationships, associate a
 * team to the job using UserId, send Dep amendments with RequestingClient and UserId, notify the
 * data warehouse about declarations linked to the job, then publish jobUpdated, all bound to the
 * workflow's Entity. Any Exception is logged, sent to RequestingClient as a failure notification
 * and rethrown, while cancellation only logs.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
    
    public sealed class SaveJobWorkflow : BaseBusinessObjectWorkflow
    {
        private AssociateTeamToJobActivity AssociateTeamToJob;
        private PublishNotificationActivity PublishSaveJobWorkflowFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity CancellationHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private SendDepAmendmentsActivity ProcessDepAmendments;
        private NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob;
        /// <summary>
        /// Rethrows FaultHandler's Fault with its FaultType once logging and notification are done,
        /// so the failure still propagates.
        /// </summary>
        private ThrowActivity ThrowAfterLogging;
        private PublishEntityIdentiferActivity PublishJobUpdatedEvent;
        private MaintainAccountRelationshipsForJobActivity MaintainAccountRelationships;

        public SaveJobWorkflow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Activities and bindings can only be changed while CanModifyActivities is true, which is
        /// why it is opened first and closed last.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishSaveJobWorkflowFailed = new PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.PublishJobUpdatedEvent = new PublishEntityIdentiferActivity();
            this.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob = new NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity();
            this.ProcessDepAmendments = new SendDepAmendmentsActivity();
            this.AssociateTeamToJob = new AssociateTeamToJobActivity();
            this.MaintainAccountRelationships = new MaintainAccountRelationshipsForJobActivity();

            // ThrowAfterLogging
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, Bind("FaultHandler", "Fault"));
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, Bind("FaultHandler", "FaultType"));

            // PublishSaveJobWorkflowFailed
            this.PublishSaveJobWorkflowFailed.EventName = "sendSaveJobWorkflowFailed";
            this.PublishSaveJobWorkflowFailed.Name = "PublishSaveJobWorkflowFailed";
            this.PublishSaveJobWorkflowFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, Bind("SaveJobWorkflow", "RequestingClient"));
            this.PublishSaveJobWorkflowFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, Bind("FaultHandler", "Fault"));

            // EnterpriseLibraryLogException
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, Bind("FaultHandler", "Fault"));

            // FaultHandler
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishSaveJobWorkflowFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";

            // LogCancellation
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The Save job workflow was cancelled";

            // FaultHandlers
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";

            // CancellationHandler
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";

            // PublishJobUpdatedEvent
            this.PublishJobUpdatedEvent.EventName = "jobUpdated";
            this.PublishJobUpdatedEvent.Name = "PublishJobUpdatedEvent";
            this.PublishJobUpdatedEvent.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, Bind("SaveJobWorkflow", "Entity"));

            // NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob
            this.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob.Name = "NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob";
            this.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob.SetBinding(NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity.JobSummaryProperty, Bind("SaveJobWorkflow", "Entity"));

            // ProcessDepAmendments
            this.ProcessDepAmendments.Name = "ProcessDepAmendments";
            this.ProcessDepAmendments.SetBinding(SendDepAmendmentsActivity.RequestingClientProperty, Bind("SaveJobWorkflow", "RequestingClient"));
            this.ProcessDepAmendments.SetBinding(SendDepAmendmentsActivity.UserIdProperty, Bind("SaveJobWorkflow", "UserId"));
            this.ProcessDepAmendments.SetBinding(SendDepAmendmentsActivity.JobHeaderSummaryProperty, Bind("SaveJobWorkflow", "Entity"));

            // AssociateTeamToJob
            this.AssociateTeamToJob.Name = "AssociateTeamToJob";
            this.AssociateTeamToJob.SetBinding(AssociateTeamToJobActivity.JobHeaderSummaryProperty, Bind("SaveJobWorkflow", "Entity"));
            this.AssociateTeamToJob.SetBinding(AssociateTeamToJobActivity.UserIdProperty, Bind("SaveJobWorkflow", "UserId"));

            // MaintainAccountRelationships
            this.MaintainAccountRelationships.Name = "MaintainAccountRelationships";
            this.MaintainAccountRelationships.SetBinding(MaintainAccountRelationshipsForJobActivity.JobHeaderSummaryProperty, Bind("SaveJobWorkflow", "Entity"));

            // SaveJobWorkflow
            this.Activities.Add(this.MaintainAccountRelationships);
            this.Activities.Add(this.AssociateTeamToJob);
            this.Activities.Add(this.ProcessDepAmendments);
            this.Activities.Add(this.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob);
            this.Activities.Add(this.PublishJobUpdatedEvent);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SaveJobWorkflow";
            this.RequestingClient = null;
            this.UserId = Guid.Empty;
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// The name must equal an activity's Name, root included, so renaming an activity means
        /// updating every Bind call that uses it.
        /// </summary>
        private static ActivityBind Bind(string name, string path)
        {
            ActivityBind binding = new ActivityBind();
            binding.Name = name;
            binding.Path = path;
            return binding;
        }
    }
}
