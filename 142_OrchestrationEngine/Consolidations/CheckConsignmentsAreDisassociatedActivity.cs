/*
 * Loads the job identified by the JobSummary input and finds that job's shipment. It then exposes
 * two outputs for later steps: a summary of that shipment, and a flag that is true when none of
 * the shipment's jobs is still pending disassociation. Execute does all of its work synchronously
 * and returns Closed. Any failure is logged and rethrown, so it reaches the workflow runtime. A
 * nested validator reports an error when JobSummary is neither set nor bound, but only for
 * activities that have a parent.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;

    [ActivityValidator(typeof(CheckConsignmentsAreDisassociatedActivityValidator))]
    public partial class CheckConsignmentsAreDisassociatedActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The property is registered under the name of the JobSummary member, which is the path a
        /// parent's ActivityBind uses to reach it.
        /// </summary>
        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckConsignmentsAreDisassociatedActivity>(x => x.JobSummary), typeof(BusinessObjectSummary), typeof(CheckConsignmentsAreDisassociatedActivity));

        public BusinessObjectSummary JobSummary
        {
            get { return (BusinessObjectSummary)this.GetValue(JobSummaryProperty); }
            set { this.SetValue(JobSummaryProperty, value); }
        }

        /// <summary>
        /// This is a plain field, not a dependency property, so it cannot be bound as an input. It
        /// is written only by Execute and read through the public getter.
        /// </summary>
        private bool AllConsignmentsDisassociatedProperty;
        public bool AllConsignmentsDisassociated
        {
            get { return AllConsignmentsDisassociatedProperty; }
            private set { AllConsignmentsDisassociatedProperty = value; }
        }

        /// <summary>
        /// This field holds the output that the parent sequence binds to the disassociation step.
        /// It stays null until Execute has run.
        /// </summary>
        private BusinessObjectSummary _ShipmentSummaryProperty;

        public BusinessObjectSummary ShipmentSummary
        {
            get { return _ShipmentSummaryProperty; }
            private set { _ShipmentSummaryProperty = value; }
        }

        public CheckConsignmentsAreDisassociatedActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Stops before any persistence work if no job summary reached the activity at run
            // time.
            Guard.Check.PropertyNotNull(JobSummary, this.GetMemberName(x => x.JobSummary));

            try
            {
                Logger.Debug("Creating PersistenceManager connection");
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug("Getting JobHeader");
                // The as cast yields null when the summary loads some other type, so the guard
                // must run before Shipment is dereferenced.
                var jobHeader = JobSummary.GetBusinessObject(persistenceManager) as JobHeader;
                Guard.Check.ValidBusinessObject<JobHeader>(jobHeader);
                Logger.Debug("Getting Shipment");
                var shipment = jobHeader.Shipment;
                Guard.Check.ValidBusinessObject<Shipment>(shipment);
                this.ShipmentSummary = BusinessObjectSummary.Create(shipment);
                // The flag covers every job linked to the shipment, not only this one. For
                // example, if a shipment has three jobs and one still has IsPendingDisassociation
                // set, the count is 1 and the flag is false. With no such jobs, including an empty
                // list, it is true.
                this.AllConsignmentsDisassociated = shipment.JobHeaders.Where(job => job.IsPendingDisassociation).Count() == 0;
                Logger.DebugFormat("AllConsignmentsDisassociated is {0}", AllConsignmentsDisassociated);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                // A bare throw keeps the original stack trace after the error is logged.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private class CheckConsignmentsAreDisassociatedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CheckConsignmentsAreDisassociatedActivity activity = obj as CheckConsignmentsAreDisassociatedActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckConsignmentsAreDisassociatedActivity)));

                var val = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    // Root activities skip this check, for the same reason as in the enclosing
                    // sequence activity.
                    CheckJobSummary(activity, val);
                }

                return val;
            }

            /// <summary>
            /// Validation method for the properties.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckJobSummary(CheckConsignmentsAreDisassociatedActivity activity, ValidationErrorCollection errors)
            {
                // The check passes on a literal value or on a binding; only the absence of both
                // adds the error.
                if (activity.JobSummary == null && activity.GetBinding(JobSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.JobSummary);
                    ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }
    }
}
