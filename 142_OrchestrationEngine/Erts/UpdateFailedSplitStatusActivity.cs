/*
 * Runs a two-step sequence over one ERTS inventory summary. First, UnsentRecord receives the bound
 * ErtsInventoryBusinessObjectSummary. Then the WasUpdated if/else runs; its only branch fires when
 * the WasRecordAmended rule holds and sets that record's status to TransmissionFailed by its Id.
 * With no other branch, a false rule leaves the status unchanged.
 */
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    public class UpdateFailedSplitStatusActivity : SequenceActivity
    {
        private IfElseBranchActivity WasAmended;

        private SerializableErtsInventoryPropertiesActivity UnsentRecord;

        private UpdateStatusForErtsInventoryActivity TransmissionFailed;

        private IfElseActivity WasUpdated;

        public static DependencyProperty ErtsInventoryBusinessObjectSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<CreateOrUpdateSplitErtsInventoryActivity>(
                activity => activity.ErtsInventoryBusinessObjectSummary), typeof(BusinessObjectSummary),
            typeof(UpdateFailedSplitStatusActivity));

        /// <summary>
        /// Required by validation, because both child bindings read this property, one through its
        /// Id path, so it must be set before the sequence runs.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary ErtsInventoryBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(ErtsInventoryBusinessObjectSummaryProperty); }
            set { SetValue(ErtsInventoryBusinessObjectSummaryProperty, value); }
        }

        public UpdateFailedSplitStatusActivity()
        {
            InitializeComponent();
        }

        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            this.TransmissionFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.WasAmended = new System.Workflow.Activities.IfElseBranchActivity();
            this.WasUpdated = new System.Workflow.Activities.IfElseActivity();
            this.UnsentRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SerializableErtsInventoryPropertiesActivity();
            // 
            // TransmissionFailed
            // 
            activitybind1.Name = "UpdateFailedSplitStatusActivity";
            activitybind1.Path = "ErtsInventoryBusinessObjectSummary.Id";
            this.TransmissionFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.TransmissionFailed.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.TransmissionFailed;
            this.TransmissionFailed.Name = "TransmissionFailed";
            // 
            // WasAmended
            // 
            this.WasAmended.Activities.Add(this.TransmissionFailed);
            ruleconditionreference1.ConditionName = "WasRecordAmended";
            this.WasAmended.Condition = ruleconditionreference1;
            this.WasAmended.Name = "WasAmended";
            // 
            // WasUpdated
            // 
            this.WasUpdated.Activities.Add(this.WasAmended);
            this.WasUpdated.Name = "WasUpdated";
            // 
            // UnsentRecord
            // 
            activitybind2.Name = "UpdateFailedSplitStatusActivity";
            activitybind2.Path = "ErtsInventoryBusinessObjectSummary";
            this.UnsentRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SerializableErtsInventoryPropertiesActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.UnsentRecord.Name = "UnsentRecord";
            // 
            // UpdateFailedSplitStatusActivity
            // 
            this.Activities.Add(this.UnsentRecord);
            this.Activities.Add(this.WasUpdated);
            this.Name = "UpdateFailedSplitStatusActivity";
            this.CanModifyActivities = false;

        }

        #endregion
    }
}
