namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl
{
	using System;
	using System.ComponentModel.Design;
	using System.Diagnostics;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.ComponentModel.Serialization;
	using System.Workflow.Activities;
	using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl;
	using CYRETIX.Sequoia.EdiMessages;
	using CYRETIX.Sequoia.Common.Resources;
	using CYRETIX.Common;
	using System.Linq.Expressions;

    [ActivityValidator(typeof(PublishAssociationEventsActivity.PublishAssociationEventsActivityValidator))]
    public class PublishAssociationEventsActivity : SequenceActivity
    {
        public static readonly DependencyProperty MessageToProcessProperty = DependencyProperty.Register(Utilities.GetMemberName<PublishAssociationEventsActivity>(x=>x.MessageToProcess), typeof(IEdiMessage), typeof(PublishAssociationEventsActivity));

        public IEdiMessage MessageToProcess
        {
            get
            {
                IEdiMessage returnValue = (IEdiMessage)this.GetValue(MessageToProcessProperty);
                return returnValue;
            }
            set
            {
				this.SetValue(MessageToProcessProperty, value);
            }
        }

        public PublishAssociationEventsActivity()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
			this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            this.PublishNotificationActivity = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.EventNeedsToBeRaised = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckEventNeedsToBeRaised = new System.Workflow.Activities.IfElseActivity();
            this.GenerateAssociationEventContent = new GenerateAssociationEventContentActivity();
            // 
            // activitybind17
            // 
            activitybind17.Name = "GenerateAssociationEventContent";
            activitybind17.Path = "PayloadToPublish";
            // 
            // activitybind18
            // 
            activitybind18.Name = "GenerateAssociationEventContent";
            activitybind18.Path = "EventName";
            // 
            // PublishNotificationActivity
            // 
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.PublishNotificationActivity.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.EventNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // EventNeedsToBeRaised
            // 
            this.EventNeedsToBeRaised.Activities.Add(this.PublishNotificationActivity);
            ruleconditionreference3.ConditionName = "HasEventNameBeenSet";
            this.EventNeedsToBeRaised.Condition = ruleconditionreference3;
            this.EventNeedsToBeRaised.Name = "EventNeedsToBeRaised";
            // 
            // CheckEventNeedsToBeRaised
            // 
            this.CheckEventNeedsToBeRaised.Activities.Add(this.EventNeedsToBeRaised);
            this.CheckEventNeedsToBeRaised.Name = "CheckEventNeedsToBeRaised";
            // 
            // activitybind23
            // 
            activitybind23.Name = "PublishAssociationEventsActivity";
            activitybind23.Path = "MessageToProcess";
            // 
            // GenerateAssociationEventContent
            // 
            this.GenerateAssociationEventContent.Name = "GenerateAssociationEventContent";
            this.GenerateAssociationEventContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GenerateAssociationEventContentActivity.MessageToProcessProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // PublishAssociationEventsActivity
            // 
            this.Activities.Add(this.GenerateAssociationEventContent);
            this.Activities.Add(this.CheckEventNeedsToBeRaised);
            this.Name = "PublishAssociationEventsActivity";
            this.CanModifyActivities = false;

        }

        private System.Workflow.Activities.IfElseBranchActivity EventNeedsToBeRaised;
        private System.Workflow.Activities.IfElseActivity CheckEventNeedsToBeRaised;
        private GenerateAssociationEventContentActivity GenerateAssociationEventContent;
        private PublishGlobalNotificationActivity PublishNotificationActivity;

		private class PublishAssociationEventsActivityValidator : ActivityValidator
		{
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PublishAssociationEventsActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PublishAssociationEventsActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckReceivedMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckReceivedMessage(PublishAssociationEventsActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MessageToProcess == null
                    && activity.GetBinding(MessageToProcessProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MessageToProcess);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
		}
    }
}
