#pragma warning disable 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
	using System;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.ComponentModel.Serialization;
	using System.Workflow.ComponentModel.Design;
	using System.Workflow.Runtime;
	using System.Workflow.Activities;
	using System.Workflow.Activities.Rules;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
    using CYRETIX.Sequoia.Common.Resources;
    using System.Diagnostics.CodeAnalysis;

    [ActivityValidator(typeof(SetApplicationReferenceForGatewayActivityValidator))]
    public class SetApplicationReferenceForGatewayActivity : SequenceActivity
	{
        private IfElseBranchActivity GatewayIsEmail;
        private CodeActivity SetApplicationReferenceForEdcs;
        private CodeActivity SetApplicationReferenceForDrabenix;
        private CodeActivity SetRecipientIndicatorForDrabenix;
        private IfElseBranchActivity GatewayIsDrabenix;
        private CodeActivity SetApplicationReferenceForCns;
        private IfElseBranchActivity GatewayIsCns;
        private IfElseActivity CheckGateway;

        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<SetApplicationReferenceForGatewayActivity>(activity => activity.GatewayName), typeof(String), typeof(SetApplicationReferenceForGatewayActivity));
        public String GatewayName
        {
            get { return (String)GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        public static readonly DependencyProperty NewMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<SetApplicationReferenceForGatewayActivity>(activity => activity.NewMessage), typeof(IEdiMessage), typeof(SetApplicationReferenceForGatewayActivity));
        public IEdiMessage NewMessage
        {
            get { return (IEdiMessage)GetValue(NewMessageProperty); }
            set { SetValue(NewMessageProperty, value); }
        }

        public SetApplicationReferenceForGatewayActivity()
		{
			InitializeComponent();
		}

        private void CheckIsGatewayCns(object sender, ConditionalEventArgs e)
        {
            e.Result = GatewayName.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "CNS";
        }

        private void CheckIsGatewayDrabenix(object sender, ConditionalEventArgs e)
        {
            e.Result = GatewayName.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "DRABENIX";
        }

        private void CheckIsGatewayEmail(object sender, ConditionalEventArgs e)
        {
            e.Result = GatewayName.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "EMAIL";
        }

        private void SetApplicationReference(object sender, EventArgs e)
        {
            SetApplicationReference("CHIEFLIVE");
        }

        private void SetApplicationReferenceForEdcsGateway(object sender, EventArgs e)
        {
            if (NewMessage.Directory.Trim().Equals("96B", StringComparison.InvariantCultureIgnoreCase))
                SetApplicationReference("NCTS");
            else
                SetApplicationReference(Settings.Default.EnableEdcsTestGateway ? "CHIEFTEST" : "CHIEFLIVE");
        }

        private void SetApplicationReference(string referenceToSet)
        {
            NewMessage.Unb.ApplicationReference = referenceToSet;
        }

        private void SetRecipientForDrabenix(object sender, EventArgs e)
        {
            NewMessage.Unb.SenderQualifier = "PNT";
            NewMessage.Unb.RecipientQualifier = "PNT";
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var emailCondition = new CodeCondition();
            var drabenixCondition = new CodeCondition();
            var cnsCondition = new CodeCondition();
            this.SetApplicationReferenceForEdcs = new CodeActivity();
            this.SetApplicationReferenceForDrabenix = new CodeActivity();
            this.SetRecipientIndicatorForDrabenix = new CodeActivity();
            this.SetApplicationReferenceForCns = new CodeActivity();
            this.GatewayIsEmail = new IfElseBranchActivity();
            this.GatewayIsDrabenix = new IfElseBranchActivity();
            this.GatewayIsCns = new IfElseBranchActivity();
            this.CheckGateway = new IfElseActivity();
            // 
            // SetApplicationReferenceForEdcs
            // 
            this.SetApplicationReferenceForEdcs.Name = "SetApplicationReferenceForEdcs";
            this.SetApplicationReferenceForEdcs.ExecuteCode += new EventHandler(this.SetApplicationReferenceForEdcsGateway);
            // 
            // SetApplicationReferenceForDrabenix
            // 
            this.SetApplicationReferenceForDrabenix.Name = "SetApplicationReferenceForDrabenix";
            this.SetApplicationReferenceForDrabenix.ExecuteCode += new EventHandler(this.SetApplicationReference);
            // 
            // SetRecipientIndicatorForDrabenix
            // 
            this.SetRecipientIndicatorForDrabenix.Name = "SetRecipientIndicatorForDrabenix";
            this.SetRecipientIndicatorForDrabenix.ExecuteCode += new EventHandler(this.SetRecipientForDrabenix);
            // 
            // SetApplicationReferenceForCns
            // 
            this.SetApplicationReferenceForCns.Name = "SetApplicationReferenceForCns";
            this.SetApplicationReferenceForCns.ExecuteCode += new EventHandler(this.SetApplicationReference);
            // 
            // GatewayIsEmail
            // 
            this.GatewayIsEmail.Activities.Add(this.SetApplicationReferenceForEdcs);
            emailCondition.Condition += new EventHandler<ConditionalEventArgs>(this.CheckIsGatewayEmail);
            this.GatewayIsEmail.Condition = emailCondition;
            this.GatewayIsEmail.Name = "GatewayIsEmail";
            // 
            // GatewayIsDrabenix
            // 
            this.GatewayIsDrabenix.Activities.Add(this.SetRecipientIndicatorForDrabenix);
            this.GatewayIsDrabenix.Activities.Add(this.SetApplicationReferenceForDrabenix);
            drabenixCondition.Condition += new EventHandler<ConditionalEventArgs>(this.CheckIsGatewayDrabenix);
            this.GatewayIsDrabenix.Condition = drabenixCondition;
            this.GatewayIsDrabenix.Name = "GatewayIsDrabenix";
            // 
            // GatewayIsCns
            // 
            this.GatewayIsCns.Activities.Add(this.SetApplicationReferenceForCns);
            cnsCondition.Condition += new EventHandler<ConditionalEventArgs>(this.CheckIsGatewayCns);
            this.GatewayIsCns.Condition = cnsCondition;
            this.GatewayIsCns.Name = "GatewayIsCns";
            // 
            // CheckGateway
            // 
            this.CheckGateway.Activities.Add(this.GatewayIsCns);
            this.CheckGateway.Activities.Add(this.GatewayIsDrabenix);
            this.CheckGateway.Activities.Add(this.GatewayIsEmail);
            this.CheckGateway.Name = "CheckGateway";
            // 
            // SetApplicationReferenceForGatewayActivity
            // 
            this.Activities.Add(this.CheckGateway);
            this.Name = "SetApplicationReferenceForGatewayActivity";
            this.CanModifyActivities = false;
        }

        private class SetApplicationReferenceForGatewayActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetApplicationReferenceForGatewayActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetApplicationReferenceForGatewayActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckNewMessage(activity, errors);
                    CheckGatewayName(activity, errors);
                }

                return errors;
            }

            private static void CheckNewMessage(SetApplicationReferenceForGatewayActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(NewMessageProperty) == null)
                {
                    var name = activity.GetMemberName<SetApplicationReferenceForGatewayActivity, IEdiMessage>(x => x.NewMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false, name);
                    errors.Add(error);
                }
            }

            private static void CheckGatewayName(SetApplicationReferenceForGatewayActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.GatewayName) && activity.GetBinding(GatewayNameProperty) == null)
                {
                    var name = activity.GetMemberName<SetApplicationReferenceForGatewayActivity, String>(x => x.GatewayName);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, name), 5001, false, name);
                    errors.Add(error);
                }
            }
        }
    }
}
