namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    using System;
    using System.Reflection;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Associations;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv;
    using System.Linq.Expressions;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Common.Logging;

    /// <summary>
    /// Receive generic slip messages, specifially X912/UKCTRL
    /// </summary>
    public sealed class ReceiveUkctrlForIExportHostedWorkflow : System.Workflow.Activities.SequentialWorkflowActivity {

        #region Fields and Properties

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty MessageToProcessProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ReceiveUkctrlForIExportHostedWorkflow>(x => x.MessageToProcess), typeof(IEdiMessage), typeof(ReceiveUkctrlForIExportHostedWorkflow));
        public static readonly DependencyProperty SourceGatewayProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ReceiveUkctrlForIExportHostedWorkflow>(x => x.SourceGateway), typeof(string), typeof(ReceiveUkctrlForIExportHostedWorkflow));
		public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ReceiveUkctrlForIExportHostedWorkflow>(x => x.MessageLogId), typeof(Guid), typeof(ReceiveUkctrlForIExportHostedWorkflow));

        public IEdiMessage MessageToProcess {
            get {
                return (IEdiMessage) GetValue(MessageToProcessProperty);
            }
            set {
                SetValue(MessageToProcessProperty, value);
            }
        }

        public string SourceGateway {
            get {
                return (string) GetValue(SourceGatewayProperty);
            }
            set {
                SetValue(SourceGatewayProperty, value);
            }
        }

        public System.Guid MessageLogId {
            get {
                return ((System.Guid) (GetValue(MessageLogIdProperty)));
            }
            set {
                SetValue(MessageLogIdProperty, value);
            }
        }

        public bool IsMessageUkctrlAck { get; private set; }
        public bool IsMessageUkctrlNak { get; private set; }

        public UkctrlMessageType UkctrlMessageType { get; private set; }

        #endregion

        #region Constructor(s)

        public ReceiveUkctrlForIExportHostedWorkflow() {
            this.InitializeComponent();
        }

        #endregion

        #region Workflow Activities

        private void SetUkctrlSubType(object sender, System.EventArgs e) {

            Logger.Debug(x => x.Message("Message to process is [{0}] sub type [{1}]", MessageToProcess.MessageType, MessageToProcess.MessageSubType));

            if (string.IsNullOrEmpty(MessageToProcess.MessageSubType)) return;
            if (MessageToProcess.MessageSubType.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "ACK") {
                UkctrlMessageType = UkctrlMessageType.Ack;
                IsMessageUkctrlAck = true;
            }
            else if (MessageToProcess.MessageSubType.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "NAK") {
                IsMessageUkctrlNak = true;
                UkctrlMessageType = UkctrlMessageType.Nak;
            }
            Logger.Debug(x => x.Message("UkctrlMessageType is [{0}] IsMessageUkctrlAck is [{1}] IsMessageUkctrlNak is [{2}]", UkctrlMessageType, IsMessageUkctrlAck, IsMessageUkctrlNak));
        }
        #endregion

        #region Designer Generated Code

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
			this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
			this.UpdateMessageLogWithFaliureOfWorkflow = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
			this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
			this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
			this.NotifyWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
			this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
			this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
			this.PublishEvent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
			this.GenerateAssociationEventContent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GenerateAssociationEventContentActivity();
			this.ExecuteProcessUkctrlResponseToUkcinvMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.ExecuteProcessUkctrlResponseToUkcinvMessageActivity();
			this.ParseOriginalUkcinvMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ParseMessageStringActivity();
			this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
			this.MessageIsNotUkcinv = new System.Workflow.Activities.IfElseBranchActivity();
			this.MessageTypeIsUkcinv = new System.Workflow.Activities.IfElseBranchActivity();
			this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
			this.CheckMessageType = new System.Workflow.Activities.IfElseActivity();
			this.LookupOriginalMessageType = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GetOriginalMessageTypeActivity();
			this.SetUkctrlSubTypeProperty = new System.Workflow.Activities.CodeActivity();
			this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
			// 
			// UpdateMessageLogWithFaliureOfWorkflow
			// 
			activitybind1.Name = "ConvertMessageLogToBusinessObjectSummary";
			activitybind1.Path = "MessageLogSummary";
			this.UpdateMessageLogWithFaliureOfWorkflow.Name = "UpdateMessageLogWithFaliureOfWorkflow";
			this.UpdateMessageLogWithFaliureOfWorkflow.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind1)));
			// 
			// MessageLogExists
			// 
			this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithFaliureOfWorkflow);
			ruleconditionreference1.ConditionName = "CheckIfMessageLogExists";
			this.MessageLogExists.Condition = ruleconditionreference1;
			this.MessageLogExists.Name = "MessageLogExists";
			// 
			// ThrowAfterLogging
			// 
			activitybind2.Name = "FaultHandler";
			activitybind2.Path = "Fault";
			activitybind3.Name = "FaultHandler";
			activitybind3.Path = "FaultType";
			this.ThrowAfterLogging.Name = "ThrowAfterLogging";
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind2)));
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind3)));
			// 
			// NotifyWorkflowFailure
			// 
			this.NotifyWorkflowFailure.ContentToSend = null;
			this.NotifyWorkflowFailure.EventName = "ukctrlMessageRaisedException";
			this.NotifyWorkflowFailure.Name = "NotifyWorkflowFailure";
			// 
			// DoesMessageLogExist
			// 
			this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
			this.DoesMessageLogExist.Name = "DoesMessageLogExist";
			// 
			// LogException
			// 
			activitybind4.Name = "FaultHandler";
			activitybind4.Path = "Fault";
			this.LogException.Name = "LogException";
			this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind4)));
			// 
			// PublishEvent
			// 
			activitybind5.Name = "GenerateAssociationEventContent";
			activitybind5.Path = "PayloadToPublish";
			activitybind6.Name = "GenerateAssociationEventContent";
			activitybind6.Path = "EventName";
			this.PublishEvent.Name = "PublishEvent";
			this.PublishEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.EventNameProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind6)));
			this.PublishEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind5)));
			// 
			// GenerateAssociationEventContent
			// 
			activitybind7.Name = "ReceiveUkctrlForIExportHostedWorkflow";
			activitybind7.Path = "MessageToProcess";
			this.GenerateAssociationEventContent.Name = "GenerateAssociationEventContent";
			this.GenerateAssociationEventContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GenerateAssociationEventContentActivity.MessageToProcessProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind7)));
			// 
			// ExecuteProcessUkctrlResponseToUkcinvMessage
			// 
			activitybind8.Name = "ReceiveUkctrlForIExportHostedWorkflow";
			activitybind8.Path = "UkctrlMessageType";
			activitybind9.Name = "ParseOriginalUkcinvMessage";
			activitybind9.Path = "ParsedMessage";
			this.ExecuteProcessUkctrlResponseToUkcinvMessage.Name = "ExecuteProcessUkctrlResponseToUkcinvMessage";
			this.ExecuteProcessUkctrlResponseToUkcinvMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.ExecuteProcessUkctrlResponseToUkcinvMessageActivity.MessageToProcessProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind9)));
			this.ExecuteProcessUkctrlResponseToUkcinvMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.ExecuteProcessUkctrlResponseToUkcinvMessageActivity.MessageAcknowledgementTypeProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind8)));
			// 
			// ParseOriginalUkcinvMessage
			// 
			activitybind10.Name = "LookupOriginalMessageType";
			activitybind10.Path = "OriginalMessage";
			this.ParseOriginalUkcinvMessage.Name = "ParseOriginalUkcinvMessage";
			this.ParseOriginalUkcinvMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ParseMessageStringActivity.MessageToProcessProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind10)));
			// 
			// FaultHandler
			// 
			this.FaultHandler.Activities.Add(this.LogException);
			this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
			this.FaultHandler.Activities.Add(this.NotifyWorkflowFailure);
			this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
			this.FaultHandler.FaultType = typeof(System.Exception);
			this.FaultHandler.Name = "FaultHandler";
			// 
			// MessageIsNotUkcinv
			// 
			this.MessageIsNotUkcinv.Name = "MessageIsNotUkcinv";
			// 
			// MessageTypeIsUkcinv
			// 
			this.MessageTypeIsUkcinv.Activities.Add(this.ParseOriginalUkcinvMessage);
			this.MessageTypeIsUkcinv.Activities.Add(this.ExecuteProcessUkctrlResponseToUkcinvMessage);
			this.MessageTypeIsUkcinv.Activities.Add(this.GenerateAssociationEventContent);
			this.MessageTypeIsUkcinv.Activities.Add(this.PublishEvent);
			ruleconditionreference2.ConditionName = "UkcinvMessageTypeCheck";
			this.MessageTypeIsUkcinv.Condition = ruleconditionreference2;
			this.MessageTypeIsUkcinv.Name = "MessageTypeIsUkcinv";
			// 
			// FaultHandlers
			// 
			this.FaultHandlers.Activities.Add(this.FaultHandler);
			this.FaultHandlers.Name = "FaultHandlers";
			// 
			// CheckMessageType
			// 
			this.CheckMessageType.Activities.Add(this.MessageTypeIsUkcinv);
			this.CheckMessageType.Activities.Add(this.MessageIsNotUkcinv);
			this.CheckMessageType.Name = "CheckMessageType";
			// 
			// LookupOriginalMessageType
			// 
			activitybind11.Name = "ReceiveUkctrlForIExportHostedWorkflow";
			activitybind11.Path = "MessageToProcess";
			this.LookupOriginalMessageType.Name = "LookupOriginalMessageType";
			this.LookupOriginalMessageType.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GetOriginalMessageTypeActivity.ReceivedMessageProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind11)));
			// 
			// SetUkctrlSubTypeProperty
			// 
			this.SetUkctrlSubTypeProperty.Name = "SetUkctrlSubTypeProperty";
			this.SetUkctrlSubTypeProperty.ExecuteCode += new System.EventHandler(this.SetUkctrlSubType);
			// 
			// ConvertMessageLogToBusinessObjectSummary
			// 
			activitybind12.Name = "ReceiveUkctrlForIExportHostedWorkflow";
			activitybind12.Path = "MessageLogId";
			this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
			this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind) (activitybind12)));
			// 
			// ReceiveUkctrlForIExportHostedWorkflow
			// 
			this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
			this.Activities.Add(this.SetUkctrlSubTypeProperty);
			this.Activities.Add(this.LookupOriginalMessageType);
			this.Activities.Add(this.CheckMessageType);
			this.Activities.Add(this.FaultHandlers);
			this.Name = "ReceiveUkctrlForIExportHostedWorkflow";
			this.CanModifyActivities = false;

        }

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GenerateAssociationEventContentActivity GenerateAssociationEventContent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishEvent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithFaliureOfWorkflow;
        private System.Workflow.Activities.IfElseBranchActivity MessageIsNotUkcinv;
        private System.Workflow.Activities.IfElseBranchActivity MessageTypeIsUkcinv;
        private System.Workflow.Activities.IfElseActivity CheckMessageType;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.ExecuteProcessUkctrlResponseToUkcinvMessageActivity ExecuteProcessUkctrlResponseToUkcinvMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ParseMessageStringActivity ParseOriginalUkcinvMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GetOriginalMessageTypeActivity LookupOriginalMessageType;
        private System.Workflow.Activities.CodeActivity SetUkctrlSubTypeProperty;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity NotifyWorkflowFailure;
        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;

        #endregion
    }
}
