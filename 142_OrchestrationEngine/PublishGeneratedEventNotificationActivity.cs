using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.ComponentModel;
using System.Workflow.Runtime;
using System.Reflection;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common.Logging;
using CYRETIX.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties; 

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    [ActivityValidator(typeof(PublishGeneratedEventNotificationActivityValidator))]
    public class PublishGeneratedEventNotificationActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Properties

        public static readonly DependencyProperty EventNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PublishGeneratedEventNotificationActivity>(x => x.EventName),
                typeof (String), typeof (PublishGeneratedEventNotificationActivity));

        [ValidationOption(ValidationOption.Required)]
        public string EventName
        {
            get
            {
                return (string)GetValue(EventNameProperty);
            }
            set
            {
                SetValue(EventNameProperty, value);
            }
        }


        public static readonly DependencyProperty ClientNameProperty =
           DependencyProperty.Register(Utilities.GetMemberName<PublishGeneratedEventNotificationActivity>(x => x.ClientName),
               typeof(String), typeof(PublishGeneratedEventNotificationActivity));

        [ValidationOption(ValidationOption.Required)]
        public string ClientName
        {
            get
            {
                return (string)GetValue(ClientNameProperty);
            }
            set
            {
                SetValue(ClientNameProperty, value);
            }
        }

        public static readonly DependencyProperty ContentToSendProperty =
          DependencyProperty.Register(Utilities.GetMemberName<PublishGeneratedEventNotificationActivity>(x => x.ContentToSend),
              typeof(BusinessObjectSummary), typeof(PublishGeneratedEventNotificationActivity));

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary ContentToSend
        {
            get
            {
                return (BusinessObjectSummary)GetValue(ContentToSendProperty);
            }
            set
            {
                SetValue(ContentToSendProperty, value);
            }
        }
        
        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PublishGeneratedEventNotificationActivity()
        {
            InitializeComponent();
        } 

        #endregion

        #region Overridden methods

        /// <summary>
        /// Called by the workflow runtime to execute a PublishGeneratedEventNotificationActivity.
        /// </summary>
        /// <param name="executionContext"></param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNullString(EventName, Utilities.GetMemberName<PublishGeneratedEventNotificationActivity>(thisActivity => thisActivity.EventName));
            Guard.Check.PropertyNotNullString(ClientName, Utilities.GetMemberName<PublishGeneratedEventNotificationActivity>(thisActivity => thisActivity.ClientName));
            Guard.Check.PropertyNotNull(ContentToSend, Utilities.GetMemberName<PublishGeneratedEventNotificationActivity>(thisActivity => thisActivity.ContentToSend));

            try
            {
                if (ContentToSend == null)
                {
                    Logger.DebugFormat("Unable to serialize type {0}", typeof(BusinessObjectSummary));
                    return ActivityExecutionStatus.Closed;
                }

                var serializedContent = ContentToSend.BinarySerializeObject();

                var message = string.Format("{0}-{1}-{2}", ClientName, EventName, ContentToSend.Id);

                var service = executionContext.GetService<IWorkflowPublicationClient>();

                Logger.DebugFormat("About to send {0} to client {1}", message, ClientName);
                service.PublishMessage(ClientName, message, serializedContent);

                Logger.DebugFormat("Sent message {0}", message);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception while sending message to pub/sub", ex);
            }
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Designer Generated Code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent() {
            this.Name = "PublishGeneratedEventNotificationActivity";
        } 
        #endregion


        /// <summary>
        /// Custom Activity Validator
        /// </summary>
        /// <see cref="ActivityValidator"/>
        private class PublishGeneratedEventNotificationActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Called to validate properties on an activity
            /// </summary>
            /// <param name="manager">The manager.</param>
            /// <param name="obj">The object.</param>
            /// <returns>
            /// The validation errors encountered while validating the activity
            /// </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var thisActivity = obj as PublishGeneratedEventNotificationActivity;
                if (thisActivity == null)
                    throw new InvalidOperationException(string.Format(
                                                            Resources.WfInvalidActivityType, obj.GetType(),
                                                            typeof (PublishGeneratedEventNotificationActivity)));


                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (thisActivity.Parent != null)
                {
                    CheckEventName(thisActivity, errors);
                    CheckClientName(thisActivity, errors);
                    CheckContentToSend(thisActivity, errors);
                }

                return errors;
            }


            /// <summary>
            /// Checks that the <see cref="PublishGeneratedEventNotificationActivity.EventName"/> value has been assigned
            /// </summary>
            /// <param name="activity">The activity being validated.</param>
            /// <param name="errors">The validation errors.</param>
            private static void CheckEventName(PublishGeneratedEventNotificationActivity activity,
                                                   ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.EventName) && (activity.GetBinding(EventNameProperty) == null))
                {
                    string memberName = activity.GetMemberName(x => x.EventName);

                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull,
                                                                  memberName),
                                                    5001, false, memberName);
                    errors.Add(error);
                }
            }
            private static void CheckClientName(PublishGeneratedEventNotificationActivity activity,
                                                   ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.ClientName) && (activity.GetBinding(ClientNameProperty) == null))
                {
                    string memberName = activity.GetMemberName(x => x.ClientName);

                    var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull,
                                                                  memberName),
                                                    5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckContentToSend(PublishGeneratedEventNotificationActivity activity,
                                                   ValidationErrorCollection errors)
            {
                if ((activity.ContentToSend == null) && 
                    (activity.GetBinding(ContentToSendProperty) == null))
                {
                    string memberName = activity.GetMemberName(x => x.ContentToSend);

                    var error = new ValidationError(
                        string.Format(Resources.GeneralCannotBeNull, memberName),
                        5001, false, memberName);
                    errors.Add(error);
                }
            }


        }




    }
}
