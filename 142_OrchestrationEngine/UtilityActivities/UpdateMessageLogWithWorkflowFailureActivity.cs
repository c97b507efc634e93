/*
 * Marks a message log record as failed from inside a workflow, setting the state "Workflow
 * Failed". The record comes from the MessageLogSummary dependency property, and Execute updates
 * its state and local modification time through a new data-access context, or logs a debug line
 * when the summary or its id is missing. The nested validator reports an error when the property
 * is neither set nor bound, but only for activities placed inside a parent.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    [ActivityValidator(typeof(UpdateMessageLogWithWorkflowFailureActivity.UpdateMessageLogWithWorkflowFailureActivityValidator))]
    public class UpdateMessageLogWithWorkflowFailureActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty MessageLogSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateMessageLogWithWorkflowCancellationActivity>(x => x.MessageLogSummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(UpdateMessageLogWithWorkflowFailureActivity));

          public BusinessObjectSummary MessageLogSummary
        {
            get { return (BusinessObjectSummary)GetValue(MessageLogSummaryProperty); }
            set { SetValue(MessageLogSummaryProperty, value); }
        }

        public UpdateMessageLogWithWorkflowFailureActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Both branches return Closed, so a missing log never holds up failure handling, and
            // the debug text is the faulting message with the workflow instance id.
            if(MessageLogSummary == null || MessageLogSummary.Id == Guid.Empty)
            {
                Logger.Debug(x=>x.Message(WorkflowStringResources.NoMessageLogDuringFaulting, WorkflowEnvironment.WorkflowInstanceId));
            }
            else
            {
                // Each run creates its own context, and the update is staged by id with the new
                // state and time before SaveChanges is called on it.
                var dataContext = DirectDataAccessFactory.Create();
                dataContext.MessageLog(MessageLogSummary.Id)
                           .State("Workflow Failed")
                           .ModifiedOn(DateTime.Now)
                           .Update();

                dataContext.SaveChanges();
            }

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "UpdateMessageLogWithWorkflowFailureActivity";
        }

        private static void CheckMessageLogSummary(UpdateMessageLogWithWorkflowFailureActivity activity, ValidationErrorCollection errors)
        {
            // Null is allowed only when a binding will supply the value at run time.
            if (activity.MessageLogSummary == null && activity.GetBinding(MessageLogSummaryProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.MessageLogSummary);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                errors.Add(error);
            }
        }

        private class UpdateMessageLogWithWorkflowFailureActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateMessageLogWithWorkflowFailureActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (UpdateMessageLogWithWorkflowFailureActivity)));


                var errors = base.ValidateProperties(manager, obj);
                // Errors from the base validator are returned along with this check, which is
                // skipped for an activity with no parent.
                if (activity.Parent != null)
                {
                    CheckMessageLogSummary(activity, errors);
                }

                return errors;
            }
        }
    }
}
