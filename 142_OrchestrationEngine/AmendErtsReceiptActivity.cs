/*
 * Applies a bound collection of receipt amendments to an ErtsInventory as a Windows Workflow
 * activity. Each amendment's two summaries are resolved to a receipt and a warehouse location
 * through the inventory's PersistenceManager, and the receipt is changed only when its location or
 * piece count differs. After each change, the inventory's release notes that have no delivery and
 * release from a receipt at that location are gathered, without duplicates, into
 * RedundantReleaseNotes. All changes are committed by a single SaveChanges after the loop, and a
 * nested validator requires both properties to be bound once the activity has a parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Common;
using PostSharp;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Collections.ObjectModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using ErtsReceiptAmendment = CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    /// <summary>
    /// Processes ErtsReceiptAmendment records.
    /// </summary>
    [ActivityValidator(typeof(AmendErtsReceiptActivity.AmendErtsReceiptActivityValidator))]
    public class AmendErtsReceiptActivity : Activity
    {
        #region PropertyDefinitions

        /// <summary>
        /// The registered name comes from a lambda over the property, so renaming the property
        /// keeps the registration in step.
        /// </summary>
        public static readonly DependencyProperty ErtsInventoryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<AmendErtsReceiptActivity>(x => x.ErtsInventory),
            typeof(ErtsInventory), typeof(AmendErtsReceiptActivity));

        public ErtsInventory ErtsInventory
        {
            [Log]
            get { return (ErtsInventory)GetValue(ErtsInventoryProperty); }

            [Log]
            set { SetValue(ErtsInventoryProperty, value); }
        }

        /// <summary>
        /// Execute reads Count on this value first, so it must hold a non-null collection by the
        /// time the activity runs.
        /// </summary>
        public static readonly DependencyProperty ReceiptAmendmentRecordsProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<AmendErtsReceiptActivity>(x => x.ReceiptAmendmentRecords),
                typeof(ReadOnlyCollection<ErtsReceiptAmendment.ReceiptAmendment>), typeof(AmendErtsReceiptActivity));

        public ReadOnlyCollection<ErtsReceiptAmendment.ReceiptAmendment> ReceiptAmendmentRecords
        {
            [Log]
            get { return (ReadOnlyCollection<ErtsReceiptAmendment.ReceiptAmendment>)GetValue(ReceiptAmendmentRecordsProperty); }

            [Log]
            set { SetValue(ReceiptAmendmentRecordsProperty, value); }
        }

        /// <summary>
        /// Filled by CheckForAffectedReleaseNotes and kept for the life of this instance; the shown
        /// code only ever adds to it.
        /// </summary>
        readonly List<ErtsReleaseNote> m_ReleaseNotes = new List<ErtsReleaseNote>();

        [Log]
        public ReadOnlyCollection<ErtsReleaseNote> RedundantReleaseNotes
        {
            // Each read wraps the live list, so the view shows later additions while callers
            // cannot change the list.
            get { return new ReadOnlyCollection<ErtsReleaseNote>(m_ReleaseNotes); }
        }

        #endregion

        /// <summary>
        /// Assigned in Execute before any lookup; both Get…Record helpers and the final save depend
        /// on it being set first.
        /// </summary>
        PersistenceManager m_PersistenceManager;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AmendErtsReceiptActivity"/> class.
        /// </summary>
        public AmendErtsReceiptActivity()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Executes this activity.
        /// </summary>
        /// <param name="executionContext">The <see cref="T:System.Workflow.ComponentModel.ActivityExecutionContext"/> class to associate with this <see cref="T:System.Workflow.ComponentModel.Activity"/>.</param>
        /// <returns>
        /// <see cref="F:System.Workflow.ComponentModel.ActivityExecutionStatus.Closed"/> if the activity finished its processing, otherwise <see cref="F:System.Workflow.ComponentModel.ActivityExecutionStatus.Executing"/>.
        /// </returns>
        [Log]
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // With no amendments the activity closes at once, without checking ErtsInventory or
            // saving anything.
            if (ReceiptAmendmentRecords.Count == 0)
                return ActivityExecutionStatus.Closed;

            Guard.Check.PropertyIsValidBusinessObject(ErtsInventory, this.GetMemberName(thisActivity => thisActivity.ErtsInventory));

            // Lookups, edits and the save all go through this one manager, so every amendment is
            // committed together.
            m_PersistenceManager = ErtsInventory.PersistenceManager;

            foreach (var receiptAmendment in ReceiptAmendmentRecords)
                ProcessReceiptAmendment(receiptAmendment);

            // Runs only after every amendment has been processed; a guard failure inside the loop
            // leaves nothing saved here.
            m_PersistenceManager.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        [Log]
        private void ProcessReceiptAmendment(ErtsReceiptAmendment.ReceiptAmendment amendmentRecord)
        {
            // The guard that follows rejects a receipt the query failed to find.
            var inventoryReceipt = GetInventoryReceiptRecord(amendmentRecord.ErtsInventoryReceiptRecord);
            Guard.Check.ValidBusinessObject(inventoryReceipt);
            var warehouseLocation = GetWarehouseLocationRecord(amendmentRecord.ErtsWarehouseLocationRecord);
            Guard.Check.ValidBusinessObject(warehouseLocation);

            // Avoid pointless updates if the receipt and location are unchanged.
            if (inventoryReceipt.ErtsWarehouseLocation == warehouseLocation &&
                inventoryReceipt.PiecesReceived.Value == amendmentRecord.NumberOfPiecesReceived)
            {
                return;
            }

            // Reached when either value differs: a receipt at location A with 10 pieces is skipped
            // by an amendment of A and 10, but updated by A and 12.
            UpdateInventoryReceipt(inventoryReceipt, warehouseLocation, amendmentRecord.NumberOfPiecesReceived);
        }

        [Log]
        private ErtsWarehouseLocation GetWarehouseLocationRecord(BusinessObjectSummary businessObjectSummary)
        {
            Guard.Check.ObjectNotNull(businessObjectSummary, "WarehouseLocationBusinessObjectSummary");

            // The summary's type name selects the queried type, and the query matches its
            // primary-key column against Id; the result is still read as an ErtsWarehouseLocation.
            var type = Type.GetType(businessObjectSummary.BusinessObjectType);
            var query = new RdbQuery(type, businessObjectSummary.PrimaryKeyName, EntityQueryOp.EQ, businessObjectSummary.Id);

            var result = m_PersistenceManager.GetEntity<ErtsWarehouseLocation>(query);
            return result;
        }

        [Log]
        private ErtsInventoryReceipt GetInventoryReceiptRecord(BusinessObjectSummary businessObjectSummary)
        {
            Guard.Check.ObjectNotNull(businessObjectSummary, "InventoryReceiptBusinessObjectSummary");

            // Same lookup shape as the warehouse location helper, read here as an
            // ErtsInventoryReceipt.
            var type = Type.GetType(businessObjectSummary.BusinessObjectType);
            var query = new RdbQuery(type, businessObjectSummary.PrimaryKeyName, EntityQueryOp.EQ, businessObjectSummary.Id);

            var result = m_PersistenceManager.GetEntity<ErtsInventoryReceipt>(query);
            return result;
        }

        [Log]
        private void UpdateInventoryReceipt(ErtsInventoryReceipt inventoryReceipt, ErtsWarehouseLocation warehouseLocation, int piecesReceived)
        {
            // The location is assigned whether or not it changed, since the caller only knows that
            // one of the two values differs.
            inventoryReceipt.ErtsWarehouseLocation = warehouseLocation;
            // The old count is read before it is overwritten, so that the change can be detected;
            // going from 10 to 12 calls UpdateGoodsReceived, while a move at 10 pieces does not.
            var previousPieicesReceived = inventoryReceipt.PiecesReceived.Value;
            inventoryReceipt.PiecesReceived = piecesReceived;

            // Goods received only need recalculating when the number of pieces received has changed.
            if (previousPieicesReceived != piecesReceived)
                inventoryReceipt.UpdateGoodsReceived();

            // Runs on every update, including one that changes only the piece count, with the
            // receipt's current location.
            CheckForAffectedReleaseNotes(warehouseLocation);
        }

        [Log]
        private void CheckForAffectedReleaseNotes(ErtsWarehouseLocation warehouseLocation)
        {
            // Pairs every release note with each of its inventory releases, so a note with several
            // matching releases appears more than once; notes are kept only when
            // ErtsDelivery.IsBusinessObjectNull() is true.
            var affectedReleaseNotes = from inventoryRelease in
                                           from releaseNote in ErtsInventory.ErtsReleaseNotes
                                           from inventoryRelease in releaseNote.ErtsInventoryReleases
                                           select new { releaseNote, inventoryRelease }
                                       where
                                           inventoryRelease.inventoryRelease.ErtsInventoryReceipt.ErtsWarehouseLocation == warehouseLocation &&
                                           inventoryRelease.releaseNote.ErtsDelivery.IsBusinessObjectNull()
                                       select inventoryRelease.releaseNote;

            foreach (var releaseNote in affectedReleaseNotes)
            {
                // Removes repeats both from this query and across earlier amendments in the same
                // run.
                if (!m_ReleaseNotes.Contains(releaseNote))
                    m_ReleaseNotes.Add(releaseNote);
            } 
        }

        #region Component Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [Log]
        private void InitializeComponent()
        {
            Name = "AmendErtsReceiptActivity";
        }

        #endregion

        /// <summary>
        /// Attached through the ActivityValidator attribute on the activity and run by the workflow
        /// validation manager.
        /// </summary>
        sealed class AmendErtsReceiptActivityValidator : ActivityValidator
        {
            [Log]
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as AmendErtsReceiptActivity;
                // Guards against the validator being applied to some other activity type.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(AmendErtsReceiptActivity)));

                var result = base.ValidateProperties(manager, obj);

                // An activity with no parent is not checked for bindings, so a lone root activity
                // passes without these errors.
                if (activity.Parent != null)
                {
                    CheckReceiptAmendmentRecords(activity, result);
                    CheckErtsInventory(activity, result);
                }

                return result;
            }

            [Log]
            static void CheckReceiptAmendmentRecords(AmendErtsReceiptActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(ReceiptAmendmentRecordsProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.ReceiptAmendmentRecords);
                    // Both checks report error number 5001 as an error rather than a warning,
                    // keyed to the property name.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            [Log]
            static void CheckErtsInventory(AmendErtsReceiptActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(ErtsInventoryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.ErtsInventory);
                    // Uses a different message from the check above, though the test itself is
                    // still only whether a binding exists.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
