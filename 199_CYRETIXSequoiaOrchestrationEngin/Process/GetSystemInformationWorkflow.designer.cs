namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    partial class GetSystemInformationWorkflow
    {
        #region Designer generated code
        /// <summary>
        /// This method is required for Visual Studio support.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
			this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
			this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
			this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
			this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
			this.RespondWithSystemInformation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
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
			// FaultHandler
			// 
			this.FaultHandler.Activities.Add(this.LogException);
			this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
			this.FaultHandler.FaultType = typeof(System.Exception);
			this.FaultHandler.Name = "FaultHandler";
			// 
			// faultHandlersActivity1
			// 
			this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
			this.faultHandlersActivity1.Name = "faultHandlersActivity1";
			// 
			// RespondWithSystemInformation
			// 
			activitybind4.Name = "GetSystemInformationWorkflow";
			activitybind4.Path = "RequestingClient";
			activitybind5.Name = "GetSystemInformationWorkflow";
			activitybind5.Path = "FileVersion";
			this.RespondWithSystemInformation.EventName = "SystemInformationResponse";
			this.RespondWithSystemInformation.Name = "RespondWithSystemInformation";
			this.RespondWithSystemInformation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, activitybind4);
			this.RespondWithSystemInformation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, activitybind5);
			// 
			// GetSystemInformationWorkflow
			// 
			this.Activities.Add(this.RespondWithSystemInformation);
			this.Activities.Add(this.faultHandlersActivity1);
			this.DestinationProcessUri = null;
			this.Entity = null;
			this.Name = "GetSystemInformationWorkflow";
			this.RequestingClient = null;
			this.UserId = new System.Guid(("00000000-0000-0000-0000-000000000000"));
			this.CanModifyActivities = false;
        }
        #endregion

        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity faultHandlersActivity1;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity RespondWithSystemInformation;
    }
}
