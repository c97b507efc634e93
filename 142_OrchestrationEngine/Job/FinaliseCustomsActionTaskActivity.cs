namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System;
    using System.CodeDom.Compiler;
    using System.Linq.Expressions;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;

    using DeclarationActivities = DeclarationUk;

    /// <summary>
    /// Finalises the customs task of the job found for a declaration.
    /// </summary>
    [ActivityValidator(typeof(FinaliseCustomsActionTaskActivityValidator))]
    public class FinaliseCustomsActionTaskActivity : SequenceActivity
    {
        #region Private Fields
        private DeclarationActivities.GetJobHeaderFromDeclarationActivity GetJobHeaderFromDeclaration;
        private IfElseBranchActivity JobFound;
        private SetDeclarationJobTaskFinalisedActivity SetCustomsJobTaskFinalised;
        private IfElseActivity IsJobFound;
        #endregion
        #region Dependency Properties
        /// <summary>
        /// Declaration business object summary
        /// </summary>
        public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<FinaliseCustomsActionTaskActivity>(x => x.DeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(FinaliseCustomsActionTaskActivity));

        /// <summary>
        /// Declaration business object summary
        /// </summary>
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(DeclarationBusinessObjectSummaryProperty)));
            }
            set
            {
                base.SetValue(DeclarationBusinessObjectSummaryProperty, value);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="FinaliseCustomsActionTaskActivity" /> class.
        /// </summary>
        public FinaliseCustomsActionTaskActivity()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Private Methods
        [System.Diagnostics.DebuggerNonUserCode]
        [GeneratedCode("GenericWarp.WorkflowDesigner.Generator", "1.0")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            ActivityBind activitybind2 = new ActivityBind();
            this.SetCustomsJobTaskFinalised = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetDeclarationJobTaskFinalisedActivity();
            this.JobFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsJobFound = new System.Workflow.Activities.IfElseActivity();
            this.GetJobHeaderFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetJobHeaderFromDeclarationActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "FinaliseCustomsActionTaskActivity";
            activitybind1.Path = "DeclarationBusinessObjectSummary";
            // 
            // SetCustomsJobTaskFinalised
            // 
            this.SetCustomsJobTaskFinalised.Name = "SetCustomsJobTaskFinalised";
            this.SetCustomsJobTaskFinalised.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetDeclarationJobTaskFinalisedActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // JobFound
            // 
            this.JobFound.Activities.Add(this.SetCustomsJobTaskFinalised);
            ruleconditionreference1.ConditionName = "WasJobFound";
            this.JobFound.Condition = ruleconditionreference1;
            this.JobFound.Name = "JobFound";
            // 
            // IsJobFound
            // 
            this.IsJobFound.Activities.Add(this.JobFound);
            this.IsJobFound.Name = "IsJobFound";
            // 
            // activitybind2
            // 
            activitybind2.Name = "FinaliseCustomsActionTaskActivity";
            activitybind2.Path = "DeclarationBusinessObjectSummary";
            // 
            // GetJobHeaderFromDeclaration
            // 
            this.GetJobHeaderFromDeclaration.Name = "GetJobHeaderFromDeclaration";
            this.GetJobHeaderFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetJobHeaderFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // FinaliseCustomsActionTaskActivity
            // 
            this.Activities.Add(this.GetJobHeaderFromDeclaration);
            this.Activities.Add(this.IsJobFound);
            this.Name = "FinaliseCustomsActionTaskActivity";
            this.CanModifyActivities = false;

        }
        #endregion

        /// <summary>
        /// Validates the properties of this activity.
        /// </summary>
        private class FinaliseCustomsActionTaskActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                FinaliseCustomsActionTaskActivity activity = obj as FinaliseCustomsActionTaskActivity;

                if (activity != null)
                {
                    ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                    if (activity.Parent != null)
                    {
                        CheckDeclarationBusinessObjectSummary(activity, errors);
                    }

                    return errors;
                }

                throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FinaliseCustomsActionTaskActivity)));
            }

            private static void CheckDeclarationBusinessObjectSummary(FinaliseCustomsActionTaskActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);                    
                    errors.Add(error);
                }
            }
        }
    }
}
