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
    public sealed class PublishNctsMovementUpdatedWorkflow : BaseBusinessObjectWorkflow
    {
        #region Fields
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotificationActivity;
        #endregion

        public PublishNctsMovementUpdatedWorkflow()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            // 
            // activitybind8
            // 
            activitybind8.Name = "FaultHandler";
            activitybind8.Path = "Fault";
            // 
            // activitybind9
            // 
            activitybind9.Name = "FaultHandler";
            activitybind9.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // activitybind10
            // 
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "Fault.Message";
            // 
            // PublishErrorNotification
            // 
            this.PublishErrorNotification.EventName = "movementStatusUpdateFailed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // activitybind11
            // 
            activitybind11.Name = "FaultHandler";
            activitybind11.Path = "Fault";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // activitybind12
            // 
            activitybind12.Name = "PublishNctsMovementUpdatedWorkflow";
            activitybind12.Path = "Entity";
            // 
            // PublishNotificationActivity
            // 
            this.PublishNotificationActivity.EventName = "nctsMovementStatusChanged";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // PublishNctsMovementUpdatedWorkflow
            // 
            this.Activities.Add(this.PublishNotificationActivity);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "PublishNctsMovementUpdatedWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }
    }
}
