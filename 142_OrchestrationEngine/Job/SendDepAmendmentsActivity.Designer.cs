namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job {
    using System;
    using System.Diagnostics;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using CYRETIX.Sequoia.Common;
    
    
    public partial class SendDepAmendmentsActivity {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            this.InvokeDepArrivalWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.WhileDepHeadersRequireAmending = new System.Workflow.Activities.WhileActivity();
            this.SetProcessUri = new System.Workflow.Activities.CodeActivity();
            this.GetBadgeDetailsFromJobHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetBadgeFromJobHeaderForMessagesActivity();
            this.IfDepAmendmentsRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.ResetPendingDepAmendment = new System.Workflow.Activities.CodeActivity();
            this.CheckAmendmentsRequired = new System.Workflow.Activities.IfElseActivity();
            this.CheckDepAmendmentsRequired = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.CheckDepAmendmentsRequiredActivity();
            // 
            // InvokeDepArrivalWorkflow
            // 
            this.InvokeDepArrivalWorkflow.Name = "InvokeDepArrivalWorkflow";
            activitybind1.Name = "SendDepAmendmentsActivity";
            activitybind1.Path = "CurrentDepHeader";
            workflowparameterbinding1.ParameterName = "Entity";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind2.Name = "SendDepAmendmentsActivity";
            activitybind2.Path = "DestinationProcessUri";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding2.ParameterName = "DestinationProcessUri";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind3.Name = "SendDepAmendmentsActivity";
            activitybind3.Path = "RequestingClient";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding3.ParameterName = "RequestingClient";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind4.Name = "SendDepAmendmentsActivity";
            activitybind4.Path = "UserId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding4.ParameterName = "UserId";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.InvokeDepArrivalWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeDepArrivalWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeDepArrivalWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeDepArrivalWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeDepArrivalWorkflow.TargetWorkflow = typeof (DummyWorkflow);
            // 
            // WhileDepHeadersRequireAmending
            // 
            this.WhileDepHeadersRequireAmending.Activities.Add(this.InvokeDepArrivalWorkflow);
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.DepHeaderRequiresAmendment);
            this.WhileDepHeadersRequireAmending.Condition = codecondition1;
            this.WhileDepHeadersRequireAmending.Name = "WhileDepHeadersRequireAmending";
            // 
            // SetProcessUri
            // 
            this.SetProcessUri.Name = "SetProcessUri";
            this.SetProcessUri.ExecuteCode += new System.EventHandler(this.GenerateDestinationProcessUri);
            // 
            // GetBadgeDetailsFromJobHeader
            // 
            this.GetBadgeDetailsFromJobHeader.Name = "GetBadgeDetailsFromJobHeader";
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind5.Name = "SendDepAmendmentsActivity";
            activitybind5.Path = "JobHeaderSummary";
            this.GetBadgeDetailsFromJobHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetBadgeFromJobHeaderForMessagesActivity.JobSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind6.Name = "SendDepAmendmentsActivity";
            activitybind6.Path = "UserId";
            this.GetBadgeDetailsFromJobHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetBadgeFromJobHeaderForMessagesActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // IfDepAmendmentsRequired
            // 
            this.IfDepAmendmentsRequired.Activities.Add(this.GetBadgeDetailsFromJobHeader);
            this.IfDepAmendmentsRequired.Activities.Add(this.SetProcessUri);
            this.IfDepAmendmentsRequired.Activities.Add(this.WhileDepHeadersRequireAmending);
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            ruleconditionreference1.ConditionName = "DoDepsRequireAmendments";
            this.IfDepAmendmentsRequired.Condition = ruleconditionreference1;
            this.IfDepAmendmentsRequired.Name = "IfDepAmendmentsRequired";
            // 
            // ResetPendingDepAmendment
            // 
            this.ResetPendingDepAmendment.Name = "ResetPendingDepAmendment";
            this.ResetPendingDepAmendment.ExecuteCode += new System.EventHandler(this.ResetIsPendingDepAmendment);
            // 
            // CheckAmendmentsRequired
            // 
            this.CheckAmendmentsRequired.Activities.Add(this.IfDepAmendmentsRequired);
            this.CheckAmendmentsRequired.Name = "CheckAmendmentsRequired";
            // 
            // CheckDepAmendmentsRequired
            // 
            this.CheckDepAmendmentsRequired.Name = "CheckDepAmendmentsRequired";
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind7.Name = "SendDepAmendmentsActivity";
            activitybind7.Path = "JobHeaderSummary";
            this.CheckDepAmendmentsRequired.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.CheckDepAmendmentsRequiredActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // SendDepAmendmentsActivity
            // 
            this.Activities.Add(this.CheckDepAmendmentsRequired);
            this.Activities.Add(this.CheckAmendmentsRequired);
            this.Activities.Add(this.ResetPendingDepAmendment);
            this.Name = "SendDepAmendmentsActivity";
            this.CanModifyActivities = false;
        }

        private CheckDepAmendmentsRequiredActivity CheckDepAmendmentsRequired;
        
        private CodeActivity ResetPendingDepAmendment;
        
        private IfElseActivity CheckAmendmentsRequired;
        
        private IfElseBranchActivity IfDepAmendmentsRequired;
        
        private CodeActivity SetProcessUri;
        
        private GetBadgeFromJobHeaderForMessagesActivity GetBadgeDetailsFromJobHeader;
        
        private InvokeWorkflowActivity InvokeDepArrivalWorkflow;
        
        private WhileActivity WhileDepHeadersRequireAmending;
    }
}
