using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    partial class PrintC1ReportActivity
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition2 = new System.Workflow.Activities.CodeCondition();
            this.CanModifyActivities = true;
            this.PrintC1Report = new PrintReportActivity();
            this.RemovalReportCreated = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckRemovalReportCreated = new System.Workflow.Activities.IfElseActivity();
            this.GetPrintConfigurationFromRemovalReport = new GetPrintConfigurationFromRemovalReportActivity();
            this.CreateRemovalReport = new CreateRemovalReportActivity();
            this.Status1SetAndClearanceTypeCWorCT = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckStatus1AndCustomsClearanceStatus = new System.Workflow.Activities.IfElseActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "PrintC1ReportActivity";
            activitybind1.Path = "Author";
            // 
            // PrintC1Report
            // 
            this.PrintC1Report.BadgeCode = null;
            this.PrintC1Report.Name = "PrintC1Report";
            activitybind2.Name = "CreateRemovalReport";
            activitybind2.Path = "RemovalReportSummary";
            activitybind3.Name = "GetPrintConfigurationFromRemovalReport";
            activitybind3.Path = "PrintClientName";
            activitybind4.Name = "PrintC1ReportActivity";
            activitybind4.Path = "ReferenceNumber";
            this.PrintC1Report.ReportName = "C1Report";
            activitybind5.Name = "GetPrintConfigurationFromRemovalReport";
            activitybind5.Path = "UserRole";
            this.PrintC1Report.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind2);
            this.PrintC1Report.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind3);
            this.PrintC1Report.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind4);
            this.PrintC1Report.SetBinding(PrintReportActivity.UserRoleProperty, activitybind5);
            this.PrintC1Report.SetBinding(PrintReportActivity.AuthorProperty, activitybind1);
            // 
            // RemovalReportCreated
            // 
            this.RemovalReportCreated.Activities.Add(this.PrintC1Report);
            ruleconditionreference2.ConditionName = "WasRemovalReportCreated";
            this.RemovalReportCreated.Condition = ruleconditionreference2;
            this.RemovalReportCreated.Name = "RemovalReportCreated";
            // 
            // CheckRemovalReportCreated
            // 
            this.CheckRemovalReportCreated.Activities.Add(this.RemovalReportCreated);
            this.CheckRemovalReportCreated.Name = "CheckRemovalReportCreated";
            // 
            // GetPrintConfigurationFromRemovalReport
            // 
            this.GetPrintConfigurationFromRemovalReport.Name = "GetPrintConfigurationFromRemovalReport";
            activitybind6.Name = "CreateRemovalReport";
            activitybind6.Path = "RemovalReportSummary";
            this.GetPrintConfigurationFromRemovalReport.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintConfigurationFromRemovalReport.SetBinding(GetPrintConfigurationFromRemovalReportActivity.RemovalReportBusinessObjectSummaryProperty, activitybind6);
            activitybind7.Name = "PrintC1ReportActivity";
            activitybind7.Path = "AgentInventorySummary";
            // 
            // CreateRemovalReport
            // 
            this.CreateRemovalReport.Name = "CreateRemovalReport";
            this.CreateRemovalReport.SetBinding(CreateRemovalReportActivity.AgentInventorySummaryProperty, activitybind7);
            // 
            // Status1SetAndClearanceTypeCWorCT
            // 
            this.Status1SetAndClearanceTypeCWorCT.Activities.Add(this.CreateRemovalReport);
            this.Status1SetAndClearanceTypeCWorCT.Activities.Add(this.GetPrintConfigurationFromRemovalReport);
            this.Status1SetAndClearanceTypeCWorCT.Activities.Add(this.CheckRemovalReportCreated);
            codecondition2.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckStatus1AndCustomsClearance);
            this.Status1SetAndClearanceTypeCWorCT.Condition = codecondition2;
            this.Status1SetAndClearanceTypeCWorCT.Name = "Status1SetAndClearanceTypeCWorCT";
            // 
            // CheckStatus1AndCustomsClearanceStatus
            // 
            this.CheckStatus1AndCustomsClearanceStatus.Activities.Add(this.Status1SetAndClearanceTypeCWorCT);
            this.CheckStatus1AndCustomsClearanceStatus.Name = "CheckStatus1AndCustomsClearanceStatus";
            // 
            // PrintC1ReportActivity
            // 
            this.Activities.Add(this.CheckStatus1AndCustomsClearanceStatus);
            this.Name = "PrintC1ReportActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        private GetPrintConfigurationFromRemovalReportActivity GetPrintConfigurationFromRemovalReport;
        private CreateRemovalReportActivity CreateRemovalReport;
        private System.Workflow.Activities.IfElseBranchActivity RemovalReportCreated;
        private System.Workflow.Activities.IfElseActivity CheckRemovalReportCreated;
        private PrintReportActivity PrintC1Report;
        private System.Workflow.Activities.IfElseBranchActivity Status1SetAndClearanceTypeCWorCT;
        private System.Workflow.Activities.IfElseActivity CheckStatus1AndCustomsClearanceStatus;
    }
}
