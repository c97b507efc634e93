/*
 * Workflow activity that looks up a badge record by the text in Badge and publishes that record's
 * default print client name through PrintClientName. Execute runs in a single synchronous pass: it
 * opens a persistence manager, queries the badge, stores the name or a "." fallback, and rethrows
 * any failure after logging it. A nested validator reports an error when the activity sits inside
 * a parent and Badge is neither set nor bound.
 */
using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    [ActivityValidator(typeof(GetPrintConfigurationForBadgeActivityValidator))]
    public class GetPrintConfigurationForBadgeActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The registered name comes from the lambda, so it stays in step with the Badge property
        /// if that property is renamed.
        /// </summary>
        public static readonly DependencyProperty BadgeProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<GetPrintConfigurationForBadgeActivity>(x => x.Badge), typeof(string), typeof(GetPrintConfigurationForBadgeActivity));

        [ValidationOption(ValidationOption.Required)]
        public string Badge
        {
            // Keeping the value in a dependency property lets the designer bind Badge to another
            // activity's property instead of a literal.
            get { return (string)GetValue(BadgeProperty); }
            set { SetValue(BadgeProperty, value); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string printClientName;

        /// <summary>
        /// This is a plain field rather than a dependency property, and only Execute sets it, so
        /// callers read it after the activity closes.
        /// </summary>
        public string PrintClientName
        {
            get
            {
                return printClientName;
            }

            private set
            {
                printClientName = value;
            }
        }

        public GetPrintConfigurationForBadgeActivity()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetPrintConfigurationForBadgeActivity";
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // A bound value can still be null at run time even after validation passed, so this
            // check stops before any database work.
            Guard.Check.PropertyNotNull(Badge, "Badge");
            PersistenceManager persistenceManager;
            try
            {
                Logger.Debug("About to create persistence manager connection");
                var factory = new BusinessObjectModel.Factory.PersistenceManagerFactory();
                persistenceManager = factory.CreatePersistenceManager();

                Logger.DebugFormat("Find badge configuration for {0}", Badge);
                // The Badge text is used as the role for the lookup query.
                Badge badge = persistenceManager.GetEntity<Badge>(BadgeQueries.GetBadgeByRole(Badge));
                // When no badge matches, the returned object reports itself as null and "." is
                // stored instead of reading its fields.
                PrintClientName = badge.IsBusinessObjectNull() ? "." : badge.DefaultPrintClientName;
                Logger.DebugFormat("PrintClientName set to {0}", PrintClientName);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                // Rethrowing with a bare throw keeps the stack trace, so the workflow runtime
                // faults the activity.
                throw;
            }

            // Returning Closed tells the runtime that all the work finished within this call.
            return ActivityExecutionStatus.Closed;
        }

        private class GetPrintConfigurationForBadgeActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetPrintConfigurationForBadgeActivity;
                if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetPrintConfigurationForBadgeActivity)));
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // An activity with no parent is not checked, so a standalone instance passes
                // validation without Badge.
                if (activity.Parent != null)
                {
                    CheckBadge(activity, errors);
                }

                return errors;
            }

            private static void CheckBadge(GetPrintConfigurationForBadgeActivity activity, ValidationErrorCollection errors)
            {
                // Both conditions must fail: a Badge that is null at design time but bound to a
                // parent property raises no error.
                if (activity.Badge == null && activity.GetBinding(BadgeProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.Badge);
                    // The error is number 5001, the false marks it as an error rather than a
                    // warning, and the property name is attached.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
                    errors.Add(error);
                }
            }
        }
    }
}
