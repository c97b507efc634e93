namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities {
    using System;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    
    
    public partial class SendMessageToGatewayActivity {

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition2 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition3 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition4 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition5 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition6 = new System.Workflow.Activities.CodeCondition();
            this.CanModifyActivities = true;
            this.SendMessageToEmailAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToEmailAndLogActivity();
            this.SendMessageToDrabenixAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToDrabenixAndLogActivity();
            this.SendMessageToNctsAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToNctsAndLogActivity();
            this.SendMessageToMcpAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToMcpAndLogActivity();
            this.SendMessageToCnsAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity();
            this.SendMessageToCcsukAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity();
            this.EmailGateway = new System.Workflow.Activities.IfElseBranchActivity();
            this.DrabenixGateway = new System.Workflow.Activities.IfElseBranchActivity();
            this.NctsGateway = new System.Workflow.Activities.IfElseBranchActivity();
            this.McpGateway = new System.Workflow.Activities.IfElseBranchActivity();
            this.CnsGateway = new System.Workflow.Activities.IfElseBranchActivity();
            this.CcsukGateway = new System.Workflow.Activities.IfElseBranchActivity();
            this.AfterSendMessageToGateway = new System.Workflow.Activities.CodeActivity();
            this.SelectGateway = new System.Workflow.Activities.IfElseActivity();
            // 
            // activitybind23
            // 
            activitybind23.Name = "SendMessageToGatewayActivity";
            activitybind23.Path = "BuiltMessage";
            // 
            // SendMessageToEmailAndLog
            // 
            this.SendMessageToEmailAndLog.IsMessageTrainingMode = false;
            activitybind1.Name = "SendMessageToGatewayActivity";
            activitybind1.Path = "MessageLogForMessage";
            this.SendMessageToEmailAndLog.MessageSent = false;
            activitybind2.Name = "SendMessageToGatewayActivity";
            activitybind2.Path = "MessageToSend";
            this.SendMessageToEmailAndLog.Name = "SendMessageToEmailAndLog";
            activitybind3.Name = "SendMessageToGatewayActivity";
            activitybind3.Path = "SenderBadge";
            this.SendMessageToEmailAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToEmailAndLogActivity.BuiltMessageProperty, activitybind23);
            this.SendMessageToEmailAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToEmailAndLogActivity.MessageLogForMessageProperty, activitybind1);
            this.SendMessageToEmailAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToEmailAndLogActivity.MessageToSendProperty, activitybind2);
            this.SendMessageToEmailAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToEmailAndLogActivity.SenderBadgeProperty, activitybind3);
            // 
            // activitybind12
            // 
            activitybind12.Name = "SendMessageToGatewayActivity";
            activitybind12.Path = "BuiltMessage";
            // 
            // SendMessageToDrabenixAndLog
            // 
            this.SendMessageToDrabenixAndLog.IsMessageTrainingMode = false;
            activitybind4.Name = "SendMessageToGatewayActivity";
            activitybind4.Path = "MessageLogForMessage";
            this.SendMessageToDrabenixAndLog.MessageSent = false;
            activitybind5.Name = "SendMessageToGatewayActivity";
            activitybind5.Path = "MessageToSend";
            this.SendMessageToDrabenixAndLog.Name = "SendMessageToDrabenixAndLog";
            activitybind6.Name = "SendMessageToGatewayActivity";
            activitybind6.Path = "SenderBadge";
            this.SendMessageToDrabenixAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToDrabenixAndLogActivity.BuiltMessageProperty, activitybind12);
            this.SendMessageToDrabenixAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToDrabenixAndLogActivity.MessageLogForMessageProperty, activitybind4);
            this.SendMessageToDrabenixAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToDrabenixAndLogActivity.MessageToSendProperty, activitybind5);
            this.SendMessageToDrabenixAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToDrabenixAndLogActivity.SenderBadgeProperty, activitybind6);
            // 
            // activitybind18
            // 
            activitybind18.Name = "SendMessageToGatewayActivity";
            activitybind18.Path = "BuiltMessage";
            // 
            // SendMessageToNctsAndLog
            // 
            this.SendMessageToNctsAndLog.IsMessageTrainingMode = false;
            activitybind7.Name = "SendMessageToGatewayActivity";
            activitybind7.Path = "MessageLogForMessage";
            this.SendMessageToNctsAndLog.MessageSent = false;
            activitybind8.Name = "SendMessageToGatewayActivity";
            activitybind8.Path = "MessageToSend";
            this.SendMessageToNctsAndLog.Name = "SendMessageToNctsAndLog";
            activitybind9.Name = "SendMessageToGatewayActivity";
            activitybind9.Path = "SenderBadge";
            this.SendMessageToNctsAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToNctsAndLogActivity.BuiltMessageProperty, activitybind18);
            this.SendMessageToNctsAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToNctsAndLogActivity.MessageLogForMessageProperty, activitybind7);
            this.SendMessageToNctsAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToNctsAndLogActivity.MessageToSendProperty, activitybind8);
            this.SendMessageToNctsAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToNctsAndLogActivity.SenderBadgeProperty, activitybind9);
            // 
            // activitybind19
            // 
            activitybind19.Name = "SendMessageToGatewayActivity";
            activitybind19.Path = "BuiltMessage";
            // 
            // activitybind20
            // 
            activitybind20.Name = "SendMessageToGatewayActivity";
            activitybind20.Path = "IsTrainingMode";
            // 
            // activitybind21
            // 
            activitybind21.Name = "SendMessageToGatewayActivity";
            activitybind21.Path = "MessageLogForMessage";
            this.SendMessageToMcpAndLog.MessageSent = false;
            activitybind22.Name = "SendMessageToGatewayActivity";
            activitybind22.Path = "MessageToSend";
            this.SendMessageToMcpAndLog.Name = "SendMessageToMcpAndLog";
            activitybind10.Name = "SendMessageToGatewayActivity";
            activitybind10.Path = "SenderBadge";
            this.SendMessageToMcpAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToMcpAndLogActivity.BuiltMessageProperty, activitybind19);
            this.SendMessageToMcpAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToMcpAndLogActivity.MessageLogForMessageProperty, activitybind21);
            this.SendMessageToMcpAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToMcpAndLogActivity.MessageToSendProperty, activitybind22);
            this.SendMessageToMcpAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToMcpAndLogActivity.SenderBadgeProperty, activitybind10);
            this.SendMessageToMcpAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToMcpAndLogActivity.IsMessageTrainingModeProperty, activitybind20);
            // 
            // activitybind13
            // 
            activitybind13.Name = "SendMessageToGatewayActivity";
            activitybind13.Path = "BuiltMessage";
            // 
            // SendMessageToCnsAndLog
            // 
            this.SendMessageToCnsAndLog.IsMessageTrainingMode = false;
            activitybind14.Name = "SendMessageToGatewayActivity";
            activitybind14.Path = "MessageLogForMessage";
            this.SendMessageToCnsAndLog.MessageSent = false;
            activitybind16.Name = "SendMessageToGatewayActivity";
            activitybind16.Path = "MessageToSend";
            this.SendMessageToCnsAndLog.Name = "SendMessageToCnsAndLog";
            activitybind17.Name = "SendMessageToGatewayActivity";
            activitybind17.Path = "SenderBadge";
            this.SendMessageToCnsAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity.BuiltMessageProperty, activitybind13);
            this.SendMessageToCnsAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity.MessageLogForMessageProperty, activitybind14);
            this.SendMessageToCnsAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity.MessageToSendProperty, activitybind16);
            this.SendMessageToCnsAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity.SenderBadgeProperty, activitybind17);
            // 
            // activitybind11
            // 
            activitybind11.Name = "SendMessageToGatewayActivity";
            activitybind11.Path = "BuiltMessage";
            // 
            // SendMessageToCcsukAndLog
            // 
            this.SendMessageToCcsukAndLog.IsMessageTrainingMode = false;
            activitybind15.Name = "SendMessageToGatewayActivity";
            activitybind15.Path = "MessageLogForMessage";
            this.SendMessageToCcsukAndLog.MessageSent = false;
            activitybind24.Name = "SendMessageToGatewayActivity";
            activitybind24.Path = "MessageToSend";
            this.SendMessageToCcsukAndLog.Name = "SendMessageToCcsukAndLog";
            this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.BuiltMessageProperty, activitybind11);
            this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, activitybind15);
            this.SendMessageToCcsukAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity.MessageToSendProperty, activitybind24);
            // 
            // EmailGateway
            // 
            this.EmailGateway.Activities.Add(this.SendMessageToEmailAndLog);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsEmailGateway);
            this.EmailGateway.Condition = codecondition1;
            this.EmailGateway.Name = "EmailGateway";
            // 
            // DrabenixGateway
            // 
            this.DrabenixGateway.Activities.Add(this.SendMessageToDrabenixAndLog);
            codecondition2.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsDrabenixGateway);
            this.DrabenixGateway.Condition = codecondition2;
            this.DrabenixGateway.Name = "DrabenixGateway";
            // 
            // NctsGateway
            // 
            this.NctsGateway.Activities.Add(this.SendMessageToNctsAndLog);
            codecondition3.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsNctsGateway);
            this.NctsGateway.Condition = codecondition3;
            this.NctsGateway.Name = "NctsGateway";
            // 
            // McpGateway
            // 
            this.McpGateway.Activities.Add(this.SendMessageToMcpAndLog);
            codecondition4.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsMcpGateway);
            this.McpGateway.Condition = codecondition4;
            this.McpGateway.Name = "McpGateway";
            // 
            // CnsGateway
            // 
            this.CnsGateway.Activities.Add(this.SendMessageToCnsAndLog);
            codecondition5.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsCnsGateway);
            this.CnsGateway.Condition = codecondition5;
            this.CnsGateway.Name = "CnsGateway";
            // 
            // CcsukGateway
            // 
            this.CcsukGateway.Activities.Add(this.SendMessageToCcsukAndLog);
            codecondition6.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.IsCcsukGateway);
            this.CcsukGateway.Condition = codecondition6;
            this.CcsukGateway.Name = "CcsukGateway";
            // 
            // AfterSendMessageToGateway
            // 
            this.AfterSendMessageToGateway.Name = "AfterSendMessageToGateway";
            this.AfterSendMessageToGateway.ExecuteCode += new System.EventHandler(this.AfterMessageSent);
            // 
            // SelectGateway
            // 
            this.SelectGateway.Activities.Add(this.CcsukGateway);
            this.SelectGateway.Activities.Add(this.CnsGateway);
            this.SelectGateway.Activities.Add(this.McpGateway);
            this.SelectGateway.Activities.Add(this.NctsGateway);
            this.SelectGateway.Activities.Add(this.DrabenixGateway);
            this.SelectGateway.Activities.Add(this.EmailGateway);
            this.SelectGateway.Name = "SelectGateway";
            // 
            // SendMessageToGatewayActivity
            // 
            this.Activities.Add(this.SelectGateway);
            this.Activities.Add(this.AfterSendMessageToGateway);
            this.Name = "SendMessageToGatewayActivity";
            this.CanModifyActivities = false;
        }
        private System.Workflow.Activities.CodeActivity AfterSendMessageToGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToEmailAndLogActivity SendMessageToEmailAndLog;
        private System.Workflow.Activities.IfElseBranchActivity EmailGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToDrabenixAndLogActivity SendMessageToDrabenixAndLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToNctsAndLogActivity SendMessageToNctsAndLog;
        private System.Workflow.Activities.IfElseBranchActivity DrabenixGateway;
        private System.Workflow.Activities.IfElseBranchActivity NctsGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToMcpAndLogActivity SendMessageToMcpAndLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCnsAndLogActivity SendMessageToCnsAndLog;
        private System.Workflow.Activities.IfElseBranchActivity McpGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.SendMessageToCcsukAndLogActivity SendMessageToCcsukAndLog;
        private System.Workflow.Activities.IfElseBranchActivity CnsGateway;
        private System.Workflow.Activities.IfElseBranchActivity CcsukGateway;
        private System.Workflow.Activities.IfElseActivity SelectGateway;
    }
}
