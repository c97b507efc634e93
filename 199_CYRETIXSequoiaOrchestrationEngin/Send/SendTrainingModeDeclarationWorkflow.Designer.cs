namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    
    
    public sealed partial class SendTrainingModeDeclarationWorkflow : CYRETIX.Sequoia.OrchestrationEngine.Workflows.BaseBusinessObjectWorkflow
    {
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.DeclarationTypeNotApplicableForTM = new System.Workflow.Activities.CodeActivity();
            this.InvokeSendDeclarationWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.CreateTrainingModeDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.CreateTrainingModeDeclarationActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.EnterpriseLibraryLogActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.LogNonTrainingModeDeclaration = new System.Workflow.Activities.IfElseBranchActivity();
            this.CreateAndSendTrainingModeDeclaration = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.TrainingModeDeclaration = new System.Workflow.Activities.IfElseActivity();
            this.GetDeclarationTypeFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity();
            // 
            // FaultHandler
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // LogException
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // DeclarationTypeNotApplicableForTM
            // 
            this.DeclarationTypeNotApplicableForTM.Name = "DeclarationTypeNotApplicableForTM";
            this.DeclarationTypeNotApplicableForTM.ExecuteCode += new System.EventHandler(this.DeclarationTypeNotApplicableForTrainingModeDeclaration);
            // 
            // InvokeSendDeclarationWorkflow
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind4.Name = "CreateTrainingModeDeclaration";
            activitybind4.Path = "DeclarationBusinessObjectSummary";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding1.ParameterName = "Entity";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind5.Name = "SendTrainingModeDeclarationWorkflow";
            activitybind5.Path = "UserId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding2.ParameterName = "UserId";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind6.Name = "SendTrainingModeDeclarationWorkflow";
            activitybind6.Path = "RequestingClient";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding3.ParameterName = "RequestingClient";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind7.Name = "CreateTrainingModeDeclaration";
            activitybind7.Path = "TrainingModeProcessUri";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding4.ParameterName = "DestinationProcessUri";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.InvokeSendDeclarationWorkflow.Name = "InvokeSendDeclarationWorkflow";
            this.InvokeSendDeclarationWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeSendDeclarationWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeSendDeclarationWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeSendDeclarationWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeSendDeclarationWorkflow.TargetWorkflow = typeof(SendDeclarationWorkflow);
            // 
            // CreateTrainingModeDeclaration
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind8.Name = "SendTrainingModeDeclarationWorkflow";
            activitybind8.Path = "Entity";
            this.CreateTrainingModeDeclaration.Name = "CreateTrainingModeDeclaration";
            this.CreateTrainingModeDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.CreateTrainingModeDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // EnterpriseLibraryLogActivity
            // 
            this.EnterpriseLibraryLogActivity.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.EnterpriseLibraryLogActivity.Name = "EnterpriseLibraryLogActivity";
            this.EnterpriseLibraryLogActivity.TextToLog = "SendTrainingModeDeclarationWorkflow cancelled";
            // 
            // LogNonTrainingModeDeclaration
            // 
            this.LogNonTrainingModeDeclaration.Activities.Add(this.DeclarationTypeNotApplicableForTM);
            this.LogNonTrainingModeDeclaration.Name = "LogNonTrainingModeDeclaration";
            // 
            // CreateAndSendTrainingModeDeclaration
            // 
            this.CreateAndSendTrainingModeDeclaration.Activities.Add(this.CreateTrainingModeDeclaration);
            this.CreateAndSendTrainingModeDeclaration.Activities.Add(this.InvokeSendDeclarationWorkflow);
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            ruleconditionreference1.ConditionName = "TrainingModeDeclarationType";
            this.CreateAndSendTrainingModeDeclaration.Condition = ruleconditionreference1;
            this.CreateAndSendTrainingModeDeclaration.Name = "CreateAndSendTrainingModeDeclaration";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.EnterpriseLibraryLogActivity);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // TrainingModeDeclaration
            // 
            this.TrainingModeDeclaration.Activities.Add(this.CreateAndSendTrainingModeDeclaration);
            this.TrainingModeDeclaration.Activities.Add(this.LogNonTrainingModeDeclaration);
            this.TrainingModeDeclaration.Name = "TrainingModeDeclaration";
            // 
            // GetDeclarationTypeFromDeclaration
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind9.Name = "SendTrainingModeDeclarationWorkflow";
            activitybind9.Path = "Entity";
            this.GetDeclarationTypeFromDeclaration.Name = "GetDeclarationTypeFromDeclaration";
            this.GetDeclarationTypeFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // SendTrainingModeDeclarationWorkflow
            // 
            this.Activities.Add(this.GetDeclarationTypeFromDeclaration);
            this.Activities.Add(this.TrainingModeDeclaration);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendTrainingModeDeclarationWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        private System.Workflow.Activities.CodeActivity DeclarationTypeNotApplicableForTM;

        private System.Workflow.Activities.InvokeWorkflowActivity InvokeSendDeclarationWorkflow;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.CreateTrainingModeDeclarationActivity CreateTrainingModeDeclaration;

        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        private System.Workflow.Activities.IfElseBranchActivity LogNonTrainingModeDeclaration;

        private System.Workflow.Activities.IfElseActivity TrainingModeDeclaration;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity EnterpriseLibraryLogActivity;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity GetDeclarationTypeFromDeclaration;

        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;

        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;

        private System.Workflow.Activities.IfElseBranchActivity CreateAndSendTrainingModeDeclaration;
    }
}
