/*
 * Publishes a named event to a named client through the IWorkflowPublicationClient service taken
 * from the execution context, with an optional payload sent as a byte array. Execute runs guard
 * checks on both names, then closes without publishing if the payload's type is not serializable.
 * A PersistenceServerException payload is the one exception: only its message string is serialized
 * and sent. Publish failures are logged and swallowed, so the activity reaches Closed whether or
 * not the message went out. The nested validator reports an empty EventName or ClientName at
 * design time unless that property is bound.
 */
using System;
using System.Diagnostics;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    /// <summary>
    /// Workflow validation runs the nested PublishNotificationValidator for this activity through
    /// this attribute.
    /// </summary>
    [ActivityValidator(typeof (PublishNotificationValidator))]
    public class PublishNotificationActivity : Activity
    {
        public PublishNotificationActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// In a static field initializer the current method is the type's static constructor, so
        /// DeclaringType is this activity's type and one logger is shared by every instance.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The registration name comes from the property lambda, so it always matches the EventName
        /// property that GetValue and SetValue use.
        /// </summary>
        public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PublishNotificationActivity>(x => x.EventName), typeof (string), typeof (PublishNotificationActivity));

        [ValidationOption(ValidationOption.Required)]
        public string EventName
        {
            get { return (string) GetValue(EventNameProperty);}
            set { SetValue(EventNameProperty, value); }
        }

        public static readonly DependencyProperty ClientNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PublishNotificationActivity>(x => x.ClientName), typeof (string), typeof (PublishNotificationActivity));

        [ValidationOption(ValidationOption.Required)]
        public string ClientName
        {
            get { return (string) GetValue(ClientNameProperty); }
            set { SetValue(ClientNameProperty, value);}
        }

        /// <summary>
        /// Typed as object so any value can be bound as the payload; serializability is checked
        /// only when Execute runs.
        /// </summary>
        public static readonly DependencyProperty ContentToSendProperty = DependencyProperty.Register(Utilities.GetMemberName<PublishNotificationActivity>(x => x.ContentToSend), typeof (object), typeof (PublishNotificationActivity));

        [ValidationOption(ValidationOption.Optional)]
        public object ContentToSend
        {
            get { return GetValue(ContentToSendProperty); }
            set { SetValue(ContentToSendProperty, value);}
        }
        
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            CYRETIX.Common.Guard.Check.PropertyNotNullString(EventName, Utilities.GetMemberName<PublishNotificationActivity>(thisActivity => thisActivity.EventName));
            CYRETIX.Common.Guard.Check.PropertyNotNullString(ClientName, Utilities.GetMemberName<PublishNotificationActivity>(thisActivity => thisActivity.ClientName));

            byte[] serialisedContent = null;

            // With no payload the check passes and nothing is serialized. A
            // PersistenceServerException passes even if its type is not serializable, because only
            // its message is sent. Any other payload needs a type marked serializable; otherwise
            // the activity closes without publishing and only logs at debug level.
            if (ContentToSend != null && !(ContentToSend is PersistenceServerException) && !ContentToSend.GetType().IsSerializable)
            {
                Logger.DebugFormat("Unable to serialize type {0}", ContentToSend.GetType());
                return ActivityExecutionStatus.Closed;
            }

            // This stays null when ContentToSend is null, so PublishMessage then receives a null
            // payload.
            serialisedContent = GetSerialisedContent(serialisedContent);
            
            try
            {
                // Get the publication client from the execution context
                IWorkflowPublicationClient client = executionContext.GetService<IWorkflowPublicationClient>();

                Logger.DebugFormat("About to send {0} to client {1}", EventName, ClientName);

                // Send the message through to the server
                client.PublishMessage(ClientName, EventName, serialisedContent);

                Logger.DebugFormat("Sent message {0}", EventName);
            }
            catch (Exception ex)
            {
                // We do not want something like this to cause the  entire workflow to fail
                Logger.Error("Exception while sending message to pub/sub", ex);
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Picks what to serialize: the exception's Message string for a
        /// PersistenceServerException, or otherwise the payload object itself. The incoming value
        /// is returned unchanged when there is no payload.
        /// </summary>
        private byte[] GetSerialisedContent(byte[] serialisedContent)
        {
            if (ContentToSend != null)
            {

                if (ContentToSend is PersistenceServerException)
                {
                    // Pass the exception message through instead of the exception itself
                    var exception = (ContentToSend as PersistenceServerException);
                    serialisedContent = Utilities.BinarySerializeObject(exception.Message);
                }
                else
                {
                    serialisedContent = Utilities.BinarySerializeObject(ContentToSend);
                }                
            }
            return serialisedContent;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "PublishNotificationActivity";
        }

        private class PublishNotificationValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                PublishNotificationActivity activity = obj as PublishNotificationActivity;
                // The validator only makes sense for this activity type, so any other object is
                // treated as a misuse and throws rather than producing validation errors.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(Resources.WfInvalidActivityType, obj.GetType(), typeof(PublishNotificationActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The field checks run only once the activity sits inside a parent composite. A
                // parentless instance, such as one being designed on its own, returns only the
                // base errors.
                if (activity.Parent != null)
                {
                    CheckEventName(activity, errors);
                    CheckClientName(activity, errors);
                }
                return errors;
            }

            private static void CheckEventName(PublishNotificationActivity activity, ValidationErrorCollection errors)
            {
                // An empty value is allowed when the property has an ActivityBind, because the
                // bound value is only known at run time. The error is built with number 5001, with
                // isWarning set to false, and is tied to the property name.
                if (string.IsNullOrEmpty(activity.EventName)
                    && activity.GetBinding(EventNameProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.EventName);
                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckClientName(PublishNotificationActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.ClientName)
                    && activity.GetBinding(ClientNameProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.ClientName);
                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
