/*
 * Groups two steps for an updated declaration into one sequence: SetModifiedOn runs first, then
 * NotifyDataWarehouseServiceOfUpdate, in the order InitializeComponent adds them. Both children
 * get their input by binding to this activity's DeclarationSummary. A parent workflow therefore
 * sets or binds that single property, and both steps see the same summary. A nested validator
 * requires DeclarationSummary to have a value or a binding once the activity is placed in a
 * workflow.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof (NotifyDataWarehouseOfUpdatedDeclarationActivity.NotifyDataWarehouseOfUpdatedDeclarationActivityValidator))]
    public partial class NotifyDataWarehouseOfUpdatedDeclarationActivity : SequenceActivity
    {
        /// <summary>
        /// Child activities created and bound in InitializeComponent; the modified step is added
        /// before the notification, so the notification runs only after the declaration has been
        /// marked as modified.
        /// </summary>
        private SetDeclarationModifiedActivity SetModifiedOn;
        private NotifyDataWarehouseServiceObjectUpdatedActivity NotifyDataWarehouseServiceOfUpdate;

        /// <summary>
        /// The children's ActivityBind paths name "DeclarationSummary", so the name registered here
        /// must keep matching that string.
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<NotifyDataWarehouseOfUpdatedDeclarationActivity>(
                x => x.DeclarationSummary), typeof (BusinessObjectSummary),
                                        typeof (NotifyDataWarehouseOfUpdatedDeclarationActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary) GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        public NotifyDataWarehouseOfUpdatedDeclarationActivity()
        {
            InitializeComponent();
        }

        private class NotifyDataWarehouseOfUpdatedDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as NotifyDataWarehouseOfUpdatedDeclarationActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (NotifyDataWarehouseOfUpdatedDeclarationActivity)));

                var result = base.ValidateProperties(manager, obj);

                // Skipped for a parentless activity, such as one open on its own in the designer.
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, result);
                }


                return result;
            }

            private static void CheckDeclarationSummary(NotifyDataWarehouseOfUpdatedDeclarationActivity activity,
                                                        ValidationErrorCollection errors)
            {
                // Either a directly assigned summary or a binding passes; the error is raised only
                // when both are missing.
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    var fieldName = activity.GetMemberName(x => x.DeclarationSummary);
                    // Error 5001, not a warning, reported against the DeclarationSummary property
                    // name.
                    var error =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                          fieldName), 5001, false, fieldName);
                    errors.Add(error);
                }
            }
        }
    }
}
