/*
 * Sends one outgoing EDI message and records the attempt by running three child activities in
 * order: transmit the prebuilt message text, update the outgoing message log with the send
 * attempt, then set MessageSent to true. The parent's inputs are dependency properties. The
 * children read them through activity bindings wired in InitializeComponent, so each child sees
 * whatever values the parent holds when it executes. A nested validator reports a missing required
 * input as an error, unless that input has a binding to supply it.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Serialization;
using System.Linq.Expressions;
using PostSharp.Aspects;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// This sequence activity can be used to send an outgoing message to
    /// the Drabenix and update the corresponding outgoing message log
    /// with the send attempt.
    /// </summary>
    [ActivityValidator( typeof( SendMessageToDrabenixAndLogActivityValidator ) )]
    public class SendMessageToDrabenixAndLogActivity : SequenceActivity
    {
        /// <summary>
        /// Plain field, not a dependency property. Only SetMessageSentProperty sets it, and nothing
        /// in this class sets it back to false.
        /// </summary>
        private bool messageSent;
        private CodeActivity SetMessageSent;
        private TransmitMessageToDrabenixActivity TransmitMessageToDrabenix;
        private UpdateOutgoingMessageLogWithSendAttemptActivity UpdateOutgoingMessageLogWithSendAttempt;

        public SendMessageToDrabenixAndLogActivity()
        {
            // Children and bindings must be created here, because the Activities collection can
            // only be changed while CanModifyActivities is true.
            InitializeComponent();
        }

        /// <summary>
        /// ExecuteCode handler of the last child. A sequence stops at a faulted child, so this runs
        /// only after the transmit and log-update children have both completed.
        /// </summary>
        private void SetMessageSentProperty( object sender, EventArgs e )
        {
            MessageSent = true;
        }

        #region Properties

        /// <summary>
        /// Indicates whether the message has been sent or not.
        /// </summary>
        public bool MessageSent
        {
            get { return messageSent; }
            set { messageSent = value; }
        }

        /// <summary>
        /// The summary of the message log for the message being sent.
        /// </summary>
        [ValidationOption( ValidationOption.Required )]
        public BusinessObjectSummary MessageLogForMessage
        {
            // The log-update child reads this value through a binding whose path is
            // "MessageLogForMessage".
            get { return (BusinessObjectSummary) this.GetValue( MessageLogForMessageProperty ); }
            set { this.SetValue( MessageLogForMessageProperty, value ); }
        }
        // Using a DependencyProperty as the Backing store for MessageLogForMessage.
        public static readonly DependencyProperty MessageLogForMessageProperty =
            DependencyProperty.Register( Utilities.GetMemberName<SendMessageToDrabenixAndLogActivity>( x => x.MessageLogForMessage ), typeof( BusinessObjectSummary ), typeof( SendMessageToDrabenixAndLogActivity ) );

        /// <summary>
        /// The message to send to the Drabenix.
        /// </summary>
        [ValidationOption( ValidationOption.Required )]
        public IEdiMessage MessageToSend
        {
            // Only this object's MessageId reaches the transmit child, through the path
            // "MessageToSend.MessageId". The text actually sent comes from BuiltMessage.
            get { return (IEdiMessage) this.GetValue( MessageToSendProperty ); }
            set { this.SetValue( MessageToSendProperty, value ); }
        }
        // Using a DependencyProperty as the Backing store for MessageToSend.
        public static readonly DependencyProperty MessageToSendProperty =
            DependencyProperty.Register( Utilities.GetMemberName<SendMessageToDrabenixAndLogActivity>( x => x.MessageToSend ), typeof( IEdiMessage ), typeof( SendMessageToDrabenixAndLogActivity ) );

        /// <summary>
        /// The string format of the built message ready to send to the Drabenix.
        /// </summary>
        [ValidationOption( ValidationOption.Required )]
        public string BuiltMessage
        {
            // Bound to the transmit child's MessageToSendProperty, so despite the names this
            // string, not the MessageToSend object, is what gets transmitted.
            get { return (string) this.GetValue( BuiltMessageProperty ); }
            set { this.SetValue( BuiltMessageProperty, value ); }
        }
        // Using a DependencyProperty as the Backing store for BuiltMessage.
        public static readonly DependencyProperty BuiltMessageProperty =
            DependencyProperty.Register( Utilities.GetMemberName<SendMessageToDrabenixAndLogActivity>( x => x.BuiltMessage ), typeof( string ), typeof( SendMessageToDrabenixAndLogActivity ) );

        /// <summary>
        /// The sender's badge
        /// </summary>
        [ValidationOption( ValidationOption.Required )]
        public string SenderBadge
        {
            // Passed unchanged to the transmit child's SenderBadgeProperty binding.
            get { return (string) this.GetValue( SenderBadgeProperty ); }
            set { this.SetValue( SenderBadgeProperty, value ); }
        }
        // Using a DependencyProperty as the Backing store for SenderBadge.
        public static readonly DependencyProperty SenderBadgeProperty =
            DependencyProperty.Register( Utilities.GetMemberName<SendMessageToDrabenixAndLogActivity>( x => x.SenderBadge ), typeof( string ), typeof( SendMessageToDrabenixAndLogActivity ) );

        /// <summary>
        /// Are we running in training mode.
        /// </summary>
        public bool IsMessageTrainingMode
        {
            // Not marked Required and not checked by the validator, so the transmit child receives
            // whatever value this holds.
            get { return (bool) this.GetValue( IsMessageTrainingModeProperty ); }
            set { this.SetValue( IsMessageTrainingModeProperty, value ); }
        }
        // Using a DependencyProperty as the Backing store for IsMessageTrainingMode.
        public static readonly DependencyProperty IsMessageTrainingModeProperty =
            DependencyProperty.Register( Utilities.GetMemberName<SendMessageToDrabenixAndLogActivity>( x => x.IsMessageTrainingMode ), typeof( bool ), typeof( SendMessageToDrabenixAndLogActivity ) );

        #endregion

        #region Designer generated code

        /// <summary>
        /// Each ActivityBind names "SendMessageToDrabenixAndLogActivity", which matches this.Name
        /// set at the end, and gives a property path on it. Renaming the activity or a property
        /// without updating these strings breaks the bindings. The order of Activities.Add is the
        /// execution order: transmit, log update, set flag. Moving SetMessageSent earlier would
        /// flag messages whose transmission never ran.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind messageLogBind = new ActivityBind();
            ActivityBind messageIdBind = new ActivityBind();
            ActivityBind builtMessageBind = new ActivityBind();
            ActivityBind senderBadgeBind = new ActivityBind();
            ActivityBind trainingModeBind = new ActivityBind();
            this.SetMessageSent = new CodeActivity();
            this.UpdateOutgoingMessageLogWithSendAttempt = new UpdateOutgoingMessageLogWithSendAttemptActivity();
            this.TransmitMessageToDrabenix = new TransmitMessageToDrabenixActivity();
            //
            // SetMessageSent
            //
            this.SetMessageSent.Name = "SetMessageSent";
            this.SetMessageSent.ExecuteCode += new EventHandler( this.SetMessageSentProperty );
            //
            // UpdateOutgoingMessageLogWithSendAttempt
            //
            messageLogBind.Name = "SendMessageToDrabenixAndLogActivity";
            messageLogBind.Path = "MessageLogForMessage";
            this.UpdateOutgoingMessageLogWithSendAttempt.Name = "UpdateOutgoingMessageLogWithSendAttempt";
            this.UpdateOutgoingMessageLogWithSendAttempt.SetBinding( UpdateOutgoingMessageLogWithSendAttemptActivity.MessageLogToUpdateProperty, messageLogBind );
            //
            // TransmitMessageToDrabenix
            //
            messageIdBind.Name = "SendMessageToDrabenixAndLogActivity";
            messageIdBind.Path = "MessageToSend.MessageId";
            builtMessageBind.Name = "SendMessageToDrabenixAndLogActivity";
            builtMessageBind.Path = "BuiltMessage";
            this.TransmitMessageToDrabenix.Name = "TransmitMessageToDrabenix";
            senderBadgeBind.Name = "SendMessageToDrabenixAndLogActivity";
            senderBadgeBind.Path = "SenderBadge";
            trainingModeBind.Name = "SendMessageToDrabenixAndLogActivity";
            trainingModeBind.Path = "IsMessageTrainingMode";
            this.TransmitMessageToDrabenix.SetBinding( TransmitMessageToDrabenixActivity.MessageIdProperty, messageIdBind );
            this.TransmitMessageToDrabenix.SetBinding( TransmitMessageToDrabenixActivity.MessageToSendProperty, builtMessageBind );
            this.TransmitMessageToDrabenix.SetBinding( TransmitMessageToDrabenixActivity.SenderBadgeProperty, senderBadgeBind );
            this.TransmitMessageToDrabenix.SetBinding( TransmitMessageToDrabenixActivity.SendMessageInTrainingModeProperty, trainingModeBind );
            //
            // SendMessageToDrabenixAndLogActivity
            //
            this.Activities.Add( this.TransmitMessageToDrabenix );
            this.Activities.Add( this.UpdateOutgoingMessageLogWithSendAttempt );
            this.Activities.Add( this.SetMessageSent );
            this.Name = "SendMessageToDrabenixAndLogActivity";
            this.CanModifyActivities = false;
        }

        #endregion

        #region Parameter validator

        /// <summary>
        /// The validator that checks whether all of the parameters are correctly set.
        /// </summary>
        private class SendMessageToDrabenixAndLogActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Handed an object of another type, this throws instead of returning a validation
            /// error.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties( ValidationManager manager, object obj )
            {
                var activity = obj as SendMessageToDrabenixAndLogActivity;
                if( activity == null )
                    throw new InvalidOperationException( string.Format( CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof( SendMessageToDrabenixAndLogActivity ) ) );

                // Base validation runs first, and this validator's own errors are appended to the
                // collection it returns.
                var errors = base.ValidateProperties( manager, obj );

                // The required-input checks apply only when the activity sits inside a parent. An
                // activity validated on its own returns base errors only.
                if( activity.Parent != null )
                {
                    CheckMessageToSend( activity, errors );
                    CheckMessageLogForMessage( activity, errors );
                    CheckBuiltMessage( activity, errors );
                    CheckSenderBadge( activity, errors );
                }

                return errors;
            }

            private static void CheckMessageToSend( SendMessageToDrabenixAndLogActivity activity, ValidationErrorCollection errors )
            {
                // An input passes if it has either a direct value or a binding. The bound value is
                // not evaluated here, so a binding whose source is null still passes.
                if( activity.MessageToSend == null && activity.GetBinding( MessageToSendProperty ) == null )
                {
                    // The property name comes from the lambda and serves both as the message
                    // argument and as the property the error is attached to.
                    var propertyValue = activity.GetMemberName( x => x.MessageToSend );

                    // The false argument marks this as an error rather than a warning.
                    var error = new ValidationError(
                        string.Format( Properties.Resources.PropertyCannotBeNull, propertyValue ),
                    (int) ActivityValidationErrors.GeneralValidationError, false, propertyValue );

                    errors.Add( error );
                }
            }

            private static void CheckMessageLogForMessage( SendMessageToDrabenixAndLogActivity activity, ValidationErrorCollection errors )
            {
                // Same rule as MessageToSend: a null value with no binding gives one error.
                if( activity.MessageLogForMessage == null && activity.GetBinding( MessageLogForMessageProperty ) == null )
                {
                    var propertyValue = activity.GetMemberName( x => x.MessageLogForMessage );

                    var error = new ValidationError(
                        string.Format( Properties.Resources.PropertyCannotBeNull, propertyValue ),
                    (int) ActivityValidationErrors.GeneralValidationError, false, propertyValue );

                    errors.Add( error );
                }
            }

            private static void CheckBuiltMessage( SendMessageToDrabenixAndLogActivity activity, ValidationErrorCollection errors )
            {
                // An empty string fails the same as null, for example BuiltMessage = "" with no
                // binding gives one error. The message uses GeneralCannotBeNull, not
                // PropertyCannotBeNull as the two object checks do.
                if( string.IsNullOrEmpty( activity.BuiltMessage ) && activity.GetBinding( BuiltMessageProperty ) == null )
                {
                    var propertyValue = activity.GetMemberName( x => x.BuiltMessage );

                    var error = new ValidationError(
                        string.Format( Properties.Resources.GeneralCannotBeNull, propertyValue ),
                    (int) ActivityValidationErrors.GeneralValidationError, false, propertyValue );

                    errors.Add( error );
                }
            }

            private static void CheckSenderBadge( SendMessageToDrabenixAndLogActivity activity, ValidationErrorCollection errors )
            {
                // Same empty-or-null rule as BuiltMessage. With all four inputs unset and unbound,
                // the collection gains four errors.
                if( string.IsNullOrEmpty( activity.SenderBadge ) && activity.GetBinding( SenderBadgeProperty ) == null )
                {
                    var propertyValue = activity.GetMemberName( x => x.SenderBadge );

                    var error = new ValidationError(
                        string.Format( Properties.Resources.GeneralCannotBeNull, propertyValue ),
                    (int) ActivityValidationErrors.GeneralValidationError, false, propertyValue );

                    errors.Add( error );
                }
            }
        }

        #endregion
    }
}
