/*
 * Workflow activity that loads the consolidation named by its summary and collects the IDs of the
 * shipments that are not flagged as pending disassociation. Execute runs in one synchronous pass:
 * it checks the summary, creates a persistence manager, resolves and checks the business object,
 * filters the shipments and reports Closed. ShipmentRecords starts as an empty array and is
 * overwritten only after the filter completes, so a failed run leaves the previous value in place.
 * A nested validator reports a design-time error when the summary is neither set nor bound.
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
    /// The validator runs when the workflow is validated, before any Execute call.
    /// </summary>
    [ActivityValidator(typeof(GetShipmentsFromConsolidationActivity.GetShipmentsFromConsolidationActivityValidator))]
    public class GetShipmentsFromConsolidationActivity : Activity
    {
        #region Private fields

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid[] shipmentRecords;

        #endregion Private fields

        #region Public Methods and Properties

        /// <summary>
        /// Registering ConsolidationSummary as a dependency property lets the workflow bind it to
        /// another activity's output, and that binding is what the validator looks up with
        /// GetBinding.
        /// </summary>
        public static readonly DependencyProperty ConsolidationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetShipmentsFromConsolidationActivity>(x => x.ConsolidationSummary), typeof(BusinessObjectSummary), typeof(GetShipmentsFromConsolidationActivity));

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
        /// This is a plain field-backed property, not a dependency property. Only the constructor
        /// and Execute assign it.
        /// </summary>
        public Guid[] ShipmentRecords
        {
            get { return shipmentRecords; }
            private set { shipmentRecords = value; }
        }

        #endregion Public Methods and Properties

        #region Constructor

        public GetShipmentsFromConsolidationActivity()
        {
            InitializeComponent();
            // An empty array is set here so that readers never get null before Execute has run.
            ShipmentRecords = new Guid[0];
        }

        #endregion Constructor

        #region Overriden methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // This check sits outside the try, so anything this guard throws bypasses the logging
            // in the catch below.
            Guard.Check.PropertyNotNull(ConsolidationSummary, this.GetMemberName(x => x.ConsolidationSummary));

            try
            {
                Logger.DebugFormat("Activity is: {0}", Name);
                // A new persistence manager is created on each execution and is not kept on the
                // activity.
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("Fetching Consolidation object");
                // The `as` cast turns a summary that resolves to some other business object type
                // into null, and the guard below receives that null.
                var consolidation = ConsolidationSummary.GetBusinessObject(persistenceManager) as Consolidation;

                Guard.Check.ValidBusinessObject<Consolidation>(consolidation);

                // For example, shipments A (not pending), B (pending) and C (not pending) give [A,
                // C]. B is left for GetShipmentsToDisassociateActivity. An empty Shipments
                // collection gives an empty array.
                ShipmentRecords = consolidation.Shipments
                    .Where(shipment => shipment.IsPendingDisassociation == false)
                    .Select(shipment => shipment.ShipmentID)
                    .ToArray();

                Logger.DebugFormat("Number of shipments is: {0}", ShipmentRecords.Length);
            }
            catch(Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);

                // The bare throw keeps the original stack trace, and the activity never reaches
                // the Closed return.
                throw;
            }

            // Returning Closed tells the runtime that the work finished within this call.
            return ActivityExecutionStatus.Closed;
        }

        #endregion Overriden methods

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetShipmentsFromConsolidationActivity";
        }

        private class GetShipmentsFromConsolidationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetShipmentsFromConsolidationActivity activity = obj as GetShipmentsFromConsolidationActivity;

                // Attaching this validator to the wrong activity type is a setup error, so it
                // throws instead of adding a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetShipmentsFromConsolidationActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Only an activity placed inside a parent composite is checked for a summary.
                if (activity.Parent != null)
                {
                    CheckConsolidationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckConsolidationSummary(GetShipmentsFromConsolidationActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding satisfies this rule. A bound value is only
                // known at run time, which is why Execute checks the summary again.
                if (activity.ConsolidationSummary == null && activity.GetBinding(ConsolidationSummaryProperty) == null)
                {
                    string ConsolidationSummaryError = activity.GetMemberName(x => x.ConsolidationSummary);
                    // The error is number 5001, flagged as an error rather than a warning, and
                    // attached to the ConsolidationSummary property name.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, ConsolidationSummaryError), 5001, false, ConsolidationSummaryError);

                    errors.Add(error);
                }
            }
        }
    }
}
