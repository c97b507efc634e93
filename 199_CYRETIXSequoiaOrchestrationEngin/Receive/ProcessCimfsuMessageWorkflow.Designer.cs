using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsu;
using CYRETIX.Sequoia.OrchestrationEngine.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed class ProcessCimfsuMessageWorkflow : BaseEdiMessageWorkflow
    {
        private EnterpriseLibraryLogTextActivity LogCancellationOnFsu;
        private FaultHandlersActivity FsuFaultHandlers;
        private CancellationHandlerActivity FsuCancellationHandler;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private PublishGlobalNotificationActivity PublishNotificationActivity;
        private ThrowActivity ThrowAfterLogging;
        private PublishFsuEventActivity FsuEventNotificationActivity;
        private PublishGlobalNotificationActivity PublishFreightStatusUpdateResponse;
        private ProcessCimfsuMessageActivity ProcessCimfsuMessage;

        public ProcessCimfsuMessageWorkflow()
        {
            InitializeComponent();
        }

        #region Designer generated code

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
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellationOnFsu = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FsuFaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.FsuCancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.PublishFreightStatusUpdateResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.FsuEventNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsu.PublishFsuEventActivity();
            this.ProcessCimfsuMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsu.ProcessCimfsuMessageActivity();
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
            // PublishNotificationActivity
            // 
            this.PublishNotificationActivity.ContentToSend = null;
            this.PublishNotificationActivity.EventName = "cimfsuFailed";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind3);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishNotificationActivity);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellationOnFsu
            // 
            this.LogCancellationOnFsu.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogCancellationOnFsu.Name = "LogCancellationOnFsu";
            this.LogCancellationOnFsu.TextToLog = "Inbound fsu cancelled";
            // 
            // FsuFaultHandlers
            // 
            this.FsuFaultHandlers.Activities.Add(this.FaultHandler);
            this.FsuFaultHandlers.Name = "FsuFaultHandlers";
            // 
            // FsuCancellationHandler
            // 
            this.FsuCancellationHandler.Activities.Add(this.LogCancellationOnFsu);
            this.FsuCancellationHandler.Name = "FsuCancellationHandler";
            // 
            // PublishFreightStatusUpdateResponse
            // 
            activitybind4.Name = "FsuEventNotificationActivity";
            activitybind4.Path = "PublishedEvent";
            this.PublishFreightStatusUpdateResponse.EventName = "airWaybillFSUStatusUpdate";
            this.PublishFreightStatusUpdateResponse.Name = "PublishFreightStatusUpdateResponse";
            this.PublishFreightStatusUpdateResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, activitybind4);
            // 
            // FsuEventNotificationActivity
            // 
            activitybind5.Name = "ProcessCimfsuMessage";
            activitybind5.Path = "EdiMessage";
            this.FsuEventNotificationActivity.Name = "FsuEventNotificationActivity";
            this.FsuEventNotificationActivity.PublishedEvent = null;
            this.FsuEventNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsu.PublishFsuEventActivity.EdiMessageProperty, activitybind5);
            // 
            // ProcessCimfsuMessage
            // 
            activitybind6.Name = "ProcessCimfsuMessageWorkflow";
            activitybind6.Path = "MessageToProcess";
            activitybind7.Name = "ProcessCimfsuMessageWorkflow";
            activitybind7.Path = "SourceGateway";
            activitybind8.Name = "ProcessCimfsuMessageWorkflow";
            activitybind8.Path = "MessageLogId";
            this.ProcessCimfsuMessage.Name = "ProcessCimfsuMessage";
            this.ProcessCimfsuMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsu.ProcessCimfsuMessageActivity.EdiMessageProperty, activitybind6);
            this.ProcessCimfsuMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsu.ProcessCimfsuMessageActivity.GateWayProperty, activitybind7);
            this.ProcessCimfsuMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsu.ProcessCimfsuMessageActivity.MessageLogIdProperty, activitybind8);
            // 
            // ProcessCimfsuMessageWorkflow
            // 
            this.Activities.Add(this.ProcessCimfsuMessage);
            this.Activities.Add(this.FsuEventNotificationActivity);
            this.Activities.Add(this.PublishFreightStatusUpdateResponse);
            this.Activities.Add(this.FsuCancellationHandler);
            this.Activities.Add(this.FsuFaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ProcessCimfsuMessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }

        #endregion

    }
}
