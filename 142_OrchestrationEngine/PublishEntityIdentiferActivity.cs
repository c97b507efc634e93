namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification;
    using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;

    [ActivityValidator(typeof(PublishEntityIdentiferActivityValidator))]
    public class PublishEntityIdentiferActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty ContentToSendProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<PublishEntityIdentiferActivity>(x => x.ContentToSend),
                typeof(BusinessObjectSummary),
                typeof(PublishEntityIdentiferActivity));

        public static readonly DependencyProperty EventNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PublishEntityIdentiferActivity>(x => x.EventName),
                typeof(string),
                typeof(PublishEntityIdentiferActivity));

        public BusinessObjectSummary ContentToSend
        {
            [Synchronized]
            get { return ((BusinessObjectSummary)(base.GetValue(ContentToSendProperty))); }
            [Synchronized]
            set { base.SetValue(ContentToSendProperty, value); }
        }

        public string EventName
        {
            [Synchronized]
            get { return ((string)(base.GetValue(EventNameProperty))); }
            [Synchronized]
            set { base.SetValue(EventNameProperty, value); }
        }

        public PublishEntityIdentiferActivity()
        {
            InitializeComponent();
        }

        private class PublishEntityIdentiferActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PublishEntityIdentiferActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PublishEntityIdentiferActivity)));

                var baseErrors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckContentToSend(activity, baseErrors);
                    CheckEventName(activity, baseErrors);
                }

                return baseErrors;
            }

            private static void CheckContentToSend(PublishEntityIdentiferActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ContentToSend != null ||
                    activity.GetBinding(PublishEntityIdentiferActivity.ContentToSendProperty) != null) return;

                var memberName = activity.GetMemberName(x => x.ContentToSend);
                var e = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001,
                                            false, memberName);
                errors.Add(e);
            }

            private static void CheckEventName(PublishEntityIdentiferActivity activity, ValidationErrorCollection errors)
            {
                if (activity.EventName != null ||
                    activity.GetBinding(PublishEntityIdentiferActivity.EventNameProperty) != null) return;

                var memberName = activity.GetMemberName(x => x.EventName);
                var e = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001,
                                            false, memberName);
                errors.Add(e);
            }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            try
            {
                // Grab Entity Identifier Factory
                Logger.Debug(x => x.Message("Resolving IEntityIdentifierFactory"));
                var entityIdentifierFactory = executionContext.GetService<IEntityIdentifierFactory>();

                // Create Entity Identifer                
                Logger.Debug(x => x.Message("Creating IEntityIdentifier"));
                var entityIdentifier = entityIdentifierFactory.CreateEntityIdentifier(ContentToSend);

                if (entityIdentifier == null)
                {
                    Logger.Debug(x => x.Message("No IEntityIdentifier created"));
                    return ActivityExecutionStatus.Closed;
                }

                // Convert To Serialized Byte[]
                var entityIdentifierBytes = Utilities.BinarySerializeObject(entityIdentifier);

                // Get Publish Interface
                var lookupService = executionContext.GetService<IWorkflowPublicationClient>();

                // Publish Event
                Logger.Debug(x => x.Message("About to send {0} event to everyone", EventName));
                lookupService.PublishMessage("multicast", EventName, entityIdentifierBytes);
                Logger.Debug(x => x.Message("Sent message {0}", EventName));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while publishing IEntityIdentifier").Exception(ex));
            }

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "PublishEntityIdentiferActivity";
        }
    }
}
