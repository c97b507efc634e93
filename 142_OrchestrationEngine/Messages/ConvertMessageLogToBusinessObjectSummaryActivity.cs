/*
 * Loads a message log record by its Guid and exposes a BusinessObjectSummary of it as an output
 * property of a workflow activity. Execute rejects an empty Guid, fetches the MessageLog through a
 * freshly created persistence manager, runs the business-object guard on it and then builds the
 * summary. A nested validator runs when the workflow is validated and requires MessageLogId to be
 * bound whenever the activity has a parent.
 */
using System;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// Attaching the nested validator here makes workflow validation call ValidateProperties at
    /// validation time, separately from Execute.
    /// </summary>
    [ActivityValidator(typeof(ConvertMessageLogToBusinessObjectSummaryActivity.ConvertMessageLogToBusinessObjectSummaryActivityValidator))]
    public class ConvertMessageLogToBusinessObjectSummaryActivity : Activity
    {
        /// <summary>
        /// The registration name is taken from the property lambda, so the dependency property name
        /// follows any rename of MessageLogId.
        /// </summary>
        public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register(Utilities.GetMemberName<ConvertMessageLogToBusinessObjectSummaryActivity>(x => x.MessageLogId), typeof(Guid), typeof(ConvertMessageLogToBusinessObjectSummaryActivity));

        public Guid MessageLogId
        {
            get { return (Guid)GetValue(MessageLogIdProperty); }
            set { SetValue(MessageLogIdProperty, value); }
        }

        /// <summary>
        /// Plain field rather than a dependency property; in the shown code only Execute sets it,
        /// through the private setter.
        /// </summary>
        private BusinessObjectSummary messageLogSummary;

        public BusinessObjectSummary MessageLogSummary
        {
            get { return messageLogSummary; }
            private set { messageLogSummary = value; }
        }

        public ConvertMessageLogToBusinessObjectSummaryActivity() { InitializeComponent(); }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            try
            {
                // An empty Guid fails here, before any persistence manager is created.
                Guard.Check.PropertyNotEmptyGuid(MessageLogId, this.GetMemberName(activity => activity.MessageLogId));

                // A new persistence manager is created on every execution; none is kept on the
                // activity.
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                var persistedMessageLog = persistenceManager.GetEntity<MessageLog>(new FensaFen.Persistence.PrimaryKey(typeof(MessageLog), MessageLogId));

                // The loaded entity must pass this guard before BusinessObjectSummary.Create is
                // given it.
                Guard.Check.ValidBusinessObject(persistedMessageLog);

                MessageLogSummary = BusinessObjectSummary.Create(persistedMessageLog);

                // Returning Closed completes the activity synchronously, with MessageLogSummary
                // already set.
                return ActivityExecutionStatus.Closed;                
            }
            catch
            {
                throw;
            }
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "ConvertMessageLogToBusinessObjectSummaryActivity";
        }

        private class ConvertMessageLogToBusinessObjectSummaryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                try
                {
                    var activity = obj as ConvertMessageLogToBusinessObjectSummaryActivity;
                    // Any object other than this activity type raises InvalidOperationException
                    // instead of adding a validation error.
                    if (activity == null)
                        throw new System.InvalidOperationException(String.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ConvertMessageLogToBusinessObjectSummaryActivity)));

                    var errors = base.ValidateProperties(manager, obj);

                    // A parentless activity skips the binding check and returns only the base
                    // errors.
                    if (activity.Parent != null)
                    {
                        CheckMessageLogId(activity, errors);                       
                    }
                    
                    return errors;
                }
                catch
                {
                    throw;
                }
            }

            private static void CheckMessageLogId(ConvertMessageLogToBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                try
                {
                    // Only a binding satisfies this check: a Guid assigned directly, with no
                    // binding, still adds error 5001 as an error rather than a warning.
                    if (activity.GetBinding(MessageLogIdProperty) == null)
                    {
                        var memberName = activity.GetMemberName(x => x.MessageLogId);
                        var error = new ValidationError(String.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBound,
                                                                memberName),
                                                        5001,
                                                        false,
                                                        memberName);
                        errors.Add(error);
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
