/*
 * Fills in an existing outgoing message log record with the built text and addressing of an EDI
 * message, as one step of a Windows Workflow Foundation workflow. Execute checks that both the
 * source message and the log summary are present. UpdateMessageLog then builds the message text
 * and exposes it through MessageToSend. It writes recipient, sender, text, character set,
 * modification time and the "Populated" state to the log row identified by the summary's Id. A
 * nested validator reports, at validation time, any required property that is neither set nor
 * bound, and failures while building or saving are logged and rethrown.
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
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// Pairs the nested validator with this activity so workflow validation runs it against each
    /// instance.
    /// </summary>
    [ActivityValidator(typeof (UpdateOutgoingMessageLogWithMessageDetailActivity.UpdateOutgoingMessageLogWithMessageDetailActivityValidator))]
    public class UpdateOutgoingMessageLogWithMessageDetailActivity : Activity
    {
        /// <summary>
        /// One logger shared by every instance, named after the declaring type found through
        /// reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing store for MessageLogToPopulate; the value may be assigned directly or supplied
        /// by a workflow binding, and GetValue resolves either.
        /// </summary>
        public static readonly DependencyProperty MessageLogToPopulateProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateOutgoingMessageLogWithMessageDetailActivity>(x => x.MessageLogToPopulate),
            typeof (BusinessObjectSummary),
            typeof (UpdateOutgoingMessageLogWithMessageDetailActivity));

        /// <summary>
        /// Backing store for SourceMessage, resolved through GetValue in the same way as the log
        /// summary.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateOutgoingMessageLogWithMessageDetailActivity>(x => x.SourceMessage),
            typeof (IEdiMessage),
            typeof (UpdateOutgoingMessageLogWithMessageDetailActivity));

        public UpdateOutgoingMessageLogWithMessageDetailActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required means the workflow must either assign or bind this property; the nested
        /// validator reports it when neither is done.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogToPopulate
        {
            get { return ((BusinessObjectSummary) (GetValue(MessageLogToPopulateProperty))); }
            set { SetValue(MessageLogToPopulateProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage SourceMessage
        {
            get { return ((IEdiMessage) (GetValue(SourceMessageProperty))); }
            set { SetValue(SourceMessageProperty, value); }
        }

        /// <summary>
        /// Holds the text returned by the source message's MessageBuild; it stays null until
        /// Execute runs, and keeps its value even if the database update afterwards fails.
        /// </summary>
        public string MessageToSend { get; private set; }

        /// <summary>
        /// Runs synchronously: all work happens inside this call, and returning Closed tells the
        /// runtime the activity has finished.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // A bound value is only known at run time, so presence is checked again here even
            // though validation accepted a binding.
            Check.PropertyNotNull(SourceMessage, this.GetMemberName(x => x.SourceMessage));
            Check.PropertyNotNull(MessageLogToPopulate, this.GetMemberName(x => x.MessageLogToPopulate));
            Logger.DebugFormat("Activity is: {0}", Name);

            UpdateMessageLog();

            return ActivityExecutionStatus.Closed;
        }

        private void UpdateMessageLog()
        {
            try
            {
                // The message is built before any data context is created, so if building fails
                // nothing is written to the log.
                MessageToSend = SourceMessage.MessageBuild();

                Logger.Debug("Creating Data Context");

                var ctx = DirectDataAccessFactory.Create();

                Logger.DebugFormat("Updating MessageLog id: {0}", MessageLogToPopulate.Id);

                // Chains field changes onto the row picked by the summary's Id; the character set
                // is stored by its Name, and ModifiedOn takes local time from DateTime.Now.
                ctx.MessageLog(MessageLogToPopulate.Id)
                    .Recipient(SourceMessage.RecipientAddress)
                    .Sender(SourceMessage.SenderAddress)
                    .Message(MessageToSend)
                    .CharacterSet(SourceMessage.CharacterSet.Name)
                    .ModifiedOn(DateTime.Now)
                    .State("Populated").Update();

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
            Name = "UpdateOutgoingMessageLogWithMessageDetailActivity";
        }

        #region " Activity Validator "

        private class UpdateOutgoingMessageLogWithMessageDetailActivityValidator
            : ActivityValidator
        {
            /// <summary>
            /// Rejects an object of any other type with an exception rather than a validation
            /// error; otherwise it starts from the base activity errors and adds its own.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateOutgoingMessageLogWithMessageDetailActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (
                                                                          UpdateOutgoingMessageLogWithMessageDetailActivity
                                                                          )));

                var errors = base.ValidateProperties(manager, obj);

                // Property checks run only when the activity sits inside a parent; an activity
                // validated with no parent returns just the base errors.
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                    CheckMessageToPopulate(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Adds error 5001, flagged as an error rather than a warning and tied to the property
            /// name, when MessageLogToPopulate has neither a value nor a binding; a binding alone
            /// passes because its value is resolved only at run time.
            /// </summary>
            private static void CheckMessageToPopulate(UpdateOutgoingMessageLogWithMessageDetailActivity activity,
                                                       ValidationErrorCollection errors)
            {
                if (activity.MessageLogToPopulate == null &&
                    activity.GetBinding(MessageLogToPopulateProperty) == null)
                {
                    var msg = activity.GetMemberName(x => x.MessageLogToPopulate);
                    var ape = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                msg), 5001, false, msg);
                    errors.Add(ape);
                }
            }

            /// <summary>
            /// Same rule as CheckMessageToPopulate, applied to SourceMessage and using the same
            /// error number 5001.
            /// </summary>
            private static void CheckSourceMessage(UpdateOutgoingMessageLogWithMessageDetailActivity activity,
                                                   ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null &&
                    activity.GetBinding(SourceMessageProperty) == null)
                {
                    var msg = activity.GetMemberName(x => x.SourceMessage);
                    var ape = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, msg),
                                                  5001, false, msg);
                    errors.Add(ape);
                }
            }
        }

        #endregion
    }

}
