namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    using System;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    
    
    public sealed partial class CimfsnUpdatesWorkflow : CYRETIX.Sequoia.OrchestrationEngine.Workflows.BaseEdiMessageWorkflow {
        
        private System.Workflow.Activities.IfElseBranchActivity IsRecipientShed;
        
        private System.Workflow.Activities.IfElseBranchActivity RecipientIsAgent;

        private System.Workflow.Activities.IfElseActivity DetermineRecipientType;

        private System.Workflow.Activities.IfElseBranchActivity RecipientIsShed;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.ProcessErtsFsnActivity ProcesErtsFsn;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.ProcessAgentFsnActivity ProcessFsnForAgentInventory;

        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity NotifyWorkflowFailure;

        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DetermineIfPimaIsForErtsShedActivity DetermineIfPimaIsForErtsShed;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;

        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;

        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;

        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.NotifyWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.ProcessFsnForAgentInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.ProcessAgentFsnActivity();
            this.ProcesErtsFsn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.ProcessErtsFsnActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.RecipientIsAgent = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecipientIsShed = new System.Workflow.Activities.IfElseBranchActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.DetermineRecipientType = new System.Workflow.Activities.IfElseActivity();
            this.DetermineIfPimaIsForErtsShed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DetermineIfPimaIsForErtsShedActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind1.Path = "MessageLogSummary";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference1.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference1;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // activitybind2
            // 
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "Fault";
            // 
            // activitybind8
            // 
            activitybind8.Name = "FaultHandler";
            activitybind8.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // NotifyWorkflowFailure
            // 
            this.NotifyWorkflowFailure.ContentToSend = null;
            this.NotifyWorkflowFailure.EventName = "cimfsnMessageRaisedException";
            this.NotifyWorkflowFailure.Name = "NotifyWorkflowFailure";
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // activitybind3
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault";
            // 
            // LogException
            // 
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // activitybind4
            // 
            activitybind4.Name = "CimfsnUpdatesWorkflow";
            activitybind4.Path = "SourceGateway";
            // 
            // activitybind5
            // 
            activitybind5.Name = "CimfsnUpdatesWorkflow";
            activitybind5.Path = "MessageLogId";
            // 
            // activitybind6
            // 
            activitybind6.Name = "CimfsnUpdatesWorkflow";
            activitybind6.Path = "MessageToProcess";
            // 
            // ProcessFsnForAgentInventory
            // 
            this.ProcessFsnForAgentInventory.Name = "ProcessFsnForAgentInventory";
            this.ProcessFsnForAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.ProcessAgentFsnActivity.MessageToProcessProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.ProcessFsnForAgentInventory.ShouldWorkflowFinish = false;
            this.ProcessFsnForAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.ProcessAgentFsnActivity.GatewayProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.ProcessFsnForAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.ProcessAgentFsnActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // activitybind7
            // 
            activitybind7.Name = "CimfsnUpdatesWorkflow";
            activitybind7.Path = "SourceGateway";
            // 
            // activitybind9
            // 
            activitybind9.Name = "CimfsnUpdatesWorkflow";
            activitybind9.Path = "MessageToProcess";
            // 
            // ProcesErtsFsn
            // 
            this.ProcesErtsFsn.Name = "ProcesErtsFsn";
            this.ProcesErtsFsn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.ProcessErtsFsnActivity.MessageToProcessProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.ProcesErtsFsn.ShouldWorkflowFinish = false;
            this.ProcesErtsFsn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.ProcessErtsFsnActivity.GatewayProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "CimfsnUpdatesWorkflow cancelled";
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
            // RecipientIsAgent
            // 
            this.RecipientIsAgent.Activities.Add(this.ProcessFsnForAgentInventory);
            this.RecipientIsAgent.Name = "RecipientIsAgent";
            // 
            // RecipientIsShed
            // 
            this.RecipientIsShed.Activities.Add(this.ProcesErtsFsn);
            ruleconditionreference2.ConditionName = "IsMessageForShed";
            this.RecipientIsShed.Condition = ruleconditionreference2;
            this.RecipientIsShed.Name = "RecipientIsShed";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // DetermineRecipientType
            // 
            this.DetermineRecipientType.Activities.Add(this.RecipientIsShed);
            this.DetermineRecipientType.Activities.Add(this.RecipientIsAgent);
            this.DetermineRecipientType.Name = "DetermineRecipientType";
            // 
            // DetermineIfPimaIsForErtsShed
            // 
            this.DetermineIfPimaIsForErtsShed.Name = "DetermineIfPimaIsForErtsShed";
            // 
            // activitybind10
            // 
            activitybind10.Name = "CimfsnUpdatesWorkflow";
            activitybind10.Path = "MessageToProcess.RecipientAddress";
            this.DetermineIfPimaIsForErtsShed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DetermineIfPimaIsForErtsShedActivity.PimaCodeToCheckProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            // 
            // activitybind11
            // 
            activitybind11.Name = "CimfsnUpdatesWorkflow";
            activitybind11.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // CimfsnUpdatesWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.DetermineIfPimaIsForErtsShed);
            this.Activities.Add(this.DetermineRecipientType);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.CancellationHandler);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "CimfsnUpdatesWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }
    }
}
