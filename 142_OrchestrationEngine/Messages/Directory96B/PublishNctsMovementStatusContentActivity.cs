using System.Workflow.Activities;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities.Rules;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
    [ActivityValidator(typeof(PublishNctsMovementStatusContentActivity.PublishNctsMovementStatusContentActivityValidator))]
    public class PublishNctsMovementStatusContentActivity : SequenceActivity
    {
        public static readonly DependencyProperty NctsMovementSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PublishNctsMovementStatusContentActivity>(x => x.NctsMovementSummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(PublishNctsMovementStatusContentActivity));

        private CreateNctsMovementStatusEventContentActivity CreateNctsMovementStatusEventContent;
        private IfElseBranchActivity PayloadIsAvailable;
        private IfElseActivity CheckPayloadIsAvailable;
        private PublishGlobalNotificationActivity PublishNotificationActivity;

        public PublishNctsMovementStatusContentActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the business object model for the ncts movement
        /// </summary>
        public BusinessObjectSummary NctsMovementSummary
        {
            get { return ((BusinessObjectSummary)(GetValue(NctsMovementSummaryProperty))); }
            set { SetValue(NctsMovementSummaryProperty, value); }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            ActivityBind activitybind2 = new ActivityBind();
            this.PublishNotificationActivity = new PublishGlobalNotificationActivity();
            this.PayloadIsAvailable = new IfElseBranchActivity();
            this.CheckPayloadIsAvailable = new IfElseActivity();
            this.CreateNctsMovementStatusEventContent = new CreateNctsMovementStatusEventContentActivity();
            // 
            // PublishNotificationActivity
            // 
            activitybind1.Name = "CreateNctsMovementStatusEventContent";
            activitybind1.Path = "PayLoad";
            this.PublishNotificationActivity.EventName = "movementStatusNotification";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind1);
            // 
            // PayloadIsAvailable
            // 
            this.PayloadIsAvailable.Activities.Add(this.PublishNotificationActivity);
            ruleconditionreference1.ConditionName = "IsEventPayloadAvailable";
            this.PayloadIsAvailable.Condition = ruleconditionreference1;
            this.PayloadIsAvailable.Name = "PayloadIsAvailable";
            // 
            // CheckPayloadIsAvailable
            // 
            this.CheckPayloadIsAvailable.Activities.Add(this.PayloadIsAvailable);
            this.CheckPayloadIsAvailable.Name = "CheckPayloadIsAvailable";
            // 
            // CreateNctsMovementStatusEventContent
            // 
            this.CreateNctsMovementStatusEventContent.Name = "CreateNctsMovementStatusEventContent";
            activitybind2.Name = "PublishNctsMovementStatusContentActivity";
            activitybind2.Path = "NctsMovementSummary";
            this.CreateNctsMovementStatusEventContent.SetBinding(CreateNctsMovementStatusEventContentActivity.NCTSMovementSummaryProperty, activitybind2);
            // 
            // PublishNctsMovementStatusContentActivity
            // 
            this.Activities.Add(this.CreateNctsMovementStatusEventContent);
            this.Activities.Add(this.CheckPayloadIsAvailable);
            this.Name = "PublishNctsMovementStatusContentActivity";
            this.CanModifyActivities = false;
        }

        private class PublishNctsMovementStatusContentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var parentActivity = obj as PublishNctsMovementStatusContentActivity;
                if (parentActivity == null)
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof(PublishNctsMovementStatusContentActivity)));
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (parentActivity.Parent != null)
                {
                    CheckBusinessObjectSummary(parentActivity, errors);
                }
                return errors;
            }

            private static void CheckBusinessObjectSummary(PublishNctsMovementStatusContentActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(NctsMovementSummaryProperty) == null)
                {
                    var nctsHeaderFieldsMemberName = activity.GetMemberName<PublishNctsMovementStatusContentActivity, BusinessObjectSummary>(x => x.NctsMovementSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, nctsHeaderFieldsMemberName),
                                                             5001, false, nctsHeaderFieldsMemberName);
                    errors.Add(error);
                }
            }
        }
    }
}
