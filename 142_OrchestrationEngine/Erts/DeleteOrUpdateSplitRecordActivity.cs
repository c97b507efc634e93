/*
 * Loads the ERTS inventory record named by the bound summary and then takes at most one status
 * action for it. The sequence first runs UpdatedSplitRecord, then an if/else whose branches are
 * tested in order. A record awaiting creation gets the ConsignmentCreated status. A record
 * awaiting deletion is deleted and SplitRecordDeleted is raised. A modified record has its own
 * current status written back. If no branch matches, nothing further runs.
 */
#region Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;
using CYRETIX.Common;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using PostSharp.Aspects;

#endregion



namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    public class DeleteOrUpdateSplitRecordActivity : SequenceActivity
    {
        #region Constructors and Destructors

        public DeleteOrUpdateSplitRecordActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Instance Properties

        
        /// <summary>
        /// Workflow validation requires this to be set or bound; every child activity binds to it,
        /// either to the whole summary or to its Id.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary ErtsInventoryBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(ErtsInventoryBusinessObjectSummaryProperty); }
            set { SetValue(ErtsInventoryBusinessObjectSummaryProperty, value); }
        }

        #endregion

        #region Non-Workflow Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool splitRecordDeleted;

        /// <summary>
        /// This is a plain field rather than a dependency property, so it cannot be bound. Callers
        /// read it after execution. Only the deletion branch sets it, and nothing here resets it to
        /// false.
        /// </summary>
        public bool SplitRecordDeleted
        {
            get { return splitRecordDeleted; }
            private set { splitRecordDeleted = value; }
        }

        #endregion

        #region Event Methods, Handlers and Callbacks
        private void DoSetSplitRecordDeletedFlag(object sender, EventArgs e)
        {
            SplitRecordDeleted = true;
        }

        /// <summary>
        /// All three conditions read UpdatedSplitRecord, which is valid only because that activity
        /// runs earlier in the sequence. The if/else checks creation first, then deletion, then
        /// modification, and the first true branch wins.
        /// </summary>
        private void IsConsignmentAwaitingCreation(object sender, ConditionalEventArgs e)
        {
            e.Result = UpdatedSplitRecord.ErtsInventoryStatus == ErtsInventoryStatusEnum.AwaitingCreation;
        }

        private void IsConsignmentAwaitingDeletion(object sender, ConditionalEventArgs e)
        {
            e.Result = UpdatedSplitRecord.ErtsInventoryStatus == ErtsInventoryStatusEnum.AwaitingDeletion;
        }

        private void IsConsignmentModified(object sender, ConditionalEventArgs e)
        {
            e.Result = UpdatedSplitRecord.HasBeenModified;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required member for designer support
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            #region Bindings
            ActivityBind activityBind1 = new ActivityBind();
            ActivityBind activityBind2 = new ActivityBind();
            ActivityBind activityBind3 = new ActivityBind();
            ActivityBind activityBind4 = new ActivityBind();
            CodeCondition codeCondition1 = new CodeCondition();
            CodeCondition codeCondition2 = new CodeCondition();
            CodeCondition codeCondition3 = new CodeCondition();
            ActivityBind activityBind5 = new ActivityBind();
            #endregion
            #region Activity initialisation
            this.CanModifyActivities = true;
            this.ResetErtsInventoryStatus = new UpdateStatusForErtsInventoryActivity();
            this.SetSplitRecordDeletedFlag = new System.Workflow.Activities.CodeActivity();
            this.DeleteSplitRecord = new DeleteErtsInventoryRecordActivity();
            this.ConsignmentCreated = new UpdateStatusForErtsInventoryActivity();
            this.SplitRecordAmended = new System.Workflow.Activities.IfElseBranchActivity();
            this.IfSplitRecordWasDeleted = new System.Workflow.Activities.IfElseBranchActivity();
            this.IfSplitRecordWasCreated = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsSplitRecordStatusToBeUpdated = new System.Workflow.Activities.IfElseActivity();
            this.UpdatedSplitRecord = new SerializableErtsInventoryPropertiesActivity();

            #endregion
            // 
            // ResetErtsInventoryStatus
            // 
            activityBind1.Name = "DeleteOrUpdateSplitRecordActivity";
            activityBind1.Path = "ErtsInventoryBusinessObjectSummary.Id";
            this.ResetErtsInventoryStatus.Description = "Resets the modified flag";
            activityBind2.Name = "UpdatedSplitRecord";
            activityBind2.Path = "ErtsInventoryStatus";
            this.ResetErtsInventoryStatus.Name = "ResetErtsInventoryStatus";
            this.ResetErtsInventoryStatus.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activityBind1)));
            this.ResetErtsInventoryStatus.SetBinding(UpdateStatusForErtsInventoryActivity.ErtsInventoryStatusProperty, ((System.Workflow.ComponentModel.ActivityBind)(activityBind2)));
            // 
            // SetSplitRecordDeletedFlag
            // 
            this.SetSplitRecordDeletedFlag.Name = "SetSplitRecordDeletedFlag";
            this.SetSplitRecordDeletedFlag.ExecuteCode += new EventHandler(DoSetSplitRecordDeletedFlag);
            // 
            // DeleteSplitRecord
            // 
            activityBind3.Name = "DeleteOrUpdateSplitRecordActivity";
            activityBind3.Path = "ErtsInventoryBusinessObjectSummary";
            this.DeleteSplitRecord.Name = "DeleteSplitRecord";
            this.DeleteSplitRecord.SetBinding(DeleteErtsInventoryRecordActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activityBind3)));
            // 
            // ConsignmentCreated
            // 
            this.ConsignmentCreated.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentCreated;
            activityBind4.Name = "DeleteOrUpdateSplitRecordActivity";
            activityBind4.Path = "ErtsInventoryBusinessObjectSummary.Id";
            this.ConsignmentCreated.Name = "ConsignmentCreated";
            this.ConsignmentCreated.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activityBind4)));
            // 
            // SplitRecordAmended
            // 
            this.SplitRecordAmended.Activities.Add(this.ResetErtsInventoryStatus);
            codeCondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(IsConsignmentModified);
            this.SplitRecordAmended.Condition = codeCondition1;
            this.SplitRecordAmended.Description = "Do not update status if the split record was just amended";
            this.SplitRecordAmended.Name = "SplitRecordAmended";
            // 
            // IfSplitRecordWasDeleted
            // 
            this.IfSplitRecordWasDeleted.Activities.Add(this.DeleteSplitRecord);
            this.IfSplitRecordWasDeleted.Activities.Add(this.SetSplitRecordDeletedFlag);
            codeCondition2.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(IsConsignmentAwaitingDeletion);
            this.IfSplitRecordWasDeleted.Condition = codeCondition2;
            this.IfSplitRecordWasDeleted.Name = "IfSplitRecordWasDeleted";
            // 
            // IfSplitRecordWasCreated
            // 
            this.IfSplitRecordWasCreated.Activities.Add(this.ConsignmentCreated);
            codeCondition3.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(IsConsignmentAwaitingCreation);
            this.IfSplitRecordWasCreated.Condition = codeCondition3;
            this.IfSplitRecordWasCreated.Name = "IfSplitRecordWasCreated";
            // 
            // IsSplitRecordStatusToBeUpdated
            // 
            this.IsSplitRecordStatusToBeUpdated.Activities.Add(this.IfSplitRecordWasCreated);
            this.IsSplitRecordStatusToBeUpdated.Activities.Add(this.IfSplitRecordWasDeleted);
            this.IsSplitRecordStatusToBeUpdated.Activities.Add(this.SplitRecordAmended);
            this.IsSplitRecordStatusToBeUpdated.Name = "IsSplitRecordStatusToBeUpdated";
            // 
            // UpdatedSplitRecord
            // 
            activityBind5.Name = "DeleteOrUpdateSplitRecordActivity";
            activityBind5.Path = "ErtsInventoryBusinessObjectSummary";
            this.UpdatedSplitRecord.Name = "UpdatedSplitRecord";
            this.UpdatedSplitRecord.SetBinding(SerializableErtsInventoryPropertiesActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activityBind5)));
            // 
            // DeleteOrUpdateSplitRecordActivity
            // 
            this.Activities.Add(this.UpdatedSplitRecord);
            this.Activities.Add(this.IsSplitRecordStatusToBeUpdated);
            this.Name = "DeleteOrUpdateSplitRecordActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// The registered name is taken from a property expression instead of a string literal.
        /// </summary>
        public static DependencyProperty ErtsInventoryBusinessObjectSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<CreateOrUpdateSplitErtsInventoryActivity>(
                    activity => activity.ErtsInventoryBusinessObjectSummary), typeof(BusinessObjectSummary),
                typeof(DeleteOrUpdateSplitRecordActivity));

        #endregion

        #region Internal Fields

        private IfElseBranchActivity IfSplitRecordWasDeleted;

        private IfElseBranchActivity IfSplitRecordWasCreated;

        private IfElseActivity IsSplitRecordStatusToBeUpdated;

        private DeleteErtsInventoryRecordActivity DeleteSplitRecord;

        private CodeActivity SetSplitRecordDeletedFlag;

        private UpdateStatusForErtsInventoryActivity ConsignmentCreated;

        private IfElseBranchActivity SplitRecordAmended;

        private UpdateStatusForErtsInventoryActivity ResetErtsInventoryStatus;

        private SerializableErtsInventoryPropertiesActivity UpdatedSplitRecord;

        #endregion

    }
}
