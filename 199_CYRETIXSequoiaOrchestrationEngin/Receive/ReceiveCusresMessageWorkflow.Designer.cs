namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

    public sealed partial class ReceiveCusresMessageWorkflow
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.NotifyWorkflowFailure = new PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.Invoke912CusresWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.Invoke04ACusresWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.Directory912Cusres = new System.Workflow.Activities.IfElseBranchActivity();
            this.Directory04ACusres = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.CheckMessageDirectory = new System.Workflow.Activities.IfElseActivity();
            this.ConvertMessageLogToSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // ConvertMessageLogToSummary
            // 
            this.ConvertMessageLogToSummary.Name = "ConvertMessageLogToSummary";
            ActivityBind activitybind1 = new ActivityBind();
            activitybind1.Name = "ConvertMessageLogToSummary";
            activitybind1.Path = "MessageLogSummary";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            ((System.Workflow.ComponentModel.DependencyObject)(this.UpdateMessageLogWithWorkflowFailure)).SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind1);
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            RuleConditionReference ruleconditionreference12 = new RuleConditionReference();
            ruleconditionreference12.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference12;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            ActivityBind activitybind7 = new ActivityBind();
            activitybind7.Name = "FaultHandler";
            activitybind7.Path = "Fault";
            ActivityBind activitybind6 = new ActivityBind();
            activitybind6.Name = "FaultHandler";
            activitybind6.Path = "FaultType";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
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
            this.LogException.Name = "LogException";
            ActivityBind activitybind5 = new ActivityBind();
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // Invoke912CusresWorkflow
            // 
            this.Invoke912CusresWorkflow.Name = "Invoke912CusresWorkflow";
            this.Invoke912CusresWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive.ReceiveCusres912MessageHostedWorkflow);
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding2.ParameterName = "MessageLogId";
            ActivityBind activitybind8 = new ActivityBind();
            activitybind8.Name = "ReceiveCusresMessageWorkflow";
            activitybind8.Path = "MessageLogId";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding3.ParameterName = "MessageToProcess";
            ActivityBind activitybind9 = new ActivityBind();
            activitybind9.Name = "ReceiveCusresMessageWorkflow";
            activitybind9.Path = "MessageToProcess";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding4.ParameterName = "SourceGateway";
            ActivityBind activitybind10 = new ActivityBind();
            activitybind10.Name = "ReceiveCusresMessageWorkflow";
            activitybind10.Path = "SourceGateway";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.Invoke912CusresWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.Invoke912CusresWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.Invoke912CusresWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            // 
            // Invoke04ACusresWorkflow
            // 
            this.Invoke04ACusresWorkflow.Name = "Invoke04ACusresWorkflow";
            this.Invoke04ACusresWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive.ReceiveCusres04AMessageHostedWorkflow);
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding5 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding5.ParameterName = "SourceGateway";
            ActivityBind activitybind11 = new ActivityBind();
            activitybind11.Name = "ReceiveCusresMessageWorkflow";
            activitybind11.Path = "SourceGateway";
            workflowparameterbinding5.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding6 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding6.ParameterName = "MessageToProcess";
            ActivityBind activitybind12 = new ActivityBind();
            activitybind12.Name = "ReceiveCusresMessageWorkflow";
            activitybind12.Path = "MessageToProcess";
            workflowparameterbinding6.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding7.ParameterName = "MessageLogId";
            ActivityBind activitybind13 = new ActivityBind();
            activitybind13.Name = "ReceiveCusresMessageWorkflow";
            activitybind13.Path = "MessageLogId";
            workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.Invoke04ACusresWorkflow.ParameterBindings.Add(workflowparameterbinding5);
            this.Invoke04ACusresWorkflow.ParameterBindings.Add(workflowparameterbinding6);
            this.Invoke04ACusresWorkflow.ParameterBindings.Add(workflowparameterbinding7);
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
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Priority4;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "ReceiveCusresMessageWorkflow Cancelled";
            // 
            // Directory912Cusres
            // 
            this.Directory912Cusres.Activities.Add(this.Invoke912CusresWorkflow);
            RuleConditionReference ruleconditionreference13 = new RuleConditionReference();
            ruleconditionreference13.ConditionName = "DirectoryIs912";
            this.Directory912Cusres.Condition = ruleconditionreference13;
            this.Directory912Cusres.Name = "Directory912Cusres";
            // 
            // Directory04ACusres
            // 
            this.Directory04ACusres.Activities.Add(this.Invoke04ACusresWorkflow);
            RuleConditionReference ruleconditionreference14 = new RuleConditionReference();
            ruleconditionreference14.ConditionName = "DirectoryIs04A";
            this.Directory04ACusres.Condition = ruleconditionreference14;
            this.Directory04ACusres.Name = "Directory04ACusres";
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
            // CheckMessageDirectory
            // 
            this.CheckMessageDirectory.Activities.Add(this.Directory04ACusres);
            this.CheckMessageDirectory.Activities.Add(this.Directory912Cusres);
            this.CheckMessageDirectory.Name = "CheckMessageDirectory";
            // 
            // ReceiveCusresMessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToSummary);
            this.Activities.Add(this.CheckMessageDirectory);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveCusresMessageWorkflow";
            this.SourceGateway = null;
            ActivityBind activitybind2 = new ActivityBind();
            activitybind2.Name = "ReceiveCusresMessageWorkflow";
            activitybind2.Path = "MessageLogId";
            ((System.Workflow.ComponentModel.DependencyObject)(this.ConvertMessageLogToSummary)).SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, activitybind2);
            this.CanModifyActivities = false;

        }

        #endregion

        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private PublishGlobalNotificationActivity NotifyWorkflowFailure;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;

        private EnterpriseLibraryLogExceptionActivity LogException;
        private System.Workflow.Activities.IfElseBranchActivity Directory912Cusres;
        private System.Workflow.Activities.IfElseBranchActivity Directory04ACusres;
        private System.Workflow.Activities.IfElseActivity CheckMessageDirectory;
        private System.Workflow.Activities.InvokeWorkflowActivity Invoke04ACusresWorkflow;
        private System.Workflow.Activities.InvokeWorkflowActivity Invoke912CusresWorkflow;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;
        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToSummary;

    }
}
