/*
 * Decides whether a record is to be created when a P5 message arrives for a given badge. Execute
 * takes the bound BadgeSummary and queries the ErtsRoleSetting for it through a new persistence
 * manager. It then copies the CreatePrearrivalFromP5 flag into CreateRecord, where later
 * activities can read it. A nested validator, attached by attribute, reports an error when
 * BadgeSummary is neither set nor bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    using System;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using System.CodeDom;
    using System.Workflow.Runtime;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.Runtime.DebugEngine;
    using CYRETIX.Common;

    /// <summary>
    /// The attribute makes the workflow compiler run the nested validator below on each instance of
    /// this activity.
    /// </summary>
    [ActivityValidator(typeof(CheckErtsRoleForCreateOnP5Activity.CheckErtsRoleForCreateOnP5ActivityValidator))]
    public class CheckErtsRoleForCreateOnP5Activity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Registering BadgeSummary as a dependency property is what lets it be bound to another
        /// activity's output; the accessors below store the value through this property rather than
        /// through a field.
        /// </summary>
        public static DependencyProperty BadgeSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckErtsRoleForCreateOnP5Activity>(x => x.BadgeSummary), typeof(BusinessObjectSummary), typeof(CheckErtsRoleForCreateOnP5Activity));

        public BusinessObjectSummary BadgeSummary
        {
            get { return ((BusinessObjectSummary)(base.GetValue(CheckErtsRoleForCreateOnP5Activity.BadgeSummaryProperty))); }
            set { base.SetValue(CheckErtsRoleForCreateOnP5Activity.BadgeSummaryProperty, value); }
        }

        private bool createRecord;
        public bool CreateRecord
        {
            get { return createRecord; }
            // Only Execute assigns this, so it holds its default of false until Execute has run.
            private set { createRecord = value; }
        }
        
        public CheckErtsRoleForCreateOnP5Activity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // BadgeSummary.Id is read here, so a null BadgeSummary at run time throws before any
            // lookup; the validator checks this only at design time.
            Logger.DebugFormat("Determing is we create a record upon receipt of P5 message using badge id: {0}", BadgeSummary.Id);

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager(); 
        
            // The query is built from the whole summary object, not just its Id.
            var query = ErtsRoleSettingQueries.GetErtsRoleSettingForBadgeId(BadgeSummary);
            var roleSettings = persistenceManager.GetEntity<ErtsRoleSetting>(query);
                
            CreateRecord = roleSettings.CreatePrearrivalFromP5;
                
            Logger.DebugFormat("Create on P5 is: {0}", CreateRecord);

            // Returning Closed finishes the activity within this call, so CreateRecord is already
            // set when the next activity runs.
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CheckErtsRoleFormCreateOnP5Activity";
        }

        private class CheckErtsRoleForCreateOnP5ActivityValidator : ActivityValidator
        {
            public CheckErtsRoleForCreateOnP5ActivityValidator() { }
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CheckErtsRoleForCreateOnP5Activity activity = obj as CheckErtsRoleForCreateOnP5Activity;
                // Any other type here throws instead of adding a validation error.
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(), typeof (CheckErtsRoleForCreateOnP5Activity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // An activity with no parent gets only the base checks and never reaches the
                // BadgeSummary rule.
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }
                return errors;
            }

            private static void CheckSourceMessage(CheckErtsRoleForCreateOnP5Activity activity,
                                                   ValidationErrorCollection errors)
            {
                // Either a direct value or a binding satisfies the rule, so an error is added only
                // when both are missing.
                if (activity.BadgeSummary == null && activity.GetBinding(CheckErtsRoleForCreateOnP5Activity.BadgeSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.BadgeSummary);
                    // Error number 5001; false marks it as an error rather than a warning, and the
                    // property name ties the error to BadgeSummary.
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 
                        5001, false, propertyName);
                    errors.Add(error);
                }
            }
        } // End: Class

    } // Endd: Class
}
