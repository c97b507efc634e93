/*
 * Workflow activity that takes a summary of an Erts inventory record and reports the user who last
 * changed it. Execute opens a persistence manager and resolves the summary to an ErtsInventory. It
 * takes ModifiedBy when set, otherwise CreatedBy, then loads that User and exposes its id and user
 * name as outputs. A nested validator reports an error when the summary is neither assigned nor
 * bound, but only for activities placed inside a parent.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    [ActivityValidator(typeof(DetermineUserFromErtsInventoryActivity.DetermineUserFromErtsInventoryActivityValidator))]
    public class DetermineUserFromErtsInventoryActivity : Activity
    {
        /// <summary>
        /// Registered as a dependency property so ErtsSummary can be bound to another activity's
        /// output; the name comes from the property expression, so a rename keeps them matched.
        /// </summary>
        public static readonly DependencyProperty ErtsSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<DetermineUserFromErtsInventoryActivity>(x => x.ErtsSummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(DetermineUserFromErtsInventoryActivity));

        public BusinessObjectSummary ErtsSummary
        {
            get { return (BusinessObjectSummary) GetValue(ErtsSummaryProperty); }
            set { SetValue(ErtsSummaryProperty, value); }
        }

        /// <summary>
        /// Output written only by Execute; it holds Guid.Empty until the activity has run.
        /// </summary>
        public Guid UserId { get; private set; }

        public string UserName { get; private set; }

        public DetermineUserFromErtsInventoryActivity()
        {
            InitializeComponent();
        }

        #region Implementation of Activity

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // A binding can pass validation yet still resolve to null at run time, so the value is
            // checked again here.
            Check.PropertyNotNull(ErtsSummary,
                                  this.GetMemberName(x => x.ErtsSummary));

            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            // The 'as' cast gives null when the summary points to another kind of business object,
            // so that case reaches the check below instead of throwing a cast exception.
            var ertsInventory = ErtsSummary.GetBusinessObject(manager) as ErtsInventory;
            Check.ValidBusinessObject(ertsInventory);

            // ModifiedBy is nullable: a record created by one user and never edited yields the
            // creator, while a later edit by another user yields the editor.
            UserId = ertsInventory.ModifiedBy ?? ertsInventory.CreatedBy;

            var user = manager.GetEntity<User>(new PrimaryKey(typeof(User), UserId));
            UserName = user.UserName;

            // All work is synchronous, so the activity closes in a single step.
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        [DebuggerNonUserCode, GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "DetermineUserFromErtsInventoryActivity";
        }

        private class DetermineUserFromErtsInventoryActivityValidator : ActivityValidator
        {
            [OnMethodScope]
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DetermineUserFromErtsInventoryActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineUserFromErtsInventoryActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // An activity without a parent is skipped, so it can be edited on its own without
                // this error.
                if (activity.Parent != null)
                {
                    CheckErtsSummary(activity, errors);
                }

                return errors;
            }

            [OnMethodScope]
            private static void CheckErtsSummary(DetermineUserFromErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding satisfies the rule; only when both are
                // missing is error 5001 added, tagged with the property name.
                if (activity.ErtsSummary == null && activity.GetBinding(DetermineUserFromErtsInventoryActivity.ErtsSummaryProperty) == null)
                {
                    string path = activity.GetMemberName(x => x.ErtsSummary);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, path), 5001) { PropertyName = path };
                    errors.Add(error);
                }
            }
        }
    }
}
