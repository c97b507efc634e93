namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    partial class AfterJobLinksRemovedWorkflow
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
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishAfterJobLinksRemovedFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.UpdateAgentInventoryModifiedOn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateAgentInventoryModifiedOnActivity();
            this.UpdateDataWarehouse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity();
            this.UpdateModifiedOnDeclarationFromDeclarationObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateModifiedOnDeclarationFromDeclarationObjectActivity();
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
            // PublishAfterJobLinksRemovedFailed
            // 
            activitybind3.Name = "AfterJobLinksRemovedWorkflow";
            activitybind3.Path = "RequestingClient";
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.PublishAfterJobLinksRemovedFailed.EventName = "sendAfterJobLinksRemovedFailed";
            this.PublishAfterJobLinksRemovedFailed.Name = "PublishAfterJobLinksRemovedFailed";
            this.PublishAfterJobLinksRemovedFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, activitybind3);
            this.PublishAfterJobLinksRemovedFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, activitybind4);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind5);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishAfterJobLinksRemovedFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The AfterJobLinksRemovedWorkflow was cancelled";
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
            // UpdateAgentInventoryModifiedOn
            // 
            activitybind6.Name = "AfterJobLinksRemovedWorkflow";
            activitybind6.Path = "Entity";
            this.UpdateAgentInventoryModifiedOn.Name = "UpdateAgentInventoryModifiedOn";
            this.UpdateAgentInventoryModifiedOn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateAgentInventoryModifiedOnActivity.DeclarationSummaryProperty, activitybind6);
            // 
            // UpdateDataWarehouse
            // 
            activitybind7.Name = "AfterJobLinksRemovedWorkflow";
            activitybind7.Path = "Entity";
            this.UpdateDataWarehouse.Name = "UpdateDataWarehouse";
            this.UpdateDataWarehouse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity.DeclarationSummaryProperty, activitybind7);
            // 
            // UpdateModifiedOnDeclarationFromDeclarationObject
            // 
            activitybind8.Name = "AfterJobLinksRemovedWorkflow";
            activitybind8.Path = "Entity";
            this.UpdateModifiedOnDeclarationFromDeclarationObject.Name = "UpdateModifiedOnDeclarationFromDeclarationObject";
            this.UpdateModifiedOnDeclarationFromDeclarationObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateModifiedOnDeclarationFromDeclarationObjectActivity.DeclarationSummaryProperty, activitybind8);
            // 
            // AfterJobLinksRemovedWorkflow
            // 
            this.Activities.Add(this.UpdateModifiedOnDeclarationFromDeclarationObject);
            this.Activities.Add(this.UpdateDataWarehouse);
            this.Activities.Add(this.UpdateAgentInventoryModifiedOn);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "AfterJobLinksRemovedWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateAgentInventoryModifiedOnActivity UpdateAgentInventoryModifiedOn;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishAfterJobLinksRemovedFailed;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.NotifyDataWarehouseOfUpdatedDeclarationActivity UpdateDataWarehouse;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateModifiedOnDeclarationFromDeclarationObjectActivity UpdateModifiedOnDeclarationFromDeclarationObject;
    }
}
