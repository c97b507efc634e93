namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;

    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    using global::CYRETIX.Common;
    using static global::CYRETIX.Common.Guard;
    using global::CYRETIX.Common.Logging;
    using global::CYRETIX.Sequoia.BusinessObjectModel;
    using global::CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using global::CYRETIX.Sequoia.Common.CommonCaching;
    using global::CYRETIX.Sequoia.Common.Resources;
    using FensaFen.Persistence;
    using PostSharp.Aspects;

    /// <summary>
    /// Checks to see if a given <see cref="JobHeader">business object</see> requires closure messages to be sent.
    /// </summary>
    [ActivityValidator(typeof(DetermineClosureMessageRequiredActivity.DetermineClosureMessageRequiredActivityValidator))]
    public class DetermineClosureMessageRequiredActivity : Activity
    {
        /// <summary>
        /// Logger
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Job Summary Dependency Property
        /// </summary>
        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<DetermineClosureMessageRequiredActivity>(x => x.JobSummary), typeof(BusinessObjectSummary), typeof(DetermineClosureMessageRequiredActivity));

        /// <summary>
        /// Summary of the job to check
        /// </summary>
        public BusinessObjectSummary JobSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(JobSummaryProperty);
            }
            set
            {
                SetValue(JobSummaryProperty, value);
            }
        }

        bool closureMessageRequired;
        public bool ClosureMessageRequired
        {
            get
            {
                return closureMessageRequired;
            }
            private set
            {
                closureMessageRequired = value;
            }
        }

        /// <summary>
        /// Setup the Activity.
        /// </summary>
        public DetermineClosureMessageRequiredActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Execute the Activity.
        /// </summary>
        /// <param name="executionContext">Execution Context</param>
        /// <returns>Activity Status</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Check the job summary references an actual job
            Check.PropertyNotNull(JobSummary, this.GetMemberName(x => x.JobSummary));

            // assume closure message not required
            ClosureMessageRequired = false;

            // Create a persistence manager
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            // Get the job header
            var jobHeader = JobSummary.GetBusinessObject(manager) as JobHeader;

            // If the job header cannot be found or the shipment is null then return
            if (jobHeader.IsBusinessObjectNull() || jobHeader.Shipment.IsBusinessObjectNull())
            {
                return ActivityExecutionStatus.Closed;
            }
            else
            {
                // try and insert the Master UCR in the finalisation cache
                Logger.DebugFormat("Accessing DataCache [{0}]", "FinalisationManager");
                var cache = DataCacheFactory.Instance.GetDataCache("FinalisationManager");
                Logger.DebugFormat("Checking for MUCR [{0}] in cache for value [{1}]", jobHeader.Shipment.MasterUcr, "PROCESS");

                if (cache.Add(jobHeader.Shipment.MasterUcr, "PROCESSED", new CacheAddOptions { UpdateType = CacheInsertType.UpdateOnlyIfValueMatch, Match = "PROCESS" }))
                {
                    // if we successfully updated the cache, then a closure message is required
                    ClosureMessageRequired = true;
                }

                Logger.DebugFormat("ClosureMessageRequired set to [{0}]", ClosureMessageRequired);

                return ActivityExecutionStatus.Closed;
            }
        }

        /// <summary>
        /// Initialises the activity
        /// </summary>
        [DebuggerNonUserCode()]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "DetermineClosureMessageRequiredActivity";
        }

        /// <summary>
        /// Validator for the Activity
        /// </summary>
        private class DetermineClosureMessageRequiredActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validate the Activity.
            /// </summary>
            /// <param name="manager">Validation Manager</param>
            /// <param name="obj">Object being validated</param>
            /// <returns>Returns the activity</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DetermineClosureMessageRequiredActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineClosureMessageRequiredActivity)));
                }

                var validationErrors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckJobSummary(activity, validationErrors);
                }

                return validationErrors;
            }

            /// <summary>
            /// Check that the job summary has been set
            /// </summary>
            /// <param name="activity">Activity to check</param>
            /// <param name="errors">Errors collection, if the check fails an error will be added to this collection</param>
            private static void CheckJobSummary(DetermineClosureMessageRequiredActivity activity, ValidationErrorCollection errors)
            {
                if (activity.JobSummary == null && activity.GetBinding(JobSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.JobSummary);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
