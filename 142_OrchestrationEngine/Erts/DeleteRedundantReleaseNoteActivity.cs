using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// An activity that deletes Release Notes that have no Pieces, Cartons, 
    /// or Linear Feet.
    /// </summary>
    [ActivityValidator(typeof(DeleteRedundantReleaseNoteActivityValidator))]
    public class DeleteRedundantReleaseNoteActivity : Activity
    {
        /// <summary>
        /// Identifies the <see cref="RedundantReleaseNoteIds"/> dependency
        /// property.
        /// </summary>
        public static readonly DependencyProperty RedundantReleaseNoteIdsProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<DeleteRedundantReleaseNoteActivity>(
                    x => x.RedundantReleaseNoteIds), 
                typeof(ReadOnlyCollection<Guid>), 
                typeof(DeleteRedundantReleaseNoteActivity));

        /// <summary>
        /// Gets or sets the redundant release note ids.
        /// </summary>
        /// <value>
        /// The redundant release note ids.
        /// </value>
        public ReadOnlyCollection<Guid> RedundantReleaseNoteIds
        {
            get { return (ReadOnlyCollection<Guid>)GetValue(RedundantReleaseNoteIdsProperty); }
            set { SetValue(RedundantReleaseNoteIdsProperty, value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteRedundantReleaseNoteActivity"/> class.
        /// </summary>
        public DeleteRedundantReleaseNoteActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (RedundantReleaseNoteIds == null || RedundantReleaseNoteIds.Count == 0)
                return ActivityExecutionStatus.Closed;

            var dataContext = DirectDataAccessFactory.Create();
            foreach (var releaseNoteId in RedundantReleaseNoteIds)
                dataContext.ErtsReleaseNote(releaseNoteId).Delete();

            dataContext.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Checks the redundant release note ids.
        /// </summary>
        /// <param name="activity">The activity.</param>
        /// <param name="errors">The errors.</param>
        private static void CheckRedundantReleaseNoteIds(DeleteRedundantReleaseNoteActivity activity, ValidationErrorCollection errors)
        {
            if (activity.RedundantReleaseNoteIds == null &&
                activity.GetBinding(RedundantReleaseNoteIdsProperty) == null)
            {
                var member = activity.GetMemberName(x => x.RedundantReleaseNoteIds);

                var message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                    member);

                var error = new ValidationError(message, 5001, false, member);

                errors.Add(error);
            }
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            Name = "DeleteRedundantReleaseNoteActivity";
        }

        /// <summary>
        /// Provides validation of <see cref="DeleteRedundantReleaseNoteActivity"/>.
        /// </summary>
        private class DeleteRedundantReleaseNoteActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties.
            /// </summary>
            /// <param name="manager">The validation manager.</param>
            /// <param name="obj">The object.</param>
            /// <returns></returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeleteRedundantReleaseNoteActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteRedundantReleaseNoteActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckRedundantReleaseNoteIds(activity, errors);
                }

                return errors;
            }
        }
    }
}
