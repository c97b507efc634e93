using System;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Removals;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed partial class ReceiveUkctrlForRemovalHostedWorkflow
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind failureMessageLogSummaryBind = new ActivityBind();
            ActivityBind jobLinksJobSummaryBind = new ActivityBind();
            ActivityBind linkedEntitiesJobSummaryBind = new ActivityBind();
            ActivityBind printAuthorBind = new ActivityBind();
            ActivityBind printObjectBind = new ActivityBind();
            ActivityBind printClientNameBind = new ActivityBind();
            ActivityBind printReferenceNumberBind = new ActivityBind();
            ActivityBind printReportNameBind = new ActivityBind();
            ActivityBind printUserRoleBind = new ActivityBind();
            ActivityBind printConfigAgentInventoryBind = new ActivityBind();
            ActivityBind printConfigUserIdBind = new ActivityBind();
            ActivityBind jobReferenceAgentInventoryBind = new ActivityBind();
            ActivityBind jobReferencePrintObjectBind = new ActivityBind();
            ActivityBind populateGatewayNameBind = new ActivityBind();
            ActivityBind populateReportMessageBind = new ActivityBind();
            ActivityBind populateReportOwnerObjectIdBind = new ActivityBind();
            ActivityBind populateReportUserIdBind = new ActivityBind();
            ActivityBind userRemovalSummaryBind = new ActivityBind();
            RuleConditionReference messageLogExistsCondition = new RuleConditionReference();
            RuleConditionReference jobAssociatedCondition = new RuleConditionReference();
            RuleConditionReference reportToBePrintedCondition = new RuleConditionReference();
            ActivityBind throwFaultBind = new ActivityBind();
            ActivityBind throwFaultTypeBind = new ActivityBind();
            ActivityBind logExceptionBind = new ActivityBind();
            ActivityBind agentInventoryNotificationBind = new ActivityBind();
            ActivityBind checkPrintMessageBind = new ActivityBind();
            ActivityBind statusAgentInventoryBind = new ActivityBind();
            ActivityBind statusRemovalBind = new ActivityBind();
            RuleConditionReference agentRemovalCondition = new RuleConditionReference();
            ActivityBind originalMessageBind = new ActivityBind();
            ActivityBind messageLogIdBind = new ActivityBind();
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.PublishJobLinksUpdate = new PublishEntityIdentiferActivity();
            this.UpdateJobLinkedEntitiesModifiedOnDateTime = new UpdateJobLinkedEntitiesModifiedOnActivity();
            this.PrintUkctrlReport = new PrintReportActivity();
            this.GetPrintConfigurationFromAgentInventory = new GetPrintClientConfigurationFromAgentInventoryActivity();
            this.UpdatePrintObjectJobReference = new UpdatePrintObjectJobReferenceFromEntityActivity();
            this.PopulatePrintObjectFromUkctrlMessage = new PopulatePrintObjectFromMessageActivity();
            this.GetUserFromRemoval = new DetermineUserFromRemovalActivity();
            this.MessageLogExists = new IfElseBranchActivity();
            this.RemovalIsAssociatedToJob = new IfElseBranchActivity();
            this.ReportShouldBePrintedForAgent = new IfElseBranchActivity();
            this.ThrowAfterLogging = new ThrowActivity();
            this.NotifyWorkflowFailure = new PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new IfElseActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.LogUnexpectedRemovalTypeResponse = new EnterpriseLibraryLogTextActivity();
            this.CheckRemovalAssociatedToJob = new IfElseActivity();
            this.PublishGlobalAgentInventoryUpdateNotification = new PublishGlobalNotificationActivity();
            this.CheckUkctrlPrintRequiredForAgent = new IfElseActivity();
            this.CheckPrintUkctrlErrorReportForAgent = new CheckPrintUkctrlErrorReportActivity();
            this.UpdateAgentInventoryStatusToUkctrlError = new UpdateAgentInventoryStatusActivity();
            this.GetAgentInventory = new CodeActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.UnexpectedMessageType = new IfElseBranchActivity();
            this.MessageTypeWasIARorTSR = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.CheckOriginatingMessageType = new IfElseActivity();
            this.GetOriginatingMessageType = new GetOriginalMessageTypeActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            failureMessageLogSummaryBind.Name = "ConvertMessageLogToBusinessObjectSummary";
            failureMessageLogSummaryBind.Path = "MessageLogSummary";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, failureMessageLogSummaryBind);
            // 
            // PublishJobLinksUpdate
            // 
            jobLinksJobSummaryBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            jobLinksJobSummaryBind.Path = "JobSummary";
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, jobLinksJobSummaryBind);
            // 
            // UpdateJobLinkedEntitiesModifiedOnDateTime
            // 
            linkedEntitiesJobSummaryBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            linkedEntitiesJobSummaryBind.Path = "JobSummary";
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.Name = "UpdateJobLinkedEntitiesModifiedOnDateTime";
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.PreventJobUpdateModifiedOn = false;
            this.UpdateJobLinkedEntitiesModifiedOnDateTime.SetBinding(UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, linkedEntitiesJobSummaryBind);
            // 
            // PrintUkctrlReport
            // 
            printAuthorBind.Name = "PopulatePrintObjectFromUkctrlMessage";
            printAuthorBind.Path = "Author";
            this.PrintUkctrlReport.BadgeCode = null;
            this.PrintUkctrlReport.Name = "PrintUkctrlReport";
            printObjectBind.Name = "UpdatePrintObjectJobReference";
            printObjectBind.Path = "UpdatedPrintObject";
            printClientNameBind.Name = "GetPrintConfigurationFromAgentInventory";
            printClientNameBind.Path = "PrintClientName";
            printReferenceNumberBind.Name = "PopulatePrintObjectFromUkctrlMessage";
            printReferenceNumberBind.Path = "ReferenceNumber";
            printReportNameBind.Name = "PopulatePrintObjectFromUkctrlMessage";
            printReportNameBind.Path = "ReportName";
            printUserRoleBind.Name = "GetPrintConfigurationFromAgentInventory";
            printUserRoleBind.Path = "UserRole";
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.ReferenceNumberProperty, printReferenceNumberBind);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.PrintClientNameProperty, printClientNameBind);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.UserRoleProperty, printUserRoleBind);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.ReportNameProperty, printReportNameBind);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.AuthorProperty, printAuthorBind);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, printObjectBind);
            // 
            // GetPrintConfigurationFromAgentInventory
            // 
            printConfigAgentInventoryBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            printConfigAgentInventoryBind.Path = "AgentInventorySummary";
            this.GetPrintConfigurationFromAgentInventory.Name = "GetPrintConfigurationFromAgentInventory";
            printConfigUserIdBind.Name = "GetUserFromRemoval";
            printConfigUserIdBind.Path = "UserId";
            this.GetPrintConfigurationFromAgentInventory.SetBinding(GetPrintClientConfigurationFromAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty, printConfigAgentInventoryBind);
            this.GetPrintConfigurationFromAgentInventory.SetBinding(GetPrintClientConfigurationFromAgentInventoryActivity.UserIdProperty, printConfigUserIdBind);
            // 
            // UpdatePrintObjectJobReference
            // 
            jobReferenceAgentInventoryBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            jobReferenceAgentInventoryBind.Path = "AgentInventorySummary";
            this.UpdatePrintObjectJobReference.Name = "UpdatePrintObjectJobReference";
            jobReferencePrintObjectBind.Name = "PopulatePrintObjectFromUkctrlMessage";
            jobReferencePrintObjectBind.Path = "ObjectToPrint";
            this.UpdatePrintObjectJobReference.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.BusinessObjectSummaryProperty, jobReferenceAgentInventoryBind);
            this.UpdatePrintObjectJobReference.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.PrintObjectProperty, jobReferencePrintObjectBind);
            // 
            // PopulatePrintObjectFromUkctrlMessage
            // 
            this.PopulatePrintObjectFromUkctrlMessage.BadgeCode = null;
            populateGatewayNameBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            populateGatewayNameBind.Path = "SourceGateway";
            this.PopulatePrintObjectFromUkctrlMessage.Name = "PopulatePrintObjectFromUkctrlMessage";
            populateReportMessageBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            populateReportMessageBind.Path = "MessageToProcess";
            populateReportOwnerObjectIdBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            populateReportOwnerObjectIdBind.Path = "RemovalSummary.Id";
            populateReportUserIdBind.Name = "GetUserFromRemoval";
            populateReportUserIdBind.Path = "UserId";
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.GatewayNameProperty, populateGatewayNameBind);
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportOwnerObjectIdProperty, populateReportOwnerObjectIdBind);
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportMessageProperty, populateReportMessageBind);
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportUserIdProperty, populateReportUserIdBind);
            // 
            // GetUserFromRemoval
            // 
            this.GetUserFromRemoval.Name = "GetUserFromRemoval";
            userRemovalSummaryBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            userRemovalSummaryBind.Path = "RemovalSummary";
            this.GetUserFromRemoval.SetBinding(DetermineUserFromRemovalActivity.RemovalSummaryProperty, userRemovalSummaryBind);
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            messageLogExistsCondition.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = messageLogExistsCondition;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // RemovalIsAssociatedToJob
            // 
            this.RemovalIsAssociatedToJob.Activities.Add(this.UpdateJobLinkedEntitiesModifiedOnDateTime);
            this.RemovalIsAssociatedToJob.Activities.Add(this.PublishJobLinksUpdate);
            jobAssociatedCondition.ConditionName = "IsJobAssociatedWithAgentRemoval";
            this.RemovalIsAssociatedToJob.Condition = jobAssociatedCondition;
            this.RemovalIsAssociatedToJob.Name = "RemovalIsAssociatedToJob";
            // 
            // ReportShouldBePrintedForAgent
            // 
            this.ReportShouldBePrintedForAgent.Activities.Add(this.GetUserFromRemoval);
            this.ReportShouldBePrintedForAgent.Activities.Add(this.PopulatePrintObjectFromUkctrlMessage);
            this.ReportShouldBePrintedForAgent.Activities.Add(this.UpdatePrintObjectJobReference);
            this.ReportShouldBePrintedForAgent.Activities.Add(this.GetPrintConfigurationFromAgentInventory);
            this.ReportShouldBePrintedForAgent.Activities.Add(this.PrintUkctrlReport);
            reportToBePrintedCondition.ConditionName = "IsReportToBePrintedForAgent";
            this.ReportShouldBePrintedForAgent.Condition = reportToBePrintedCondition;
            this.ReportShouldBePrintedForAgent.Name = "ReportShouldBePrintedForAgent";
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
            logExceptionBind.Name = "FaultHandler";
            logExceptionBind.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, logExceptionBind);
            // 
            // LogUnexpectedRemovalTypeResponse
            // 
            this.LogUnexpectedRemovalTypeResponse.LogPriority = Priority.High;
            this.LogUnexpectedRemovalTypeResponse.Name = "LogUnexpectedRemovalTypeResponse";
            this.LogUnexpectedRemovalTypeResponse.TextToLog = "Received UKCTRL for unexpected Removal type";
            // 
            // CheckRemovalAssociatedToJob
            // 
            this.CheckRemovalAssociatedToJob.Activities.Add(this.RemovalIsAssociatedToJob);
            this.CheckRemovalAssociatedToJob.Name = "CheckRemovalAssociatedToJob";
            // 
            // PublishGlobalAgentInventoryUpdateNotification
            // 
            agentInventoryNotificationBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            agentInventoryNotificationBind.Path = "AgentInventorySummary";
            this.PublishGlobalAgentInventoryUpdateNotification.EventName = "updateAgentInventory";
            this.PublishGlobalAgentInventoryUpdateNotification.Name = "PublishGlobalAgentInventoryUpdateNotification";
            this.PublishGlobalAgentInventoryUpdateNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, agentInventoryNotificationBind);
            // 
            // CheckUkctrlPrintRequiredForAgent
            // 
            this.CheckUkctrlPrintRequiredForAgent.Activities.Add(this.ReportShouldBePrintedForAgent);
            this.CheckUkctrlPrintRequiredForAgent.Name = "CheckUkctrlPrintRequiredForAgent";
            // 
            // CheckPrintUkctrlErrorReportForAgent
            // 
            this.CheckPrintUkctrlErrorReportForAgent.Name = "CheckPrintUkctrlErrorReportForAgent";
            checkPrintMessageBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            checkPrintMessageBind.Path = "MessageToProcess";
            this.CheckPrintUkctrlErrorReportForAgent.SetBinding(CheckPrintUkctrlErrorReportActivity.UkCtrlMessageProperty, checkPrintMessageBind);
            // 
            // UpdateAgentInventoryStatusToUkctrlError
            // 
            statusAgentInventoryBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            statusAgentInventoryBind.Path = "AgentInventorySummary";
            statusRemovalBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            statusRemovalBind.Path = "RemovalSummary";
            this.UpdateAgentInventoryStatusToUkctrlError.InventoryStatus = InventoryStatusEnum.UkctrlError;
            this.UpdateAgentInventoryStatusToUkctrlError.Name = "UpdateAgentInventoryStatusToUkctrlError";
            this.UpdateAgentInventoryStatusToUkctrlError.SetBinding(UpdateAgentInventoryStatusActivity.BusinessObjectProperty, statusRemovalBind);
            this.UpdateAgentInventoryStatusToUkctrlError.SetBinding(UpdateAgentInventoryStatusActivity.AgentInventoryProperty, statusAgentInventoryBind);
            // 
            // GetAgentInventory
            // 
            this.GetAgentInventory.Name = "GetAgentInventory";
            this.GetAgentInventory.ExecuteCode += new EventHandler(this.GetAgentInventoryFromRemoval);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.NotifyWorkflowFailure);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "ReceiveUkctrlForRemovalHostedWorkflow Cancelled";
            // 
            // UnexpectedMessageType
            // 
            this.UnexpectedMessageType.Activities.Add(this.LogUnexpectedRemovalTypeResponse);
            this.UnexpectedMessageType.Name = "UnexpectedMessageType";
            // 
            // MessageTypeWasIARorTSR
            // 
            this.MessageTypeWasIARorTSR.Activities.Add(this.GetAgentInventory);
            this.MessageTypeWasIARorTSR.Activities.Add(this.UpdateAgentInventoryStatusToUkctrlError);
            this.MessageTypeWasIARorTSR.Activities.Add(this.CheckPrintUkctrlErrorReportForAgent);
            this.MessageTypeWasIARorTSR.Activities.Add(this.CheckUkctrlPrintRequiredForAgent);
            this.MessageTypeWasIARorTSR.Activities.Add(this.PublishGlobalAgentInventoryUpdateNotification);
            this.MessageTypeWasIARorTSR.Activities.Add(this.CheckRemovalAssociatedToJob);
            agentRemovalCondition.ConditionName = "MessageWasAgentRemoval";
            this.MessageTypeWasIARorTSR.Condition = agentRemovalCondition;
            this.MessageTypeWasIARorTSR.Name = "MessageTypeWasIARorTSR";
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
            // CheckOriginatingMessageType
            // 
            this.CheckOriginatingMessageType.Activities.Add(this.MessageTypeWasIARorTSR);
            this.CheckOriginatingMessageType.Activities.Add(this.UnexpectedMessageType);
            this.CheckOriginatingMessageType.Name = "CheckOriginatingMessageType";
            // 
            // GetOriginatingMessageType
            // 
            this.GetOriginatingMessageType.Name = "GetOriginatingMessageType";
            originalMessageBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            originalMessageBind.Path = "MessageToProcess";
            this.GetOriginatingMessageType.SetBinding(GetOriginalMessageTypeActivity.ReceivedMessageProperty, originalMessageBind);
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            messageLogIdBind.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            messageLogIdBind.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, messageLogIdBind);
            // 
            // ReceiveUkctrlForRemovalHostedWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetOriginatingMessageType);
            this.Activities.Add(this.CheckOriginatingMessageType);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.Name = "ReceiveUkctrlForRemovalHostedWorkflow";
            this.CanModifyActivities = false;
        }

        #endregion

        private PublishEntityIdentiferActivity PublishJobLinksUpdate;
        private ThrowActivity ThrowAfterLogging;
        private IfElseBranchActivity MessageLogExists;
        private IfElseActivity DoesMessageLogExist;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private EnterpriseLibraryLogTextActivity LogUnexpectedRemovalTypeResponse;
        private DetermineUserFromRemovalActivity GetUserFromRemoval;
        private UpdatePrintObjectJobReferenceFromEntityActivity UpdatePrintObjectJobReference;
        private PrintReportActivity PrintUkctrlReport;
        private UpdateJobLinkedEntitiesModifiedOnActivity UpdateJobLinkedEntitiesModifiedOnDateTime;
        private IfElseBranchActivity RemovalIsAssociatedToJob;
        private IfElseActivity CheckRemovalAssociatedToJob;
        private PublishGlobalNotificationActivity PublishGlobalAgentInventoryUpdateNotification;
        private UpdateAgentInventoryStatusActivity UpdateAgentInventoryStatusToUkctrlError;
        private GetPrintClientConfigurationFromAgentInventoryActivity GetPrintConfigurationFromAgentInventory;
        private CheckPrintUkctrlErrorReportActivity CheckPrintUkctrlErrorReportForAgent;
        private IfElseBranchActivity ReportShouldBePrintedForAgent;
        private IfElseActivity CheckUkctrlPrintRequiredForAgent;
        private PopulatePrintObjectFromMessageActivity PopulatePrintObjectFromUkctrlMessage;
        private IfElseBranchActivity MessageTypeWasIARorTSR;
        private IfElseActivity CheckOriginatingMessageType;
        private GetOriginalMessageTypeActivity GetOriginatingMessageType;
        private IfElseBranchActivity UnexpectedMessageType;
        private CodeActivity GetAgentInventory;
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        private CancellationHandlerActivity CancellationHandler;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private PublishGlobalNotificationActivity NotifyWorkflowFailure;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private EnterpriseLibraryLogExceptionActivity LogException;
    }
}
