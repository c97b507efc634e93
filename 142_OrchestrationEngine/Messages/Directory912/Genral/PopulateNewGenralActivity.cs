/*
 * Builds a new Genral EDI message from a text message summary and a gateway name, writes that
 * message's details into an outgoing message log, and then marks the text message as awaiting
 * send. It does this as a Windows Workflow sequence of three child activities. The children hold
 * no inputs of their own: ActivityBind paths point them at this activity's four dependency
 * properties, so they read and write the parent's values. The populate child and the log-update
 * child share the NewGenralMessage slot, so the populate step has to run first. A nested validator
 * reports each required property that is neither set nor bound.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using System.Linq.Expressions;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    [ActivityValidator(typeof(PopulateNewGenralActivityValidator))]
    public class PopulateNewGenralActivity : SequenceActivity
    {
        /// <summary>
        /// Child activities created in InitializeComponent. They run in the order they are added to
        /// Activities there (populate, log update, status update), not in the order declared here.
        /// </summary>
        private UpdateTextMessageStatusActivity UpdateTextMessageStatus;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private PopulateNewGenralFromTextMessageActivity PopulateGenralMessage;

        #region Parameters
        /// <summary>
        /// The registered name is taken from the property expression, so it stays equal to the
        /// property name that the ActivityBind paths in InitializeComponent use as strings.
        /// </summary>
        public static readonly DependencyProperty TextMessageSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName((PopulateNewGenralActivity activity) => activity.TextMessageSummary), typeof(BusinessObjectSummary), typeof(PopulateNewGenralActivity));
        public BusinessObjectSummary TextMessageSummary
        {
            get
            {
                return (BusinessObjectSummary)base.GetValue(TextMessageSummaryProperty);
            }
            set
            {
                base.SetValue(TextMessageSummaryProperty, value);
            }
        }

        /// <summary>
        /// Shared slot: the populate child is bound to it as its new message, and the log-update
        /// child reads it as its source message.
        /// </summary>
        public static readonly DependencyProperty NewGenralMessageProperty = DependencyProperty.Register(Utilities.GetMemberName((PopulateNewGenralActivity activity) => activity.NewGenralMessage), typeof(IEdiMessage), typeof(PopulateNewGenralActivity));
        
        public IEdiMessage NewGenralMessage
        {
            get
            {
                return (IEdiMessage)base.GetValue(NewGenralMessageProperty);
            }
            set
            {
                base.SetValue(NewGenralMessageProperty, value);
            }
        }

        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName((PopulateNewGenralActivity activity) => activity.GatewayName), typeof(string), typeof(PopulateNewGenralActivity));

        public string GatewayName
        {
            get
            {
                return (string)base.GetValue(GatewayNameProperty);
            }
            set
            {
                base.SetValue(GatewayNameProperty, value);
            }
        }

        public static readonly DependencyProperty MessageLogSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName((PopulateNewGenralActivity activity) => activity.MessageLogSummary), typeof(BusinessObjectSummary), typeof(PopulateNewGenralActivity));
        public BusinessObjectSummary MessageLogSummary
        {
            get
            {
                return (BusinessObjectSummary)base.GetValue(MessageLogSummaryProperty);
            }
            set
            {
                base.SetValue(MessageLogSummaryProperty, value);
            }
        }

        /// <summary>
        /// Reads straight from the log-update child and has no dependency property behind it. Its
        /// value only reflects the log update once that child has run.
        /// </summary>
        public string MessageToSend
        {
            get
            {
                return UpdateOutgoingMessageLogWithMessageDetail.MessageToSend;
            }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public PopulateNewGenralActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Child activities can only be added while CanModifyActivities is true, so it is switched
        /// off again at the end. Every binding names "PopulateNewGenralActivity", which is the Name
        /// given to this activity at the end, so the paths resolve against this activity's
        /// properties. Renaming either the activity or a property means updating these strings too.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();

            this.UpdateTextMessageStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral.UpdateTextMessageStatusActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.PopulateGenralMessage = new PopulateNewGenralFromTextMessageActivity();

            // UpdateTextMessageStatus

            this.UpdateTextMessageStatus.Name = "UpdateTextMessageStatus";
            this.UpdateTextMessageStatus.TextMessageStatusToSet = TextMessageStatusEnum.AwaitingSend;

            activitybind1.Name = "PopulateNewGenralActivity";
            activitybind1.Path = "TextMessageSummary";

            this.UpdateTextMessageStatus.SetBinding(UpdateTextMessageStatusActivity.TextMessageSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));

            activitybind2.Name = "PopulateNewGenralActivity";
            activitybind2.Path = "MessageLogSummary";

            //UpdateOutgoingMessageLogWithMessageDetail

            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";

            activitybind3.Name = "PopulateNewGenralActivity";
            activitybind3.Path = "NewGenralMessage";

            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));

            //PopulateGenralMessage

            activitybind4.Name = "PopulateNewGenralActivity";
            activitybind4.Path = "GatewayName";

            activitybind5.Name = "PopulateNewGenralActivity";
            activitybind5.Path = "TextMessageSummary";

            this.PopulateGenralMessage.Name = "PopulateGenralMessage";
            activitybind6.Name = "PopulateNewGenralActivity";
            activitybind6.Path = "NewGenralMessage";

            this.PopulateGenralMessage.SetBinding(BasePopulateMessageActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.PopulateGenralMessage.SetBinding(BasePopulateMessageActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.PopulateGenralMessage.SetBinding(BasePopulateMessageActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));

            this.Activities.Add((Activity)this.PopulateGenralMessage);
            this.Activities.Add((Activity)this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add((Activity)this.UpdateTextMessageStatus);
            this.Name = "PopulateNewGenralActivity";
            
            this.CanModifyActivities = false;
        }

        private class PopulateNewGenralActivityValidator : ActivityValidator
        {
            public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection ValidateProperties(System.Workflow.ComponentModel.Compiler.ValidationManager manager, object obj)
            {
                PopulateNewGenralActivity activity = obj as PopulateNewGenralActivity;
                // Any other object type is a misuse of the validator, so it throws rather than
                // returning a validation error.
                if (activity == null) throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PopulateNewGenralActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // With no parent, for example when this activity is itself the root being
                // designed, there is nothing for it to be bound to. In that case only the base
                // errors are returned.
                if (activity.Parent != null)
                {
                    CheckTextMessageSummary(activity, errors);
                    CheckNewGenralMessage(activity, errors);
                    CheckGatewayName(activity, errors);
                    CheckMessageLogSummary(activity, errors);
                }

                return errors;
            }
        }

        /// <summary>
        /// An error is added only when the value is null and no binding exists. A binding counts as
        /// satisfied even if it resolves to null at run time. All four checks use error number
        /// 5001, and they set PropertyName so the error is tied to the offending property.
        /// </summary>
        private static void CheckTextMessageSummary(PopulateNewGenralActivity activity, ValidationErrorCollection errors)
        {
            if (activity.TextMessageSummary == null && activity.GetBinding(TextMessageSummaryProperty) == null)
            {
                string property = activity.GetMemberName((PopulateNewGenralActivity x) => x.TextMessageSummary);
                ValidationError validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001);
                validationError.PropertyName = property;
                errors.Add(validationError);
            }
        }
        private static void CheckNewGenralMessage(PopulateNewGenralActivity activity, ValidationErrorCollection errors)
        {
            if (activity.NewGenralMessage == null && activity.GetBinding(NewGenralMessageProperty) == null)
            {
                string property = activity.GetMemberName((PopulateNewGenralActivity x) => x.NewGenralMessage);
                ValidationError validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001);
                validationError.PropertyName = property;
                errors.Add(validationError);
            }
        }
        private static void CheckGatewayName(PopulateNewGenralActivity activity, ValidationErrorCollection errors)
        {
            // Only null fails. An empty gateway name passes this check.
            if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
            {
                string property = activity.GetMemberName((PopulateNewGenralActivity x) => x.GatewayName);
                ValidationError validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001);
                validationError.PropertyName = property;
                errors.Add(validationError);
            }
        }
        private static void CheckMessageLogSummary(PopulateNewGenralActivity activity, ValidationErrorCollection errors)
        {
            if (activity.MessageLogSummary == null && activity.GetBinding(MessageLogSummaryProperty) == null)
            {
                string property = activity.GetMemberName((PopulateNewGenralActivity x) => x.MessageLogSummary);
                ValidationError validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001);
                validationError.PropertyName = property;
                errors.Add(validationError);
            }
        }
    }
}
