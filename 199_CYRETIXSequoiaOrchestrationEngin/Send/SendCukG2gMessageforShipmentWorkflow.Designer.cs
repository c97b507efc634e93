using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send {
    public sealed partial class SendCukG2gMessageforShipmentWorkflow {
        
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            global::System.Workflow.ComponentModel.ActivityBind activitybind1 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind2 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind3 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind4 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind5 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind6 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind7 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind8 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind9 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind10 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind11 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind12 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind13 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind14 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind15 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind16 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind17 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.ComponentModel.ActivityBind activitybind18 = new global::System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new global::System.Workflow.ComponentModel.ThrowActivity();
            this.PublishNotification = new global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.LogException = new global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.SendMessageToCcsukAndLog = new global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity();
            this.UpdateOutgoingMessageLog = new global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.PopulateCukG2GMessage = new global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            this.CreateNewMessageAndLog = new global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.EnterpriseLibraryLogActivity = new global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.CukG2GMessageRequired = new IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.IsCukG2GMessageRequired = new IfElseActivity();
            this.GetFallbackInformation = new global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.GetFallbackInformationFromShipmentActivity();

            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";

            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";

            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));

            activitybind3.Name = "SendCukG2gMessageforShipmentWorkflow";
            activitybind3.Path = "RequestingClient";

            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault.Message";

            this.PublishNotification.EventName = "shipmentFinalisationFailed";
            this.PublishNotification.Name = "PublishNotification";
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));

            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";

            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));

            activitybind6.Name = "UpdateOutgoingMessageLog";
            activitybind6.Path = "MessageToSend";

            this.SendMessageToCcsukAndLog.IsMessageTrainingMode = false;
            activitybind7.Name = "CreateNewMessageAndLog";
            activitybind7.Path = "NewMessageLog";

            this.SendMessageToCcsukAndLog.MessageSent = false;
            activitybind8.Name = "PopulateCukG2GMessage";
            activitybind8.Path = "NewMessage";

            this.SendMessageToCcsukAndLog.Name = "SendMessageToCcsukAndLog";
            this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));

            activitybind9.Name = "CreateNewMessageAndLog";
            activitybind9.Path = "NewMessageLog";

            this.UpdateOutgoingMessageLog.Name = "UpdateOutgoingMessageLog";
            activitybind10.Name = "PopulateCukG2GMessage";
            activitybind10.Path = "NewMessage";
            this.UpdateOutgoingMessageLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.UpdateOutgoingMessageLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.PopulateCukG2GMessage.GatewayName = "CCSUK";
            activitybind11.Name = "SendCukG2gMessageforShipmentWorkflow";
            activitybind11.Path = "Entity";

            this.PopulateCukG2GMessage.Name = "PopulateCukG2GMessage";
            activitybind12.Name = "CreateNewMessageAndLog";
            activitybind12.Path = "NewMessage";

            this.PopulateCukG2GMessage.RecipientCode = "NES";
            this.PopulateCukG2GMessage.RecipientCodeType = global::CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Ccgw;
            activitybind13.Name = "GetFallbackInformation";
            activitybind13.Path = "SenderBadgeCode";

            this.PopulateCukG2GMessage.SenderCodeType = global::CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Ccsuk;
            this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));

            activitybind14.Name = "SendCukG2gMessageforShipmentWorkflow";
            activitybind14.Path = "CukG2GMessageProcessUri";

            activitybind15.Name = "SendCukG2gMessageforShipmentWorkflow";
            activitybind15.Path = "Entity.Id";

            activitybind16.Name = "SendCukG2gMessageforShipmentWorkflow";
            activitybind16.Path = "Entity";

            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            activitybind17.Name = "SendCukG2gMessageforShipmentWorkflow";
            activitybind17.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.FaultHandler.Activities/*Parent*/.Add(this.LogException);
            this.FaultHandler.Activities/*Parent*/.Add(this.PublishNotification);
            this.FaultHandler.Activities/*Parent*/.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            this.EnterpriseLibraryLogActivity.LogPriority = global::CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.EnterpriseLibraryLogActivity.Name = "EnterpriseLibraryLogActivity";
            this.EnterpriseLibraryLogActivity.TextToLog = "FinaliseShipmentWorkflow has been cancelled";
            this.CukG2GMessageRequired.Activities/*Parent*/.Add(this.CreateNewMessageAndLog);
            this.CukG2GMessageRequired.Activities/*Parent*/.Add(this.PopulateCukG2GMessage);
            this.CukG2GMessageRequired.Activities/*Parent*/.Add(this.UpdateOutgoingMessageLog);
            this.CukG2GMessageRequired.Activities/*Parent*/.Add(this.SendMessageToCcsukAndLog);
            ruleconditionreference1.ConditionName = "CukG2GMessageCanBeSent";
            this.CukG2GMessageRequired.Condition = ruleconditionreference1;
            this.CukG2GMessageRequired.Name = "CukG2GMessageRequired";
            this.FaultHandlers.Activities/*Parent*/.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            this.CancellationHandler.Activities/*Parent*/.Add(this.EnterpriseLibraryLogActivity);
            this.CancellationHandler.Name = "CancellationHandler";
            this.IsCukG2GMessageRequired.Activities/*Parent*/.Add(this.CukG2GMessageRequired);
            this.IsCukG2GMessageRequired.Name = "IsCukG2GMessageRequired";
            this.GetFallbackInformation.Name = "GetFallbackInformation";
            activitybind18.Name = "SendCukG2gMessageforShipmentWorkflow";
            activitybind18.Path = "Entity";
            this.GetFallbackInformation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.GetFallbackInformationFromShipmentActivity.ShipmentSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.Activities/*Parent*/.Add(this.GetFallbackInformation);
            this.Activities/*Parent*/.Add(this.IsCukG2GMessageRequired);
            this.Activities/*Parent*/.Add(this.CancellationHandler);
            this.Activities/*Parent*/.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendCukG2gMessageforShipmentWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        #endregion

        private FaultHandlerActivity FaultHandler;

        private ThrowActivity ThrowAfterLogging;

        private PublishNotificationActivity PublishNotification;

        private EnterpriseLibraryLogExceptionActivity LogException;

        private FaultHandlersActivity FaultHandlers;

        private CancellationHandlerActivity CancellationHandler;

        private EnterpriseLibraryLogTextActivity EnterpriseLibraryLogActivity;

        private GetFallbackInformationFromShipmentActivity GetFallbackInformation;

        private IfElseBranchActivity CukG2GMessageRequired;

        private IfElseActivity IsCukG2GMessageRequired;

        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLog;

        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;

        private PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateCukG2GMessage;

        private SendMessageToCcsukAndLogActivity SendMessageToCcsukAndLog;
    }
}
