using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.Common.Resources;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv
{
    [ActivityValidator(typeof(PopulateDisassociationMessageFromDeclarationActivity.PopulateDisassociationMessageFromDeclarationActivityValidator))]
    public class PopulateDisassociationMessageFromDeclarationActivity : SequenceActivity
    {
        #region Child activities

        private GetBadgeForMucrClosureActivity GetBadgeForDisassociationActivity;
        private PopulateMessageFromBusinessObjectSummaryActivity PopulateEdiMessage;
        private UpdateEdiMessageWithSenderAndRecipientActivity UpdateEdiMessageWithSenderAndRecipient;

        #endregion

        #region Constructor

        public PopulateDisassociationMessageFromDeclarationActivity() {
            InitializeComponent();
        }

        #endregion

        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            ActivityBind gatewayNameBind = new ActivityBind();
            ActivityBind updateNewMessageBind = new ActivityBind();
            ActivityBind senderCodeBind = new ActivityBind();
            ActivityBind messageInformationSourceBind = new ActivityBind();
            ActivityBind populateNewMessageBind = new ActivityBind();
            this.UpdateEdiMessageWithSenderAndRecipient = new UpdateEdiMessageWithSenderAndRecipientActivity();
            this.GetBadgeForDisassociationActivity = new GetBadgeForMucrClosureActivity();
            this.PopulateEdiMessage = new PopulateMessageFromBusinessObjectSummaryActivity();
            // 
            // UpdateEdiMessageWithSenderAndRecipient
            // 
            gatewayNameBind.Name = "GetBadgeForDisassociationActivity";
            gatewayNameBind.Path = "GatewayName";
            this.UpdateEdiMessageWithSenderAndRecipient.Name = "UpdateEdiMessageWithSenderAndRecipient";
            updateNewMessageBind.Name = "PopulateDisassociationMessageFromDeclarationActivity";
            updateNewMessageBind.Path = "NewMessage";
            this.UpdateEdiMessageWithSenderAndRecipient.RecipientCode = "CHFEXP";
            this.UpdateEdiMessageWithSenderAndRecipient.RecipientCodeType = CodeType.Chief;
            senderCodeBind.Name = "GetBadgeForDisassociationActivity";
            senderCodeBind.Path = "BadgeCode";
            this.UpdateEdiMessageWithSenderAndRecipient.SenderCodeType = CodeType.Badge;
            this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(UpdateEdiMessageWithSenderAndRecipientActivity.GatewayNameProperty, gatewayNameBind);
            this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(UpdateEdiMessageWithSenderAndRecipientActivity.NewMessageProperty, updateNewMessageBind);
            this.UpdateEdiMessageWithSenderAndRecipient.SetBinding(UpdateEdiMessageWithSenderAndRecipientActivity.SenderCodeProperty, senderCodeBind);
            // 
            // GetBadgeForDisassociationActivity
            // 
            this.GetBadgeForDisassociationActivity.Name = "GetBadgeForDisassociationActivity";
            // 
            // PopulateEdiMessage
            // 
            messageInformationSourceBind.Name = "PopulateDisassociationMessageFromDeclarationActivity";
            messageInformationSourceBind.Path = "MessageInformationSource";
            this.PopulateEdiMessage.Name = "PopulateEdiMessage";
            populateNewMessageBind.Name = "PopulateDisassociationMessageFromDeclarationActivity";
            populateNewMessageBind.Path = "NewMessage";
            this.PopulateEdiMessage.SetBinding(PopulateMessageFromBusinessObjectSummaryActivity.NewMessageProperty, populateNewMessageBind);
            this.PopulateEdiMessage.SetBinding(PopulateMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, messageInformationSourceBind);
            // 
            // PopulateDisassociationMessageFromDeclarationActivity
            // 
            this.Activities.Add(this.PopulateEdiMessage);
            this.Activities.Add(this.GetBadgeForDisassociationActivity);
            this.Activities.Add(this.UpdateEdiMessageWithSenderAndRecipient);
            this.Name = "PopulateDisassociationMessageFromDeclarationActivity";
            this.CanModifyActivities = false;
        }

        #endregion

        #region Dependency properties

        /// <summary>
        /// Depedency property that allows the message to be populated to be bound
        /// </summary>
        public static readonly DependencyProperty NewMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity>(activity => activity.NewMessage),
            typeof(IEdiMessage),
            typeof(PopulateDisassociationMessageFromDeclarationActivity));

        /// <summary>
        /// Depedency property that allows the business object to be bound
        /// </summary>
        public static readonly DependencyProperty MessageInformationSourceProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity>(activity => activity.MessageInformationSource),
            typeof(BusinessObjectSummary),
            typeof(PopulateDisassociationMessageFromDeclarationActivity));

        /// <summary>
        /// Dependency property that allows the gateway name to be captioned, bound
        /// or populated in code
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity>(activity => activity.GatewayName),
            typeof(string),
            typeof(PopulateDisassociationMessageFromDeclarationActivity));

        /// <summary>
        /// Dependency property that allows the sender codetype to be captioned, bound
        /// or populated in code
        /// </summary>
        public static readonly DependencyProperty SenderCodeTypeProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity>(activity => activity.SenderCodeType),
            typeof(CodeType),
            typeof(PopulateDisassociationMessageFromDeclarationActivity));

        /// <summary>
        /// Dependency property that allows the recipient codetype to be captioned, bound
        /// or populated in code
        /// </summary>
        public static readonly DependencyProperty RecipientCodeTypeProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity>(activity => activity.RecipientCodeType),
            typeof(CodeType),
            typeof(PopulateDisassociationMessageFromDeclarationActivity));

        #endregion

        #region Properties

        /// <summary>
        /// Depedency property wrapper that allows the message to be populated to be bound
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public virtual IEdiMessage NewMessage
        {
            get { return (IEdiMessage) base.GetValue(NewMessageProperty); }
            set { base.SetValue(NewMessageProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public virtual BusinessObjectSummary MessageInformationSource
        {
            get { return (BusinessObjectSummary) base.GetValue(MessageInformationSourceProperty); }
            set { base.SetValue(MessageInformationSourceProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string GatewayName
        {
            get { return (string) base.GetValue(GatewayNameProperty); }
            set { base.SetValue(GatewayNameProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public CodeType SenderCodeType
        {
            get { return (CodeType) base.GetValue(SenderCodeTypeProperty); }
            set { base.SetValue(SenderCodeTypeProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public CodeType RecipientCodeType
        {
            get { return (CodeType) base.GetValue(RecipientCodeTypeProperty); }
            set { base.SetValue(RecipientCodeTypeProperty, value); }
        }

        #endregion
        
        #region Validation

        private class PopulateDisassociationMessageFromDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
                PopulateDisassociationMessageFromDeclarationActivity activity = obj as PopulateDisassociationMessageFromDeclarationActivity;
                if (activity == null) {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,obj.GetType(),typeof(PopulateDisassociationMessageFromDeclarationActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null) {
                    CheckNewMessage(activity, errors);
                    CheckMessageInformationSource(activity, errors);
                    CheckGatewayName(activity, errors);
                    CheckSenderCodeType(activity, errors);
                    CheckRecipientCodeType(activity, errors);
                }
                return errors;
            }

            private static void CheckNewMessage(PopulateDisassociationMessageFromDeclarationActivity activity, ValidationErrorCollection errors) {
                if (activity.GetBinding(PopulateDisassociationMessageFromDeclarationActivity.NewMessageProperty) == null) {
                    var propName = activity.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity, IEdiMessage>(x => x.NewMessage);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }

            private static void CheckMessageInformationSource(PopulateDisassociationMessageFromDeclarationActivity activity, ValidationErrorCollection errors) {
                if (activity.GetBinding(PopulateDisassociationMessageFromDeclarationActivity.MessageInformationSourceProperty) == null) {
                    var propName = activity.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity, BusinessObjectSummary>(x => x.MessageInformationSource);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }

            private static void CheckGatewayName(PopulateDisassociationMessageFromDeclarationActivity activity, ValidationErrorCollection errors) {
                if (string.IsNullOrEmpty(activity.GatewayName) && activity.GetBinding(PopulateDisassociationMessageFromDeclarationActivity.GatewayNameProperty) == null) {
                    var propName = activity.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity, string>(x => x.GatewayName);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }

            private static void CheckSenderCodeType(PopulateDisassociationMessageFromDeclarationActivity activity, ValidationErrorCollection errors) {
                if (activity.SenderCodeType == CodeType.None && activity.GetBinding(PopulateDisassociationMessageFromDeclarationActivity.SenderCodeTypeProperty) == null) {
                    var propName = activity.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity, CodeType>(x => x.SenderCodeType);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }

            private static void CheckRecipientCodeType(PopulateDisassociationMessageFromDeclarationActivity activity, ValidationErrorCollection errors) {
                if (activity.RecipientCodeType == CodeType.None && activity.GetBinding(PopulateDisassociationMessageFromDeclarationActivity.RecipientCodeTypeProperty) == null) {
                    var propName = activity.GetMemberName<PopulateDisassociationMessageFromDeclarationActivity, CodeType>(x => x.RecipientCodeType);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
