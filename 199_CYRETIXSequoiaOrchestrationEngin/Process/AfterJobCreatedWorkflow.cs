/*
 * Builds the activity tree that runs after a job is created, whose three steps are each bound to
 * the workflow's Entity: update linked entities' modified-on times, maintain account
 * relationships, then publish a jobUpdated event. Any Exception is logged, sent to
 * RequestingClient as a failure notification, then rethrown, while cancellation only writes a log
 * line.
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
    
    public sealed class AfterJobCreatedWorkflow : BaseBusinessObjectWorkflow
    {
        private MaintainAccountRelationshipsForJobActivity MaintainAccountRelationshipsForJob;
        private PublishNotificationActivity AfterJobCreatedWorkflowFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity CancellationHandler;
        /// <summary>
        /// Rethrows the exception captured by FaultHandler, with its Fault and FaultType, after the
        /// log and notification steps, so callers still see the failure.
        /// </summary>
        private ThrowActivity ThrowAfterLogging;
        private PublishEntityIdentiferActivity PublishJobUpdated;
        private UpdateJobLinkedEntitiesModifiedOnActivity UpdateJobLinkedEntitiesModifiedOnDateTime;

        public AfterJobCreatedWorkflow()
        {
            this.InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            this.ThrowAfterLogging = new ThrowActivity();
            this.AfterJobCreatedWorkflowFailed = new PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.PublishJobUpdated = new PublishEntityIdentiferActivity();
            this.MaintainAccountRelationshipsForJob = new MaintainAccountRelationshipsForJobActivity();
            this.UpdateJobLinkedEntitiesModifiedOnDateTime = new UpdateJobLinkedEntitiesModifiedOnActivity();

            // ThrowAfterLogging
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, Bind("FaultHandler", "Fault"));
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, Bind("FaultHandler", "FaultType"));

            // AfterJobCreatedWorkflowFailed
            this.AfterJobCreatedWorkflowFailed.EventName = "sendAfterJobCreatedWorkflowFailed";
            this.AfterJobCreatedWorkflowFailed.Name = "AfterJobCreatedWorkflowFailed";
            this.AfterJobCreatedWorkflowFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, Bind("AfterJobCreatedWorkflow", "RequestingClient"));
            this.AfterJobCreatedWorkflowFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, Bind("FaultHandler", "Fault"));

            // EnterpriseLibraryLogException
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, Bind("FaultHandler", "Fault"));

            // FaultHandler
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.AfterJobCreatedWorkflowFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";

            // LogCancellation
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The AfterJobCreated workflow was cancelled";

            // FaultHandlers
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";

            // CancellationHandler
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";

            // PublishJobUpdated
            this.PublishJobUpdated.EventName = "jobUpdated";
            this.PublishJobUpdated.Name = "PublishJobUpdated";
            this.PublishJobUpdated.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, Bind("AfterJobCreatedWorkflow", "Entity"));

            // MaintainAccountRelationshipsForJob
            this.MaintainAccountRelationshipsForJob.Name = "MaintainAccountRelationshipsForJob";
            this.MaintainAccountRelationshipsForJob.SetBinding(MaintainAccountRelationshipsForJobActivity.JobHeaderSummaryProperty, Bind("AfterJobCreatedWorkflow", "Entity"));

            // UpdateJobLinkedEntitiesModifiedOnDateTime
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.Name = "UpdateJobLinkedEntitiesModifiedOnDateTime";
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.PreventJobUpdateModifiedOn = true;
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.SetBinding(UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, Bind("AfterJobCreatedWorkflow", "Entity"));

            // AfterJobCreatedWorkflow
            this.Activities.Add(this.UpdateJobLinkedEntitiesModifiedOnDateTime);
            this.Activities.Add(this.MaintainAccountRelationshipsForJob);
            this.Activities.Add(this.PublishJobUpdated);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "AfterJobCreatedWorkflow";
            this.RequestingClient = null;
            this.UserId = Guid.Empty;
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// Pairs an activity Name with a property Path, so the name strings must match the Name
        /// values set in InitializeComponent, including the root's.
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
