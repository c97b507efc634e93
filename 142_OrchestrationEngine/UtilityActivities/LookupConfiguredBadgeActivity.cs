/*
 * Looks up a badge by its code while a workflow runs, and exposes whether that badge exists along
 * with a summary of it. Execute opens a persistence manager and runs the badge-by-code query. It
 * then sets BadgeIsConfiguredOnSystem and, only when the badge is found, BadgeSummary, for later
 * activities to read. The nested validator runs when the workflow is validated and reports an
 * error if the activity has a parent but BadgeCode is not bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;
    using FensaFen.Persistence.Rdb;
    using System.Workflow.ComponentModel.Compiler;

    [ActivityValidator(typeof(LookupConfiguredBadgeActivityValidator))]
    public class LookupConfiguredBadgeActivity : Activity
    {
        /// <summary>
        /// Static and excluded from serialization, so the logger is never persisted with the
        /// activity's instance state.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered as a dependency property so BadgeCode can be bound to a value supplied
        /// elsewhere in the workflow; the validator checks for exactly such a binding.
        /// </summary>
        public static DependencyProperty BadgeCodeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<LookupConfiguredBadgeActivity>(x => x.BadgeCode),
            typeof(string),
            typeof(LookupConfiguredBadgeActivity));

        [ValidationOption(ValidationOption.Required)]
        public string BadgeCode
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Parameter not appropriate for validation.")]
            get
            {
                return (string)GetValue(BadgeCodeProperty);
            }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Parameter not appropriate for validation.")]
            set
            {
                SetValue(BadgeCodeProperty, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool badgeIsConfiguredOnSystem;

        /// <summary>
        /// True only after Execute finds an entity for BadgeCode whose IsNullEntity is false; false
        /// on a fresh instance.
        /// </summary>
        public bool BadgeIsConfiguredOnSystem
        {
            get
            {
                return badgeIsConfiguredOnSystem;
            }

            private set
            {
                badgeIsConfiguredOnSystem = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BusinessObjectSummary badgeSummary;

        /// <summary>
        /// Assigned only when the badge exists. On a miss it keeps its earlier value, which is null
        /// on a fresh instance, so read BadgeIsConfiguredOnSystem first.
        /// </summary>
        public BusinessObjectSummary BadgeSummary
        {
            get
            {
                return badgeSummary;
            }

            private set
            {
                badgeSummary = value;
            }
        }

        public LookupConfiguredBadgeActivity()
        {
            this.InitializeComponent();
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "PersistenceManagerFactory is lightweight")]
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            try
            {
                var manager = new PersistenceManagerFactory();

                Logger.Debug("About to create persistence manager connection");
                var pm = manager.CreatePersistenceManager();
                Logger.Debug("About to get badge using rdbquery");
                var query = RdbQueryLibrary.GetBadgeFromCode(this.BadgeCode);
                // A missing badge is detected through IsNullEntity on the returned entity rather
                // than by comparing the result with null.
                var badge = pm.GetEntity<Badge>(query);

                BadgeIsConfiguredOnSystem = badge.IsNullEntity == false;

                // For example, an unknown code leaves the flag false and BadgeSummary unchanged.
                if (BadgeIsConfiguredOnSystem)
                    BadgeSummary = BusinessObjectSummary.Create(badge);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            // All work happens synchronously, so the activity reports itself closed at once.
            return ActivityExecutionStatus.Closed;

        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "LookupBadgeActivity";
        }

        /// <summary>
        /// Attached through the ActivityValidator attribute on the class.
        /// </summary>
        private class LookupConfiguredBadgeActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as LookupConfiguredBadgeActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof(LookupConfiguredBadgeActivity)));

                var baseErrors = base.ValidateProperties(manager, obj);

                // An activity without a parent skips the binding check and gets only the base
                // validation errors.
                if (activity.Parent != null)
                {
                    CheckBadge(activity, baseErrors);
                }

                return baseErrors;
            }

            private static void CheckBadge(LookupConfiguredBadgeActivity activity, ValidationErrorCollection errors)
            {
                // A binding satisfies the rule. A literal value assigned directly to BadgeCode has
                // no binding, so it still produces the error.
                if (activity.GetBinding(BadgeCodeProperty) != null)
                    return;

                string keyName = activity.GetMemberName(x => x.BadgeCode);

                // The false argument marks this as an error rather than a warning, so it causes
                // validation of the workflow to fail.
                var error = new ValidationError(
                    string.Format(WorkflowStringResources.PropertyMustBeBound, keyName),
                    5001,
                    false,
                    keyName);

                errors.Add(error);
            }
        }
    }
}
