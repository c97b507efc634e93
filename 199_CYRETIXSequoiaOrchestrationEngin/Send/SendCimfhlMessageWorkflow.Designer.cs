using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
	partial class SendCimfhlMessageWorkflow
	{
		#region Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.SendFhlMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.SendFhlMessageActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // PublishNotification
            // 
            activitybind3.Name = "SendCimfhlMessageWorkflow";
            activitybind3.Path = "RequestingClient";
            activitybind4.Name = "SendCimfhlMessageWorkflow";
            activitybind4.Path = "Entity";
            this.PublishNotification.EventName = "cimfhlFailed";
            this.PublishNotification.Name = "PublishNotification";
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // LogException
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.PublishNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "Send CIMFHL Message was cancelled";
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
            // SendFhlMessage
            // 
            activitybind6.Name = "SendCimfhlMessageWorkflow";
            activitybind6.Path = "Entity";
            activitybind7.Name = "SendCimfhlMessageWorkflow";
            activitybind7.Path = "UserId";
            this.SendFhlMessage.Name = "SendFhlMessage";
            this.SendFhlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.SendFhlMessageActivity.ShipmentSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.SendFhlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.SendFhlMessageActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // SendCimfhlMessageWorkflow
            // 
            this.Activities.Add(this.SendFhlMessage);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendCimfhlMessageWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        #endregion

        private CancellationHandlerActivity CancellationHandler;

        private EnterpriseLibraryLogTextActivity LogCancellation;

        private FaultHandlersActivity FaultHandlers;

        private FaultHandlerActivity FaultHandler;

        private EnterpriseLibraryLogExceptionActivity LogException;

        private PublishNotificationActivity PublishNotification;

        private ThrowActivity ThrowAfterLogging;

        private SendFhlMessageActivity SendFhlMessage;
    }
}
