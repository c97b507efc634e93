/*
 * Workflow activity that writes a new status onto one stored text message. Two dependency
 * properties feed it: the status to write and a summary that locates the message. At run time,
 * Execute resolves the summary to a loaded TextMessage through a persistence manager. It then
 * writes the status by the message's ID through a direct data access context and saves. A nested
 * validator adds errors for these properties when they are unbound (the summary is also accepted
 * when it holds a value), but only for activities that have a parent.
 */
using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    [ActivityValidator(typeof(UpdateTextMessageStatusActivityValidator))]
    public partial class UpdateTextMessageStatusActivity : Activity
    {
        /// <summary>
        /// Property TextMessageStatusEnum TextMessageStatusToSet
        /// </summary>
        public static readonly DependencyProperty TextMessageStatusToSetProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateTextMessageStatusActivity>(activity => activity.TextMessageStatusToSet),
                    typeof (TextMessageStatusEnum), typeof (UpdateTextMessageStatusActivity));

        /// <summary>
        /// Backed by a dependency property so that a workflow can bind the value rather than assign
        /// it directly.
        /// </summary>
        public TextMessageStatusEnum TextMessageStatusToSet
        {
            get { return (TextMessageStatusEnum)GetValue(TextMessageStatusToSetProperty); }
            set { SetValue(TextMessageStatusToSetProperty, value); }
        }

        /// <summary>
        /// Property BusinessObjectSummary TextMessageSummary
        /// </summary>
        public static readonly DependencyProperty TextMessageSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateTextMessageStatusActivity>(activity => activity.TextMessageSummary),
                    typeof(BusinessObjectSummary), typeof(UpdateTextMessageStatusActivity));
        
        public BusinessObjectSummary TextMessageSummary
        {
            get { return (BusinessObjectSummary)GetValue(TextMessageSummaryProperty); }
            set { SetValue(TextMessageSummaryProperty, value); }
        }

        #region ctor()
        /// <summary>
        /// Constructor.
        /// </summary>
        public UpdateTextMessageStatusActivity()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Runs synchronously: the message is loaded, its status is updated and saved, and the
        /// activity closes in this single call.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The summary is dereferenced below, so it must be present before anything is loaded.
            Guard.Check.PropertyNotNull(TextMessageSummary, this.GetMemberName(activity => activity.TextMessageSummary));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            // The 'as' cast yields null when the summary resolves to some other business object
            // type, so the guard that follows checks the result before its TextMessageID is read.
            var textMessage = TextMessageSummary.GetBusinessObject(persistenceManager) as TextMessage;
            Guard.Check.ValidBusinessObject(textMessage);

            var dc = DirectDataAccessFactory.Create();
            // Builds an update of only the status field for the row with this message's ID;
            // nothing is written until SaveChanges is called.
            dc.TextMessage(textMessage.TextMessageID)
                .MessageStatusID(TextMessageStatusToSet)
                .Update();
            dc.SaveChanges();
            // Returning Closed tells the workflow runtime that the activity finished without
            // waiting on any event.
            return ActivityExecutionStatus.Closed;
        }

        private class UpdateTextMessageStatusActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                UpdateTextMessageStatusActivity activity = obj as UpdateTextMessageStatusActivity;
                // An object of the wrong type is treated as a usage error and raises an exception
                // instead of being reported as a validation error.
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                            typeof (UpdateTextMessageStatusActivity)));

                // The base class results are kept, and the property checks below append to the
                // same collection.
                ValidationErrorCollection result = base.ValidateProperties(manager, obj);

                // Property checks run only when the activity sits inside a parent, so a standalone
                // activity yields only the base results.
                if (activity.Parent != null)
                {
                    CheckTextMessageStatusToSet(activity, result);
                    CheckTextMessageSummary(activity, result);
                }

                return result;
            }
        }

        /// <summary>
        /// Check the validity of TextMessageStatusToSet property
        /// </summary>
        /// <param name="activity">The activity to check validity for.</param>
        /// <param name="errors">The errors to add to.</param>
        private static void CheckTextMessageStatusToSet(UpdateTextMessageStatusActivity activity, ValidationErrorCollection errors)
        {
            // Only a binding satisfies this check, so a status assigned directly without a binding
            // is still reported as an error.
            if (activity.GetBinding(TextMessageStatusToSetProperty) == null)
            {
                string labelPropertyName = activity.GetMemberName(x => x.TextMessageStatusToSet);
                // The false argument makes this an error rather than a warning, and the property
                // name ties it to TextMessageStatusToSet.
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, labelPropertyName), (int)ValidationSpecificErrors.PropertyCannotBeNull, false, labelPropertyName);
                errors.Add(error);
            }
        }

        /// <summary>
        /// Check the validity of TextMessageSummary property
        /// </summary>
        /// <param name="activity">The activity to check validity for.</param>
        /// <param name="errors">The errors to add to.</param>
        private static void CheckTextMessageSummary(UpdateTextMessageStatusActivity activity, ValidationErrorCollection errors)
        {
            // Unlike the status check, either a directly assigned summary or a binding is enough
            // to pass.
            if ((activity.TextMessageSummary == null) && (activity.GetBinding(TextMessageSummaryProperty) == null))
            {
                var labelPropertyName = activity.GetMemberName(x => x.TextMessageSummary);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, labelPropertyName), (int)ValidationSpecificErrors.PropertyCannotBeNull, false, labelPropertyName);
                errors.Add(error);
            }
        }
    }
}
