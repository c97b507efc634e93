using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.ComponentModel;
using System.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(HandleTrainingModeEntryActivity.HandleTrainingModeEntryActivityValidator))]
    public class HandleTrainingModeEntryActivity : System.Workflow.Activities.SequenceActivity
    {
        #region Constructors

        public HandleTrainingModeEntryActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public static System.Workflow.ComponentModel.DependencyProperty SourceMessageProperty = System.Workflow.ComponentModel.DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<HandleTrainingModeEntryActivity>(x => x.SourceMessage), typeof(CYRETIX.Sequoia.EdiMessages.IEdiMessage), typeof(HandleTrainingModeEntryActivity));

        public CYRETIX.Sequoia.EdiMessages.IEdiMessage SourceMessage
        {
            get
            {
                return ((CYRETIX.Sequoia.EdiMessages.IEdiMessage)(base.GetValue(HandleTrainingModeEntryActivity.SourceMessageProperty)));
            }
            set
            {
                base.SetValue(HandleTrainingModeEntryActivity.SourceMessageProperty, value);
            }
        }

        #endregion // Properties

        #region Designer

        private FindDeclarationFromCusresActivity FindTrainingModeDeclaration;
        private IfElseBranchActivity NoItWasNot;
        private IfElseBranchActivity YesItWas;
        private IfElseActivity WasTrainingModeEntryFound;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            RuleConditionReference declarationWasFoundCondition = new RuleConditionReference();
            ActivityBind sourceMessageBind = new ActivityBind();
            this.NoItWasNot = new IfElseBranchActivity();
            this.YesItWas = new IfElseBranchActivity();
            this.WasTrainingModeEntryFound = new IfElseActivity();
            this.FindTrainingModeDeclaration = new FindDeclarationFromCusresActivity();
            // 
            // NoItWasNot
            // 
            this.NoItWasNot.Name = "NoItWasNot";
            // 
            // YesItWas
            // 
            declarationWasFoundCondition.ConditionName = "DeclarationWasFound";
            this.YesItWas.Condition = declarationWasFoundCondition;
            this.YesItWas.Name = "YesItWas";
            // 
            // WasTrainingModeEntryFound
            // 
            this.WasTrainingModeEntryFound.Activities.Add(this.YesItWas);
            this.WasTrainingModeEntryFound.Activities.Add(this.NoItWasNot);
            this.WasTrainingModeEntryFound.Name = "WasTrainingModeEntryFound";
            // 
            // FindTrainingModeDeclaration
            // 
            this.FindTrainingModeDeclaration.Name = "FindTrainingModeDeclaration";
            sourceMessageBind.Name = "HandleTrainingModeEntryActivity";
            sourceMessageBind.Path = "SourceMessage";
            this.FindTrainingModeDeclaration.SetBinding(FindDeclarationFromCusresActivity.SourceMessageProperty, sourceMessageBind);
            // 
            // HandleTrainingModeEntryActivity
            // 
            this.Activities.Add(this.FindTrainingModeDeclaration);
            this.Activities.Add(this.WasTrainingModeEntryFound);
            this.Name = "HandleTrainingModeEntryActivity";
            this.CanModifyActivities = false;
        }

        #endregion // Designer

        #region Execution
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return base.Execute(executionContext);
        }

        #endregion // Execution

        //This class allows both shell and codebeside validation
        private class HandleTrainingModeEntryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                HandleTrainingModeEntryActivity activity = obj as HandleTrainingModeEntryActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType,
                        obj.GetType(), typeof(HandleTrainingModeEntryActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                //Validate only in CompleteWorkflow (not in the shell editor)
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(HandleTrainingModeEntryActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null && activity.GetBinding(HandleTrainingModeEntryActivity.SourceMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(arg => arg.SourceMessage);
                    ValidationError validationError = new ValidationError(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                        propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }
    }
}
