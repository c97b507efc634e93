#pragma warning disable 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    using System.CodeDom;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Workflow.Activities.Rules;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;

    public partial class UpdateDepStateActivity
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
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
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference6 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference7 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference8 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference9 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference10 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference11 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            this.UnexpectedSoeReceived = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.ProcessCancelledOrSeizedOrDestroyedDepHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity();
            this.SetStateToDeparted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXcOnSeoOf8 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.SetStateToPermittedToProceed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXc = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.SetStateToCancellationRequested = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXaOnSoeOf5 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.SetStateToAwaitingReleaseForSoeOf4 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXaOnSoeOf4 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.SetStateToQueried = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXaOnSoeIs3 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.SetStateToDetained = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXaOnSoeOf2 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.SetStateToAwaitingRelease = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXaOnSoeOf1 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.SetStateToReprocessingError = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXaOnRTypeSoe = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.SetStateToDeclarationErrorDetected = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXaOnETypeSoe = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.SetStateToDepartedInland = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SetStatusToXX = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity();
            this.UnexpectedSoe = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIs9 = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIs8 = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIs7 = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIs5 = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIs4 = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIs3 = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIs2 = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIs1 = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIsR = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIsE = new System.Workflow.Activities.IfElseBranchActivity();
            this.SoeIsD = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckSoeCode = new System.Workflow.Activities.IfElseActivity();
            this.GetStatusOfExportEntryFromDepResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetStatusOfExportEntryFromDepResponseActivity();
            this.GetLatestDepResponseBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetLatestDepResponseBusinessObjectSummaryActivity();
            // 
            // UnexpectedSoeReceived
            // 
            this.UnexpectedSoeReceived.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.UnexpectedSoeReceived.Name = "UnexpectedSoeReceived";
            this.UnexpectedSoeReceived.TextToLog = "Unexpected SOE received for Ukinv message";
            // 
            // ProcessCancelledOrSeizedOrDestroyedDepHeader
            // 
            activitybind1.Name = "UpdateDepStateActivity";
            activitybind1.Path = "DepHeaderSummary";
            activitybind2.Name = "GetLatestDepResponseBusinessObjectSummary";
            activitybind2.Path = "DepResponseSummary";
            activitybind3.Name = "UpdateDepStateActivity";
            activitybind3.Path = "GatewayName";
            activitybind4.Name = "UpdateDepStateActivity";
            activitybind4.Path = "RequestingClient";
            activitybind5.Name = "UpdateDepStateActivity";
            activitybind5.Path = "UserId";
            this.ProcessCancelledOrSeizedOrDestroyedDepHeader.Name = "ProcessCancelledOrSeizedOrDestroyedDepHeader";
            this.ProcessCancelledOrSeizedOrDestroyedDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.ProcessCancelledOrSeizedOrDestroyedDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity.RequestingClientProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.ProcessCancelledOrSeizedOrDestroyedDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ProcessCancelledOrSeizedOrDestroyedDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity.DepResponseSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.ProcessCancelledOrSeizedOrDestroyedDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // SetStateToDeparted
            // 
            activitybind6.Name = "UpdateDepStateActivity";
            activitybind6.Path = "DepHeaderSummary";
            this.SetStateToDeparted.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.Departed;
            this.SetStateToDeparted.Name = "SetStateToDeparted";
            this.SetStateToDeparted.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // SetStatusToXcOnSeoOf8
            // 
            this.SetStatusToXcOnSeoOf8.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xc;
            activitybind7.Name = "UpdateDepStateActivity";
            activitybind7.Path = "DepHeaderSummary";
            this.SetStatusToXcOnSeoOf8.Name = "SetStatusToXcOnSeoOf8";
            this.SetStatusToXcOnSeoOf8.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // SetStateToPermittedToProceed
            // 
            activitybind8.Name = "UpdateDepStateActivity";
            activitybind8.Path = "DepHeaderSummary";
            this.SetStateToPermittedToProceed.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.PermittedToProgress;
            this.SetStateToPermittedToProceed.Name = "SetStateToPermittedToProceed";
            this.SetStateToPermittedToProceed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // SetStatusToXc
            // 
            this.SetStatusToXc.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xc;
            activitybind9.Name = "UpdateDepStateActivity";
            activitybind9.Path = "DepHeaderSummary";
            this.SetStatusToXc.Name = "SetStatusToXc";
            this.SetStatusToXc.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // SetStateToCancellationRequested
            // 
            activitybind10.Name = "UpdateDepStateActivity";
            activitybind10.Path = "DepHeaderSummary";
            this.SetStateToCancellationRequested.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.CancellationRequested;
            this.SetStateToCancellationRequested.Name = "SetStateToCancellationRequested";
            this.SetStateToCancellationRequested.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // SetStatusToXaOnSoeOf5
            // 
            this.SetStatusToXaOnSoeOf5.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xa;
            activitybind11.Name = "UpdateDepStateActivity";
            activitybind11.Path = "DepHeaderSummary";
            this.SetStatusToXaOnSoeOf5.Name = "SetStatusToXaOnSoeOf5";
            this.SetStatusToXaOnSoeOf5.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // SetStateToAwaitingReleaseForSoeOf4
            // 
            activitybind12.Name = "UpdateDepStateActivity";
            activitybind12.Path = "DepHeaderSummary";
            this.SetStateToAwaitingReleaseForSoeOf4.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.AwaitingRelease;
            this.SetStateToAwaitingReleaseForSoeOf4.Name = "SetStateToAwaitingReleaseForSoeOf4";
            this.SetStateToAwaitingReleaseForSoeOf4.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // SetStatusToXaOnSoeOf4
            // 
            this.SetStatusToXaOnSoeOf4.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xa;
            activitybind13.Name = "UpdateDepStateActivity";
            activitybind13.Path = "DepHeaderSummary";
            this.SetStatusToXaOnSoeOf4.Name = "SetStatusToXaOnSoeOf4";
            this.SetStatusToXaOnSoeOf4.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // SetStateToQueried
            // 
            activitybind14.Name = "UpdateDepStateActivity";
            activitybind14.Path = "DepHeaderSummary";
            this.SetStateToQueried.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.Queried;
            this.SetStateToQueried.Name = "SetStateToQueried";
            this.SetStateToQueried.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // SetStatusToXaOnSoeIs3
            // 
            this.SetStatusToXaOnSoeIs3.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xa;
            activitybind15.Name = "UpdateDepStateActivity";
            activitybind15.Path = "DepHeaderSummary";
            this.SetStatusToXaOnSoeIs3.Name = "SetStatusToXaOnSoeIs3";
            this.SetStatusToXaOnSoeIs3.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // SetStateToDetained
            // 
            activitybind16.Name = "UpdateDepStateActivity";
            activitybind16.Path = "DepHeaderSummary";
            this.SetStateToDetained.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.Detained;
            this.SetStateToDetained.Name = "SetStateToDetained";
            this.SetStateToDetained.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // SetStatusToXaOnSoeOf2
            // 
            this.SetStatusToXaOnSoeOf2.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xa;
            activitybind17.Name = "UpdateDepStateActivity";
            activitybind17.Path = "DepHeaderSummary";
            this.SetStatusToXaOnSoeOf2.Name = "SetStatusToXaOnSoeOf2";
            this.SetStatusToXaOnSoeOf2.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // SetStateToAwaitingRelease
            // 
            activitybind18.Name = "UpdateDepStateActivity";
            activitybind18.Path = "DepHeaderSummary";
            this.SetStateToAwaitingRelease.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.AwaitingRelease;
            this.SetStateToAwaitingRelease.Name = "SetStateToAwaitingRelease";
            this.SetStateToAwaitingRelease.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // SetStatusToXaOnSoeOf1
            // 
            this.SetStatusToXaOnSoeOf1.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xa;
            activitybind19.Name = "UpdateDepStateActivity";
            activitybind19.Path = "DepHeaderSummary";
            this.SetStatusToXaOnSoeOf1.Name = "SetStatusToXaOnSoeOf1";
            this.SetStatusToXaOnSoeOf1.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // SetStateToReprocessingError
            // 
            activitybind20.Name = "UpdateDepStateActivity";
            activitybind20.Path = "DepHeaderSummary";
            this.SetStateToReprocessingError.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.DeclarationReprocessingError;
            this.SetStateToReprocessingError.Name = "SetStateToReprocessingError";
            this.SetStateToReprocessingError.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // SetStatusToXaOnRTypeSoe
            // 
            this.SetStatusToXaOnRTypeSoe.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xa;
            activitybind21.Name = "UpdateDepStateActivity";
            activitybind21.Path = "DepHeaderSummary";
            this.SetStatusToXaOnRTypeSoe.Name = "SetStatusToXaOnRTypeSoe";
            this.SetStatusToXaOnRTypeSoe.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            // 
            // SetStateToDeclarationErrorDetected
            // 
            activitybind22.Name = "UpdateDepStateActivity";
            activitybind22.Path = "DepHeaderSummary";
            this.SetStateToDeclarationErrorDetected.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.DeclarationErrorDetectedByAnotherSystem;
            this.SetStateToDeclarationErrorDetected.Name = "SetStateToDeclarationErrorDetected";
            this.SetStateToDeclarationErrorDetected.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // SetStatusToXaOnETypeSoe
            // 
            this.SetStatusToXaOnETypeSoe.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xa;
            activitybind23.Name = "UpdateDepStateActivity";
            activitybind23.Path = "DepHeaderSummary";
            this.SetStatusToXaOnETypeSoe.Name = "SetStatusToXaOnETypeSoe";
            this.SetStatusToXaOnETypeSoe.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // SetStateToDepartedInland
            // 
            activitybind24.Name = "UpdateDepStateActivity";
            activitybind24.Path = "DepHeaderSummary";
            this.SetStateToDepartedInland.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.DepartedInland;
            this.SetStateToDepartedInland.Name = "SetStateToDepartedInland";
            this.SetStateToDepartedInland.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            // 
            // SetStatusToXX
            // 
            this.SetStatusToXX.CustomsStatus = CYRETIX.Sequoia.DirectDataAccess.CustomsStatusEnum.Xx;
            activitybind25.Name = "UpdateDepStateActivity";
            activitybind25.Path = "DepHeaderSummary";
            this.SetStatusToXX.Name = "SetStatusToXX";
            this.SetStatusToXX.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            // 
            // UnexpectedSoe
            // 
            this.UnexpectedSoe.Activities.Add(this.UnexpectedSoeReceived);
            this.UnexpectedSoe.Name = "UnexpectedSoe";
            // 
            // SoeIs9
            // 
            this.SoeIs9.Activities.Add(this.ProcessCancelledOrSeizedOrDestroyedDepHeader);
            ruleconditionreference1.ConditionName = "StatusIs9";
            this.SoeIs9.Condition = ruleconditionreference1;
            this.SoeIs9.Name = "SoeIs9";
            // 
            // SoeIs8
            // 
            this.SoeIs8.Activities.Add(this.SetStatusToXcOnSeoOf8);
            this.SoeIs8.Activities.Add(this.SetStateToDeparted);
            ruleconditionreference2.ConditionName = "StatusIs8";
            this.SoeIs8.Condition = ruleconditionreference2;
            this.SoeIs8.Name = "SoeIs8";
            // 
            // SoeIs7
            // 
            this.SoeIs7.Activities.Add(this.SetStatusToXc);
            this.SoeIs7.Activities.Add(this.SetStateToPermittedToProceed);
            ruleconditionreference3.ConditionName = "StatusIs7";
            this.SoeIs7.Condition = ruleconditionreference3;
            this.SoeIs7.Name = "SoeIs7";
            // 
            // SoeIs5
            // 
            this.SoeIs5.Activities.Add(this.SetStatusToXaOnSoeOf5);
            this.SoeIs5.Activities.Add(this.SetStateToCancellationRequested);
            ruleconditionreference4.ConditionName = "StatusIs5";
            this.SoeIs5.Condition = ruleconditionreference4;
            this.SoeIs5.Name = "SoeIs5";
            // 
            // SoeIs4
            // 
            this.SoeIs4.Activities.Add(this.SetStatusToXaOnSoeOf4);
            this.SoeIs4.Activities.Add(this.SetStateToAwaitingReleaseForSoeOf4);
            ruleconditionreference5.ConditionName = "StatusIs4";
            this.SoeIs4.Condition = ruleconditionreference5;
            this.SoeIs4.Name = "SoeIs4";
            // 
            // SoeIs3
            // 
            this.SoeIs3.Activities.Add(this.SetStatusToXaOnSoeIs3);
            this.SoeIs3.Activities.Add(this.SetStateToQueried);
            ruleconditionreference6.ConditionName = "StatusIs3";
            this.SoeIs3.Condition = ruleconditionreference6;
            this.SoeIs3.Name = "SoeIs3";
            // 
            // SoeIs2
            // 
            this.SoeIs2.Activities.Add(this.SetStatusToXaOnSoeOf2);
            this.SoeIs2.Activities.Add(this.SetStateToDetained);
            ruleconditionreference7.ConditionName = "StatusIs2";
            this.SoeIs2.Condition = ruleconditionreference7;
            this.SoeIs2.Name = "SoeIs2";
            // 
            // SoeIs1
            // 
            this.SoeIs1.Activities.Add(this.SetStatusToXaOnSoeOf1);
            this.SoeIs1.Activities.Add(this.SetStateToAwaitingRelease);
            ruleconditionreference8.ConditionName = "StatusIs1";
            this.SoeIs1.Condition = ruleconditionreference8;
            this.SoeIs1.Name = "SoeIs1";
            // 
            // SoeIsR
            // 
            this.SoeIsR.Activities.Add(this.SetStatusToXaOnRTypeSoe);
            this.SoeIsR.Activities.Add(this.SetStateToReprocessingError);
            ruleconditionreference9.ConditionName = "StatusIsR";
            this.SoeIsR.Condition = ruleconditionreference9;
            this.SoeIsR.Name = "SoeIsR";
            // 
            // SoeIsE
            // 
            this.SoeIsE.Activities.Add(this.SetStatusToXaOnETypeSoe);
            this.SoeIsE.Activities.Add(this.SetStateToDeclarationErrorDetected);
            ruleconditionreference10.ConditionName = "StatusIsE";
            this.SoeIsE.Condition = ruleconditionreference10;
            this.SoeIsE.Name = "SoeIsE";
            // 
            // SoeIsD
            // 
            this.SoeIsD.Activities.Add(this.SetStatusToXX);
            this.SoeIsD.Activities.Add(this.SetStateToDepartedInland);
            ruleconditionreference11.ConditionName = "StatusIsD";
            this.SoeIsD.Condition = ruleconditionreference11;
            this.SoeIsD.Name = "SoeIsD";
            // 
            // CheckSoeCode
            // 
            this.CheckSoeCode.Activities.Add(this.SoeIsD);
            this.CheckSoeCode.Activities.Add(this.SoeIsE);
            this.CheckSoeCode.Activities.Add(this.SoeIsR);
            this.CheckSoeCode.Activities.Add(this.SoeIs1);
            this.CheckSoeCode.Activities.Add(this.SoeIs2);
            this.CheckSoeCode.Activities.Add(this.SoeIs3);
            this.CheckSoeCode.Activities.Add(this.SoeIs4);
            this.CheckSoeCode.Activities.Add(this.SoeIs5);
            this.CheckSoeCode.Activities.Add(this.SoeIs7);
            this.CheckSoeCode.Activities.Add(this.SoeIs8);
            this.CheckSoeCode.Activities.Add(this.SoeIs9);
            this.CheckSoeCode.Activities.Add(this.UnexpectedSoe);
            this.CheckSoeCode.Name = "CheckSoeCode";
            activitybind26.Name = "GetLatestDepResponseBusinessObjectSummary";
            activitybind26.Path = "DepResponseSummary";
            // 
            // GetStatusOfExportEntryFromDepResponse
            // 
            this.GetStatusOfExportEntryFromDepResponse.Name = "GetStatusOfExportEntryFromDepResponse";
            this.GetStatusOfExportEntryFromDepResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetStatusOfExportEntryFromDepResponseActivity.DepResponseSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            activitybind27.Name = "UpdateDepStateActivity";
            activitybind27.Path = "DepHeaderSummary";
            // 
            // GetLatestDepResponseBusinessObjectSummary
            // 
            this.GetLatestDepResponseBusinessObjectSummary.Name = "GetLatestDepResponseBusinessObjectSummary";
            this.GetLatestDepResponseBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetLatestDepResponseBusinessObjectSummaryActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // UpdateDepStateActivity
            // 
            this.Activities.Add(this.GetLatestDepResponseBusinessObjectSummary);
            this.Activities.Add(this.GetStatusOfExportEntryFromDepResponse);
            this.Activities.Add(this.CheckSoeCode);
            this.Name = "UpdateDepStateActivity";
            this.CanModifyActivities = false;
        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity UnexpectedSoeReceived;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity ProcessCancelledOrSeizedOrDestroyedDepHeader;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToDeparted;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXcOnSeoOf8;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToPermittedToProceed;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXc;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToCancellationRequested;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXaOnSoeOf5;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToAwaitingReleaseForSoeOf4;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXaOnSoeOf4;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToQueried;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXaOnSoeIs3;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToDetained;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXaOnSoeOf2;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToAwaitingRelease;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXaOnSoeOf1;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToReprocessingError;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXaOnRTypeSoe;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToDeclarationErrorDetected;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXaOnETypeSoe;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity SetStateToDepartedInland;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetCustomsStatusOnDepRecordActivity SetStatusToXX;
        private System.Workflow.Activities.IfElseBranchActivity UnexpectedSoe;
        private System.Workflow.Activities.IfElseBranchActivity SoeIs9;
        private System.Workflow.Activities.IfElseBranchActivity SoeIs8;
        private System.Workflow.Activities.IfElseBranchActivity SoeIs7;
        private System.Workflow.Activities.IfElseBranchActivity SoeIs5;
        private System.Workflow.Activities.IfElseBranchActivity SoeIs4;
        private System.Workflow.Activities.IfElseBranchActivity SoeIs3;
        private System.Workflow.Activities.IfElseBranchActivity SoeIs2;
        private System.Workflow.Activities.IfElseBranchActivity SoeIs1;
        private System.Workflow.Activities.IfElseBranchActivity SoeIsR;
        private System.Workflow.Activities.IfElseBranchActivity SoeIsE;
        private System.Workflow.Activities.IfElseBranchActivity SoeIsD;
        private System.Workflow.Activities.IfElseActivity CheckSoeCode;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetLatestDepResponseBusinessObjectSummaryActivity GetLatestDepResponseBusinessObjectSummary;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetStatusOfExportEntryFromDepResponseActivity GetStatusOfExportEntryFromDepResponse;
    }
}

#pragma warning restore 1591
