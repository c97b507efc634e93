/*
 * Marks an existing message log record as updated, as a workflow activity. Execute requires
 * MessageLogToUpdate, writes the same local time into SentOn and ModifiedOn, sets the state text
 * to "Record Updated" and saves through a direct data access context. It finishes within that one
 * call. The nested validator reports error 5001 when an activity placed under a parent has
 * MessageLogToUpdate neither set nor bound. The value itself lives in the registered dependency
 * property, so a workflow binding can supply it.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    #region Namespaces

    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.DirectDataAccess;
    using FensaFen.Persistence;

    #endregion

    /// <summary>
    /// Records that a business object has been updated in the Message Log.
    /// </summary>
    [ActivityValidator(typeof (RecordBusinessObjectUpdatedInMessageLogActivityValidator))]
    public class RecordBusinessObjectUpdatedInMessageLogActivity : Activity
    {
        #region Constructors
        public RecordBusinessObjectUpdatedInMessageLogActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get or sets the message log to update.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogToUpdate
        {
            // Reads through the dependency property registered in the static field, so a bound
            // value is resolved here at run time.
            get { return (BusinessObjectSummary) GetValue(MessageLogToUpdateProperty); }
            set { SetValue(MessageLogToUpdateProperty, value); }
        }
        #endregion

        #region Public Methods
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Fails before any data access if neither a literal value nor a binding has supplied
            // the summary.
            Guard.Check.PropertyNotNull(MessageLogToUpdate, "MessageLogToUpdate");

            // One captured time keeps SentOn and ModifiedOn identical; it is local time, not UTC.
            var timestamp = DateTime.Now;
            var dataContext = DirectDataAccessFactory.Create();
            // The row is selected by the summary's Id, and both times and the state text are set
            // in one chain before Update.
            dataContext.MessageLog(MessageLogToUpdate.Id).SentOn(timestamp).ModifiedOn(timestamp).State("Record Updated").Update();
            // Commits the change made through this context.
            dataContext.SaveChanges();
            // Returning Closed tells the runtime the activity is complete, with no later
            // resumption.
            return ActivityExecutionStatus.Closed;
        }
        #endregion

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "RecordBusinessObjectUpdatedInMessageLogActivity";
        }

        #region Private Static Members

        #region Fields

        /// <summary>
        /// The registered name comes from the property expression, so it stays equal to the CLR
        /// property name if that is renamed.
        /// </summary>
        public static readonly DependencyProperty MessageLogToUpdateProperty = DependencyProperty.Register(Utilities.GetMemberName<RecordBusinessObjectUpdatedInMessageLogActivity>(x => x.MessageLogToUpdate), typeof (BusinessObjectSummary), typeof (RecordBusinessObjectUpdatedInMessageLogActivity));

        #endregion
        #endregion

        #region Nested Type: RecordBusinessObjectUpdatedInMessageLogActivityValidator

        private class RecordBusinessObjectUpdatedInMessageLogActivityValidator : ActivityValidator
        {
            #region Methods: Public

            /// <summary>
            ///   Validates a given activity.
            /// </summary>
            /// <returns>
            /// A collection of general validation errors.
            /// </returns>
            /// <param name="manager">Manager of validation services.
            ///   </param><param name="obj">The activity to validate.
            ///   </param><exception cref="T:System.ArgumentNullException">manager is null
            ///   </exception><exception cref="T:System.InvalidOperationException">obj is null or not a supported activity type.
            ///   </exception>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as RecordBusinessObjectUpdatedInMessageLogActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(RecordBusinessObjectUpdatedInMessageLogActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);
                // Only activities that sit inside a parent get the property check, so an activity
                // with no parent passes without this error.
                if (activity.Parent != null)
                {
                    CheckMessageLogToUpdate(activity, errors);
                }

                return errors;
            }
            #endregion

            #region Methods: Private

            private static void CheckMessageLogToUpdate(RecordBusinessObjectUpdatedInMessageLogActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding is enough; the error is added only when both
                // are missing.
                if((activity.MessageLogToUpdate == null) && (activity.GetBinding(MessageLogToUpdateProperty) == null))
                {
                    var propertyName = activity.GetMemberName(x => x.MessageLogToUpdate);
                    // The false argument marks this as an error rather than a warning, and the
                    // property name lets the error point at the offending property.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                                                    propertyName);
                    errors.Add(error);
                }
            }

            #endregion
        }

        #endregion
    }
}
