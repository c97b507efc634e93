/*
 * Marks an existing outgoing message log record as sent, as one step of a Windows Workflow
 * Foundation workflow. Execute checks that the log summary is present. UpdateMessageLog then
 * stamps the row identified by the summary's Id with a send time, an identical modification time
 * and the "Sent" state, and saves the change. Errors during the update are logged and rethrown
 * unchanged. A nested validator reports, at validation time, a MessageLogToUpdate that is neither
 * set nor bound, but only for an activity placed inside a parent.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// Pairs the nested validator with this activity so workflow validation runs it against each
    /// instance.
    /// </summary>
    [ActivityValidator(typeof (UpdateOutgoingMessageLogWithSendAttemptActivity.UpdateOutgoingMessageLogWithSendAttemptActivityValidator))]
    public class UpdateOutgoingMessageLogWithSendAttemptActivity : Activity
    {
        #region Properties --------------------------------------------------------------------------

        /// <summary>
        /// One name serves both to register the dependency property and to label the property in
        /// the run-time presence check.
        /// </summary>
        private const string MessageLogToUpdatePropertyName = "MessageLogToUpdate";

        #endregion Properties

        #region Fields ------------------------------------------------------------------------------

        /// <summary>
        /// One logger shared by every instance, named after the declaring type found through
        /// reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Fields

        #region Constructor -------------------------------------------------------------------------

        public UpdateOutgoingMessageLogWithSendAttemptActivity()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Fields ------------------------------------------------------------------------------

        // Using a DependencyProperty as the backing store for MessageLogToUpdate
        public static readonly DependencyProperty MessageLogToUpdateProperty =
            DependencyProperty.Register(MessageLogToUpdatePropertyName, typeof(BusinessObjectSummary),
                                        typeof(UpdateOutgoingMessageLogWithSendAttemptActivity));

        #endregion Fields

        #region Properties --------------------------------------------------------------------------
        
        /// <summary>
        /// Required means the workflow must either assign or bind this property; the nested
        /// validator reports it when neither is done.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogToUpdate
        {
            get { return ((BusinessObjectSummary) (GetValue(MessageLogToUpdateProperty))); }
            set { SetValue(MessageLogToUpdateProperty, value); }
        }

        #endregion Properties

        #region Methods -----------------------------------------------------------------------------

        /// <summary>
        /// Runs synchronously: the update happens inside this call, and returning Closed tells the
        /// runtime the activity has finished.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // A bound value is only known at run time, so presence is checked again here even
            // though validation accepted a binding.
            Check.PropertyNotNull(MessageLogToUpdate, MessageLogToUpdatePropertyName);
            Logger.DebugFormat("Activity is: {0}", Name);

            UpdateMessageLog();

            return ActivityExecutionStatus.Closed;
        }

        private void UpdateMessageLog()
        {
            // Read once, before the try, so SentOn and ModifiedOn receive exactly the same local
            // timestamp instead of two clock reads a few ticks apart.
            var dateTimeSentOn = DateTime.Now;
            try
            {
                Logger.Debug("Creating Data Context");

                var ctx = DirectDataAccessFactory.Create();

                Logger.DebugFormat("Updating MessageLog id: {0}", MessageLogToUpdate.Id);

                // Changes the row picked by the summary's Id, setting only the send time, the
                // modification time and the "Sent" state before Update.
                ctx.MessageLog(MessageLogToUpdate.Id)
                    .SentOn(dateTimeSentOn)
                    .ModifiedOn(dateTimeSentOn)
                    .State("Sent")
                    .Update();
                
                Logger.Debug("Saving Changes");
                // write the updates back to the database
                ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace, so the workflow sees the same
                // exception after it has been logged.
                Logger.Error("Exception occured while updating message log", ex);
                throw;
            }
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "UpdateOutgoingMessageLogWithSendAttemptActivity";
        }

        #endregion Methods

        #region Validator Class ---------------------------------------------------------------------

        #region Validator ---------------------------------------------------------------------------

        private class UpdateOutgoingMessageLogWithSendAttemptActivityValidator
            : ActivityValidator
        {
            /// <summary>
            /// Rejects an object of any other type with an exception rather than a validation
            /// error; otherwise it starts from the base activity errors and adds the property
            /// check.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateOutgoingMessageLogWithSendAttemptActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (UpdateOutgoingMessageLogWithSendAttemptActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // The property check runs only when the activity sits inside a parent; with no
                // parent just the base errors come back.
                if (activity.Parent != null)
                    CheckMessageLogToPopulate(activity, errors);

                return errors;
            }

            /// <summary>
            /// Adds error 5001, flagged as an error rather than a warning and tied to the property
            /// name, when MessageLogToUpdate has neither a value nor a binding; a binding alone
            /// passes because its value is resolved only at run time.
            /// </summary>
            private static void CheckMessageLogToPopulate(UpdateOutgoingMessageLogWithSendAttemptActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MessageLogToUpdate == null &&
                    activity.GetBinding(MessageLogToUpdateProperty) == null)
                {
                    var msg = activity.GetMemberName(x => x.MessageLogToUpdate);
                    var ape = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                msg), 5001, false, msg);
                    errors.Add(ape);
                }
            }
        }

        #endregion Validator
        
        #endregion Validator Class
    }
}
