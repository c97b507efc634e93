using System;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    public sealed partial class FinaliseConsolidationWorkflow
    {
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.SendMessageToCcsukAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity();
            this.UpdateOutgoingMessageLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.PopulateCukG2GMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            this.CreateNewCukG2GMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.InvokeCloseMucrWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.CukG2GMessageIsRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.MucrCloseMessageIsRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.CheckCukG2GMessageRequired = new System.Workflow.Activities.IfElseActivity();
            this.CheckMucrCloseMessageRequired = new System.Workflow.Activities.IfElseActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.EnterpriseLibraryLogActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.CheckAirlineFallbackEnabled = new System.Workflow.Activities.IfElseBranchActivity();
            this.finaliseShipmentActivity1 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.AirlineFallbackEnabled = new System.Workflow.Activities.IfElseActivity();
            this.FinaliseAllAssociatedShipments = new System.Workflow.Activities.ReplicatorActivity();
            this.GetFallbackInformation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetFallbackInformationFromConsolidationActivity();
            this.GetShipments = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetShipmentsFromConsolidationActivity();
            this.PublishConsolidationStatusUpdated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.SetFinalisationInProgessStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.UpdateStatusForConsolidationActivity();
            // 
            // SendMessageToCcsukAndLog
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind1.Name = "UpdateOutgoingMessageLog";
            activitybind1.Path = "MessageToSend";
            this.SendMessageToCcsukAndLog.IsMessageTrainingMode = false;
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind2.Name = "CreateNewCukG2GMessageAndLog";
            activitybind2.Path = "NewMessageLog";
            this.SendMessageToCcsukAndLog.MessageSent = false;
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind3.Name = "PopulateCukG2GMessage";
            activitybind3.Path = "NewMessage";
            this.SendMessageToCcsukAndLog.Name = "SendMessageToCcsukAndLog";
            this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // UpdateOutgoingMessageLog
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind4.Name = "CreateNewCukG2GMessageAndLog";
            activitybind4.Path = "NewMessageLog";
            this.UpdateOutgoingMessageLog.Name = "UpdateOutgoingMessageLog";
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind5.Name = "PopulateCukG2GMessage";
            activitybind5.Path = "NewMessage";
            this.UpdateOutgoingMessageLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.UpdateOutgoingMessageLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // PopulateCukG2GMessage
            // 
            this.PopulateCukG2GMessage.GatewayName = "CCSUK";
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind6.Name = "FinaliseConsolidationWorkflow";
            activitybind6.Path = "Entity";
            this.PopulateCukG2GMessage.Name = "PopulateCukG2GMessage";
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind7.Name = "CreateNewCukG2GMessageAndLog";
            activitybind7.Path = "NewMessage";
            this.PopulateCukG2GMessage.RecipientCode = "NES";
            this.PopulateCukG2GMessage.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Ccsuk;
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind8.Name = "GetFallbackInformation";
            activitybind8.Path = "SenderBadgeCode";
            this.PopulateCukG2GMessage.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Bar;
            this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.PopulateCukG2GMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // CreateNewCukG2GMessageAndLog
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind9.Name = "FinaliseConsolidationWorkflow";
            activitybind9.Path = "CukG2GProcessUri";
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind10.Name = "FinaliseConsolidationWorkflow";
            activitybind10.Path = "Entity.Id";
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind11.Name = "FinaliseConsolidationWorkflow";
            activitybind11.Path = "Entity";
            this.CreateNewCukG2GMessageAndLog.Name = "CreateNewCukG2GMessageAndLog";
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind12.Name = "FinaliseConsolidationWorkflow";
            activitybind12.Path = "UserId";
            this.CreateNewCukG2GMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.CreateNewCukG2GMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.CreateNewCukG2GMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.CreateNewCukG2GMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // InvokeCloseMucrWorkflow
            // 
            this.InvokeCloseMucrWorkflow.Name = "InvokeCloseMucrWorkflow";
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind13.Name = "FinaliseConsolidationWorkflow";
            activitybind13.Path = "Entity";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding1.ParameterName = "Entity";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind14.Name = "FinaliseConsolidationWorkflow";
            activitybind14.Path = "RequestingClient";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding2.ParameterName = "RequestingClient";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind15.Name = "FinaliseConsolidationWorkflow";
            activitybind15.Path = "UserId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding3.ParameterName = "UserId";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind16.Name = "FinaliseConsolidationWorkflow";
            activitybind16.Path = "DestinationProcessUri";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding4.ParameterName = "DestinationProcessUri";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.InvokeCloseMucrWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeCloseMucrWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeCloseMucrWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeCloseMucrWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeCloseMucrWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send.SendMucrClosureMessageWorkflow);
            // 
            // CukG2GMessageIsRequired
            // 
            this.CukG2GMessageIsRequired.Activities.Add(this.CreateNewCukG2GMessageAndLog);
            this.CukG2GMessageIsRequired.Activities.Add(this.PopulateCukG2GMessage);
            this.CukG2GMessageIsRequired.Activities.Add(this.UpdateOutgoingMessageLog);
            this.CukG2GMessageIsRequired.Activities.Add(this.SendMessageToCcsukAndLog);
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            ruleconditionreference1.ConditionName = "IsCukG2GMessageRequired";
            this.CukG2GMessageIsRequired.Condition = ruleconditionreference1;
            this.CukG2GMessageIsRequired.Name = "CukG2GMessageIsRequired";
            // 
            // MucrCloseMessageIsRequired
            // 
            this.MucrCloseMessageIsRequired.Activities.Add(this.InvokeCloseMucrWorkflow);
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            ruleconditionreference2.ConditionName = "IsMucrCloseMessageRequired";
            this.MucrCloseMessageIsRequired.Condition = ruleconditionreference2;
            this.MucrCloseMessageIsRequired.Name = "MucrCloseMessageIsRequired";
            // 
            // ThrowAfterLogging
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind17.Name = "FaultHandler";
            activitybind17.Path = "Fault";
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind18.Name = "FaultHandler";
            activitybind18.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // PublishNotification
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind19.Name = "FinaliseConsolidationWorkflow";
            activitybind19.Path = "RequestingClient";
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind20.Name = "FaultHandler";
            activitybind20.Path = "Fault.Message";
            this.PublishNotification.EventName = "consolidationFinalisationFailed";
            this.PublishNotification.Name = "PublishNotification";
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // LogException
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind21.Name = "FaultHandler";
            activitybind21.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            // 
            // CheckCukG2GMessageRequired
            // 
            this.CheckCukG2GMessageRequired.Activities.Add(this.CukG2GMessageIsRequired);
            this.CheckCukG2GMessageRequired.Name = "CheckCukG2GMessageRequired";
            // 
            // CheckMucrCloseMessageRequired
            // 
            this.CheckMucrCloseMessageRequired.Activities.Add(this.MucrCloseMessageIsRequired);
            this.CheckMucrCloseMessageRequired.Name = "CheckMucrCloseMessageRequired";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.PublishNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // EnterpriseLibraryLogActivity
            // 
            this.EnterpriseLibraryLogActivity.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.EnterpriseLibraryLogActivity.Name = "EnterpriseLibraryLogActivity";
            this.EnterpriseLibraryLogActivity.TextToLog = "FinaliseConsolidationWorkflow has been cancelled";
            // 
            // CheckAirlineFallbackEnabled
            // 
            this.CheckAirlineFallbackEnabled.Activities.Add(this.CheckMucrCloseMessageRequired);
            this.CheckAirlineFallbackEnabled.Activities.Add(this.CheckCukG2GMessageRequired);
            RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
            ruleconditionreference3.ConditionName = "IsAirlineFallbackEnabled";
            this.CheckAirlineFallbackEnabled.Condition = ruleconditionreference3;
            this.CheckAirlineFallbackEnabled.Name = "CheckAirlineFallbackEnabled";
            // 
            // finaliseShipmentActivity1
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind22.Name = "GetFallbackInformation";
            activitybind22.Path = "AirlineFallbackState";
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind23.Name = "GetFallbackInformation";
            activitybind23.Path = "BadgeSummary";
            this.finaliseShipmentActivity1.Name = "finaliseShipmentActivity1";
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind24.Name = "FinaliseConsolidationWorkflow";
            activitybind24.Path = "ShipmentSummary";
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind25.Name = "FinaliseConsolidationWorkflow";
            activitybind25.Path = "UserId";
            this.finaliseShipmentActivity1.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity.AirlineFallbackStateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.finaliseShipmentActivity1.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity.BadgeSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.finaliseShipmentActivity1.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity.ShipmentSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.finaliseShipmentActivity1.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.FinaliseShipmentActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.EnterpriseLibraryLogActivity);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // AirlineFallbackEnabled
            // 
            this.AirlineFallbackEnabled.Activities.Add(this.CheckAirlineFallbackEnabled);
            this.AirlineFallbackEnabled.Name = "AirlineFallbackEnabled";
            // 
            // FinaliseAllAssociatedShipments
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind26.Name = "GetShipments";
            activitybind26.Path = "ShipmentRecords";
            this.FinaliseAllAssociatedShipments.Activities.Add(this.finaliseShipmentActivity1);
            this.FinaliseAllAssociatedShipments.ExecutionType = System.Workflow.Activities.ExecutionType.Sequence;
            this.FinaliseAllAssociatedShipments.Name = "FinaliseAllAssociatedShipments";
            this.FinaliseAllAssociatedShipments.ChildInitialized += new System.EventHandler<System.Workflow.Activities.ReplicatorChildEventArgs>(this.UpdateShipmentRecordInitialized);
            this.FinaliseAllAssociatedShipments.SetBinding(System.Workflow.Activities.ReplicatorActivity.InitialChildDataProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            // 
            // GetFallbackInformation
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind27.Name = "FinaliseConsolidationWorkflow";
            activitybind27.Path = "Entity";
            this.GetFallbackInformation.Name = "GetFallbackInformation";
            this.GetFallbackInformation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetFallbackInformationFromConsolidationActivity.ConsolidationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // GetShipments
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind28.Name = "FinaliseConsolidationWorkflow";
            activitybind28.Path = "Entity";
            this.GetShipments.Name = "GetShipments";
            this.GetShipments.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetShipmentsFromConsolidationActivity.ConsolidationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            // 
            // PublishConsolidationStatusUpdated
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind29.Name = "FinaliseConsolidationWorkflow";
            activitybind29.Path = "Entity";
            this.PublishConsolidationStatusUpdated.EventName = "consolidationStatusUpdate";
            this.PublishConsolidationStatusUpdated.Name = "PublishConsolidationStatusUpdated";
            this.PublishConsolidationStatusUpdated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            // 
            // SetFinalisationInProgessStatus
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind30.Name = "FinaliseConsolidationWorkflow";
            activitybind30.Path = "Entity.Id";
            this.SetFinalisationInProgessStatus.ConsolidationStatus = CYRETIX.Sequoia.DirectDataAccess.ConsolidationStateEnum.FinalisationInProgress;
            this.SetFinalisationInProgessStatus.Name = "SetFinalisationInProgessStatus";
            this.SetFinalisationInProgessStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.UpdateStatusForConsolidationActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            // 
            // FinaliseConsolidationWorkflow
            // 
            this.Activities.Add(this.SetFinalisationInProgessStatus);
            this.Activities.Add(this.PublishConsolidationStatusUpdated);
            this.Activities.Add(this.GetShipments);
            this.Activities.Add(this.GetFallbackInformation);
            this.Activities.Add(this.FinaliseAllAssociatedShipments);
            this.Activities.Add(this.AirlineFallbackEnabled);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "FinaliseConsolidationWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        private Activities.Shipments.FinaliseShipmentActivity FinaliseShipmentActivity;

        private Activities.Messages.SendMessageToCcsukAndLogActivity SendMessageToCcsukAndLog;

        private Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLog;

        private Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateCukG2GMessage;

        private Activities.Messages.CreateNewMessageAndLogActivity CreateNewCukG2GMessageAndLog;

        private IfElseBranchActivity MucrCloseMessageIsRequired;

        private IfElseBranchActivity CukG2GMessageIsRequired;

        private IfElseActivity CheckCukG2GMessageRequired;

        private IfElseActivity CheckMucrCloseMessageRequired;

        private InvokeWorkflowActivity InvokeCloseMucrWorkflow;

        private FaultHandlerActivity FaultHandler;

        private Activities.EnterpriseLibraryLogTextActivity EnterpriseLibraryLogActivity;

        private IfElseBranchActivity CheckAirlineFallbackEnabled;

        private IfElseActivity AirlineFallbackEnabled;

        private FaultHandlersActivity FaultHandlers;

        private ThrowActivity ThrowAfterLogging;

        private CancellationHandlerActivity CancellationHandler;

        private Activities.PublishNotificationActivity PublishNotification;

        private Activities.EnterpriseLibraryLogExceptionActivity LogException;

        private Activities.Consolidations.GetFallbackInformationFromConsolidationActivity GetFallbackInformation;

        private ReplicatorActivity FinaliseAllAssociatedShipments;

        private Activities.Consolidations.GetShipmentsFromConsolidationActivity GetShipments;

        private Activities.Shipments.FinaliseShipmentActivity finaliseShipmentActivity1;

        private Activities.PublishGlobalNotificationActivity PublishConsolidationStatusUpdated;

        private Activities.Consolidations.UpdateStatusForConsolidationActivity SetFinalisationInProgessStatus;
    }
}
