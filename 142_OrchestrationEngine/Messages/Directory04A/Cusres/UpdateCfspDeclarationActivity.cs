namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;

    [ActivityValidator(typeof(UpdateCfspDeclarationActivity.UpdateCfspDeclarationActivityValidator))]
    public class UpdateCfspDeclarationActivity : SequenceActivity
    {
        private DetermineCfspDeclarationTypeActivity DetermineCfspDeclarationType;
        private UpdateCfspFrontierActivity UpdateCfspFrontier;
        private IfElseBranchActivity IsSupplementaryDeclaration;
        private IfElseBranchActivity IsFrontierDeclaration;
        private IfElseActivity CheckCfspDeclarationType;
        private UpdateCfspSupplementaryActivity UpdateCfspSupplementary;

        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(
            "DeclarationSummary",
            typeof(BusinessObjectSummary),
            typeof(UpdateCfspDeclarationActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty);
            }

            set
            {
                SetValue(DeclarationSummaryProperty, value);
            }
        }

        private class UpdateCfspDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(
                ValidationManager manager,
                object obj)
            {
                var activity = obj as UpdateCfspDeclarationActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(UpdateCfspDeclarationActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Check the DeclarationSummary property only when both the activity has a non-null parent.
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationSummary(
                UpdateCfspDeclarationActivity activity, 
                ValidationErrorCollection errors)
            {
                // Local workflow variables are hidden on validator properties.
                // PE for a null (not bound) value must use Guard.PropertyNotNull method.
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string name =
                        activity.GetMemberName((UpdateCfspDeclarationActivity x) => x.DeclarationSummary);
                    var error =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name),
                            5001,
                            false,
                            name);
                    errors.Add(error);
                }
            }
        }
        public UpdateCfspDeclarationActivity()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference rulereference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference rulereference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateCfspSupplementary = new UpdateCfspSupplementaryActivity();
            this.UpdateCfspFrontier = new UpdateCfspFrontierActivity();
            this.IsSupplementaryDeclaration = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsFrontierDeclaration = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckCfspDeclarationType = new System.Workflow.Activities.IfElseActivity();
            this.DetermineCfspDeclarationType = new DetermineCfspDeclarationTypeActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "UpdateCfspDeclarationActivity";
            activitybind1.Path = "DeclarationSummary";
            // 
            // UpdateCfspSupplementary
            // 
            this.UpdateCfspSupplementary.Name = "UpdateCfspSupplementary";
            this.UpdateCfspSupplementary.SetBinding(UpdateCfspSupplementaryActivity.DeclarationSummaryProperty, activitybind1);
            // 
            // activitybind2
            // 
            activitybind2.Name = "UpdateCfspDeclarationActivity";
            activitybind2.Path = "DeclarationSummary";
            // 
            // UpdateCfspFrontier
            // 
            this.UpdateCfspFrontier.Name = "UpdateCfspFrontier";
            this.UpdateCfspFrontier.SetBinding(UpdateCfspFrontierActivity.DeclarationSummaryProperty, activitybind2);
            // 
            // IsSupplementaryDeclaration
            // 
            this.IsSupplementaryDeclaration.Activities.Add(this.UpdateCfspSupplementary);
            rulereference2.ConditionName = "DeclarationIsSupplementary";
            this.IsSupplementaryDeclaration.Condition = rulereference2;
            this.IsSupplementaryDeclaration.Name = "IsSupplementaryDeclaration";
            // 
            // IsFrontierDeclaration
            // 
            this.IsFrontierDeclaration.Activities.Add(this.UpdateCfspFrontier);
            rulereference1.ConditionName = "DeclarationIsFrontier";
            this.IsFrontierDeclaration.Condition = rulereference1;
            this.IsFrontierDeclaration.Name = "IsFrontierDeclaration";
            // 
            // CheckCfspDeclarationType
            // 
            this.CheckCfspDeclarationType.Activities.Add(this.IsFrontierDeclaration);
            this.CheckCfspDeclarationType.Activities.Add(this.IsSupplementaryDeclaration);
            this.CheckCfspDeclarationType.Name = "CheckCfspDeclarationType";
            // 
            // activitybind3
            // 
            activitybind3.Name = "UpdateCfspDeclarationActivity";
            activitybind3.Path = "DeclarationSummary";
            // 
            // DetermineCfspDeclarationType
            // 
            this.DetermineCfspDeclarationType.Name = "DetermineCfspDeclarationType";
            this.DetermineCfspDeclarationType.SetBinding(DetermineCfspDeclarationTypeActivity.DeclarationSummaryProperty, activitybind3);
            // 
            // UpdateCfspDeclarationActivity
            // 
            this.Activities.Add(this.DetermineCfspDeclarationType);
            this.Activities.Add(this.CheckCfspDeclarationType);
            this.Name = "UpdateCfspDeclarationActivity";
            this.CanModifyActivities = false;

        }

        #endregion
    }
}
