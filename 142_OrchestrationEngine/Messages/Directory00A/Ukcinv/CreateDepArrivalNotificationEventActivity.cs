/*
 * Turns a received UKCINV EAL message into an XML payload for a DepArrivalNotificationEvent inside
 * a Windows Workflow. Execute reads the bound ReceivedArrivalMessage and DepHeaderId properties,
 * copies the declaration UCR, a shortened part number and the customs response code into the
 * event, and serializes it into PayLoad. The nested validator makes ReceivedArrivalMessage a
 * required binding whenever the activity has a parent. Downstream activities read PayLoad after
 * this one closes. PayLoad is empty when the message is some other IEdiMessage type.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;

    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;

    [ActivityValidator(typeof(CreateDepArrivalNotificationEventActivity.CreateDepArrivalNotificationEventActivityValidator))]
    public class CreateDepArrivalNotificationEventActivity : Activity
    {
        #region Fields

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered as dependency properties so the workflow can bind them. The lambda supplies
        /// the property name, so a rename keeps the registration in step.
        /// </summary>
        public static readonly DependencyProperty ReceivedArrivalMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateDepArrivalNotificationEventActivity>(x => x.ReceivedArrivalMessage), typeof(IEdiMessage), typeof(CreateDepArrivalNotificationEventActivity));

        public static readonly DependencyProperty DepHeaderIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateDepArrivalNotificationEventActivity>(x => x.DepHeaderId), typeof(Guid), typeof(CreateDepArrivalNotificationEventActivity));

        #endregion

        #region Public Properties

        public IEdiMessage ReceivedArrivalMessage
        {
            get
            {
                return (IEdiMessage)GetValue(ReceivedArrivalMessageProperty);
            }
            set
            {
                SetValue(ReceivedArrivalMessageProperty, value);
            }
        }

        public Guid DepHeaderId
        {
            get
            {
                return (Guid)GetValue(DepHeaderIdProperty);
            }
            set
            {
                SetValue(DepHeaderIdProperty, value);
            }
        }

        /// <summary>
        /// A plain property, not a dependency property, so it cannot be bound. Only Execute sets
        /// it.
        /// </summary>
        public string PayLoad { get; private set; }

        #endregion Public Properties

        #region Constructors and Destructors

        public CreateDepArrivalNotificationEventActivity()
        {
            this.InitializeComponent();
        }

        #endregion Constructors and Destructors

        #region Methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var depArrivalNotification = new DepArrivalNotificationEvent();
            // Cleared before any early return, so a message that is not EAL never leaves an
            // earlier run's payload in place.
            PayLoad = string.Empty;

            // Null is checked before the type test. Otherwise a null message would fall into the
            // branch below and close quietly, as a wrong-type message does.
            Guard.Check.PropertyNotNull(ReceivedArrivalMessage, this.GetMemberName(x => x.ReceivedArrivalMessage));

            var ukcinvMessage = ReceivedArrivalMessage as UkcinvEalMessage;
            // A different IEdiMessage type is not a fault. The activity closes normally with an
            // empty PayLoad.
            if (ukcinvMessage == null)
            {
                Logger.Debug("Message is not a UKCINV EAL message - unable to publish message");
                return ActivityExecutionStatus.Closed;
            }

            depArrivalNotification.DepHeaderId = DepHeaderId;
            depArrivalNotification.DeclarationUcr = ukcinvMessage.RffDeclarationUcr.Ucr;
            // Keeps only the first three characters. For example, "001X" becomes "001", while
            // "01", null or "" all become an empty string. A short value is dropped, not kept as
            // it is.
            depArrivalNotification.PartNumber = !string.IsNullOrEmpty(ukcinvMessage.RffDeclarationUcr.PartNumber)
                                                && ukcinvMessage.RffDeclarationUcr.PartNumber.Length >= 3
                                                    ? ukcinvMessage.RffDeclarationUcr.PartNumber.Substring(0, 3)
                                                    : string.Empty;

            // A missing GEI customs response segment gives an empty code rather than null.
            depArrivalNotification.CustomsResponseCode = ukcinvMessage.GeiCustomsResponseCode == null ? string.Empty : ukcinvMessage.GeiCustomsResponseCode.CustomsResponseCode;

            Logger.Debug(x => x.Message("Created DepArrivalNotificationEvent with DUCR [{0}] and Part Number [{1}]", depArrivalNotification.DeclarationUcr, depArrivalNotification.PartNumber ?? string.Empty));

            var serializer = new XmlSerialization();
            // PayLoad is assigned only after every field is filled, so it is never set to a
            // half-built event.
            PayLoad = serializer.SerializeObjectToXml(depArrivalNotification);

            return ActivityExecutionStatus.Closed;
        }

        private class CreateDepArrivalNotificationEventActivityValidator : ActivityValidator
        {
            #region Public Methods

            /// <summary>
            /// Throws rather than returning an error when handed any other activity type.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateDepArrivalNotificationEventActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType, 
                        obj.GetType(), typeof(CreateDepArrivalNotificationEventActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                // The binding check runs only when the activity has a parent, so the activity does
                // not fail on its own when it is the root.
                if (activity.Parent != null)
                {
                    CheckReceivedArrivalMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckReceivedArrivalMessage(
                CreateDepArrivalNotificationEventActivity activity, ValidationErrorCollection errors)
            {
                // Checks for a binding, not a value, so a literal value assigned at design time
                // does not satisfy the rule. The error uses code 5001, and isWarning is false, so
                // it is an error rather than a warning.
                if (activity.GetBinding(CreateDepArrivalNotificationEventActivity.ReceivedArrivalMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.ReceivedArrivalMessage);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 
                        5001, 
                        false, 
                        propertyName);
                    errors.Add(error);
                }
            }

            #endregion
        }

        /// <summary>
        /// Gives each new instance a default Name from the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "CreateDepArrivalNotificationEventActivity";
        }

        #endregion
    }
}
