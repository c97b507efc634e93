#pragma warning disable 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep {
    
    
    public partial class ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity : global::System.Workflow.Activities.SequenceActivity {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            global::System.Workflow.ComponentModel.ActivityBind activitybind25 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind24 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind23 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.ActivityBind activitybind22 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.ActivityBind activitybind21 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.ComponentModel.ActivityBind activitybind20 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new global::System.Workflow.ComponentModel.WorkflowParameterBinding();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.ComponentModel.ActivityBind activitybind19 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind18 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind17 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind16 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind15 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind14 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind13 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind12 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind11 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind10 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind9 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind8 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference11 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference10 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference9 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference8 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference7 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference6 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.ComponentModel.ActivityBind activitybind7 = new global::System.Workflow.ComponentModel.ActivityBind();
            this.PublishJobUpdated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.DeleteDepHeaderRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.DeleteDepHeaderActivity();
            this.ExpungeTask = new global::System.Workflow.Activities.SequenceActivity();
            this.LogUnableToGetJobToKickOffWorkflow = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.InvokeSendDisassociationMessagesWorkflow = new global::System.Workflow.Activities.InvokeWorkflowActivity();
            this.DepHeaderRequiresDeletion = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.LogUnableToGetJobRecord = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.JobHasBeenFound = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.CheckDepHeaderRequiresDeletion = new global::System.Workflow.Activities.IfElseActivity();
            this.HasJobBeenFound = new global::System.Workflow.Activities.IfElseActivity();
            this.SetIsPendingDisassociationOnJobHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetIsPendingDisassociationActivity();
            this.GetJobHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetJobHeaderFromDepHeaderActivity();
            this.LogUnexpectedIcsCodeEncountered = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.Ics91SetStateRequestToCancelDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.Ics91CustomsStatusXA = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.IcsCode92SetDepRecordToBeDeleted = new global::System.Workflow.Activities.CodeActivity();
            this.IcsCode92SetDisaccociateMucrFlag = new global::System.Workflow.Activities.CodeActivity();
            this.Ics92SetStateDeclarationCancelled = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.Ics92CustomsStatusXN = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.IcsCode09SetDisaccociateMucrFlag = new global::System.Workflow.Activities.CodeActivity();
            this.Ics09SetStateSeizedDestroyedorReleasedToQW = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.Ics09CustomsStatusXS = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.IcsCode07SetDisaccociateMucrFlag = new global::System.Workflow.Activities.CodeActivity();
            this.Ics07SetStateSeizedDestroyedorReleasedToQW = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.Ics07CustomsStatusXS = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.IcsCode05SetDisaccociateMucrFlag = new global::System.Workflow.Activities.CodeActivity();
            this.Ics05SetStateSeizedDestroyedorReleasedToQW = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.Ics05CustomsStatusXS = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.AssociationProcessNeedsToBeInvoked = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.UnexpectedIcsCode = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.IcsCode91 = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.IcsCode92 = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.IcsCode9 = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.IcsCode7 = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.IcsCode5 = new global::System.Workflow.Activities.IfElseBranchActivity();
            this.ShouldAssociationProcessBeInvoked = new global::System.Workflow.Activities.IfElseActivity();
            this.CheckIcsCode = new global::System.Workflow.Activities.IfElseActivity();
            this.GetIcsCode = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetIcsCodeFromDepResponseActivity();
            // 
            // PublishJobUpdated
            // 
            this.PublishJobUpdated.EventName = "jobUpdated";
            this.PublishJobUpdated.Name = "PublishJobUpdated";
            activitybind25.Name = "GetJobHeader";
            activitybind25.Path = "JobHeaderRecord";
            this.PublishJobUpdated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            // 
            // DeleteDepHeaderRecord
            // 
            this.DeleteDepHeaderRecord.Name = "DeleteDepHeaderRecord";
            activitybind24.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind24.Path = "DepHeaderSummary.Id";
            this.DeleteDepHeaderRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.DeleteDepHeaderActivity.DepHeaderIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            // 
            // ExpungeTask
            // 
            this.ExpungeTask.Activities.Add(this.DeleteDepHeaderRecord);
            this.ExpungeTask.Activities.Add(this.PublishJobUpdated);
            this.ExpungeTask.Name = "ExpungeTask";
            // 
            // LogUnableToGetJobToKickOffWorkflow
            // 
            this.LogUnableToGetJobToKickOffWorkflow.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.LogUnableToGetJobToKickOffWorkflow.Name = "LogUnableToGetJobToKickOffWorkflow";
            this.LogUnableToGetJobToKickOffWorkflow.TextToLog = "ProcessCancelledOrSeizedOrDestroyedDepHeader activity could not retrieve the job " +
                "record to kick off the SendDisassociationMessagesWorkflow";
            // 
            // InvokeSendDisassociationMessagesWorkflow
            // 
            this.InvokeSendDisassociationMessagesWorkflow.Name = "InvokeSendDisassociationMessagesWorkflow";
            activitybind23.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind23.Path = "UserId";
            workflowparameterbinding3.ParameterName = "UserId";
            workflowparameterbinding3.SetBinding(global::System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            activitybind22.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind22.Path = "DisassociationProcessuri";
            workflowparameterbinding2.ParameterName = "DestinationProcessUri";
            workflowparameterbinding2.SetBinding(global::System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            activitybind21.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind21.Path = "DepHeaderSummary";
            workflowparameterbinding1.ParameterName = "Entity";
            workflowparameterbinding1.SetBinding(global::System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            activitybind20.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind20.Path = "RequestingClient";
            workflowparameterbinding4.ParameterName = "RequestingClient";
            workflowparameterbinding4.SetBinding(global::System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.InvokeSendDisassociationMessagesWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeSendDisassociationMessagesWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeSendDisassociationMessagesWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeSendDisassociationMessagesWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeSendDisassociationMessagesWorkflow.TargetWorkflow = typeof(DummyWorkflow);
            // 
            // DepHeaderRequiresDeletion
            // 
            this.DepHeaderRequiresDeletion.Activities.Add(this.ExpungeTask);
            ruleconditionreference3.ConditionName = "IsDeletionRequired";
            this.DepHeaderRequiresDeletion.Condition = ruleconditionreference3;
            this.DepHeaderRequiresDeletion.Name = "DepHeaderRequiresDeletion";
            // 
            // LogUnableToGetJobRecord
            // 
            this.LogUnableToGetJobRecord.Activities.Add(this.LogUnableToGetJobToKickOffWorkflow);
            this.LogUnableToGetJobRecord.Name = "LogUnableToGetJobRecord";
            // 
            // JobHasBeenFound
            // 
            this.JobHasBeenFound.Activities.Add(this.InvokeSendDisassociationMessagesWorkflow);
            ruleconditionreference2.ConditionName = "IsJobHeaderNull";
            this.JobHasBeenFound.Condition = ruleconditionreference2;
            this.JobHasBeenFound.Name = "JobHasBeenFound";
            // 
            // CheckDepHeaderRequiresDeletion
            // 
            this.CheckDepHeaderRequiresDeletion.Activities.Add(this.DepHeaderRequiresDeletion);
            this.CheckDepHeaderRequiresDeletion.Name = "CheckDepHeaderRequiresDeletion";
            // 
            // HasJobBeenFound
            // 
            this.HasJobBeenFound.Activities.Add(this.JobHasBeenFound);
            this.HasJobBeenFound.Activities.Add(this.LogUnableToGetJobRecord);
            this.HasJobBeenFound.Name = "HasJobBeenFound";
            // 
            // SetIsPendingDisassociationOnJobHeader
            // 
            this.SetIsPendingDisassociationOnJobHeader.IsPendingDisassociation = true;
            this.SetIsPendingDisassociationOnJobHeader.Name = "SetIsPendingDisassociationOnJobHeader";
            activitybind19.Name = "GetJobHeader";
            activitybind19.Path = "JobHeaderRecord.Id";
            this.SetIsPendingDisassociationOnJobHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetIsPendingDisassociationActivity.JobHeaderPrimaryKeyProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // GetJobHeader
            // 
            this.GetJobHeader.Name = "GetJobHeader";
            activitybind18.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind18.Path = "DepHeaderSummary";
            this.GetJobHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetJobHeaderFromDepHeaderActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // LogUnexpectedIcsCodeEncountered
            // 
            this.LogUnexpectedIcsCodeEncountered.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.LogUnexpectedIcsCodeEncountered.Name = "LogUnexpectedIcsCodeEncountered";
            this.LogUnexpectedIcsCodeEncountered.TextToLog = "ProcessCancelledOrSeizedOrDestroyedDepHeader activity encountered an unexpected" +
                " ICS Code and was unable to update the DepHeader";
            // 
            // Ics91SetStateRequestToCancelDeclaration
            // 
            this.Ics91SetStateRequestToCancelDeclaration.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.RequestToCancelDeclaration;
            this.Ics91SetStateRequestToCancelDeclaration.Name = "Ics91SetStateRequestToCancelDeclaration";
            activitybind17.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind17.Path = "DepHeaderSummary";
            this.Ics91SetStateRequestToCancelDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // Ics91CustomsStatusXA
            // 
            this.Ics91CustomsStatusXA.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xa;
            this.Ics91CustomsStatusXA.Name = "Ics91CustomsStatusXA";
            activitybind16.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind16.Path = "DepHeaderSummary";
            this.Ics91CustomsStatusXA.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // IcsCode92SetDepRecordToBeDeleted
            // 
            this.IcsCode92SetDepRecordToBeDeleted.Name = "IcsCode92SetDepRecordToBeDeleted";
            this.IcsCode92SetDepRecordToBeDeleted.ExecuteCode += new global::System.EventHandler(this.SetDepRecordToBeDeleted);
            // 
            // IcsCode92SetDisaccociateMucrFlag
            // 
            this.IcsCode92SetDisaccociateMucrFlag.Name = "IcsCode92SetDisaccociateMucrFlag";
            this.IcsCode92SetDisaccociateMucrFlag.ExecuteCode += new global::System.EventHandler(this.SetDisaccociateMucrFlag);
            // 
            // Ics92SetStateDeclarationCancelled
            // 
            this.Ics92SetStateDeclarationCancelled.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.DeclarationCancelled;
            this.Ics92SetStateDeclarationCancelled.Name = "Ics92SetStateDeclarationCancelled";
            activitybind15.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind15.Path = "DepHeaderSummary";
            this.Ics92SetStateDeclarationCancelled.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // Ics92CustomsStatusXN
            // 
            this.Ics92CustomsStatusXN.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xn;
            this.Ics92CustomsStatusXN.Name = "Ics92CustomsStatusXN";
            activitybind14.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind14.Path = "DepHeaderSummary";
            this.Ics92CustomsStatusXN.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // IcsCode09SetDisaccociateMucrFlag
            // 
            this.IcsCode09SetDisaccociateMucrFlag.Name = "IcsCode09SetDisaccociateMucrFlag";
            this.IcsCode09SetDisaccociateMucrFlag.ExecuteCode += new global::System.EventHandler(this.SetDisaccociateMucrFlag);
            // 
            // Ics09SetStateSeizedDestroyedorReleasedToQW
            // 
            this.Ics09SetStateSeizedDestroyedorReleasedToQW.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.SeizedDestroyedOrReleasedToQw;
            this.Ics09SetStateSeizedDestroyedorReleasedToQW.Name = "Ics09SetStateSeizedDestroyedorReleasedToQW";
            activitybind13.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind13.Path = "DepHeaderSummary";
            this.Ics09SetStateSeizedDestroyedorReleasedToQW.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // Ics09CustomsStatusXS
            // 
            this.Ics09CustomsStatusXS.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xs;
            this.Ics09CustomsStatusXS.Name = "Ics09CustomsStatusXS";
            activitybind12.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind12.Path = "DepHeaderSummary";
            this.Ics09CustomsStatusXS.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // IcsCode07SetDisaccociateMucrFlag
            // 
            this.IcsCode07SetDisaccociateMucrFlag.Name = "IcsCode07SetDisaccociateMucrFlag";
            this.IcsCode07SetDisaccociateMucrFlag.ExecuteCode += new global::System.EventHandler(this.SetDisaccociateMucrFlag);
            // 
            // Ics07SetStateSeizedDestroyedorReleasedToQW
            // 
            this.Ics07SetStateSeizedDestroyedorReleasedToQW.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.SeizedDestroyedOrReleasedToQw;
            this.Ics07SetStateSeizedDestroyedorReleasedToQW.Name = "Ics07SetStateSeizedDestroyedorReleasedToQW";
            activitybind11.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind11.Path = "DepHeaderSummary";
            this.Ics07SetStateSeizedDestroyedorReleasedToQW.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // Ics07CustomsStatusXS
            // 
            this.Ics07CustomsStatusXS.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xs;
            this.Ics07CustomsStatusXS.Name = "Ics07CustomsStatusXS";
            activitybind10.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind10.Path = "DepHeaderSummary";
            this.Ics07CustomsStatusXS.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // IcsCode05SetDisaccociateMucrFlag
            // 
            this.IcsCode05SetDisaccociateMucrFlag.Name = "IcsCode05SetDisaccociateMucrFlag";
            this.IcsCode05SetDisaccociateMucrFlag.ExecuteCode += new global::System.EventHandler(this.SetDisaccociateMucrFlag);
            // 
            // Ics05SetStateSeizedDestroyedorReleasedToQW
            // 
            this.Ics05SetStateSeizedDestroyedorReleasedToQW.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.SeizedDestroyedOrReleasedToQw;
            this.Ics05SetStateSeizedDestroyedorReleasedToQW.Name = "Ics05SetStateSeizedDestroyedorReleasedToQW";
            activitybind9.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind9.Path = "DepHeaderSummary";
            this.Ics05SetStateSeizedDestroyedorReleasedToQW.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // Ics05CustomsStatusXS
            // 
            this.Ics05CustomsStatusXS.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xs;
            this.Ics05CustomsStatusXS.Name = "Ics05CustomsStatusXS";
            activitybind8.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind8.Path = "DepHeaderSummary";
            this.Ics05CustomsStatusXS.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // AssociationProcessNeedsToBeInvoked
            // 
            this.AssociationProcessNeedsToBeInvoked.Activities.Add(this.GetJobHeader);
            this.AssociationProcessNeedsToBeInvoked.Activities.Add(this.SetIsPendingDisassociationOnJobHeader);
            this.AssociationProcessNeedsToBeInvoked.Activities.Add(this.HasJobBeenFound);
            this.AssociationProcessNeedsToBeInvoked.Activities.Add(this.CheckDepHeaderRequiresDeletion);
            ruleconditionreference11.ConditionName = "IsDisassociationRequired";
            this.AssociationProcessNeedsToBeInvoked.Condition = ruleconditionreference11;
            this.AssociationProcessNeedsToBeInvoked.Name = "AssociationProcessNeedsToBeInvoked";
            // 
            // UnexpectedIcsCode
            // 
            this.UnexpectedIcsCode.Activities.Add(this.LogUnexpectedIcsCodeEncountered);
            this.UnexpectedIcsCode.Name = "UnexpectedIcsCode";
            // 
            // IcsCode91
            // 
            this.IcsCode91.Activities.Add(this.Ics91CustomsStatusXA);
            this.IcsCode91.Activities.Add(this.Ics91SetStateRequestToCancelDeclaration);
            ruleconditionreference10.ConditionName = "IsIcsCode91";
            this.IcsCode91.Condition = ruleconditionreference10;
            this.IcsCode91.Name = "IcsCode91";
            // 
            // IcsCode92
            // 
            this.IcsCode92.Activities.Add(this.Ics92CustomsStatusXN);
            this.IcsCode92.Activities.Add(this.Ics92SetStateDeclarationCancelled);
            this.IcsCode92.Activities.Add(this.IcsCode92SetDisaccociateMucrFlag);
            this.IcsCode92.Activities.Add(this.IcsCode92SetDepRecordToBeDeleted);
            ruleconditionreference9.ConditionName = "IsIcsCode92";
            this.IcsCode92.Condition = ruleconditionreference9;
            this.IcsCode92.Name = "IcsCode92";
            // 
            // IcsCode9
            // 
            this.IcsCode9.Activities.Add(this.Ics09CustomsStatusXS);
            this.IcsCode9.Activities.Add(this.Ics09SetStateSeizedDestroyedorReleasedToQW);
            this.IcsCode9.Activities.Add(this.IcsCode09SetDisaccociateMucrFlag);
            ruleconditionreference8.ConditionName = "IsIcsCode9";
            this.IcsCode9.Condition = ruleconditionreference8;
            this.IcsCode9.Name = "IcsCode9";
            // 
            // IcsCode7
            // 
            this.IcsCode7.Activities.Add(this.Ics07CustomsStatusXS);
            this.IcsCode7.Activities.Add(this.Ics07SetStateSeizedDestroyedorReleasedToQW);
            this.IcsCode7.Activities.Add(this.IcsCode07SetDisaccociateMucrFlag);
            ruleconditionreference7.ConditionName = "IsIcsCode7";
            this.IcsCode7.Condition = ruleconditionreference7;
            this.IcsCode7.Name = "IcsCode7";
            // 
            // IcsCode5
            // 
            this.IcsCode5.Activities.Add(this.Ics05CustomsStatusXS);
            this.IcsCode5.Activities.Add(this.Ics05SetStateSeizedDestroyedorReleasedToQW);
            this.IcsCode5.Activities.Add(this.IcsCode05SetDisaccociateMucrFlag);
            ruleconditionreference6.ConditionName = "IsIcsCode5";
            this.IcsCode5.Condition = ruleconditionreference6;
            this.IcsCode5.Name = "IcsCode5";
            // 
            // ShouldAssociationProcessBeInvoked
            // 
            this.ShouldAssociationProcessBeInvoked.Activities.Add(this.AssociationProcessNeedsToBeInvoked);
            this.ShouldAssociationProcessBeInvoked.Name = "ShouldAssociationProcessBeInvoked";
            // 
            // CheckIcsCode
            // 
            this.CheckIcsCode.Activities.Add(this.IcsCode5);
            this.CheckIcsCode.Activities.Add(this.IcsCode7);
            this.CheckIcsCode.Activities.Add(this.IcsCode9);
            this.CheckIcsCode.Activities.Add(this.IcsCode92);
            this.CheckIcsCode.Activities.Add(this.IcsCode91);
            this.CheckIcsCode.Activities.Add(this.UnexpectedIcsCode);
            this.CheckIcsCode.Name = "CheckIcsCode";
            // 
            // GetIcsCode
            // 
            this.GetIcsCode.Name = "GetIcsCode";
            activitybind7.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            activitybind7.Path = "DepResponseSummary";
            this.GetIcsCode.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetIcsCodeFromDepResponseActivity.DepResponseSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity
            // 
            this.Activities.Add(this.GetIcsCode);
            this.Activities.Add(this.CheckIcsCode);
            this.Activities.Add(this.ShouldAssociationProcessBeInvoked);
            this.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity";
            this.CanModifyActivities = false;

        }

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity PublishJobUpdated;
        private global::System.Workflow.Activities.SequenceActivity ExpungeTask;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.DeleteDepHeaderActivity DeleteDepHeaderRecord;
        private global::System.Workflow.Activities.IfElseBranchActivity DepHeaderRequiresDeletion;
        private global::System.Workflow.Activities.IfElseActivity CheckDepHeaderRequiresDeletion;
        private global::System.Workflow.Activities.CodeActivity IcsCode92SetDepRecordToBeDeleted;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetIsPendingDisassociationActivity SetIsPendingDisassociationOnJobHeader;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetJobHeaderFromDepHeaderActivity GetJobHeader;
        private global::System.Workflow.Activities.CodeActivity IcsCode92SetDisaccociateMucrFlag;
        private global::System.Workflow.Activities.IfElseBranchActivity LogUnableToGetJobRecord;
        private global::System.Workflow.Activities.IfElseBranchActivity JobHasBeenFound;
        private global::System.Workflow.Activities.IfElseActivity HasJobBeenFound;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogUnableToGetJobToKickOffWorkflow;
        private global::System.Workflow.Activities.CodeActivity IcsCode09SetDisaccociateMucrFlag;
        private global::System.Workflow.Activities.CodeActivity IcsCode07SetDisaccociateMucrFlag;
        private global::System.Workflow.Activities.IfElseBranchActivity AssociationProcessNeedsToBeInvoked;
        private global::System.Workflow.Activities.IfElseActivity ShouldAssociationProcessBeInvoked;
        private global::System.Workflow.Activities.InvokeWorkflowActivity InvokeSendDisassociationMessagesWorkflow;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetIcsCodeFromDepResponseActivity GetIcsCode;
        private global::System.Workflow.Activities.IfElseBranchActivity UnexpectedIcsCode;
        private global::System.Workflow.Activities.IfElseBranchActivity IcsCode91;
        private global::System.Workflow.Activities.IfElseBranchActivity IcsCode92;
        private global::System.Workflow.Activities.IfElseBranchActivity IcsCode9;
        private global::System.Workflow.Activities.IfElseBranchActivity IcsCode7;
        private global::System.Workflow.Activities.IfElseBranchActivity IcsCode5;
        private global::System.Workflow.Activities.IfElseActivity CheckIcsCode;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity Ics05SetStateSeizedDestroyedorReleasedToQW;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity Ics05CustomsStatusXS;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity Ics91SetStateRequestToCancelDeclaration;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity Ics91CustomsStatusXA;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity Ics92SetStateDeclarationCancelled;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity Ics92CustomsStatusXN;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity Ics09SetStateSeizedDestroyedorReleasedToQW;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity Ics09CustomsStatusXS;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity Ics07SetStateSeizedDestroyedorReleasedToQW;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity Ics07CustomsStatusXS;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogUnexpectedIcsCodeEncountered;
        private global::System.Workflow.Activities.CodeActivity IcsCode05SetDisaccociateMucrFlag;
    }
}

#pragma warning restore 1591
