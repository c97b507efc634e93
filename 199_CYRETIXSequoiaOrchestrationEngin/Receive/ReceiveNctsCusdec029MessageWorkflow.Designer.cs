using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    partial class ReceiveNctsCusdec029MessageWorkflow
    {
        #region Designer generated code

        /// <summary>
        /// This method is required for Visual Studio support.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind46 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind52 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind58 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind43 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind41 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind42 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind45 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind47 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind48 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind50 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind51 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind53 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind54 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind55 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind56 = new System.Workflow.ComponentModel.ActivityBind();
            ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            PrintNctsTadAndLoiReports = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity();
            printNctsTsadAndLoiReportsActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity();
            FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            printTad = new System.Workflow.Activities.IfElseBranchActivity();
            printTsad = new System.Workflow.Activities.IfElseBranchActivity();
            FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            PublishNctsMovementUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            RecordNctsStatusChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity();
            PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            IsTad = new System.Workflow.Activities.IfElseActivity();
            UpdateNctsDeclarationAndMovementFromResponseActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationAndMovementFromResponseActivity();
            GetReferenceNumbersFromCusdecMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusdecMessageActivity();
            ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // activitybind5
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            // 
            // activitybind6
            // 
            activitybind6.Name = "FaultHandler";
            activitybind6.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // activitybind46
            // 
            activitybind46.Name = "FaultHandler";
            activitybind46.Path = "Fault.Message";
            // 
            // PublishErrorNotification
            // 
            this.PublishErrorNotification.EventName = "cusres029Failed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind46)));
            // 
            // activitybind10
            // 
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "Fault";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // activitybind52
            // 
            activitybind52.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind52.Path = "Name";
            // 
            // activitybind21
            // 
            activitybind21.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind21.Path = "Badge";
            // 
            // PrintNctsTadAndLoiReports
            // 
            this.PrintNctsTadAndLoiReports.LoiReportName = "TadLoiReport";
            this.PrintNctsTadAndLoiReports.Name = "PrintNctsTadAndLoiReports";
            // 
            // activitybind58
            // 
            activitybind58.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind58.Path = "NewDeclarationSummary";
            // 
            // activitybind32
            // 
            activitybind32.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind32.Path = "NewDeclarationSummary";
            // 
            // activitybind33
            // 
            activitybind33.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind33.Path = "PrintClientName";
            // 
            // activitybind43
            // 
            activitybind43.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind43.Path = "UserRole";
            // 
            // PrintNctsTadAndLoiReports
            // 
            this.PrintNctsTadAndLoiReports.ReferenceNumber = "A";
            this.PrintNctsTadAndLoiReports.ReportName = "TadReport";
            this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind52)));
            this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.NctsDeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind58)));
            this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind43)));
            // 
            // activitybind48
            // 
            activitybind48.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind48.Path = "Name";
            // 
            // activitybind44
            // 
            activitybind44.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind44.Path = "Badge";
            // 
            // printNctsTsadAndLoiReportsActivity
            // 
            this.printNctsTsadAndLoiReportsActivity.LoiReportName = "TsadLoiReport";
            this.printNctsTsadAndLoiReportsActivity.Name = "printNctsTsadAndLoiReportsActivity";
            // 
            // activitybind53
            // 
            activitybind53.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind53.Path = "NewDeclarationSummary";
            // 
            // activitybind54
            // 
            activitybind54.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind54.Path = "NewDeclarationSummary";
            // 
            // activitybind55
            // 
            activitybind55.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind55.Path = "PrintClientName";
            // 
            // activitybind56
            // 
            activitybind56.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind56.Path = "UserRole";
            // 
            // printNctsTsadAndLoiReportsActivity
            // 
            this.printNctsTsadAndLoiReportsActivity.ReferenceNumber = "A";
            this.printNctsTsadAndLoiReportsActivity.ReportName = "TsadReport";
            this.printNctsTsadAndLoiReportsActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind44)));
            this.printNctsTsadAndLoiReportsActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind48)));
            this.printNctsTsadAndLoiReportsActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind56)));
            this.printNctsTsadAndLoiReportsActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind55)));
            this.printNctsTsadAndLoiReportsActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.NctsDeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind53)));
            this.printNctsTsadAndLoiReportsActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind54)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(global::System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // printTad
            // 
            this.printTad.Activities.Add(this.PrintNctsTadAndLoiReports);
            this.printTad.Name = "printTad";
            // 
            // printTsad
            // 
            this.printTsad.Activities.Add(this.printNctsTsadAndLoiReportsActivity);
            ruleconditionreference2.ConditionName = "SecurityIndicatorIsFalse";
            this.printTsad.Condition = ruleconditionreference2;
            this.printTsad.Name = "printTsad";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // activitybind51
            // 
            activitybind51.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind51.Path = "NctsMovementSummary";
            // 
            // PublishNctsMovementUpdate
            // 
            this.PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
            this.PublishNctsMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind51)));
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE029 Message Received";
            // 
            // activitybind47
            // 
            activitybind47.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind47.Path = "NctsMovementSummary.Id";
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Declaration Released For Transit";
            this.RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind47)));
            // 
            // activitybind40
            // 
            activitybind40.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            activitybind40.Path = "NewDeclarationSummary";
            // 
            // PublishNotificationActivity
            // 
            this.PublishNotificationActivity.EventName = "nctsDeclarationStatusChanged";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind40)));
            // 
            // IsTad
            // 
            this.IsTad.Activities.Add(this.printTsad);
            this.IsTad.Activities.Add(this.printTad);
            this.IsTad.Name = "IsTad";
            // 
            // activitybind39
            // 
            activitybind39.Name = "ReceiveNctsCusdec029MessageWorkflow";
            activitybind39.Path = "SourceGateway";
            // 
            // activitybind41
            // 
            activitybind41.Name = "GetReferenceNumbersFromCusdecMessage";
            activitybind41.Path = "LocalReferenceNumber";
            // 
            // activitybind42
            // 
            activitybind42.Name = "ReceiveNctsCusdec029MessageWorkflow";
            activitybind42.Path = "MessageToProcess";
            // 
            // UpdateNctsDeclarationAndMovementFromResponseActivity
            // 
            this.UpdateNctsDeclarationAndMovementFromResponseActivity.Name = "updateNctsDeclarationAndMovementFromResponseActivity1";
            this.UpdateNctsDeclarationAndMovementFromResponseActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationAndMovementFromResponseActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind39)));
            this.UpdateNctsDeclarationAndMovementFromResponseActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationAndMovementFromResponseActivity.LocalReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind41)));
            this.UpdateNctsDeclarationAndMovementFromResponseActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationAndMovementFromResponseActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind42)));
            // 
            // GetReferenceNumbersFromCusdecMessage
            // 
            this.GetReferenceNumbersFromCusdecMessage.Name = "GetReferenceNumbersFromCusdecMessage";
            // 
            // activitybind45
            // 
            activitybind45.Name = "ReceiveNctsCusdec029MessageWorkflow";
            activitybind45.Path = "MessageToProcess";
            // 
            // GetReferenceNumbersFromCusdecMessage
            // 
            this.GetReferenceNumbersFromCusdecMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusdecMessageActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind45)));
            // 
            // activitybind50
            // 
            activitybind50.Name = "ReceiveNctsCusdec029MessageWorkflow";
            activitybind50.Path = "MessageLogId";
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind50)));
            // 
            // ReceiveNctsCusdec029MessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetReferenceNumbersFromCusdecMessage);
            this.Activities.Add(this.UpdateNctsDeclarationAndMovementFromResponseActivity);
            this.Activities.Add(this.IsTad);
            this.Activities.Add(this.PublishNotificationActivity);
            this.Activities.Add(this.RecordNctsStatusChanged);
            this.Activities.Add(this.PublishNctsMovementUpdate);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusdec029MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetReferenceNumbersFromCusdecMessageActivity GetReferenceNumbersFromCusdecMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotificationActivity;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNctsMovementUpdate;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity PrintNctsTadAndLoiReports;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private System.Workflow.Activities.IfElseBranchActivity printTad;
        private System.Workflow.Activities.IfElseBranchActivity printTsad;
        private System.Workflow.Activities.IfElseActivity IsTad;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity printNctsTsadAndLoiReportsActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.UpdateNctsDeclarationAndMovementFromResponseActivity UpdateNctsDeclarationAndMovementFromResponseActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
    }
}
