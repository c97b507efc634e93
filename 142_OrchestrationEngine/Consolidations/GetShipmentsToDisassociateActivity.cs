/*
 * Workflow activity that loads the consolidation named by its summary and collects the IDs of the
 * shipments flagged as pending disassociation. It follows the same sequence as
 * GetShipmentsFromConsolidationActivity but keeps the opposite subset. ShipmentRecordPrimaryKeys
 * begins as an empty array and is replaced only after the filter finishes, so an exception leaves
 * the earlier value untouched. A nested validator rejects a design-time setup in which the summary
 * has neither a value nor a binding.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    /// <summary>
    /// The validator checks the property setup while the workflow is validated, not while it runs.
    /// </summary>
    [ActivityValidator(typeof(GetShipmentsToDisassociateActivity.GetShipmentsToDisassociateActivityValidator))]
    public class GetShipmentsToDisassociateActivity : Activity
    {
        #region Private fields

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid[] shipmentRecordPrimaryKeys;

        #endregion Private fields

        #region Public Methods and Properties

        /// <summary>
        /// As a dependency property, the summary can be bound to data produced elsewhere in the
        /// workflow. The validator accepts such a binding in place of a value.
        /// </summary>
        public static readonly DependencyProperty ConsolidationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetShipmentsToDisassociateActivity>(x => x.ConsolidationSummary), typeof(BusinessObjectSummary), typeof(GetShipmentsToDisassociateActivity));

        public BusinessObjectSummary ConsolidationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(ConsolidationSummaryProperty);
            }
            set
            {
                SetValue(ConsolidationSummaryProperty, value);
            }
        }

        /// <summary>
        /// This property is backed by a plain field. Outside code can read it, but only this class
        /// assigns it.
        /// </summary>
        public Guid[] ShipmentRecordPrimaryKeys
        {
            get { return shipmentRecordPrimaryKeys; }
            private set { shipmentRecordPrimaryKeys = value; }
        }

        #endregion Public Methods and Properties

        #region Constructor

        public GetShipmentsToDisassociateActivity()
        {
            InitializeComponent();
            // Because of this default, consumers see an empty array rather than null if they read
            // the property before Execute.
            ShipmentRecordPrimaryKeys = new Guid[0];
        }

        #endregion Constructor

        #region Overriden methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // This guard runs before the try block, so its failure is not logged by this
            // activity's catch.
            Guard.Check.PropertyNotNull(ConsolidationSummary, this.GetMemberName(x => x.ConsolidationSummary));

            try
            {
                Logger.DebugFormat("Activity is: {0}", Name);
                // Each execution creates its own persistence manager.
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("Fetching Consolidation object");
                // A summary that resolves to a non-Consolidation object becomes null here and is
                // then handed to the guard below.
                var consolidation = ConsolidationSummary.GetBusinessObject(persistenceManager) as Consolidation;

                Guard.Check.ValidBusinessObject<Consolidation>(consolidation);

                // For example, shipments A (not pending), B (pending) and C (pending) give [B, C].
                // A consolidation with no pending shipments yields an empty array. No count is
                // logged here, unlike in the sibling activity.
                ShipmentRecordPrimaryKeys = consolidation.Shipments
                    .Where(shipment => shipment.IsPendingDisassociation)
                    .Select(shipment => shipment.ShipmentID)
                    .ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);

                // Rethrowing with a bare throw keeps the stack trace and lets the runtime fault
                // the activity.
                throw;
            }

            // This return is reached only on success and marks the activity as finished
            // synchronously.
            return ActivityExecutionStatus.Closed;
        }

        #endregion Overriden methods

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetShipmentsToDisassociateActivity";
        }

        private class GetShipmentsToDisassociateActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetShipmentsToDisassociateActivity activity = obj as GetShipmentsToDisassociateActivity;

                // An object of the wrong type points to a misconfigured validator attribute, so
                // the validator throws here.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetShipmentsToDisassociateActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // An activity with no parent skips the summary check and keeps only the base
                // validation errors.
                if (activity.Parent != null)
                {
                    CheckConsolidationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckConsolidationSummary(GetShipmentsToDisassociateActivity activity, ValidationErrorCollection errors)
            {
                // An error is recorded only when both the direct value and the binding are
                // missing.
                if (activity.ConsolidationSummary == null && activity.GetBinding(ConsolidationSummaryProperty) == null)
                {
                    string ConsolidationSummaryError = activity.GetMemberName(x => x.ConsolidationSummary);
                    // The error uses number 5001, is not a warning, and is tied to the property
                    // name so the designer can point at it.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, ConsolidationSummaryError), 5001, false, ConsolidationSummaryError);

                    errors.Add(error);
                }
            }
        }
    }
}
