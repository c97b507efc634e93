namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using System.Workflow.Activities;


    public partial class UnsolicitedCukfsaWorkflow {
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateInventoryQueryResponseFromCukfsaMessageActivity CreateInventoryQueryResponseFromCukfsaMessage;
        
        private IfElseBranchActivity UnexpectedMessage;
        
        private IfElseBranchActivity MessageIsH3;
        
        private IfElseBranchActivity MessageIsG5;
        
        private IfElseBranchActivity MessageIsE0;
        
        private IfElseActivity CheckIfMessageIsP5;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogUnexpectedMessageReceived;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateSkeletonErtsInventoryRecordActivity CreateSkeletonErtsInventoryRecord;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity PopulatePrintObject;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintInterShedRemovalAdvice;
        
        private IfElseBranchActivity MessageIsP5;
        
        private IfElseActivity CheckMessageSubTypeb;
        
        private IfElseBranchActivity MessageIsNotP5;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishUnsolicitedCukfsaWorkflowFailed;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity UpdateDeclarationAndPrintInventoryFailureReport;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity GetBadgeCode;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.GetInventoryDetailsFromCukFsaE0MessageActivity GetInventoryDetailsFromCukFsaE0Message;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity FindAgentInventoryRecord;
        
        private IfElseBranchActivity CheckAgentInventoryRecord;
        
        private IfElseActivity DoesAgentInventoryRecordExist;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity UpdateAgentInventoryStatus;
        
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationForErtsBadgeActivity GetPrintConfigurationForErtsBadge;

        private CodeActivity LogP5DebugInfo;

        private CodeActivity LogH3DebugInfo;

        private CodeActivity LogG5DebugInfo;

        private CodeActivity LogE0DebugInfo;

        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;

        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind41 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind42 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind43 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind45 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind46 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind47 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind64 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateAgentInventoryStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity();
            this.CheckAgentInventoryRecord = new System.Workflow.Activities.IfElseBranchActivity();
            this.LogUnexpectedMessageReceived = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.LogH3DebugInfo = new System.Workflow.Activities.CodeActivity();
            this.LogG5DebugInfo = new System.Workflow.Activities.CodeActivity();
            this.DoesAgentInventoryRecordExist = new System.Workflow.Activities.IfElseActivity();
            this.FindAgentInventoryRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity();
            this.UpdateDeclarationAndPrintInventoryFailureReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity();
            this.GetInventoryDetailsFromCukFsaE0Message = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.GetInventoryDetailsFromCukFsaE0MessageActivity();
            this.LogE0DebugInfo = new System.Workflow.Activities.CodeActivity();
            this.UnexpectedMessage = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageIsH3 = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageIsG5 = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageIsE0 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishUnsolicitedCukfsaWorkflowFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.CheckMessageSubTypeb = new System.Workflow.Activities.IfElseActivity();
            this.PrintInterShedRemovalAdvice = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.GetPrintConfigurationForErtsBadge = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationForErtsBadgeActivity();
            this.GetBadgeCode = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.PopulatePrintObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity();
            this.CreateSkeletonErtsInventoryRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateSkeletonErtsInventoryRecordActivity();
            this.CreateInventoryQueryResponseFromCukfsaMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateInventoryQueryResponseFromCukfsaMessageActivity();
            this.LogP5DebugInfo = new System.Workflow.Activities.CodeActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.MessageIsNotP5 = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageIsP5 = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.CheckIfMessageIsP5 = new System.Workflow.Activities.IfElseActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // UpdateAgentInventoryStatus
            // 
            this.UpdateAgentInventoryStatus.AgentInventory = null;
            activitybind3.Name = "FindAgentInventoryRecord";
            activitybind3.Path = "AgentInventorySummary";
            this.UpdateAgentInventoryStatus.InventoryStatus = CYRETIX.Sequoia.DirectDataAccess.InventoryStatusEnum.MessageReceived;
            this.UpdateAgentInventoryStatus.Name = "UpdateAgentInventoryStatus";
            this.UpdateAgentInventoryStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity.BusinessObjectProperty, activitybind3);
            // 
            // CheckAgentInventoryRecord
            // 
            this.CheckAgentInventoryRecord.Activities.Add(this.UpdateAgentInventoryStatus);
            ruleconditionreference1.ConditionName = "CheckForInventoryRecord";
            this.CheckAgentInventoryRecord.Condition = ruleconditionreference1;
            this.CheckAgentInventoryRecord.Name = "CheckAgentInventoryRecord";
            // 
            // LogUnexpectedMessageReceived
            // 
            this.LogUnexpectedMessageReceived.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogUnexpectedMessageReceived.Name = "LogUnexpectedMessageReceived";
            this.LogUnexpectedMessageReceived.TextToLog = "Cukfsa of unexpected type received";
            // 
            // LogH3DebugInfo
            // 
            this.LogH3DebugInfo.Name = "LogH3DebugInfo";
            this.LogH3DebugInfo.ExecuteCode += new System.EventHandler(this.LogH3DebugInformation);
            // 
            // LogG5DebugInfo
            // 
            this.LogG5DebugInfo.Name = "LogG5DebugInfo";
            this.LogG5DebugInfo.ExecuteCode += new System.EventHandler(this.LogG5DebugInformation);
            // 
            // DoesAgentInventoryRecordExist
            // 
            this.DoesAgentInventoryRecordExist.Activities.Add(this.CheckAgentInventoryRecord);
            this.DoesAgentInventoryRecordExist.Name = "DoesAgentInventoryRecordExist";
            // 
            // FindAgentInventoryRecord
            // 
            activitybind4.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind4.Path = "AgentCode";
            activitybind5.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind5.Path = "AirportCode";
            activitybind6.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind6.Path = "AirWaybillPrefix";
            activitybind7.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind7.Path = "HouseAirwaybillNumber";
            activitybind8.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind8.Path = "MasterAirwaybillNumber";
            this.FindAgentInventoryRecord.Name = "FindAgentInventoryRecord";
            activitybind9.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind9.Path = "ShedCode";
            activitybind10.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind10.Path = "SplitReference";
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AgentCodeProperty, activitybind4);
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AirportCodeProperty, activitybind5);
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AirWaybillPrefixProperty, activitybind6);
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.HouseAirWaybillNumberProperty, activitybind7);
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.MasterAirWaybillNumberProperty, activitybind8);
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.ShedCodeProperty, activitybind9);
            this.FindAgentInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.SplitReferenceNumberProperty, activitybind10);
            // 
            // UpdateDeclarationAndPrintInventoryFailureReport
            // 
            activitybind11.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind11.Path = "AgentCode";
            activitybind12.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind12.Path = "AirportCode";
            activitybind13.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind13.Path = "AirWaybillPrefix";
            activitybind14.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind14.Path = "EntryDate";
            activitybind15.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind15.Path = "EntryEpuNumber";
            activitybind16.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind16.Path = "EntryNumber";
            activitybind17.Name = "UnsolicitedCukfsaWorkflow";
            activitybind17.Path = "SourceGateway";
            activitybind18.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind18.Path = "HouseAirwaybillNumber";
            activitybind19.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind19.Path = "MasterAirwaybillNumber";
            this.UpdateDeclarationAndPrintInventoryFailureReport.Name = "UpdateDeclarationAndPrintInventoryFailureReport";
            activitybind20.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind20.Path = "ShedCode";
            activitybind21.Name = "UnsolicitedCukfsaWorkflow";
            activitybind21.Path = "ConvertedMessage";
            activitybind22.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind22.Path = "SplitReference";
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.GatewayNameProperty, activitybind17);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.SourceMessageProperty, activitybind21);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.AgentCodeProperty, activitybind11);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.AirportCodeProperty, activitybind12);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.AirWaybillPrefixProperty, activitybind13);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.EntryDateProperty, activitybind14);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.EntryEpuNumberProperty, activitybind15);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.EntryNumberProperty, activitybind16);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.HouseAirwaybillNumberProperty, activitybind18);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.MasterAirwaybillNumberProperty, activitybind19);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.ShedCodeProperty, activitybind20);
            this.UpdateDeclarationAndPrintInventoryFailureReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationAndPrintInventoryFailureActivity.SplitReferenceProperty, activitybind22);
            // 
            // GetInventoryDetailsFromCukFsaE0Message
            // 
            activitybind23.Name = "UnsolicitedCukfsaWorkflow";
            activitybind23.Path = "SourceGateway";
            this.GetInventoryDetailsFromCukFsaE0Message.Name = "GetInventoryDetailsFromCukFsaE0Message";
            activitybind24.Name = "UnsolicitedCukfsaWorkflow";
            activitybind24.Path = "MessageToProcess";
            this.GetInventoryDetailsFromCukFsaE0Message.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.GetInventoryDetailsFromCukFsaE0MessageActivity.GatewayNameProperty, activitybind23);
            this.GetInventoryDetailsFromCukFsaE0Message.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.GetInventoryDetailsFromCukFsaE0MessageActivity.SourceMessageProperty, activitybind24);
            // 
            // LogE0DebugInfo
            // 
            this.LogE0DebugInfo.Name = "LogE0DebugInfo";
            this.LogE0DebugInfo.ExecuteCode += new System.EventHandler(this.LogE0DebugInformation);
            // 
            // UnexpectedMessage
            // 
            this.UnexpectedMessage.Activities.Add(this.LogUnexpectedMessageReceived);
            this.UnexpectedMessage.Name = "UnexpectedMessage";
            // 
            // MessageIsH3
            // 
            this.MessageIsH3.Activities.Add(this.LogH3DebugInfo);
            ruleconditionreference2.ConditionName = "IsMessageH3";
            this.MessageIsH3.Condition = ruleconditionreference2;
            this.MessageIsH3.Name = "MessageIsH3";
            // 
            // MessageIsG5
            // 
            this.MessageIsG5.Activities.Add(this.LogG5DebugInfo);
            ruleconditionreference3.ConditionName = "IsMessageG5";
            this.MessageIsG5.Condition = ruleconditionreference3;
            this.MessageIsG5.Name = "MessageIsG5";
            // 
            // MessageIsE0
            // 
            this.MessageIsE0.Activities.Add(this.LogE0DebugInfo);
            this.MessageIsE0.Activities.Add(this.GetInventoryDetailsFromCukFsaE0Message);
            this.MessageIsE0.Activities.Add(this.UpdateDeclarationAndPrintInventoryFailureReport);
            this.MessageIsE0.Activities.Add(this.FindAgentInventoryRecord);
            this.MessageIsE0.Activities.Add(this.DoesAgentInventoryRecordExist);
            ruleconditionreference4.ConditionName = "IsMessageE0";
            this.MessageIsE0.Condition = ruleconditionreference4;
            this.MessageIsE0.Name = "MessageIsE0";
            // 
            // ThrowAfterLogging
            // 
            activitybind25.Name = "FaultHandler";
            activitybind25.Path = "Fault";
            activitybind26.Name = "FaultHandler";
            activitybind26.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, activitybind25);
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, activitybind26);
            // 
            // PublishUnsolicitedCukfsaWorkflowFailed
            // 
            this.PublishUnsolicitedCukfsaWorkflowFailed.ClientName = "Unsolicited";
            activitybind27.Name = "FaultHandler";
            activitybind27.Path = "Fault";
            this.PublishUnsolicitedCukfsaWorkflowFailed.EventName = "receiveUnsolicitedCukfsaWorkflowFailed";
            this.PublishUnsolicitedCukfsaWorkflowFailed.Name = "PublishUnsolicitedCukfsaWorkflowFailed";
            this.PublishUnsolicitedCukfsaWorkflowFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, activitybind27);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind28.Name = "FaultHandler";
            activitybind28.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind28);
            // 
            // CheckMessageSubTypeb
            // 
            this.CheckMessageSubTypeb.Activities.Add(this.MessageIsE0);
            this.CheckMessageSubTypeb.Activities.Add(this.MessageIsG5);
            this.CheckMessageSubTypeb.Activities.Add(this.MessageIsH3);
            this.CheckMessageSubTypeb.Activities.Add(this.UnexpectedMessage);
            this.CheckMessageSubTypeb.Name = "CheckMessageSubTypeb";
            // 
            // PrintInterShedRemovalAdvice
            // 
            activitybind29.Name = "PopulatePrintObject";
            activitybind29.Path = "Author";
            activitybind30.Name = "GetBadgeCode";
            activitybind30.Path = "Badge";
            this.PrintInterShedRemovalAdvice.Name = "PrintInterShedRemovalAdvice";
            activitybind31.Name = "PopulatePrintObject";
            activitybind31.Path = "ObjectToPrint";
            activitybind32.Name = "GetPrintConfigurationForErtsBadge";
            activitybind32.Path = "PrintClientName";
            activitybind33.Name = "PopulatePrintObject";
            activitybind33.Path = "ReferenceNumber";
            activitybind34.Name = "PopulatePrintObject";
            activitybind34.Path = "ReportName";
            this.PrintInterShedRemovalAdvice.UserRole = "";
            this.PrintInterShedRemovalAdvice.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, activitybind29);
            this.PrintInterShedRemovalAdvice.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, activitybind32);
            this.PrintInterShedRemovalAdvice.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, activitybind33);
            this.PrintInterShedRemovalAdvice.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, activitybind34);
            this.PrintInterShedRemovalAdvice.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, activitybind30);
            this.PrintInterShedRemovalAdvice.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, activitybind31);
            // 
            // GetPrintConfigurationForErtsBadge
            // 
            activitybind35.Name = "GetBadgeCode";
            activitybind35.Path = "Badge";
            this.GetPrintConfigurationForErtsBadge.Name = "GetPrintConfigurationForErtsBadge";
            this.GetPrintConfigurationForErtsBadge.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationForErtsBadgeActivity.BadgeProperty, activitybind35);
            // 
            // GetBadgeCode
            // 
            this.GetBadgeCode.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.EPSCarrier;
            activitybind36.Name = "UnsolicitedCukfsaWorkflow";
            activitybind36.Path = "SourceGateway";
            activitybind37.Name = "UnsolicitedCukfsaWorkflow";
            activitybind37.Path = "MessageToProcess";
            this.GetBadgeCode.Name = "GetBadgeCode";
            activitybind38.Name = "UnsolicitedCukfsaWorkflow";
            activitybind38.Path = "MessageToProcess.RecipientAddress";
            this.GetBadgeCode.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind36);
            this.GetBadgeCode.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, activitybind37);
            this.GetBadgeCode.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind38);
            // 
            // PopulatePrintObject
            // 
            this.PopulatePrintObject.BadgeCode = null;
            activitybind39.Name = "UnsolicitedCukfsaWorkflow";
            activitybind39.Path = "SourceGateway";
            this.PopulatePrintObject.Name = "PopulatePrintObject";
            activitybind40.Name = "UnsolicitedCukfsaWorkflow";
            activitybind40.Path = "ConvertedMessage";
            activitybind41.Name = "CreateSkeletonErtsInventoryRecord";
            activitybind41.Path = "QuanebexInventoryId";
            this.PopulatePrintObject.ReportUserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.PopulatePrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.GatewayNameProperty, activitybind39);
            this.PopulatePrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportMessageProperty, activitybind40);
            this.PopulatePrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportOwnerObjectIdProperty, activitybind41);
            // 
            // CreateSkeletonErtsInventoryRecord
            // 
            activitybind42.Name = "UnsolicitedCukfsaWorkflow";
            activitybind42.Path = "MessageToProcess";
            this.CreateSkeletonErtsInventoryRecord.QuanebexInventoryId = new System.Guid("00000000-0000-0000-0000-000000000000");
            activitybind43.Name = "UnsolicitedCukfsaWorkflow";
            activitybind43.Path = "SourceGateway";
            activitybind44.Name = "CreateInventoryQueryResponseFromCukfsaMessage";
            activitybind44.Path = "NewInventoryQueryResponse";
            this.CreateSkeletonErtsInventoryRecord.Name = "CreateSkeletonErtsInventoryRecord";
            this.CreateSkeletonErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateSkeletonErtsInventoryRecordActivity.CukfsaMessageProperty, activitybind42);
            this.CreateSkeletonErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateSkeletonErtsInventoryRecordActivity.GatewayNameProperty, activitybind43);
            this.CreateSkeletonErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateSkeletonErtsInventoryRecordActivity.InventoryQueryResponseProperty, activitybind44);
            // 
            // CreateInventoryQueryResponseFromCukfsaMessage
            // 
            activitybind45.Name = "UnsolicitedCukfsaWorkflow";
            activitybind45.Path = "SourceGateway";
            activitybind46.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind46.Path = "MessageLogSummary";
            this.CreateInventoryQueryResponseFromCukfsaMessage.Name = "CreateInventoryQueryResponseFromCukfsaMessage";
            this.CreateInventoryQueryResponseFromCukfsaMessage.SourceInventoryQuery = null;
            activitybind47.Name = "UnsolicitedCukfsaWorkflow";
            activitybind47.Path = "MessageToProcess";
            this.CreateInventoryQueryResponseFromCukfsaMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateInventoryQueryResponseFromCukfsaMessageActivity.GatewayNameProperty, activitybind45);
            this.CreateInventoryQueryResponseFromCukfsaMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateInventoryQueryResponseFromCukfsaMessageActivity.MessageLogToUpdateProperty, activitybind46);
            this.CreateInventoryQueryResponseFromCukfsaMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateInventoryQueryResponseFromCukfsaMessageActivity.SourceMessageProperty, activitybind47);
            // 
            // LogP5DebugInfo
            // 
            this.LogP5DebugInfo.Name = "LogP5DebugInfo";
            this.LogP5DebugInfo.ExecuteCode += new System.EventHandler(this.LogP5DebugInformation);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishUnsolicitedCukfsaWorkflowFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The Unsolicited Cukfsa workflow was cancelled";
            // 
            // MessageIsNotP5
            // 
            this.MessageIsNotP5.Activities.Add(this.CheckMessageSubTypeb);
            this.MessageIsNotP5.Name = "MessageIsNotP5";
            // 
            // MessageIsP5
            // 
            this.MessageIsP5.Activities.Add(this.LogP5DebugInfo);
            this.MessageIsP5.Activities.Add(this.CreateInventoryQueryResponseFromCukfsaMessage);
            this.MessageIsP5.Activities.Add(this.CreateSkeletonErtsInventoryRecord);
            this.MessageIsP5.Activities.Add(this.PopulatePrintObject);
            this.MessageIsP5.Activities.Add(this.GetBadgeCode);
            this.MessageIsP5.Activities.Add(this.GetPrintConfigurationForErtsBadge);
            this.MessageIsP5.Activities.Add(this.PrintInterShedRemovalAdvice);
            ruleconditionreference5.ConditionName = "IsMessageP5";
            this.MessageIsP5.Condition = ruleconditionreference5;
            this.MessageIsP5.Name = "MessageIsP5";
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
            // CheckIfMessageIsP5
            // 
            this.CheckIfMessageIsP5.Activities.Add(this.MessageIsP5);
            this.CheckIfMessageIsP5.Activities.Add(this.MessageIsNotP5);
            this.CheckIfMessageIsP5.Name = "CheckIfMessageIsP5";
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind64.Name = "UnsolicitedCukfsaWorkflow";
            activitybind64.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, activitybind64);
            // 
            // UnsolicitedCukfsaWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.CheckIfMessageIsP5);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "UnsolicitedCukfsaWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }
        #endregion
    }
}
