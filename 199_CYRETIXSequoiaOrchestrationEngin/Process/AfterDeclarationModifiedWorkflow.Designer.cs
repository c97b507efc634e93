namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    partial class AfterDeclarationModifiedWorkflow
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.PublishJobLinksUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.DisassociateStockRemovalsFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DisassociateStockRemovalsFromDeclarationActivity();
            this.PostProcessDeletedDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PostProcessDeletedDeclarationActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.WasJobUpdated = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationIsDeleted = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.NotifyDataWarehouseOfUpdatedDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity();
            this.IfJobUpdatedPublishMessage = new System.Workflow.Activities.IfElseActivity();
            this.UpdateJobTaskFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobTaskFromDeclarationActivity();
            this.CheckDeclarationDeleted = new System.Workflow.Activities.IfElseActivity();
            this.DetermineIsDeclarationDeleted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineIsDeclarationDeletedActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, activitybind1);
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, activitybind2);
            // 
            // LogException
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind3);
            // 
            // PublishErrorNotification
            // 
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.PublishErrorNotification.EventName = "afterDeclarationModifiedRaisedException";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, activitybind4);
            // 
            // PublishJobLinksUpdate
            // 
            activitybind5.Name = "UpdateJobTaskFromDeclaration";
            activitybind5.Path = "JobSummary";
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, activitybind5);
            // 
            // DisassociateStockRemovalsFromDeclaration
            // 
            activitybind6.Name = "AfterDeclarationModifiedWorkflow";
            activitybind6.Path = "Entity";
            this.DisassociateStockRemovalsFromDeclaration.Name = "DisassociateStockRemovalsFromDeclaration";
            this.DisassociateStockRemovalsFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DisassociateStockRemovalsFromDeclarationActivity.DeclarationSummaryProperty, activitybind6);
            // 
            // PostProcessDeletedDeclaration
            // 
            activitybind7.Name = "AfterDeclarationModifiedWorkflow";
            activitybind7.Path = "Entity.Id";
            this.PostProcessDeletedDeclaration.Name = "PostProcessDeletedDeclaration";
            this.PostProcessDeletedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PostProcessDeletedDeclarationActivity.DeclarationIdProperty, activitybind7);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The AfterDeclarationModified Workflow was cancelled";
            // 
            // WasJobUpdated
            // 
            this.WasJobUpdated.Activities.Add(this.PublishJobLinksUpdate);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckJobUpdated);
            this.WasJobUpdated.Condition = codecondition1;
            this.WasJobUpdated.Name = "WasJobUpdated";
            // 
            // DeclarationIsDeleted
            // 
            this.DeclarationIsDeleted.Activities.Add(this.PostProcessDeletedDeclaration);
            this.DeclarationIsDeleted.Activities.Add(this.DisassociateStockRemovalsFromDeclaration);
            ruleconditionreference1.ConditionName = "IsDeclarationDeleted";
            this.DeclarationIsDeleted.Condition = ruleconditionreference1;
            this.DeclarationIsDeleted.Name = "DeclarationIsDeleted";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // NotifyDataWarehouseOfUpdatedDeclaration
            // 
            activitybind8.Name = "AfterDeclarationModifiedWorkflow";
            activitybind8.Path = "Entity";
            this.NotifyDataWarehouseOfUpdatedDeclaration.Name = "NotifyDataWarehouseOfUpdatedDeclaration";
            this.NotifyDataWarehouseOfUpdatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity.DeclarationSummaryProperty, activitybind8);
            // 
            // IfJobUpdatedPublishMessage
            // 
            this.IfJobUpdatedPublishMessage.Activities.Add(this.WasJobUpdated);
            this.IfJobUpdatedPublishMessage.Name = "IfJobUpdatedPublishMessage";
            // 
            // UpdateJobTaskFromDeclaration
            // 
            activitybind9.Name = "AfterDeclarationModifiedWorkflow";
            activitybind9.Path = "Entity";
            this.UpdateJobTaskFromDeclaration.Name = "UpdateJobTaskFromDeclaration";
            this.UpdateJobTaskFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobTaskFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, activitybind9);
            // 
            // CheckDeclarationDeleted
            // 
            this.CheckDeclarationDeleted.Activities.Add(this.DeclarationIsDeleted);
            this.CheckDeclarationDeleted.Name = "CheckDeclarationDeleted";
            // 
            // DetermineIsDeclarationDeleted
            // 
            activitybind10.Name = "AfterDeclarationModifiedWorkflow";
            activitybind10.Path = "Entity";
            this.DetermineIsDeclarationDeleted.Name = "DetermineIsDeclarationDeleted";
            this.DetermineIsDeclarationDeleted.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineIsDeclarationDeletedActivity.DeclarationSummaryProperty, activitybind10);
            // 
            // AfterDeclarationModifiedWorkflow
            // 
            this.Activities.Add(this.DetermineIsDeclarationDeleted);
            this.Activities.Add(this.CheckDeclarationDeleted);
            this.Activities.Add(this.UpdateJobTaskFromDeclaration);
            this.Activities.Add(this.IfJobUpdatedPublishMessage);
            this.Activities.Add(this.NotifyDataWarehouseOfUpdatedDeclaration);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "AfterDeclarationModifiedWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity NotifyDataWarehouseOfUpdatedDeclaration;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobTaskFromDeclarationActivity UpdateJobTaskFromDeclaration;
        private System.Workflow.Activities.IfElseBranchActivity WasJobUpdated;
        private System.Workflow.Activities.IfElseActivity IfJobUpdatedPublishMessage;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity PublishJobLinksUpdate;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineIsDeclarationDeletedActivity DetermineIsDeclarationDeleted;
        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsDeleted;
        private System.Workflow.Activities.IfElseActivity CheckDeclarationDeleted;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DisassociateStockRemovalsFromDeclarationActivity DisassociateStockRemovalsFromDeclaration;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PostProcessDeletedDeclarationActivity PostProcessDeletedDeclaration;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
    }
}
