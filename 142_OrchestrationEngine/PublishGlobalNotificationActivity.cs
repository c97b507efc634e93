/*
 * Publishes a named event whose payload is the binary-serialized ContentToSend, through an
 * IWorkflowPublicationClient taken from the workflow runtime's services. EventName and
 * ContentToSend are dependency properties, so each can hold a literal value or take one through an
 * ActivityBind; Execute reads them when the activity runs. Every path Execute reaches returns
 * Closed. With no content nothing is published, and an exception while publishing is logged rather
 * than rethrown, so the workflow carries on. A nested validator reports a missing EventName when
 * the activity sits inside a parent.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    /// <summary>
    /// Ties the nested validator below to this type, so workflow validation runs it for every
    /// instance.
    /// </summary>
    [ActivityValidator(typeof(PublishGlobalNotificationValidator))]
    public class PublishGlobalNotificationActivity : Activity
    {
        /// <summary>
        /// Static, so one logger is shared by all instances; it is created for the declaring type
        /// found through reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registering EventName as a dependency property lets its value come from a binding; the
        /// validator accepts a binding on this property in place of a value.
        /// </summary>
        public static readonly DependencyProperty EventNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PublishGlobalNotificationActivity>(x => x.EventName),
                                        typeof (string), typeof (PublishGlobalNotificationActivity));
        [ValidationOption(ValidationOption.Required)]
        public string EventName
        {
            get { return (string) GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        public static readonly DependencyProperty ContentToSendProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PublishGlobalNotificationActivity>(x => x.ContentToSend),
                                        typeof (object), typeof (PublishGlobalNotificationActivity));


        [ValidationOption(ValidationOption.Optional)]
        public object ContentToSend
        {
            get { return GetValue(ContentToSendProperty); }
            set { SetValue(ContentToSendProperty, value); }
        }

        public PublishGlobalNotificationActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Runs before the content check, so EventName is checked even when there is nothing to
            // send.
            Guard.Check.PropertyNotNullString(EventName, Utilities.GetMemberName<PublishGlobalNotificationActivity>(thisActivity => thisActivity.EventName));

            Logger.DebugFormat("Serializing content for message {0}", EventName);

            // With no content, the activity closes without serializing, fetching the service or
            // publishing.
            if (ContentToSend == null)
            {
                return ActivityExecutionStatus.Closed;
            }

            var serializedPayload = GetContentToSend();
            try
            {
                // If the service is not registered, the publish call fails inside this try, and
                // the failure is only logged.
                var manager = executionContext.GetService<IWorkflowPublicationClient>();

                Logger.DebugFormat("About to send {0} to everyone", EventName);
                manager.PublishMessage("multicast", EventName, serializedPayload);
                Logger.DebugFormat("Sent message {0}", EventName);
            }
            catch(Exception e)
            {
                // The exception is not rethrown, so the activity still closes normally after a
                // failed publish.
                Logger.Error("Exception while sending message to pub/sub",e);
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Returns null when ContentToSend is null; Execute only calls it after that case has
        /// already returned.
        /// </summary>
        private byte[] GetContentToSend()
        {
            byte[] byteMessage = null;
            if(ContentToSend != null)
                byteMessage = Utilities.BinarySerializeObject(ContentToSend);

            return byteMessage;
        }
        #region Activity Code Generated

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "PublishNotificationActivity";
        }

        #endregion

        #region Validator

        private class PublishGlobalNotificationValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PublishGlobalNotificationActivity;

                // Any object of another type is reported by exception, not as a validation error.
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(Properties.Resources.WfInvalidActivityType, obj.GetType(),
                                      typeof (PublishGlobalNotificationActivity)));


                var errors = base.ValidateProperties(manager, obj);

                // A root activity with no parent is skipped; the EventName check applies only once
                // the activity is placed inside another.
                if (activity.Parent != null)
                {
                    CheckEventName(activity, errors);
                }

                return errors;
            }

            private static void CheckEventName(PublishGlobalNotificationActivity activity,
                                               ValidationErrorCollection errors)
            {
                // A bound EventName passes even though its value is empty at design time, because
                // the binding supplies it at run time. The error uses code 5001 and false for its
                // warning flag.
                if (string.IsNullOrEmpty(activity.EventName) &&
                    activity.GetBinding(PublishGlobalNotificationActivity.EventNameProperty) == null)
                {
                    var errorPropertyName =
                        activity.GetMemberName(x => x.EventName);
                    var validationError = new ValidationError(
                        string.Format(Properties.Resources.GeneralCannotBeNull, errorPropertyName), 5001, false,
                        errorPropertyName);
                    errors.Add(validationError);
                }
            }
        }
        #endregion
    }
}
