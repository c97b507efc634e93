using System;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Diagnostics;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    public sealed class PublishJobDeclarationLinkWorkflow : BaseBusinessObjectWorkflow
    {
        #region Fields
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity UpdateJobLinkedEntitiesModifiedOnDateTime;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private CancellationHandlerActivity CancellationHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity PublishJobLinksUpdate;
        private ThrowActivity ThrowAfterLogging;
        #endregion

        public PublishJobDeclarationLinkWorkflow()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.PublishJobLinksUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity();
            this.UpdateJobLinkedEntitiesModifiedOnDateTime = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity();
            // 
            // activitybind7
            // 
            activitybind7.Name = "FaultHandler";
            activitybind7.Path = "Fault";
            // 
            // activitybind8
            // 
            activitybind8.Name = "FaultHandler";
            activitybind8.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // activitybind9
            // 
            activitybind9.Name = "FaultHandler";
            activitybind9.Path = "Fault";
            // 
            // PublishErrorNotification
            // 
            this.PublishErrorNotification.EventName = "jobLinkUpdateRaisedException";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // activitybind10
            // 
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "Fault";
            // 
            // LogException
            // 
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Debug;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The PublishJobDeclarationLink Workflow was cancelled";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // activitybind11
            // 
            activitybind11.Name = "PublishJobDeclarationLinkWorkflow";
            activitybind11.Path = "Entity";
            // 
            // PublishJobLinksUpdate
            // 
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // activitybind12
            // 
            activitybind12.Name = "PublishJobDeclarationLinkWorkflow";
            activitybind12.Path = "Entity";
            // 
            // NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob
            // 
            this.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob.Name = "NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob";
            this.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJobActivity.JobSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // activitybind13
            // 
            activitybind13.Name = "PublishJobDeclarationLinkWorkflow";
            activitybind13.Path = "Entity";
            // 
            // UpdateJobLinkedEntitiesModifiedOnDateTime
            // 
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.Name = "UpdateJobLinkedEntitiesModifiedOnDateTime";
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.PreventJobUpdateModifiedOn = false;
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // PublishJobDeclarationLinkWorkflow
            // 
            this.Activities.Add(this.UpdateJobLinkedEntitiesModifiedOnDateTime);
            this.Activities.Add(this.NotifyDataWarehouseOfUpdatedDeclarationsLinkedToJob);
            this.Activities.Add(this.PublishJobLinksUpdate);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.CancellationHandler);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "PublishJobDeclarationLinkWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }
    }
}
