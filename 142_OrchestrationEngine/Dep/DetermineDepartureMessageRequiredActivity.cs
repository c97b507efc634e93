/*
 * Decides whether a departure message is needed for a job and exposes the answer in
 * DepartureMessageRequired for later workflow steps. Execute loads the job header from the bound
 * JobSummary through a new persistence manager. It then calls Add on the shared
 * "DepDepartureManager" data cache, keyed by the job reference, and stores the returned bool as
 * the result. A nested validator reports an error when JobSummary is neither set nor bound. Every
 * path that does not throw returns Closed at once.
 */
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Resources;
using PostSharp;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    using System.Workflow.ComponentModel.Design;
    using System.Security.Permissions;

    /// <summary>
    /// Determine if a DEP header is being processed
    /// </summary>
    [ActivityValidator(typeof(DetermineDepartureMessageRequiredActivity.DetermineDepartureMessageRequiredActivityValidator))]
    public partial class DetermineDepartureMessageRequiredActivity : Activity
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private class DetermineDepartureMessageRequiredActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Causes the activity to do some stuff to validate properties
            /// </summary>
            /// <param name="manager">validation manager</param>
            /// <param name="obj">the activity</param>
            /// <returns>an error collection</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // An object of the wrong type throws here rather than becoming a validation error.
                var activity = obj as DetermineDepartureMessageRequiredActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineDepartureMessageRequiredActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // Only activities placed inside a parent get the JobSummary check, so a root
                // activity on its own passes with just the base rules.
                if (activity.Parent != null)
                {
                    CheckJobSummary(activity, errors);
                }
                return errors;
            }

            /// <summary>
            /// Check that we have a job header id to work with
            /// </summary>
            /// <param name="activity">the activity</param>
            /// <param name="errors">collection of errors</param>
            private static void CheckJobSummary(DetermineDepartureMessageRequiredActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding satisfies the rule, so the error is added
                // only when both are missing.
                if (activity.JobSummary == null && activity.GetBinding(JobSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.JobSummary);
                    // Error number 5001, with false marking it as an error rather than a warning,
                    // tied to the JobSummary property name.
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        /// <summary>
        /// Registering JobSummary as a dependency property lets it be bound to data from another
        /// activity.
        /// </summary>
        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register("JobSummary", typeof(BusinessObjectSummary), typeof(DetermineDepartureMessageRequiredActivity));

        public BusinessObjectSummary JobSummary
        {
            get { return (BusinessObjectSummary)GetValue(JobSummaryProperty); }
            set { SetValue(JobSummaryProperty, value); }
        }


        /// <summary>
        /// The private setter means only Execute writes this result.
        /// </summary>
        public bool DepartureMessageRequired { get; private set; }
        
        public DetermineDepartureMessageRequiredActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Throws at run time if JobSummary was left unset.
            Guard.Check.PropertyNotNull(this.JobSummary, this.GetMemberName(x => x.JobSummary));

            // Resetting first means the early return below reports false, not a value left over
            // from an earlier run.
            DepartureMessageRequired = false;
            var factory = new PersistenceManagerFactory().CreatePersistenceManager();
            var jobHeader = this.JobSummary.GetBusinessObject(factory) as JobHeader;
            
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                return ActivityExecutionStatus.Closed;

            Logger.DebugFormat("Accessing DataCache [{0}]","DepDepartureManager");
            var cache = DataCacheFactory.Instance.GetDataCache("DepDepartureManager");
            // Trimming makes references that differ only by surrounding spaces use one cache key.
            // The stored value is an empty string.
            this.DepartureMessageRequired = cache.Add(
                jobHeader.JobReference.Trim(), string.Empty, new CacheAddOptions() { UpdateType = CacheInsertType.None });
            Logger.DebugFormat("DepartureMessageRequired set to [{0}]",this.DepartureMessageRequired);
            return ActivityExecutionStatus.Closed;
        }

    }
}
