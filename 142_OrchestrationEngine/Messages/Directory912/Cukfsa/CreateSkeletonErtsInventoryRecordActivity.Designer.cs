namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    partial class CreateSkeletonErtsInventoryRecordActivity
    {
        [System.Diagnostics.DebuggerNonUserCode]
        [Aspects.DebugEntryExitAspect]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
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
            this.CreateErtsInventoryRecordFromInterShedTransfer = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateErtsInventoryFromInterShedTransferActivity();
            this.IsCreateOnP5Set = new System.Workflow.Activities.IfElseBranchActivity();
            this.CreateP5IsSet = new System.Workflow.Activities.IfElseActivity();
            this.CheckErtsRoleForCreateOnP5 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CheckErtsRoleForCreateOnP5Activity();
            this.ShedIsConfigured = new System.Workflow.Activities.IfElseBranchActivity();
            this.PublishInterShedRemovalNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.interShedRemovalNotificationEventPopulatorActivity1 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.InterShedRemovalNotificationEventPopulatorActivity();
            this.SetQuanebexInventoryId = new System.Workflow.Activities.CodeActivity();
            this.ShedConfiguredInSystem = new System.Workflow.Activities.IfElseActivity();
            this.LookupErtsBadge = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.LookupErtsBadgeFromCukfsaP5Activity();
            this.QuanebexRecordFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.IfRecordNotFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.EnsureQuanebexRecordFound = new System.Workflow.Activities.IfElseActivity();
            this.ReFetchErtsInventoryRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity();
            this.RecordFound = new System.Workflow.Activities.IfElseActivity();
            this.FindErtsInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity();
            this.ExposeConsignmentDetails = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.ExposeConsignmentDetailsActivity();

            activitybind1.Name = "CreateSkeletonErtsInventoryRecordActivity";
            activitybind1.Path = "InventoryQueryResponse";
            // 
            // CreateErtsInventoryRecordFromInterShedTransfer
            // 
            this.CreateErtsInventoryRecordFromInterShedTransfer.Name = "CreateErtsInventoryRecordFromInterShedTransfer";
            this.CreateErtsInventoryRecordFromInterShedTransfer.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateErtsInventoryFromInterShedTransferActivity.InventoryQueryResponseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // IsCreateOnP5Set
            // 
            this.IsCreateOnP5Set.Activities.Add(this.CreateErtsInventoryRecordFromInterShedTransfer);
            ruleconditionreference1.ConditionName = "CreateRecordIsSet";
            this.IsCreateOnP5Set.Condition = ruleconditionreference1;
            this.IsCreateOnP5Set.Name = "IsCreateOnP5Set";
            // 
            // CreateP5IsSet
            // 
            this.CreateP5IsSet.Activities.Add(this.IsCreateOnP5Set);
            this.CreateP5IsSet.Name = "CreateP5IsSet";
            activitybind2.Name = "LookupErtsBadge";
            activitybind2.Path = "BadgeSummary";
            // 
            // CheckErtsRoleForCreateOnP5
            // 
            this.CheckErtsRoleForCreateOnP5.Name = "CheckErtsRoleForCreateOnP5";
            this.CheckErtsRoleForCreateOnP5.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CheckErtsRoleForCreateOnP5Activity.BadgeSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // ShedIsConfigured
            // 
            this.ShedIsConfigured.Activities.Add(this.CheckErtsRoleForCreateOnP5);
            this.ShedIsConfigured.Activities.Add(this.CreateP5IsSet);
            ruleconditionreference2.ConditionName = "IsBadgeConfigured";
            this.ShedIsConfigured.Condition = ruleconditionreference2;
            this.ShedIsConfigured.Name = "ShedIsConfigured";
            activitybind3.Name = "interShedRemovalNotificationEventPopulatorActivity1";
            activitybind3.Path = "Payload";
            // 
            // PublishInterShedRemovalNotificationActivity
            // 
            this.PublishInterShedRemovalNotificationActivity.EventName = "interShedRemovalNotification";
            this.PublishInterShedRemovalNotificationActivity.Name = "PublishInterShedRemovalNotificationActivity";
            this.PublishInterShedRemovalNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            activitybind4.Name = "ReFetchErtsInventoryRecord";
            activitybind4.Path = "ErtsInventorySummary";
            // 
            // interShedRemovalNotificationEventPopulatorActivity1
            // 
            this.interShedRemovalNotificationEventPopulatorActivity1.Name = "interShedRemovalNotificationEventPopulatorActivity1";
            this.interShedRemovalNotificationEventPopulatorActivity1.Payload = null;
            this.interShedRemovalNotificationEventPopulatorActivity1.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.InterShedRemovalNotificationEventPopulatorActivity.QuanebexInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // SetQuanebexInventoryId
            // 
            this.SetQuanebexInventoryId.Name = "SetQuanebexInventoryId";
            this.SetQuanebexInventoryId.ExecuteCode += new System.EventHandler(this.SetQuanebexInventoryIdProperty);
            // 
            // ShedConfiguredInSystem
            // 
            this.ShedConfiguredInSystem.Activities.Add(this.ShedIsConfigured);
            this.ShedConfiguredInSystem.Name = "ShedConfiguredInSystem";
            activitybind5.Name = "CreateSkeletonErtsInventoryRecordActivity";
            activitybind5.Path = "InventoryQueryResponse";
            // 
            // LookupErtsBadge
            // 
            this.LookupErtsBadge.Name = "LookupErtsBadge";
            this.LookupErtsBadge.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.LookupErtsBadgeFromCukfsaP5Activity.InventoryQueryResponseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // QuanebexRecordFound
            // 
            this.QuanebexRecordFound.Activities.Add(this.SetQuanebexInventoryId);
            this.QuanebexRecordFound.Activities.Add(this.interShedRemovalNotificationEventPopulatorActivity1);
            this.QuanebexRecordFound.Activities.Add(this.PublishInterShedRemovalNotificationActivity);
            ruleconditionreference3.ConditionName = "CheckQuanebexRecordFound";
            this.QuanebexRecordFound.Condition = ruleconditionreference3;
            this.QuanebexRecordFound.Name = "QuanebexRecordFound";
            // 
            // IfRecordNotFound
            // 
            this.IfRecordNotFound.Activities.Add(this.LookupErtsBadge);
            this.IfRecordNotFound.Activities.Add(this.ShedConfiguredInSystem);
            ruleconditionreference4.ConditionName = "RecordNotFound";
            this.IfRecordNotFound.Condition = ruleconditionreference4;
            this.IfRecordNotFound.Name = "IfRecordNotFound";
            // 
            // EnsureQuanebexRecordFound
            // 
            this.EnsureQuanebexRecordFound.Activities.Add(this.QuanebexRecordFound);
            this.EnsureQuanebexRecordFound.Name = "EnsureQuanebexRecordFound";
            activitybind6.Name = "ExposeConsignmentDetails";
            activitybind6.Path = "NewShedResponseDetails.LocationIataCode";
            activitybind7.Name = "ExposeConsignmentDetails";
            activitybind7.Path = "NewShedResponseDetails.AirWaybillPrefix";
            activitybind8.Name = "ExposeConsignmentDetails";
            activitybind8.Path = "NewShedResponseDetails.AirWaybillHouse";
            activitybind9.Name = "ExposeConsignmentDetails";
            activitybind9.Path = "NewShedResponseDetails.AirWaybillMaster";
            // 
            // ReFetchErtsInventoryRecord
            // 
            this.ReFetchErtsInventoryRecord.Name = "ReFetchErtsInventoryRecord";
            activitybind10.Name = "ExposeConsignmentDetails";
            activitybind10.Path = "NewShedResponseDetails.ShedCode";
            this.ReFetchErtsInventoryRecord.SplitReferenceNumber = null;
            this.ReFetchErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.AirportCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.ReFetchErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.AirWaybillPrefixProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.ReFetchErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.HouseAirWaybillNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            this.ReFetchErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.MasterAirWaybillNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.ReFetchErtsInventoryRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.ShedCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // RecordFound
            // 
            this.RecordFound.Activities.Add(this.IfRecordNotFound);
            this.RecordFound.Name = "RecordFound";
            activitybind11.Name = "ExposeConsignmentDetails";
            activitybind11.Path = "NewShedResponseDetails.LocationIataCode";
            activitybind12.Name = "ExposeConsignmentDetails";
            activitybind12.Path = "NewShedResponseDetails.AirWaybillPrefix";
            activitybind13.Name = "ExposeConsignmentDetails";
            activitybind13.Path = "NewShedResponseDetails.AirWaybillHouse";
            activitybind14.Name = "ExposeConsignmentDetails";
            activitybind14.Path = "NewShedResponseDetails.AirWaybillMaster";
            // 
            // FindErtsInventory
            // 
            this.FindErtsInventory.Name = "FindErtsInventory";
            activitybind15.Name = "ExposeConsignmentDetails";
            activitybind15.Path = "NewShedResponseDetails.ShedCode";
            this.FindErtsInventory.SplitReferenceNumber = "";
            this.FindErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.AirportCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.FindErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.AirWaybillPrefixProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.FindErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.HouseAirWaybillNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.FindErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.MasterAirWaybillNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.FindErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity.ShedCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            activitybind16.Name = "CreateSkeletonErtsInventoryRecordActivity";
            activitybind16.Path = "InventoryQueryResponse";
            // 
            // ExposeConsignmentDetails
            // 
            this.ExposeConsignmentDetails.Name = "ExposeConsignmentDetails";
            this.ExposeConsignmentDetails.NewShedResponseDetails = null;
            this.ExposeConsignmentDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.ExposeConsignmentDetailsActivity.InventoryQueryResponseProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // CreateSkeletonErtsInventoryRecordActivity
            // 
            this.Activities.Add(this.ExposeConsignmentDetails);
            this.Activities.Add(this.FindErtsInventory);
            this.Activities.Add(this.RecordFound);
            this.Activities.Add(this.ReFetchErtsInventoryRecord);
            this.Activities.Add(this.EnsureQuanebexRecordFound);
            this.Name = "CreateSkeletonErtsInventoryRecordActivity";
            this.CanModifyActivities = false;

        }

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.InterShedRemovalNotificationEventPopulatorActivity interShedRemovalNotificationEventPopulatorActivity1;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishInterShedRemovalNotificationActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity ReFetchErtsInventoryRecord;
        private System.Workflow.Activities.IfElseBranchActivity QuanebexRecordFound;
        private System.Workflow.Activities.IfElseActivity EnsureQuanebexRecordFound;
        private System.Workflow.Activities.CodeActivity SetQuanebexInventoryId;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.ExposeConsignmentDetailsActivity ExposeConsignmentDetails;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateErtsInventoryFromInterShedTransferActivity CreateErtsInventoryRecordFromInterShedTransfer;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.LookupErtsBadgeFromCukfsaP5Activity LookupErtsBadge;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CheckErtsRoleForCreateOnP5Activity CheckErtsRoleForCreateOnP5;
        private System.Workflow.Activities.IfElseBranchActivity IsCreateOnP5Set;
        private System.Workflow.Activities.IfElseActivity CreateP5IsSet;
        private System.Workflow.Activities.IfElseBranchActivity ShedIsConfigured;
        private System.Workflow.Activities.IfElseActivity ShedConfiguredInSystem;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.FindErtsInventoryActivity FindErtsInventory;
        private System.Workflow.Activities.IfElseBranchActivity IfRecordNotFound;
        private System.Workflow.Activities.IfElseActivity RecordFound;
    }
}
