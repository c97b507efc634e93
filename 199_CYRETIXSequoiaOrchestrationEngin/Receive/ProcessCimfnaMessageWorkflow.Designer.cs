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
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fna;
using CYRETIX.Sequoia.OrchestrationEngine.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed class ProcessCimfnaMessageWorkflow : BaseEdiMessageWorkflow
    {
        private EnterpriseLibraryLogTextActivity LogCancellationOnFna;
        private FaultHandlersActivity FnaFaultHandlers;
        private CancellationHandlerActivity FnaCancellationHandler;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private PublishGlobalNotificationActivity PublishNotificationActivity;
        private ThrowActivity ThrowAfterLogging;
        private GetTransportAcknowelegdementTypeActivity GetTransportAcknowelegdementType;
        private PublishGlobalNotificationActivity PublishAirCarrierResponse;
        private ProcessCimfnaMessageActivity ProcessCimfnaMessage;

        public ProcessCimfnaMessageWorkflow()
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
            this.LogCancellationOnFna = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FnaFaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.FnaCancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.PublishAirCarrierResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.GetTransportAcknowelegdementType = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.GetTransportAcknowelegdementTypeActivity();
            this.ProcessCimfnaMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fna.ProcessCimfnaMessageActivity();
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
            this.PublishNotificationActivity.EventName = "cimfnaFailed";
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
            // LogCancellationOnFna
            // 
            this.LogCancellationOnFna.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogCancellationOnFna.Name = "LogCancellationOnFna";
            this.LogCancellationOnFna.TextToLog = "Inbound fna cancelled";
            // 
            // FnaFaultHandlers
            // 
            this.FnaFaultHandlers.Activities.Add(this.FaultHandler);
            this.FnaFaultHandlers.Name = "FnaFaultHandlers";
            // 
            // FnaCancellationHandler
            // 
            this.FnaCancellationHandler.Activities.Add(this.LogCancellationOnFna);
            this.FnaCancellationHandler.Name = "FnaCancellationHandler";
            // 
            // PublishAirCarrierResponse
            // 
            activitybind4.Name = "GetTransportAcknowelegdementType";
            activitybind4.Path = "TransitMessageAcknowledgementEvent";
            this.PublishAirCarrierResponse.EventName = "airCarrierResponse";
            this.PublishAirCarrierResponse.Name = "PublishAirCarrierResponse";
            this.PublishAirCarrierResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, activitybind4);
            // 
            // GetTransportAcknowelegdementType
            // 
            activitybind5.Name = "ProcessCimfnaMessage";
            activitybind5.Path = "EdiMessage";
            this.GetTransportAcknowelegdementType.Name = "GetTransportAcknowelegdementType";
            this.GetTransportAcknowelegdementType.TransitMessageAcknowledgementEvent = null;
            this.GetTransportAcknowelegdementType.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.GetTransportAcknowelegdementTypeActivity.EdiMessageProperty, activitybind5);
            // 
            // ProcessCimfnaMessage
            // 
            activitybind6.Name = "ProcessCimfnaMessageWorkflow";
            activitybind6.Path = "MessageToProcess";
            activitybind7.Name = "ProcessCimfnaMessageWorkflow";
            activitybind7.Path = "SourceGateway";
            activitybind8.Name = "ProcessCimfnaMessageWorkflow";
            activitybind8.Path = "MessageLogId";
            this.ProcessCimfnaMessage.Name = "ProcessCimfnaMessage";
            this.ProcessCimfnaMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fna.ProcessCimfnaMessageActivity.EdiMessageProperty, activitybind6);
            this.ProcessCimfnaMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fna.ProcessCimfnaMessageActivity.GateWayProperty, activitybind7);
            this.ProcessCimfnaMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fna.ProcessCimfnaMessageActivity.MessageLogIdProperty, activitybind8);
            // 
            // ProcessCimfnaMessageWorkflow
            // 
            this.Activities.Add(this.ProcessCimfnaMessage);
            this.Activities.Add(this.GetTransportAcknowelegdementType);
            this.Activities.Add(this.PublishAirCarrierResponse);
            this.Activities.Add(this.FnaCancellationHandler);
            this.Activities.Add(this.FnaFaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ProcessCimfnaMessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }

        #endregion
    }
}
