using System.Workflow.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    partial class UpdateOrCreateErtsInventoryFromCukfsaActivity
    {
        #region Designer generated code

        /// <summary>
        /// This method is required for workflow designer support.
        /// Do not change the method contents inside the source code editor. The designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            this.SetInventoryRecordtoUpdateAfterInsert = new System.Workflow.Activities.CodeActivity();
            this.CreateErtsInventoryRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateErtsInventoryFromInventoryQueryResponseActivity();
            this.ShedIsConfiguredOnSystem = new System.Workflow.Activities.IfElseBranchActivity();
            this.UpdateErtsInventoryStatusAfterAmendment = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateErtsInventoryStatusAfterAmendmentActivity();
            this.CheckForConfiguredErtsShed = new System.Workflow.Activities.IfElseActivity();
            this.LookupErtsBadgeActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupConfiguredErtsBadgeActivity();
            this.SetInventoryRecordtoUpdateAfterUpdate = new System.Workflow.Activities.CodeActivity();
            this.UpdateErtsInventoryRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateErtsInventoryFromInventoryQueryResponseActivity();
            this.RecordtoUpdateExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordNotFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.IfRecordToUpdate = new System.Workflow.Activities.IfElseActivity();
            this.IsRecordFound = new System.Workflow.Activities.IfElseActivity();
            this.FindErtsInventoryRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity();
            // 
            // SetInventoryRecordtoUpdateAfterInsert
            // 
            this.SetInventoryRecordtoUpdateAfterInsert.Name = "SetInventoryRecordtoUpdateAfterInsert";
            this.SetInventoryRecordtoUpdateAfterInsert.ExecuteCode += new System.EventHandler(this.SetInventoryRecordFromInsertedRecord);
            // 
            // CreateErtsInventoryRecord
            // 
            activitybind1.Name = "LookupErtsBadgeActivity";
            activitybind1.Path = "BadgeSummary";
            activitybind2.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind2.Path = "InventoryQueryResponse";
            this.CreateErtsInventoryRecord.Name = "CreateErtsInventoryRecord";
            this.CreateErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateErtsInventoryFromInventoryQueryResponseActivity.BadgeBusinessObjectSummaryProperty, activitybind1);
            this.CreateErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateErtsInventoryFromInventoryQueryResponseActivity.InventoryQueryResponseProperty, activitybind2);
            // 
            // ShedIsConfiguredOnSystem
            // 
            this.ShedIsConfiguredOnSystem.Activities.Add(this.CreateErtsInventoryRecord);
            this.ShedIsConfiguredOnSystem.Activities.Add(this.SetInventoryRecordtoUpdateAfterInsert);
            ruleconditionreference1.ConditionName = "IsShedConfiguredOnSystem";
            this.ShedIsConfiguredOnSystem.Condition = ruleconditionreference1;
            this.ShedIsConfiguredOnSystem.Name = "ShedIsConfiguredOnSystem";
            // 
            // UpdateErtsInventoryStatusAfterAmendment
            // 
            activitybind3.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind3.Path = "ErtsInventoryRecordtoSetStatusOn";
            this.UpdateErtsInventoryStatusAfterAmendment.Name = "UpdateErtsInventoryStatusAfterAmendment";
            this.UpdateErtsInventoryStatusAfterAmendment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateErtsInventoryStatusAfterAmendmentActivity.BusinessObjectSummaryProperty, activitybind3);
            // 
            // CheckForConfiguredErtsShed
            // 
            this.CheckForConfiguredErtsShed.Activities.Add(this.ShedIsConfiguredOnSystem);
            this.CheckForConfiguredErtsShed.Name = "CheckForConfiguredErtsShed";
            // 
            // LookupErtsBadgeActivity
            // 
            activitybind4.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind4.Path = "InventoryQueryResponse.Consignments.Item[0].ShedCode";
            activitybind5.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind5.Path = "InventoryQueryResponse.Consignments.Item[0].LocationIataCode";
            this.LookupErtsBadgeActivity.Name = "LookupErtsBadgeActivity";
            this.LookupErtsBadgeActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupConfiguredErtsBadgeActivity.ErtsCodeProperty, activitybind4);
            this.LookupErtsBadgeActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupConfiguredErtsBadgeActivity.ShedLocationCodeProperty, activitybind5);
            // 
            // SetInventoryRecordtoUpdateAfterUpdate
            // 
            this.SetInventoryRecordtoUpdateAfterUpdate.Name = "SetInventoryRecordtoUpdateAfterUpdate";
            this.SetInventoryRecordtoUpdateAfterUpdate.ExecuteCode += new System.EventHandler(this.SetInventoryRecordFromUpdatedRecord);
            // 
            // UpdateErtsInventoryRecord
            // 
            activitybind6.Name = "FindErtsInventoryRecord";
            activitybind6.Path = "ErtsInventorySummary";
            activitybind7.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind7.Path = "InventoryQueryResponse";
            activitybind8.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind8.Path = "EdiMessage";
            this.UpdateErtsInventoryRecord.Name = "UpdateErtsInventoryRecord";
            this.UpdateErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateErtsInventoryFromInventoryQueryResponseActivity.ErtsInventoryBusinessObjectSummaryProperty, activitybind6);
            this.UpdateErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateErtsInventoryFromInventoryQueryResponseActivity.InventoryQueryResponseProperty, activitybind7);
            this.UpdateErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateErtsInventoryFromInventoryQueryResponseActivity.EdiMessageProperty, activitybind8);
            // 
            // RecordtoUpdateExists
            // 
            this.RecordtoUpdateExists.Activities.Add(this.UpdateErtsInventoryStatusAfterAmendment);
            ruleconditionreference2.ConditionName = "IsRecordToUpdateSet";
            this.RecordtoUpdateExists.Condition = ruleconditionreference2;
            this.RecordtoUpdateExists.Name = "RecordtoUpdateExists";
            // 
            // RecordNotFound
            // 
            this.RecordNotFound.Activities.Add(this.LookupErtsBadgeActivity);
            this.RecordNotFound.Activities.Add(this.CheckForConfiguredErtsShed);
            this.RecordNotFound.Name = "RecordNotFound";
            // 
            // RecordFound
            // 
            this.RecordFound.Activities.Add(this.UpdateErtsInventoryRecord);
            this.RecordFound.Activities.Add(this.SetInventoryRecordtoUpdateAfterUpdate);
            ruleconditionreference3.ConditionName = "WasErtsInventoryRecordFound";
            this.RecordFound.Condition = ruleconditionreference3;
            this.RecordFound.Name = "RecordFound";
            // 
            // IfRecordToUpdate
            // 
            this.IfRecordToUpdate.Activities.Add(this.RecordtoUpdateExists);
            this.IfRecordToUpdate.Name = "IfRecordToUpdate";
            // 
            // IsRecordFound
            // 
            this.IsRecordFound.Activities.Add(this.RecordFound);
            this.IsRecordFound.Activities.Add(this.RecordNotFound);
            this.IsRecordFound.Name = "IsRecordFound";
            // 
            // FindErtsInventoryRecord
            // 
            activitybind9.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind9.Path = "InventoryQueryResponse.Consignments[0].LocationIataCode";
            activitybind10.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind10.Path = "InventoryQueryResponse.Consignments[0].AirWaybillPrefix";
            activitybind11.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind11.Path = "InventoryQueryResponse.Consignments[0].AirWaybillHouse";
            activitybind12.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind12.Path = "InventoryQueryResponse.Consignments[0].AirWaybillMaster";
            activitybind13.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind13.Path = "InventoryQueryResponse.Consignments[0].ShedCode";
            activitybind14.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            activitybind14.Path = "InventoryQueryResponse.Consignments[0].AirWaybillSplitReference";
            this.FindErtsInventoryRecord.Name = "FindErtsInventoryRecord";
            this.FindErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.AirportCodeProperty, activitybind9);
            this.FindErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.AirWaybillPrefixProperty, activitybind10);
            this.FindErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.HouseAirWaybillNumberProperty, activitybind11);
            this.FindErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.MasterAirWaybillNumberProperty, activitybind12);
            this.FindErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.ShedCodeProperty, activitybind13);
            this.FindErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.SplitReferenceNumberProperty, activitybind14);
            // 
            // UpdateOrCreateErtsInventoryFromCukfsaActivity
            // 
            this.Activities.Add(this.FindErtsInventoryRecord);
            this.Activities.Add(this.IsRecordFound);
            this.Activities.Add(this.IfRecordToUpdate);
            this.Name = "UpdateOrCreateErtsInventoryFromCukfsaActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        private CodeActivity SetInventoryRecordtoUpdateAfterInsert;
        private CreateErtsInventoryFromInventoryQueryResponseActivity CreateErtsInventoryRecord;
        private IfElseBranchActivity ShedIsConfiguredOnSystem;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateErtsInventoryStatusAfterAmendmentActivity UpdateErtsInventoryStatusAfterAmendment;
        private IfElseActivity CheckForConfiguredErtsShed;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupConfiguredErtsBadgeActivity LookupErtsBadgeActivity;
        private CodeActivity SetInventoryRecordtoUpdateAfterUpdate;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.UpdateErtsInventoryFromInventoryQueryResponseActivity UpdateErtsInventoryRecord;
        private IfElseBranchActivity RecordtoUpdateExists;
        private IfElseBranchActivity RecordNotFound;
        private IfElseBranchActivity RecordFound;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity FindErtsInventoryRecord;
        private IfElseActivity IfRecordToUpdate;
        private IfElseActivity IsRecordFound;
    }
}
