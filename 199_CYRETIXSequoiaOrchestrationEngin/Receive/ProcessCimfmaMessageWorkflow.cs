using System;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fma;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed class ProcessCimfmaMessageWorkflow : BaseEdiMessageWorkflow
    {
        private CancellationHandlerActivity FmaCancellationHandler;
        private EnterpriseLibraryLogTextActivity EnterpriseLibraryLogActivity;
        private FaultHandlersActivity FmaFaultHandlers;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private PublishGlobalNotificationActivity PublishNotificationActivity;
        private ThrowActivity ThrowAfterLogging;
        private GetTransportAcknowelegdementTypeActivity GetTransportAcknowelegdementType;
        private PublishGlobalNotificationActivity PublishAirCarrierResponse;
        private ProcessCimfmaMessageActivity ProcessCimfmaMessage;

        public ProcessCimfmaMessageWorkflow()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind throwFaultBind = new ActivityBind();
            ActivityBind throwFaultTypeBind = new ActivityBind();
            ActivityBind exceptionToLogBind = new ActivityBind();
            ActivityBind acknowledgementEventBind = new ActivityBind();
            ActivityBind processedEdiMessageBind = new ActivityBind();
            ActivityBind messageToProcessBind = new ActivityBind();
            ActivityBind sourceGatewayBind = new ActivityBind();
            ActivityBind messageLogIdBind = new ActivityBind();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishNotificationActivity = new PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.EnterpriseLibraryLogActivity = new EnterpriseLibraryLogTextActivity();
            this.FmaFaultHandlers = new FaultHandlersActivity();
            this.FmaCancellationHandler = new CancellationHandlerActivity();
            this.PublishAirCarrierResponse = new PublishGlobalNotificationActivity();
            this.GetTransportAcknowelegdementType = new GetTransportAcknowelegdementTypeActivity();
            this.ProcessCimfmaMessage = new ProcessCimfmaMessageActivity();
            // 
            // ThrowAfterLogging
            // 
            throwFaultBind.Name = "FaultHandler";
            throwFaultBind.Path = "Fault";
            throwFaultTypeBind.Name = "FaultHandler";
            throwFaultTypeBind.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, throwFaultBind);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, throwFaultTypeBind);
            // 
            // PublishNotificationActivity
            // 
            this.PublishNotificationActivity.ContentToSend = null;
            this.PublishNotificationActivity.EventName = "cimfmaFailed";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            // 
            // EnterpriseLibraryLogException
            // 
            exceptionToLogBind.Name = "FaultHandler";
            exceptionToLogBind.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, exceptionToLogBind);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishNotificationActivity);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // EnterpriseLibraryLogActivity
            // 
            this.EnterpriseLibraryLogActivity.LogPriority = Priority.Highest;
            this.EnterpriseLibraryLogActivity.Name = "EnterpriseLibraryLogActivity";
            this.EnterpriseLibraryLogActivity.TextToLog = "Inbound fma cancelled";
            // 
            // FmaFaultHandlers
            // 
            this.FmaFaultHandlers.Activities.Add(this.FaultHandler);
            this.FmaFaultHandlers.Name = "FmaFaultHandlers";
            // 
            // FmaCancellationHandler
            // 
            this.FmaCancellationHandler.Activities.Add(this.EnterpriseLibraryLogActivity);
            this.FmaCancellationHandler.Name = "FmaCancellationHandler";
            // 
            // PublishAirCarrierResponse
            // 
            acknowledgementEventBind.Name = "GetTransportAcknowelegdementType";
            acknowledgementEventBind.Path = "TransitMessageAcknowledgementEvent";
            this.PublishAirCarrierResponse.EventName = "airCarrierResponse";
            this.PublishAirCarrierResponse.Name = "PublishAirCarrierResponse";
            this.PublishAirCarrierResponse.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, acknowledgementEventBind);
            // 
            // GetTransportAcknowelegdementType
            // 
            processedEdiMessageBind.Name = "ProcessCimfmaMessage";
            processedEdiMessageBind.Path = "EdiMessage";
            this.GetTransportAcknowelegdementType.Name = "GetTransportAcknowelegdementType";
            this.GetTransportAcknowelegdementType.TransitMessageAcknowledgementEvent = null;
            this.GetTransportAcknowelegdementType.SetBinding(GetTransportAcknowelegdementTypeActivity.EdiMessageProperty, processedEdiMessageBind);
            // 
            // ProcessCimfmaMessage
            // 
            messageToProcessBind.Name = "ProcessCimfmaMessageWorkflow";
            messageToProcessBind.Path = "MessageToProcess";
            sourceGatewayBind.Name = "ProcessCimfmaMessageWorkflow";
            sourceGatewayBind.Path = "SourceGateway";
            messageLogIdBind.Name = "ProcessCimfmaMessageWorkflow";
            messageLogIdBind.Path = "MessageLogId";
            this.ProcessCimfmaMessage.Name = "ProcessCimfmaMessage";
            this.ProcessCimfmaMessage.SetBinding(ProcessCimfmaMessageActivity.EdiMessageProperty, messageToProcessBind);
            this.ProcessCimfmaMessage.SetBinding(ProcessCimfmaMessageActivity.GateWayProperty, sourceGatewayBind);
            this.ProcessCimfmaMessage.SetBinding(ProcessCimfmaMessageActivity.MessageLogIdProperty, messageLogIdBind);
            // 
            // ProcessCimfmaMessageWorkflow
            // 
            this.Activities.Add(this.ProcessCimfmaMessage);
            this.Activities.Add(this.GetTransportAcknowelegdementType);
            this.Activities.Add(this.PublishAirCarrierResponse);
            this.Activities.Add(this.FmaCancellationHandler);
            this.Activities.Add(this.FmaFaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = Guid.Empty;
            this.MessageToProcess = null;
            this.Name = "ProcessCimfmaMessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }
    }
}
