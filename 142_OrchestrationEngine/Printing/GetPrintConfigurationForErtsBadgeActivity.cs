/*
 * Looks up the print configuration for a badge string inside a workflow and exposes its default
 * print client name through PrintClientName. Execute opens a persistence connection, queries a
 * Badge entity by splitting the string into two three-character pieces, and returns Closed
 * synchronously. If no entity is found the output becomes ".". Any exception is logged and
 * rethrown. A nested validator, wired in through the attribute, flags the activity when Badge is
 * neither set nor bound, but only when the activity has a parent.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    [ActivityValidator(typeof(GetPrintConfigurationForErtsBadgeActivityValidator))]
    public class GetPrintConfigurationForErtsBadgeActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The property name comes from the lambda, so renaming Badge keeps the registration in
        /// step with it.
        /// </summary>
        public static readonly DependencyProperty BadgeProperty = DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationForErtsBadgeActivity>(x => x.Badge), typeof(string),
            typeof(GetPrintConfigurationForErtsBadgeActivity));

        [ValidationOption(ValidationOption.Required)]
        public string Badge
        {
            get { return (string)GetValue(BadgeProperty); }
            set { SetValue(BadgeProperty, value); }
        }

        /// <summary>
        /// Output of the activity, written only by Execute; it stays null until Execute has run.
        /// </summary>
        private string printClientName;

        public string PrintClientName
        {
            get { return printClientName; }
            private set { printClientName = value; }
        }

        public GetPrintConfigurationForErtsBadgeActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(Badge, "Badge");
            try
            {
                Logger.Debug("About to create persistence manager connection");
                PersistenceManager connection = new PersistenceManagerFactory().CreatePersistenceManager();
                
                Logger.DebugFormat("Find badge configuration for {0}", Badge);
                // Characters 3–5 go in as the first query argument and 0–2 as the second, so
                // "ABC123" passes "123" and "ABC". A badge shorter than six characters makes
                // Substring throw, and the catch below logs and rethrows that exception.
                var printConfig = connection.GetEntity<Badge>(
                    BadgeQueries.GetErtsBadgeByCodeAndLocationQuery(Badge.Substring(3, 3), Badge.Substring(0, 3)));

                // A missing record yields "." rather than null, so later steps always get a
                // non-null client name.
                PrintClientName = BusinessObjectFunctions.IsBusinessObjectNull(printConfig)
                    ? "."
                    : printConfig.DefaultPrintClientName;

                Logger.DebugFormat("PrintClientName set to {0}", PrintClientName);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                // A bare throw keeps the original stack trace for the workflow runtime.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private void InitializeComponent()
        {
            Name = "GetPrintConfigurationForErtsBadgeActivity";
        }

        #region Nested type: GetPrintConfigurationForErtsBadgeActivityValidator

        class GetPrintConfigurationForErtsBadgeActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetPrintConfigurationForErtsBadgeActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (GetPrintConfigurationForErtsBadgeActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // Without a parent the activity is being validated on its own, so the binding
                // check is skipped.
                if (activity.Parent != null)
                {
                    CheckBadge(activity, errors);
                }

                return errors;
            }


            private static void CheckBadge(GetPrintConfigurationForErtsBadgeActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding meets the requirement; only both missing is
                // an error.
                if (activity.Badge == null && activity.GetBinding(BadgeProperty) == null)
                {
                    var property = activity.GetMemberName(x => x.Badge);
                    // The false argument marks this as an error rather than a warning.
                    var templatePropertyMustBeBoundValidationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001, false, property);
                    errors.Add(templatePropertyMustBeBoundValidationError);
                }
            }
        }
        #endregion
    }
}
