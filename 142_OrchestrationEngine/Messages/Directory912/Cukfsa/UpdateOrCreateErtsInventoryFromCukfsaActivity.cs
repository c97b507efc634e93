/*
 * Updates or creates an inventory record from an inventory query response, then amends that
 * record's status. The child activities run in this order. FindErtsInventoryRecord looks up the
 * record using fields from the first consignment. If the WasErtsInventoryRecordFound rule holds,
 * the record is updated from the response. Otherwise a badge is looked up, and the record is
 * created only if the IsShedConfiguredOnSystem rule holds. Each path then stores its record in
 * ErtsInventoryRecordtoSetStatusOn, which the final IsRecordToUpdateSet branch passes to the
 * status-amendment child.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Activities;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.EdiMessages;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    public partial class UpdateOrCreateErtsInventoryFromCukfsaActivity : System.Workflow.Activities.SequenceActivity
    {
        /// <summary>
        /// The registered name comes from the property expression, so renaming the property keeps
        /// its bindings in step. The find, update and create children all bind to this response,
        /// and every lookup reads the first consignment.
        /// </summary>
        public static DependencyProperty InventoryQueryResponseProperty = System.Workflow.ComponentModel.DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<UpdateOrCreateErtsInventoryFromCukfsaActivity>(x => x.InventoryQueryResponse), typeof(InventoryQueryResponse), typeof(UpdateOrCreateErtsInventoryFromCukfsaActivity));

        [ValidationOption(ValidationOption.Required)]
        public InventoryQueryResponse InventoryQueryResponse
        {
            get { return (InventoryQueryResponse)base.GetValue(UpdateOrCreateErtsInventoryFromCukfsaActivity.InventoryQueryResponseProperty); }
            set { base.SetValue(UpdateOrCreateErtsInventoryFromCukfsaActivity.InventoryQueryResponseProperty, value); }
        }

        /// <summary>
        /// Only the update child binds to this message.
        /// </summary>
        public static DependencyProperty EdiMessageProperty = System.Workflow.ComponentModel.DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<UpdateOrCreateErtsInventoryFromCukfsaActivity>(x => x.EdiMessage), typeof(IEdiMessage), typeof(UpdateOrCreateErtsInventoryFromCukfsaActivity));

        public IEdiMessage EdiMessage
        {
            get { return (IEdiMessage)base.GetValue(UpdateOrCreateErtsInventoryFromCukfsaActivity.EdiMessageProperty); }
            set { base.SetValue(UpdateOrCreateErtsInventoryFromCukfsaActivity.EdiMessageProperty, value); }
        }

        /// <summary>
        /// Only the two handlers below set this, and the status-amendment child is bound to it. If
        /// no record is found and none is created, it keeps its default value.
        /// </summary>
        BusinessObjectSummary ertsInventoryRecordtoSetStatusOn;
        public BusinessObjectSummary ErtsInventoryRecordtoSetStatusOn
        {
            get{ return ertsInventoryRecordtoSetStatusOn;}
            private set{ertsInventoryRecordtoSetStatusOn=value;}
        }

        bool ertsInventoryExists;
        public bool ErtsInventoryExists
        {
            get{ return ertsInventoryExists;}
            private set{ertsInventoryExists=value;}
        }

        public UpdateOrCreateErtsInventoryFromCukfsaActivity()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Runs after the update child in the found branch. It takes the summary from the find
        /// child, so the status is amended on the existing record.
        /// </summary>
        private void SetInventoryRecordFromUpdatedRecord(object sender, EventArgs e)
        {
            ErtsInventoryRecordtoSetStatusOn = FindErtsInventoryRecord.ErtsInventorySummary;
            ErtsInventoryExists = true;
        }

        /// <summary>
        /// Runs only after the create child, inside the configured-shed branch. It points the
        /// status amendment at the newly created record.
        /// </summary>
        private void SetInventoryRecordFromInsertedRecord(object sender, EventArgs e)
        {
            ErtsInventoryRecordtoSetStatusOn = CreateErtsInventoryRecord.ErtsInventoryRecord;
            ErtsInventoryExists = true;
        }
    }
}
