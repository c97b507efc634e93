/*
 * Processes a received NCTS CUSRES message as a Windows Workflow sequence. It converts the message
 * log entry and reads the movement reference number from the message. It then looks up the
 * matching declaration and movement and derives their statuses from the control decision. When the
 * "DeclarationCancelled" rule holds, it deletes the declaration and updates the movement. It then
 * sets and publishes statuses, and records either a cancelled or a cancellation-refused change.
 * Faults are logged and rethrown.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed class ReceiveNctsCusres009MessageWorkflow : BaseEdiMessageWorkflow
    {
        private GetReferenceNumbersFromCusresMessageActivity GetMrnFromCusresMessage;
        /// <summary>
        /// Its NctsDeclarationSummary and NctsMovementSummary outputs feed most later activities
        /// through bindings, so it must run before them.
        /// </summary>
        private FindNctsDeclarationAndMovementFromMrnActivity FindNctsDeclarationAndMovementFromMrn;
        private GetStatusFromControlDecisionActivity GetStatusFromControlDecision;
        private SetNctsDeclarationStatusActivity SetNctsDeclarationStatus;
        private SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;
        private PublishGlobalNotificationActivity PublishDeclarationNotificationActivity;
        private IfElseBranchActivity DeclarationIsCancelled;
        private CancellationHandlerActivity cancellationHandlerActivity1;
        private FaultHandlersActivity faultHandlersActivity1;
        private IfElseActivity CheckDeclarationCancelled;
        private DeleteNctsDeclarationActivity DeleteNctsDeclaration;
        private EnterpriseLibraryLogTextActivity LogCancelled;
        private FaultHandlerActivity FaultHandler;
        private ThrowActivity ThrowAfterLogging;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private RecordNctsStatusChangedActivity RecordNctsCancelledStatusChanged;
        private RecordNctsStatusChangedActivity RecordNctsCancellationRefusedStatusChanged;
        /// <summary>
        /// Has no condition, so it acts as the else branch and runs whenever "DeclarationCancelled"
        /// is false.
        /// </summary>
        private IfElseBranchActivity isStatusCancelationRefused;
        private IfElseBranchActivity isStatusCancelled;
        private PublishGlobalNotificationActivity PublishMovementNotification;
        private IfElseActivity isCancelled;
        private UpdateNctsMovementWhenDeclarationCancelledActivity UpdateNctsMovementWhenDeclarationCancelledActivity1;
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;

        public ReceiveNctsCusres009MessageWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each ActivityBind names its source activity by its Name string, so renaming an activity
        /// silently breaks the bindings that point at it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            ActivityBind activitybind3 = new ActivityBind();
            ActivityBind activitybind4 = new ActivityBind();
            ActivityBind activitybind5 = new ActivityBind();
            ActivityBind activitybind6 = new ActivityBind();
            ActivityBind activitybind7 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            ActivityBind activitybind8 = new ActivityBind();
            ActivityBind activitybind9 = new ActivityBind();
            ActivityBind activitybind10 = new ActivityBind();
            ActivityBind activitybind11 = new ActivityBind();
            ActivityBind activitybind12 = new ActivityBind();
            ActivityBind activitybind13 = new ActivityBind();
            ActivityBind activitybind14 = new ActivityBind();
            ActivityBind activitybind15 = new ActivityBind();
            ActivityBind activitybind16 = new ActivityBind();
            ActivityBind activitybind17 = new ActivityBind();
            this.ThrowAfterLogging = new ThrowActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.RecordNctsCancellationRefusedStatusChanged = new RecordNctsStatusChangedActivity();
            this.RecordNctsCancelledStatusChanged = new RecordNctsStatusChangedActivity();
            this.UpdateNctsMovementWhenDeclarationCancelledActivity1 = new UpdateNctsMovementWhenDeclarationCancelledActivity();
            this.DeleteNctsDeclaration = new DeleteNctsDeclarationActivity();
            this.LogCancelled = new EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.isStatusCancelationRefused = new IfElseBranchActivity();
            this.isStatusCancelled = new IfElseBranchActivity();
            this.DeclarationIsCancelled = new IfElseBranchActivity();
            this.cancellationHandlerActivity1 = new CancellationHandlerActivity();
            this.faultHandlersActivity1 = new FaultHandlersActivity();
            this.PublishMovementNotification = new PublishGlobalNotificationActivity();
            this.isCancelled = new IfElseActivity();
            this.PublishDeclarationNotificationActivity = new PublishGlobalNotificationActivity();
            this.SetNctsStatusOnMovement = new SetNctsStatusOnMovementActivity();
            this.SetNctsDeclarationStatus = new SetNctsDeclarationStatusActivity();
            this.CheckDeclarationCancelled = new IfElseActivity();
            this.GetStatusFromControlDecision = new GetStatusFromControlDecisionActivity();
            this.FindNctsDeclarationAndMovementFromMrn = new FindNctsDeclarationAndMovementFromMrnActivity();
            this.GetMrnFromCusresMessage = new GetReferenceNumbersFromCusresMessageActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind1);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind2);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind3);
            // 
            // RecordNctsCancellationRefusedStatusChanged
            // 
            this.RecordNctsCancellationRefusedStatusChanged.Details = "IE009 Message Received";
            activitybind4.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind4.Path = "NctsMovementSummary.Id";
            this.RecordNctsCancellationRefusedStatusChanged.Name = "RecordNctsCancellationRefusedStatusChanged";
            this.RecordNctsCancellationRefusedStatusChanged.Status = "Declaration Cancellation Refused";
            this.RecordNctsCancellationRefusedStatusChanged.SetBinding(RecordNctsStatusChangedActivity.MovementIdProperty, activitybind4);
            // 
            // RecordNctsCancelledStatusChanged
            // 
            this.RecordNctsCancelledStatusChanged.Details = "IE009 Message Received";
            activitybind5.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind5.Path = "NctsMovementSummary.Id";
            this.RecordNctsCancelledStatusChanged.Name = "RecordNctsCancelledStatusChanged";
            this.RecordNctsCancelledStatusChanged.Status = "Declaration Cancelled";
            this.RecordNctsCancelledStatusChanged.SetBinding(RecordNctsStatusChangedActivity.MovementIdProperty, activitybind5);
            // 
            // UpdateNctsMovementWhenDeclarationCancelledActivity1
            // 
            this.UpdateNctsMovementWhenDeclarationCancelledActivity1.Name = "UpdateNctsMovementWhenDeclarationCancelledActivity1";
            activitybind6.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind6.Path = "NctsMovementSummary";
            this.UpdateNctsMovementWhenDeclarationCancelledActivity1.SetBinding(UpdateNctsMovementWhenDeclarationCancelledActivity.NctsMovementSummaryProperty, activitybind6);
            // 
            // DeleteNctsDeclaration
            // 
            this.DeleteNctsDeclaration.Name = "DeleteNctsDeclaration";
            activitybind7.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind7.Path = "NctsDeclarationSummary";
            this.DeleteNctsDeclaration.SetBinding(DeleteNctsDeclarationActivity.NctsDeclarationSummaryProperty, activitybind7);
            // 
            // LogCancelled
            // 
            this.LogCancelled.LogPriority = Priority.Normal;
            this.LogCancelled.Name = "LogCancelled";
            this.LogCancelled.TextToLog = "ReceiveNctsCusres009MessageWorkflow Cancelled";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // isStatusCancelationRefused
            // 
            this.isStatusCancelationRefused.Activities.Add(this.RecordNctsCancellationRefusedStatusChanged);
            this.isStatusCancelationRefused.Name = "isStatusCancelationRefused";
            // 
            // isStatusCancelled
            // 
            this.isStatusCancelled.Activities.Add(this.RecordNctsCancelledStatusChanged);
            ruleconditionreference1.ConditionName = "DeclarationCancelled";
            this.isStatusCancelled.Condition = ruleconditionreference1;
            this.isStatusCancelled.Name = "isStatusCancelled";
            // 
            // DeclarationIsCancelled
            // 
            this.DeclarationIsCancelled.Activities.Add(this.DeleteNctsDeclaration);
            this.DeclarationIsCancelled.Activities.Add(this.UpdateNctsMovementWhenDeclarationCancelledActivity1);
            ruleconditionreference2.ConditionName = "DeclarationCancelled";
            this.DeclarationIsCancelled.Condition = ruleconditionreference2;
            this.DeclarationIsCancelled.Name = "DeclarationIsCancelled";
            // 
            // cancellationHandlerActivity1
            // 
            this.cancellationHandlerActivity1.Activities.Add(this.LogCancelled);
            this.cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // PublishMovementNotification
            // 
            activitybind8.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind8.Path = "NctsMovementSummary";
            this.PublishMovementNotification.EventName = "movementStatusChanged";
            this.PublishMovementNotification.Name = "PublishMovementNotification";
            this.PublishMovementNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind8);
            // 
            // isCancelled
            // 
            this.isCancelled.Activities.Add(this.isStatusCancelled);
            this.isCancelled.Activities.Add(this.isStatusCancelationRefused);
            this.isCancelled.Name = "isCancelled";
            // 
            // PublishDeclarationNotificationActivity
            // 
            activitybind9.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind9.Path = "NctsDeclarationSummary";
            this.PublishDeclarationNotificationActivity.EventName = "declarationStatusChanged";
            this.PublishDeclarationNotificationActivity.Name = "PublishDeclarationNotificationActivity";
            this.PublishDeclarationNotificationActivity.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind9);
            // 
            // SetNctsStatusOnMovement
            // 
            this.SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            activitybind10.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind10.Path = "NctsMovementSummary";
            activitybind11.Name = "GetStatusFromControlDecision";
            activitybind11.Path = "MovementStatus";
            this.SetNctsStatusOnMovement.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind10);
            this.SetNctsStatusOnMovement.SetBinding(SetNctsStatusOnMovementActivity.NctsStatusEnumProperty, activitybind11);
            // 
            // SetNctsDeclarationStatus
            // 
            this.SetNctsDeclarationStatus.Name = "SetNctsDeclarationStatus";
            activitybind12.Name = "GetStatusFromControlDecision";
            activitybind12.Path = "DeclarationStatus";
            activitybind13.Name = "FindNctsDeclarationAndMovementFromMrn";
            activitybind13.Path = "NctsDeclarationSummary";
            this.SetNctsDeclarationStatus.SetBinding(SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, activitybind13);
            this.SetNctsDeclarationStatus.SetBinding(SetNctsDeclarationStatusActivity.NctsDeclarationStatusEnumProperty, activitybind12);
            // 
            // CheckDeclarationCancelled
            // 
            this.CheckDeclarationCancelled.Activities.Add(this.DeclarationIsCancelled);
            this.CheckDeclarationCancelled.Name = "CheckDeclarationCancelled";
            // 
            // GetStatusFromControlDecision
            // 
            this.GetStatusFromControlDecision.Name = "GetStatusFromControlDecision";
            activitybind14.Name = "ReceiveNctsCusres009MessageWorkflow";
            activitybind14.Path = "MessageToProcess";
            this.GetStatusFromControlDecision.SetBinding(GetStatusFromControlDecisionActivity.SourceMessageProperty, activitybind14);
            // 
            // FindNctsDeclarationAndMovementFromMrn
            // 
            activitybind15.Name = "GetMrnFromCusresMessage";
            activitybind15.Path = "MovementReferenceNumber";
            this.FindNctsDeclarationAndMovementFromMrn.Name = "FindNctsDeclarationAndMovementFromMrn";
            this.FindNctsDeclarationAndMovementFromMrn.SetBinding(FindNctsDeclarationAndMovementFromMrnActivity.MovementReferenceNumberProperty, activitybind15);
            // 
            // GetMrnFromCusresMessage
            // 
            this.GetMrnFromCusresMessage.Name = "GetMrnFromCusresMessage";
            activitybind16.Name = "ReceiveNctsCusres009MessageWorkflow";
            activitybind16.Path = "MessageToProcess";
            this.GetMrnFromCusresMessage.SetBinding(GetReferenceNumbersFromCusresMessageActivity.SourceMessageProperty, activitybind16);
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind17.Name = "ReceiveNctsCusres009MessageWorkflow";
            activitybind17.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, activitybind17);
            // 
            // ReceiveNctsCusres009MessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetMrnFromCusresMessage);
            this.Activities.Add(this.FindNctsDeclarationAndMovementFromMrn);
            this.Activities.Add(this.GetStatusFromControlDecision);
            this.Activities.Add(this.CheckDeclarationCancelled);
            this.Activities.Add(this.SetNctsDeclarationStatus);
            this.Activities.Add(this.SetNctsStatusOnMovement);
            this.Activities.Add(this.PublishDeclarationNotificationActivity);
            this.Activities.Add(this.isCancelled);
            this.Activities.Add(this.PublishMovementNotification);
            this.Activities.Add(this.faultHandlersActivity1);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusres009MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }
    }
}
