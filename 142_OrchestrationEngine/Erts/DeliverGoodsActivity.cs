using System;
using System.Linq;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// An activity that delivers goods following an Erts Inventory Receipt.
    /// </summary>
    [ActivityValidator(typeof(DeliverGoodsActivityValidator))]
    public class DeliverGoodsActivity : Activity
    {
        /// <summary>
        /// Identifies the <see cref="BusinessObjectSummary"/> dependency
        /// property.
        /// </summary>
        public static readonly DependencyProperty BusinessObjectSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<DeliverGoodsActivity>(
                    activity => activity.BusinessObjectSummary),
                typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary),
                typeof(DeliverGoodsActivity));

        /// <summary>
        /// Gets or sets the business object summary.
        /// </summary>
        /// <value>
        /// The business object summary.
        /// </value>
        public CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary BusinessObjectSummary
        {
            get { return (CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)GetValue(BusinessObjectSummaryProperty); }
            set { SetValue(BusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeliverGoodsActivity"/> class.
        /// </summary>
        public DeliverGoodsActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(BusinessObjectSummary, Utilities.GetMemberName<DeliverGoodsActivity>(x => x.BusinessObjectSummary));

            var manager = new PersistenceManagerFactory().CreatePersistenceManager();


            var ertsInventory = BusinessObjectSummary.GetBusinessObject(manager) as ErtsInventory;

            if (BusinessObjectFunctions.IsBusinessObjectNull(ertsInventory))
                return ActivityExecutionStatus.Closed;

            DeliverGoods(manager, ertsInventory);

            manager.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Flags the erts inventory, releases its goods automatically when
        /// receipts are not fully delivered, and delivers its release notes.
        /// </summary>
        /// <param name="manager">The persistence manager.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        private static void DeliverGoods(PersistenceManager manager, ErtsInventory ertsInventory)
        {
            if (ertsInventory.PiecesReceived == 0)
            {
                return;
            }

            ertsInventory.Status2Set = true;

            if (CheckForUnreleasedReceipts(ertsInventory))
                ertsInventory.AutomaticReleaseOfGoodsForCsStatus();

            manager.SaveChanges();

            DeliverGoods(ertsInventory, manager);
        }

        /// <summary>
        /// Delivers any release notes that have yet to be delivered.
        /// </summary>
        /// <param name="manager">The persistence manager.</param>
        /// <param name="ertsInventory">The erts inventory.</param>
        private static void DeliverGoods(ErtsInventory ertsInventory, PersistenceManager manager)
        {
            var delivery = ErtsDelivery.Create(manager);

            foreach (var releaseNote in ertsInventory.ErtsReleaseNotes)
            {
                if (releaseNote.ErtsDelivery.IsNullEntity)
                    releaseNote.Deliver(delivery);
            }
        }

        /// <summary>
        /// Checks for unreleased receipts.
        /// </summary>
        /// <param name="ertsInventory">The erts inventory.</param>
        /// <returns></returns>
        private static bool CheckForUnreleasedReceipts(ErtsInventory ertsInventory)
        {
            foreach (var ertsInventoryReceipt in ertsInventory.ErtsInventoryReceipts)
            {
                if (ertsInventoryReceipt.IsDeleted)
                    continue;

                var deliveredPieces = ertsInventoryReceipt.ErtsInventoryReleases.Select(
                    ertsInventoryRelease => ertsInventoryRelease.PiecesDelivered).Sum();

                if (deliveredPieces != ertsInventoryReceipt.PiecesReceived)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            Name = "DeliverGoodsActivity";
        }

        /// <summary>
        /// Provides validation of <see cref="DeliverGoodsActivity"/>.
        /// </summary>
        private class DeliverGoodsActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties.
            /// </summary>
            /// <param name="manager">The validation manager.</param>
            /// <param name="obj">The object.</param>
            /// <returns></returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeliverGoodsActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeliverGoodsActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckErtsInventory(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks the erts inventory.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckErtsInventory(DeliverGoodsActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(DeliverGoodsActivity.BusinessObjectSummaryProperty) != null)
                {
                    return;
                }

                var erttsInventoryMemberName = activity.GetMemberName(
                    parentActivity => parentActivity.BusinessObjectSummary);

                var message = string.Format(
                    WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                    erttsInventoryMemberName);
                var error = new ValidationError(message, 5001, false, erttsInventoryMemberName);

                errors.Add(error);
            }
        }
    }
}
