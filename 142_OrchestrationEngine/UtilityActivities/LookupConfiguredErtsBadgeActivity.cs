/*
 * Looks up the badge stored for one ERTS code and shed location, and tells the surrounding
 * workflow whether exactly one was found, along with a summary of it. Both input codes are
 * workflow dependency properties, so each can be set directly or bound to another activity's
 * value. The nested validator blocks compilation when the activity sits inside a workflow and an
 * input has neither a value nor a binding. At run time Execute runs a single persistence query and
 * then fills BadgeIsConfiguredOnSystem and BadgeSummary, which callers should read only after the
 * activity closes.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using static CYRETIX.Common.Guard;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    [ActivityValidator(typeof(LookupConfiguredErtsBadgeActivity.LookupConfiguredErtsBadgeActivityValidator))]
    public partial class LookupConfiguredErtsBadgeActivity : Activity
    {
        #region Dependency Properties

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The property is registered under the name taken from the ErtsCode lambda, so renaming
        /// the CLR property keeps the registration in step.
        /// </summary>
        public static readonly DependencyProperty ErtsCodeProperty =
            DependencyProperty.Register(Utilities.GetMemberName<LookupConfiguredErtsBadgeActivity>(x => x.ErtsCode), typeof (String), typeof (LookupConfiguredErtsBadgeActivity));

        public String ErtsCode
        {
            get { return (String) GetValue(ErtsCodeProperty); }
            set { SetValue(ErtsCodeProperty, value); }
        }

        public static readonly DependencyProperty ShedLocationCodeProperty =
            DependencyProperty.Register(Utilities.GetMemberName<LookupConfiguredErtsBadgeActivity>(x => x.ShedLocationCode), typeof (String), typeof (LookupConfiguredErtsBadgeActivity));

        public String ShedLocationCode
        {
            get { return (String) GetValue(ShedLocationCodeProperty); }
            set { SetValue(ShedLocationCodeProperty, value); }
        }
        
       
        #endregion

        #region Validators

        /// <summary>
        /// The workflow compiler runs this validator for each instance because of the
        /// ActivityValidator attribute on the class.
        /// </summary>
        private class LookupConfiguredErtsBadgeActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as LookupConfiguredErtsBadgeActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(LookupConfiguredErtsBadgeActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent is being validated on its own rather than inside a
                // workflow, so the input checks are skipped and only the base validation applies.
                if (activity.Parent != null)
                {
                    CheckErtsCode(activity, errors);
                    CheckShedLocationCode(activity, errors);
                }

                return errors;
            }

            private static void CheckErtsCode(LookupConfiguredErtsBadgeActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding satisfies this rule, but a binding can still
                // yield null at run time, which is why Execute checks the value again with
                // Check.PropertyNotNull.
                if (activity.ErtsCode == null && activity.GetBinding(ErtsCodeProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.ErtsCode);
                    // Error number 5001 with isWarning set to false makes this a blocking error
                    // attached to the named property.
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
            private static void CheckShedLocationCode(LookupConfiguredErtsBadgeActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ShedLocationCode == null && activity.GetBinding(ShedLocationCodeProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.ShedLocationCode);
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }

        #endregion

        public LookupConfiguredErtsBadgeActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This stays false unless exactly one badge matches, and only Execute sets it.
        /// </summary>
        public bool BadgeIsConfiguredOnSystem { get; private set; }
        public BusinessObjectSummary BadgeSummary { get; private set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(ErtsCode, this.GetMemberName(x => x.ErtsCode));
            Check.PropertyNotNull(ShedLocationCode, this.GetMemberName(x => x.ShedLocationCode));

            try
            {
                Logger.Debug("About to create persistence manager connection");

                // A new persistence manager is created on every execution, and nothing is kept
                // between runs.
                var manager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get list of configured badges");
                
                var badgeList = manager.GetEntities<Badge>(BadgeQueries.GetErtsBadgeByCodeAndLocationQuery(ErtsCode,ShedLocationCode));

                // No match is a normal outcome: the activity closes without setting either output,
                // so BadgeIsConfiguredOnSystem keeps its false default and BadgeSummary stays null
                // on a fresh instance.
                if (badgeList.Count == 0)
                    return ActivityExecutionStatus.Closed;

                // Two or more matches, such as the same code configured twice at one location, are
                // treated as a data error that fails the activity.
                if (badgeList.Count > 1)
                    throw new InvalidOperationException("Multiple ERTS Badge business objects found");

                BadgeIsConfiguredOnSystem = true;

                Logger.Debug("About to create badge summary");

                BadgeSummary = BusinessObjectSummary.Create(badgeList[0]);

            }
            catch (Exception ex)
            {
                // Every failure, including the multiple-match exception above, is logged here and
                // rethrown unchanged so the workflow runtime still sees it.
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }
    }
}
