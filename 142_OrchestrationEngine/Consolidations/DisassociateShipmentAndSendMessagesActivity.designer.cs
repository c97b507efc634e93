namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations {
    using System.Workflow.Activities;
    
    public partial class DisassociateShipmentAndSendMessagesActivity {
        
        #region Designer generated code
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            global::System.Workflow.ComponentModel.ActivityBind activitybind1 = new global::System.Workflow.ComponentModel.ActivityBind();
			global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 =
                new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
			global::System.Workflow.ComponentModel.ActivityBind activitybind2 = new global::System.Workflow.ComponentModel.ActivityBind();
			global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 =
                new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
			global::System.Workflow.ComponentModel.ActivityBind activitybind3 = new global::System.Workflow.ComponentModel.ActivityBind();
			global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 =
                new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
			global::System.Workflow.ComponentModel.ActivityBind activitybind4 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 =
                new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.ActivityBind activitybind5 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind6 = new global::System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.ComponentModel.ActivityBind activitybind7 = new global::System.Workflow.ComponentModel.ActivityBind();
            this.InvokeSendDisassociationMessageWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.NotifyShipmentLinksModified = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.DisassociateShipment = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.DisassociateShipmentActivity();
            this.WhileConsignmentsNeedDisassociating = new System.Workflow.Activities.WhileActivity();
            this.SetDestinationUri = new System.Workflow.Activities.CodeActivity();
            this.NoConsignmentsInList = new System.Workflow.Activities.IfElseBranchActivity();
            this.ConsignmentListIsPopulated = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckDisassociationMessagesToSend = new System.Workflow.Activities.IfElseActivity();
            this.GetConsignmentsToDisassociate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.GetConsignmentsToDisassociateActivity();
            // 
            // InvokeSendDisassociationMessageWorkflow
            // 
            this.InvokeSendDisassociationMessageWorkflow.Name = "InvokeSendDisassociationMessageWorkflow";
            activitybind1.Name = "DisassociateShipmentAndSendMessagesActivity";
            activitybind1.Path = "RequestingClient";
            workflowparameterbinding1.ParameterName = "RequestingClient";
            workflowparameterbinding1.SetBinding(global::System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            activitybind2.Name = "DisassociateShipmentAndSendMessagesActivity";
            activitybind2.Path = "AssociationUri";
            workflowparameterbinding2.ParameterName = "DestinationProcessUri";
            workflowparameterbinding2.SetBinding(global::System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            activitybind3.Name = "DisassociateShipmentAndSendMessagesActivity";
            activitybind3.Path = "CurrentJobHeader";
            workflowparameterbinding3.ParameterName = "Entity";
            workflowparameterbinding3.SetBinding(global::System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            activitybind4.Name = "DisassociateShipmentAndSendMessagesActivity";
            activitybind4.Path = "UserId";
            workflowparameterbinding4.ParameterName = "UserId";
            workflowparameterbinding4.SetBinding(global::System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.InvokeSendDisassociationMessageWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeSendDisassociationMessageWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeSendDisassociationMessageWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeSendDisassociationMessageWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeSendDisassociationMessageWorkflow.TargetWorkflow = typeof(DummyWorkflow);
            // 
            // NotifyShipmentLinksModified
            // 
            activitybind5.Name = "DisassociateShipmentAndSendMessagesActivity";
            activitybind5.Path = "ShipmentSummary";
            this.NotifyShipmentLinksModified.EventName = "shipmentLinksModified";
            this.NotifyShipmentLinksModified.Name = "NotifyShipmentLinksModified";
            this.NotifyShipmentLinksModified.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // DisassociateShipment
            // 
            this.DisassociateShipment.Name = "DisassociateShipment";
            activitybind6.Name = "DisassociateShipmentAndSendMessagesActivity";
            activitybind6.Path = "ShipmentSummary";
            this.DisassociateShipment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.DisassociateShipmentActivity.ShipmentSummaryProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // WhileConsignmentsNeedDisassociating
            // 
            this.WhileConsignmentsNeedDisassociating.Activities.Add(this.InvokeSendDisassociationMessageWorkflow);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ConsignmentRequiresProcessing);
            this.WhileConsignmentsNeedDisassociating.Condition = codecondition1;
            this.WhileConsignmentsNeedDisassociating.Name = "WhileConsignmentsNeedDisassociating";
            // 
            // SetDestinationUri
            // 
            this.SetDestinationUri.Name = "SetDestinationUri";
            this.SetDestinationUri.ExecuteCode += new System.EventHandler(this.SetDisAssociationUri);
            // 
            // NoConsignmentsInList
            // 
            this.NoConsignmentsInList.Activities.Add(this.DisassociateShipment);
            this.NoConsignmentsInList.Activities.Add(this.NotifyShipmentLinksModified);
            this.NoConsignmentsInList.Name = "NoConsignmentsInList";
            // 
            // ConsignmentListIsPopulated
            // 
            this.ConsignmentListIsPopulated.Activities.Add(this.SetDestinationUri);
            this.ConsignmentListIsPopulated.Activities.Add(this.WhileConsignmentsNeedDisassociating);
            ruleconditionreference1.ConditionName = "JobHeaderListIsPopulated";
            this.ConsignmentListIsPopulated.Condition = ruleconditionreference1;
            this.ConsignmentListIsPopulated.Name = "ConsignmentListIsPopulated";
            // 
            // CheckDisassociationMessagesToSend
            // 
            this.CheckDisassociationMessagesToSend.Activities.Add(this.ConsignmentListIsPopulated);
            this.CheckDisassociationMessagesToSend.Activities.Add(this.NoConsignmentsInList);
            this.CheckDisassociationMessagesToSend.Name = "CheckDisassociationMessagesToSend";
            // 
            // GetConsignmentsToDisassociate
            // 
            this.GetConsignmentsToDisassociate.Name = "GetConsignmentsToDisassociate";
            activitybind7.Name = "DisassociateShipmentAndSendMessagesActivity";
            activitybind7.Path = "ShipmentSummary";
            this.GetConsignmentsToDisassociate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.GetConsignmentsToDisassociateActivity.ShipmentSummaryProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // DisassociateShipmentAndSendMessagesActivity
            // 
            this.Activities.Add(this.GetConsignmentsToDisassociate);
            this.Activities.Add(this.CheckDisassociationMessagesToSend);
            this.Name = "DisassociateShipmentAndSendMessagesActivity";
            this.CanModifyActivities = false;
        }
        
        #endregion

        private InvokeWorkflowActivity InvokeSendDisassociationMessageWorkflow;

        private PublishGlobalNotificationActivity NotifyShipmentLinksModified;

        private Shipments.GetConsignmentsToDisassociateActivity GetConsignmentsToDisassociate;

        private DisassociateShipmentActivity DisassociateShipment;

        private IfElseBranchActivity NoConsignmentsInList;

        private IfElseBranchActivity ConsignmentListIsPopulated;

        private IfElseActivity CheckDisassociationMessagesToSend;

        private CodeActivity SetDestinationUri;

        private WhileActivity WhileConsignmentsNeedDisassociating;
    }
}
