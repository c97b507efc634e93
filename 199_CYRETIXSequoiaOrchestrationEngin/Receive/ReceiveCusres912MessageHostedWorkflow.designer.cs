using System;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    partial class ReceiveCusres912MessageHostedWorkflow
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            ActivityBind activitybind3 = new ActivityBind();
            ActivityBind activitybind4 = new ActivityBind();
            ActivityBind activitybind5 = new ActivityBind();
            ActivityBind activitybind6 = new ActivityBind();
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
            ActivityBind activitybind7 = new ActivityBind();
            ActivityBind activitybind8 = new ActivityBind();
            ActivityBind activitybind9 = new ActivityBind();
            RuleConditionReference ruleconditionreference4 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference5 = new RuleConditionReference();
            ActivityBind activitybind10 = new ActivityBind();
            ActivityBind activitybind11 = new ActivityBind();
            this.PublishJobLinksUpdate = new PublishEntityIdentiferActivity();
            this.UpdateJobLinkedEntitiesModifiedOnDateTime = new UpdateJobLinkedEntitiesModifiedOnActivity();
            this.RemovalIsAssociatedToJob = new IfElseBranchActivity();
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.LogUnableToFindOriginatingRecord = new EnterpriseLibraryLogTextActivity();
            this.CheckRemovalAssociatedToJob = new IfElseActivity();
            this.TranslateCusresResponseMessageAndPopulateAgentInventory = new TranslateEdiMessageAndPopulateRecordActivity();
            this.GetAgentInventoryAssociatedToRemoval = new CodeActivity();
            this.MessageLogExists = new IfElseBranchActivity();
            this.UnexpectedOriginatingObject = new IfElseBranchActivity();
            this.OriginatingObjectFound = new IfElseBranchActivity();
            this.ThrowAfterLogging = new ThrowActivity();
            this.NotifyWorkflowFailure = new PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new IfElseActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.LogUnknownCusresSubType = new EnterpriseLibraryLogTextActivity();
            this.CheckOriginatingObjectFound = new IfElseActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.UnrecognisedSubType = new IfElseBranchActivity();
            this.SubTypeIsISR = new IfElseBranchActivity();
            this.SubTypeIsIARorTSR = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.CheckMessageSubType = new IfElseActivity();
            this.GetOriginatingBusinessObject = new GetOriginatingBusinessObjectFromMessageActivity();
            this.ConvertMessageLogToSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // PublishJobLinksUpdate
            // 
            activitybind1.Name = "ReceiveCusres912MessageHostedWorkflow";
            activitybind1.Path = "JobHeaderSummary";
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, activitybind1);
            // 
            // UpdateJobLinkedEntitiesModifiedOnDateTime
            // 
            activitybind2.Name = "ReceiveCusres912MessageHostedWorkflow";
            activitybind2.Path = "JobHeaderSummary";
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.Name = "UpdateJobLinkedEntitiesModifiedOnDateTime";
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.PreventJobUpdateModifiedOn = false;
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.SetBinding(UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, activitybind2);
            // 
            // RemovalIsAssociatedToJob
            // 
            this.RemovalIsAssociatedToJob.Activities.Add(this.UpdateJobLinkedEntitiesModifiedOnDateTime);
            this.RemovalIsAssociatedToJob.Activities.Add(this.PublishJobLinksUpdate);
            ruleconditionreference1.ConditionName = "AgentInventoryIsAssociatedToJob";
            this.RemovalIsAssociatedToJob.Condition = ruleconditionreference1;
            this.RemovalIsAssociatedToJob.Name = "RemovalIsAssociatedToJob";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind3.Name = "ConvertMessageLogToSummary";
            activitybind3.Path = "MessageLogSummary";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind3);
            // 
            // LogUnableToFindOriginatingRecord
            // 
            this.LogUnableToFindOriginatingRecord.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Highest;
            this.LogUnableToFindOriginatingRecord.Name = "LogUnableToFindOriginatingRecord";
            this.LogUnableToFindOriginatingRecord.TextToLog = "Unable to find originating business object for Removal CUSRES message";
            // 
            // CheckRemovalAssociatedToJob
            // 
            this.CheckRemovalAssociatedToJob.Activities.Add(this.RemovalIsAssociatedToJob);
            this.CheckRemovalAssociatedToJob.Name = "CheckRemovalAssociatedToJob";
            // 
            // TranslateCusresResponseMessageAndPopulateAgentInventory
            // 
            activitybind4.Name = "GetOriginatingBusinessObject";
            activitybind4.Path = "OriginalBusinessObjectSummary";
            activitybind5.Name = "ReceiveCusres912MessageHostedWorkflow";
            activitybind5.Path = "SourceGateway";
            this.TranslateCusresResponseMessageAndPopulateAgentInventory.Name = "TranslateCusresResponseMessageAndPopulateAgentInventory";
            activitybind6.Name = "ReceiveCusres912MessageHostedWorkflow";
            activitybind6.Path = "MessageToProcess";
            this.TranslateCusresResponseMessageAndPopulateAgentInventory.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.GatewayNameProperty, activitybind5);
            this.TranslateCusresResponseMessageAndPopulateAgentInventory.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.BusinessObjectSummaryProperty, activitybind4);
            this.TranslateCusresResponseMessageAndPopulateAgentInventory.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.SourceMessageProperty, activitybind6);
            // 
            // GetAgentInventoryAssociatedToRemoval
            // 
            this.GetAgentInventoryAssociatedToRemoval.Name = "GetAgentInventoryAssociatedToRemoval";
            this.GetAgentInventoryAssociatedToRemoval.ExecuteCode += new System.EventHandler(this.GetAgentInventoryFromRemoval);
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference2.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference2;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // UnexpectedOriginatingObject
            // 
            this.UnexpectedOriginatingObject.Activities.Add(this.LogUnableToFindOriginatingRecord);
            this.UnexpectedOriginatingObject.Name = "UnexpectedOriginatingObject";
            // 
            // OriginatingObjectFound
            // 
            this.OriginatingObjectFound.Activities.Add(this.GetAgentInventoryAssociatedToRemoval);
            this.OriginatingObjectFound.Activities.Add(this.TranslateCusresResponseMessageAndPopulateAgentInventory);
            this.OriginatingObjectFound.Activities.Add(this.CheckRemovalAssociatedToJob);
            ruleconditionreference3.ConditionName = "IsRemoval";
            this.OriginatingObjectFound.Condition = ruleconditionreference3;
            this.OriginatingObjectFound.Name = "OriginatingObjectFound";
            // 
            // ThrowAfterLogging
            // 
            activitybind7.Name = "FaultHandler";
            activitybind7.Path = "Fault";
            activitybind8.Name = "FaultHandler";
            activitybind8.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind7);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind8);
            // 
            // NotifyWorkflowFailure
            // 
            this.NotifyWorkflowFailure.ContentToSend = null;
            this.NotifyWorkflowFailure.EventName = "cusResMessageRaisedException";
            this.NotifyWorkflowFailure.Name = "NotifyWorkflowFailure";
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // LogException
            // 
            activitybind9.Name = "FaultHandler";
            activitybind9.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind9);
            // 
            // LogUnknownCusresSubType
            // 
            this.LogUnknownCusresSubType.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Highest;
            this.LogUnknownCusresSubType.Name = "LogUnknownCusresSubType";
            this.LogUnknownCusresSubType.TextToLog = "Unexpected Removal CUSRES message sub type received";
            // 
            // CheckOriginatingObjectFound
            // 
            this.CheckOriginatingObjectFound.Activities.Add(this.OriginatingObjectFound);
            this.CheckOriginatingObjectFound.Activities.Add(this.UnexpectedOriginatingObject);
            this.CheckOriginatingObjectFound.Name = "CheckOriginatingObjectFound";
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
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Lowest;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "ReceiveCusres912MessageHostedWorkflow cancelled";
            // 
            // UnrecognisedSubType
            // 
            this.UnrecognisedSubType.Activities.Add(this.LogUnknownCusresSubType);
            this.UnrecognisedSubType.Name = "UnrecognisedSubType";
            // 
            // SubTypeIsISR
            // 
            ruleconditionreference4.ConditionName = "IsErtsRemoval";
            this.SubTypeIsISR.Condition = ruleconditionreference4;
            this.SubTypeIsISR.Name = "SubTypeIsISR";
            // 
            // SubTypeIsIARorTSR
            // 
            this.SubTypeIsIARorTSR.Activities.Add(this.CheckOriginatingObjectFound);
            ruleconditionreference5.ConditionName = "IsAgentRemoval";
            this.SubTypeIsIARorTSR.Condition = ruleconditionreference5;
            this.SubTypeIsIARorTSR.Name = "SubTypeIsIARorTSR";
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
            // CheckMessageSubType
            // 
            this.CheckMessageSubType.Activities.Add(this.SubTypeIsIARorTSR);
            this.CheckMessageSubType.Activities.Add(this.SubTypeIsISR);
            this.CheckMessageSubType.Activities.Add(this.UnrecognisedSubType);
            this.CheckMessageSubType.Name = "CheckMessageSubType";
            // 
            // GetOriginatingBusinessObject
            // 
            activitybind10.Name = "ReceiveCusres912MessageHostedWorkflow";
            activitybind10.Path = "MessageToProcess";
            this.GetOriginatingBusinessObject.Name = "GetOriginatingBusinessObject";
            this.GetOriginatingBusinessObject.SetBinding(GetOriginatingBusinessObjectFromMessageActivity.MessageProperty, activitybind10);
            // 
            // ConvertMessageLogToSummary
            // 
            activitybind11.Name = "ReceiveCusres912MessageHostedWorkflow";
            activitybind11.Path = "MessageLogId";
            this.ConvertMessageLogToSummary.Name = "ConvertMessageLogToSummary";
            this.ConvertMessageLogToSummary.SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, activitybind11);
            // 
            // ReceiveCusres912MessageHostedWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToSummary);
            this.Activities.Add(this.GetOriginatingBusinessObject);
            this.Activities.Add(this.CheckMessageSubType);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveCusres912MessageHostedWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }

        #endregion

        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToSummary;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private PublishGlobalNotificationActivity NotifyWorkflowFailure;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private GetOriginatingBusinessObjectFromMessageActivity GetOriginatingBusinessObject;
        private IfElseBranchActivity OriginatingObjectFound;
        private IfElseActivity CheckOriginatingObjectFound;
        private IfElseBranchActivity UnexpectedOriginatingObject;
        private TranslateEdiMessageAndPopulateRecordActivity TranslateCusresResponseMessageAndPopulateAgentInventory;
        private CodeActivity GetAgentInventoryAssociatedToRemoval;
        private UpdateJobLinkedEntitiesModifiedOnActivity UpdateJobLinkedEntitiesModifiedOnDateTime;
        private IfElseBranchActivity RemovalIsAssociatedToJob;
        private IfElseActivity CheckRemovalAssociatedToJob;
        private EnterpriseLibraryLogTextActivity LogUnableToFindOriginatingRecord;
        private IfElseBranchActivity SubTypeIsISR;
        private IfElseBranchActivity SubTypeIsIARorTSR;
        private IfElseActivity CheckMessageSubType;
        private EnterpriseLibraryLogTextActivity LogUnknownCusresSubType;
        private IfElseBranchActivity UnrecognisedSubType;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private IfElseBranchActivity MessageLogExists;
        private IfElseActivity DoesMessageLogExist;
        private ThrowActivity ThrowAfterLogging;
        private PublishEntityIdentiferActivity PublishJobLinksUpdate;
        private CancellationHandlerActivity CancellationHandler;
    }
}
