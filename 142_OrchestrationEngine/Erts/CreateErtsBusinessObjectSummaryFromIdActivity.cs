/*
 * Builds a BusinessObjectSummary for an ErtsInventory item from its primary key as a single
 * workflow step. The key arrives through a dependency property that a workflow can bind. Execute
 * checks the key, creates the summary tagged with the ErtsInventory type, and finishes at once.
 * The nested validator runs during workflow validation and reports error 5001 when the key has no
 * binding on an activity that has a parent.
 */
using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    [ActivityValidator(typeof (CreateErtsBusinessObjectSummaryFromIdActivity.CreateErtsBusinessObjectSummaryFromIdValidator))]
    public class CreateErtsBusinessObjectSummaryFromIdActivity : Activity
    {
        /// <summary>
        /// Registered as a dependency property so the key can be bound to another activity's value;
        /// the registered name is taken from the property expression, so renaming the property
        /// keeps them in step.
        /// </summary>
        public static DependencyProperty ErtsInventoryPrimaryKeyProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateErtsBusinessObjectSummaryFromIdActivity>(x => x.ErtsInventoryPrimaryKey), typeof (Guid), typeof (CreateErtsBusinessObjectSummaryFromIdActivity));

        public Guid ErtsInventoryPrimaryKey
        {
            get { return (Guid) GetValue(ErtsInventoryPrimaryKeyProperty); }
            set { SetValue(ErtsInventoryPrimaryKeyProperty, value); }
        }

        /// <summary>
        /// Only Execute sets this, so it stays null until the activity has run and is meant to be
        /// read by steps after this one.
        /// </summary>
        public BusinessObjectSummary BusinessObjectSummary { get; private set; }

        public CreateErtsBusinessObjectSummaryFromIdActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotEmptyGuid(ErtsInventoryPrimaryKey, this.GetMemberName(x => x.ErtsInventoryPrimaryKey));

            BusinessObjectSummary = BusinessObjectSummary.Create(ErtsInventoryPrimaryKey, typeof (ErtsInventory));

            // Returning Closed completes the activity synchronously, with no pending work.
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CreateErtsBusinessObjectSummaryFromId";
        }

        #region Nested type: CreateErtsBusinessObjectSummaryFromIdValidator

        private class CreateErtsBusinessObjectSummaryFromIdValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                var activity = obj as CreateErtsBusinessObjectSummaryFromIdActivity;

                // Any other object type throws here rather than being added to the returned
                // errors.
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (CreateErtsBusinessObjectSummaryFromIdActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The binding check runs only once the activity sits inside a parent; a parentless
                // activity skips it.
                if (activity.Parent != null)
                {
                    CheckErtsInventoryPrimaryKey(activity, errors);
                }

                return errors;
            }

            private static void CheckErtsInventoryPrimaryKey(CreateErtsBusinessObjectSummaryFromIdActivity activity,
                                                             ValidationErrorCollection errors)
            {
                if (activity.GetBinding(ErtsInventoryPrimaryKeyProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.ErtsInventoryPrimaryKey);

                    // The false argument marks this as an error rather than a warning, attached to
                    // the key property's name.
                    var error = new ValidationError(string.Format(
                        WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                                                    propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
