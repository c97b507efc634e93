namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.Common.Resources;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    public partial class CreateOrUpdateSplitErtsInventoryActivity
    {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.Activities.CodeCondition codecondition2 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition3 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition4 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.CodeCondition codecondition5 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateParentStatusToConsignmentCreated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.UpdateParentStatusToConsignmentSplit = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.DeleteLastSplitRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DeleteErtsInventoryRecordActivity();
            this.DeleteOrUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DeleteOrUpdateSplitRecordActivity();
            this.UpdateFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateFailedSplitStatusActivity();
            this.ParentDoesNotHaveSplits = new System.Workflow.Activities.IfElseBranchActivity();
            this.ParentHasSplits = new System.Workflow.Activities.IfElseBranchActivity();
            this.IfLoneSplitRemains = new System.Workflow.Activities.IfElseBranchActivity();
            this.Process = new System.Workflow.Activities.SequenceActivity();
            this.NotifyCuscarFcsFailedAfterSplitBasic = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.WhileFailedStatusesToBeSet = new System.Workflow.Activities.WhileActivity();
            this.UpdateInventoryStatusToTransmissionFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.LogSplitRecordsNotCreated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.NotifyCuscarFcsSuccessfulAfterSplitBasic = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.CheckParentForSplits = new System.Workflow.Activities.IfElseActivity();
            this.CheckForDeletedSplit = new System.Workflow.Activities.IfElseActivity();
            this.WhileSplitRecordsNeedStatusUpdating = new System.Workflow.Activities.WhileActivity();
            this.ProcessUnsplittable = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateFailedSplitStatusActivity();
            this.RecordSplitAmendmentFailed = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordSplitAmendmentOk = new System.Workflow.Activities.IfElseBranchActivity();
            this.WhileSplitRecordsNeedStatusUpdatingBecauseBasicCannotBeSplit = new System.Workflow.Activities.WhileActivity();
            this.ResetErtsInventoryStatusToCreated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.LogConsignmentCannotBeSplit = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.WasMessageSuccessful = new System.Workflow.Activities.IfElseActivity();
            this.SendCuscarFcsMessageForSplitAmendment = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConstructMessageAndSendToCcsukActivity();
            this.ConsignmentNotValidForSplitActions = new System.Workflow.Activities.IfElseBranchActivity();
            this.ConsignmentIsValidForSplitActions = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsConsignmentSplittable = new System.Workflow.Activities.IfElseActivity();
            this.RecordToSplit = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SerializableErtsInventoryPropertiesActivity();
            // 
            // UpdateParentStatusToConsignmentCreated
            // 
            activitybind1.Name = "RecordToSplit";
            activitybind1.Path = "BusinessObjectSummary.Id";
            this.UpdateParentStatusToConsignmentCreated.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentCreated;
            this.UpdateParentStatusToConsignmentCreated.Name = "UpdateParentStatusToConsignmentCreated";
            this.UpdateParentStatusToConsignmentCreated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // UpdateParentStatusToConsignmentSplit
            // 
            activitybind2.Name = "RecordToSplit";
            activitybind2.Path = "BusinessObjectSummary.Id";
            this.UpdateParentStatusToConsignmentSplit.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentSplit;
            this.UpdateParentStatusToConsignmentSplit.Name = "UpdateParentStatusToConsignmentSplit";
            this.UpdateParentStatusToConsignmentSplit.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // DeleteLastSplitRecord
            // 
            activitybind3.Name = "CreateOrUpdateSplitErtsInventoryActivity";
            activitybind3.Path = "LastSplitToDelete";
            this.DeleteLastSplitRecord.Name = "DeleteLastSplitRecord";
            this.DeleteLastSplitRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DeleteErtsInventoryRecordActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // DeleteOrUpdate
            // 
            activitybind4.Name = "CreateOrUpdateSplitErtsInventoryActivity";
            activitybind4.Path = "CurrentSplitRecord";
            this.DeleteOrUpdate.Name = "DeleteOrUpdate";
            this.DeleteOrUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DeleteOrUpdateSplitRecordActivity.ErtsInventoryBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // UpdateFailed
            // 
            activitybind5.Name = "CreateOrUpdateSplitErtsInventoryActivity";
            activitybind5.Path = "CurrentSplitRecord";
            this.UpdateFailed.Name = "UpdateFailed";
            this.UpdateFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateFailedSplitStatusActivity.ErtsInventoryBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // ParentDoesNotHaveSplits
            // 
            this.ParentDoesNotHaveSplits.Activities.Add(this.UpdateParentStatusToConsignmentCreated);
            this.ParentDoesNotHaveSplits.Name = "ParentDoesNotHaveSplits";
            // 
            // ParentHasSplits
            // 
            this.ParentHasSplits.Activities.Add(this.UpdateParentStatusToConsignmentSplit);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.DoesRecordtoSplitHaveAnySplitsLeft);
            this.ParentHasSplits.Condition = codecondition1;
            this.ParentHasSplits.Name = "ParentHasSplits";
            // 
            // IfLoneSplitRemains
            // 
            this.IfLoneSplitRemains.Activities.Add(this.DeleteLastSplitRecord);
            codecondition2.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckForLoneSplitRecord);
            this.IfLoneSplitRemains.Condition = codecondition2;
            this.IfLoneSplitRemains.Name = "IfLoneSplitRemains";
            // 
            // Process
            // 
            this.Process.Activities.Add(this.DeleteOrUpdate);
            this.Process.Name = "Process";
            // 
            // NotifyCuscarFcsFailedAfterSplitBasic
            // 
            activitybind6.Name = "RecordToSplit";
            activitybind6.Path = "BusinessObjectSummary";
            this.NotifyCuscarFcsFailedAfterSplitBasic.EventName = "cuscarFcsMessageFailed";
            this.NotifyCuscarFcsFailedAfterSplitBasic.Name = "NotifyCuscarFcsFailedAfterSplitBasic";
            this.NotifyCuscarFcsFailedAfterSplitBasic.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // WhileFailedStatusesToBeSet
            // 
            this.WhileFailedStatusesToBeSet.Activities.Add(this.UpdateFailed);
            codecondition3.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ProcessNextSplitRecord);
            this.WhileFailedStatusesToBeSet.Condition = codecondition3;
            this.WhileFailedStatusesToBeSet.Name = "WhileFailedStatusesToBeSet";
            // 
            // UpdateInventoryStatusToTransmissionFailed
            // 
            activitybind7.Name = "RecordToSplit";
            activitybind7.Path = "BusinessObjectSummary.Id";
            this.UpdateInventoryStatusToTransmissionFailed.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.TransmissionFailed;
            this.UpdateInventoryStatusToTransmissionFailed.Name = "UpdateInventoryStatusToTransmissionFailed";
            this.UpdateInventoryStatusToTransmissionFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // LogSplitRecordsNotCreated
            // 
            this.LogSplitRecordsNotCreated.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogSplitRecordsNotCreated.Name = "LogSplitRecordsNotCreated";
            this.LogSplitRecordsNotCreated.TextToLog = "Split records were not created";
            // 
            // NotifyCuscarFcsSuccessfulAfterSplitBasic
            // 
            activitybind8.Name = "RecordToSplit";
            activitybind8.Path = "BusinessObjectSummary";
            this.NotifyCuscarFcsSuccessfulAfterSplitBasic.EventName = "cuscarFcsMessageSent";
            this.NotifyCuscarFcsSuccessfulAfterSplitBasic.Name = "NotifyCuscarFcsSuccessfulAfterSplitBasic";
            this.NotifyCuscarFcsSuccessfulAfterSplitBasic.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // CheckParentForSplits
            // 
            this.CheckParentForSplits.Activities.Add(this.ParentHasSplits);
            this.CheckParentForSplits.Activities.Add(this.ParentDoesNotHaveSplits);
            this.CheckParentForSplits.Name = "CheckParentForSplits";
            // 
            // CheckForDeletedSplit
            // 
            this.CheckForDeletedSplit.Activities.Add(this.IfLoneSplitRemains);
            this.CheckForDeletedSplit.Name = "CheckForDeletedSplit";
            // 
            // WhileSplitRecordsNeedStatusUpdating
            // 
            this.WhileSplitRecordsNeedStatusUpdating.Activities.Add(this.Process);
            codecondition4.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ProcessNextSplitRecord);
            this.WhileSplitRecordsNeedStatusUpdating.Condition = codecondition4;
            this.WhileSplitRecordsNeedStatusUpdating.Name = "WhileSplitRecordsNeedStatusUpdating";
            // 
            // ProcessUnsplittable
            // 
            activitybind9.Name = "CreateOrUpdateSplitErtsInventoryActivity";
            activitybind9.Path = "CurrentSplitRecord";
            this.ProcessUnsplittable.Name = "ProcessUnsplittable";
            this.ProcessUnsplittable.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateFailedSplitStatusActivity.ErtsInventoryBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // RecordSplitAmendmentFailed
            // 
            this.RecordSplitAmendmentFailed.Activities.Add(this.LogSplitRecordsNotCreated);
            this.RecordSplitAmendmentFailed.Activities.Add(this.UpdateInventoryStatusToTransmissionFailed);
            this.RecordSplitAmendmentFailed.Activities.Add(this.WhileFailedStatusesToBeSet);
            this.RecordSplitAmendmentFailed.Activities.Add(this.NotifyCuscarFcsFailedAfterSplitBasic);
            this.RecordSplitAmendmentFailed.Name = "RecordSplitAmendmentFailed";
            // 
            // RecordSplitAmendmentOk
            // 
            this.RecordSplitAmendmentOk.Activities.Add(this.WhileSplitRecordsNeedStatusUpdating);
            this.RecordSplitAmendmentOk.Activities.Add(this.CheckForDeletedSplit);
            this.RecordSplitAmendmentOk.Activities.Add(this.CheckParentForSplits);
            this.RecordSplitAmendmentOk.Activities.Add(this.NotifyCuscarFcsSuccessfulAfterSplitBasic);
            ruleconditionreference1.ConditionName = "WasFcsMessageSentOk";
            this.RecordSplitAmendmentOk.Condition = ruleconditionreference1;
            this.RecordSplitAmendmentOk.Name = "RecordSplitAmendmentOk";
            // 
            // WhileSplitRecordsNeedStatusUpdatingBecauseBasicCannotBeSplit
            // 
            this.WhileSplitRecordsNeedStatusUpdatingBecauseBasicCannotBeSplit.Activities.Add(this.ProcessUnsplittable);
            codecondition5.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ProcessNextSplitRecord);
            this.WhileSplitRecordsNeedStatusUpdatingBecauseBasicCannotBeSplit.Condition = codecondition5;
            this.WhileSplitRecordsNeedStatusUpdatingBecauseBasicCannotBeSplit.Name = "WhileSplitRecordsNeedStatusUpdatingBecauseBasicCannotBeSplit";
            // 
            // ResetErtsInventoryStatusToCreated
            // 
            activitybind10.Name = "RecordToSplit";
            activitybind10.Path = "BusinessObjectSummary.Id";
            this.ResetErtsInventoryStatusToCreated.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentCreated;
            this.ResetErtsInventoryStatusToCreated.Name = "ResetErtsInventoryStatusToCreated";
            this.ResetErtsInventoryStatusToCreated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // LogConsignmentCannotBeSplit
            // 
            this.LogConsignmentCannotBeSplit.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogConsignmentCannotBeSplit.Name = "LogConsignmentCannotBeSplit";
            this.LogConsignmentCannotBeSplit.TextToLog = "Customs status must be empty or \'CX\' to allow splits to be created";
            // 
            // WasMessageSuccessful
            // 
            this.WasMessageSuccessful.Activities.Add(this.RecordSplitAmendmentOk);
            this.WasMessageSuccessful.Activities.Add(this.RecordSplitAmendmentFailed);
            this.WasMessageSuccessful.Name = "WasMessageSuccessful";
            // 
            // SendCuscarFcsMessageForSplitAmendment
            // 
            activitybind11.Name = "RecordToSplit";
            activitybind11.Path = "BusinessObjectSummary";
            activitybind12.Name = "CreateOrUpdateSplitErtsInventoryActivity";
            activitybind12.Path = "ProcessUri";
            this.SendCuscarFcsMessageForSplitAmendment.Name = "SendCuscarFcsMessageForSplitAmendment";
            this.SendCuscarFcsMessageForSplitAmendment.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.FcsCcsuk;
            this.SendCuscarFcsMessageForSplitAmendment.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.FcsGovUk;
            activitybind13.Name = "CreateOrUpdateSplitErtsInventoryActivity";
            activitybind13.Path = "UserId";
            this.SendCuscarFcsMessageForSplitAmendment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConstructMessageAndSendToCcsukActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.SendCuscarFcsMessageForSplitAmendment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConstructMessageAndSendToCcsukActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.SendCuscarFcsMessageForSplitAmendment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConstructMessageAndSendToCcsukActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // ConsignmentNotValidForSplitActions
            // 
            this.ConsignmentNotValidForSplitActions.Activities.Add(this.LogConsignmentCannotBeSplit);
            this.ConsignmentNotValidForSplitActions.Activities.Add(this.ResetErtsInventoryStatusToCreated);
            this.ConsignmentNotValidForSplitActions.Activities.Add(this.WhileSplitRecordsNeedStatusUpdatingBecauseBasicCannotBeSplit);
            this.ConsignmentNotValidForSplitActions.Name = "ConsignmentNotValidForSplitActions";
            // 
            // ConsignmentIsValidForSplitActions
            // 
            this.ConsignmentIsValidForSplitActions.Activities.Add(this.SendCuscarFcsMessageForSplitAmendment);
            this.ConsignmentIsValidForSplitActions.Activities.Add(this.WasMessageSuccessful);
            ruleconditionreference2.ConditionName = "RecordHasNoAssociatedEntry";
            this.ConsignmentIsValidForSplitActions.Condition = ruleconditionreference2;
            this.ConsignmentIsValidForSplitActions.Name = "ConsignmentIsValidForSplitActions";
            // 
            // IsConsignmentSplittable
            // 
            this.IsConsignmentSplittable.Activities.Add(this.ConsignmentIsValidForSplitActions);
            this.IsConsignmentSplittable.Activities.Add(this.ConsignmentNotValidForSplitActions);
            this.IsConsignmentSplittable.Name = "IsConsignmentSplittable";
            // 
            // RecordToSplit
            // 
            activitybind14.Name = "CreateOrUpdateSplitErtsInventoryActivity";
            activitybind14.Path = "ErtsInventoryBusinessObjectSummary";
            this.RecordToSplit.Name = "RecordToSplit";
            this.RecordToSplit.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SerializableErtsInventoryPropertiesActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // CreateOrUpdateSplitErtsInventoryActivity
            // 
            this.Activities.Add(this.RecordToSplit);
            this.Activities.Add(this.IsConsignmentSplittable);
            this.Name = "CreateOrUpdateSplitErtsInventoryActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        private DeleteOrUpdateSplitRecordActivity DeleteOrUpdate;
        private SequenceActivity Process;
        private UpdateFailedSplitStatusActivity ProcessUnsplittable;
        private UpdateFailedSplitStatusActivity UpdateFailed;
        private DeleteErtsInventoryRecordActivity DeleteLastSplitRecord;
        private IfElseBranchActivity ParentDoesNotHaveSplits;
        private IfElseBranchActivity ParentHasSplits;
        private IfElseActivity CheckParentForSplits;
        private UpdateStatusForErtsInventoryActivity UpdateParentStatusToConsignmentSplit;
        private UpdateStatusForErtsInventoryActivity UpdateParentStatusToConsignmentCreated;
        private PublishGlobalNotificationActivity NotifyCuscarFcsSuccessfulAfterSplitBasic;
        private PublishGlobalNotificationActivity NotifyCuscarFcsFailedAfterSplitBasic;
        private WhileActivity WhileFailedStatusesToBeSet;
        private UpdateStatusForErtsInventoryActivity UpdateInventoryStatusToTransmissionFailed;
        private EnterpriseLibraryLogTextActivity LogSplitRecordsNotCreated;
        private WhileActivity WhileSplitRecordsNeedStatusUpdatingBecauseBasicCannotBeSplit;
        private UpdateStatusForErtsInventoryActivity ResetErtsInventoryStatusToCreated;
        private EnterpriseLibraryLogTextActivity LogConsignmentCannotBeSplit;
        private IfElseBranchActivity IfLoneSplitRemains;
        private IfElseActivity CheckForDeletedSplit;
        private IfElseBranchActivity ConsignmentNotValidForSplitActions;
        private IfElseBranchActivity ConsignmentIsValidForSplitActions;
        private IfElseActivity IsConsignmentSplittable;
        private ConstructMessageAndSendToCcsukActivity SendCuscarFcsMessageForSplitAmendment;
        private WhileActivity WhileSplitRecordsNeedStatusUpdating;
        private IfElseBranchActivity RecordSplitAmendmentFailed;
        private IfElseBranchActivity RecordSplitAmendmentOk;
        private IfElseActivity WasMessageSuccessful;
        private SerializableErtsInventoryPropertiesActivity RecordToSplit;
    }
}
