using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
  [ActivityValidator(typeof (SetMrnOnNctsMovementActivity.SetMrnOnNctsMovementActivityValidator))]
    public class SetMrnOnNctsMovementActivity : Activity
    {
        public BusinessObjectSummary NctsMovementSummary
        {
            get { return (BusinessObjectSummary) GetValue(NctsMovementSummaryProperty); }
            set { SetValue(NctsMovementSummaryProperty, value); }
        }

        public string MovementReference
        {
            get { return (string) GetValue(MovementReferenceProperty); }
            set { SetValue(MovementReferenceProperty, value); }
        }

        public SetMrnOnNctsMovementActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(NctsMovementSummary,
                Utilities.GetMemberName<SetMrnOnNctsMovementActivity>(x => x.NctsMovementSummary));
            Check.PropertyNotNull(MovementReference,
                Utilities.GetMemberName<SetMrnOnNctsMovementActivity>(x => x.MovementReference));

            var context = DirectDataAccessFactory.Create();
            context.NctsMovement(NctsMovementSummary.Id)
                .MovementReference(MovementReference)
                .Update();
            context.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "SetMrnOnNctsMovementActivity";
        }

        #endregion

        public static readonly DependencyProperty NctsMovementSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<SetMrnOnNctsMovementActivity>(x => x.NctsMovementSummary),
                typeof (BusinessObjectSummary),
                typeof (SetMrnOnNctsMovementActivity)
            );

        public static readonly DependencyProperty MovementReferenceProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<SetMrnOnNctsMovementActivity>(x => x.MovementReference),
                typeof (string),
                typeof (SetMrnOnNctsMovementActivity)
            );

        private class SetMrnOnNctsMovementActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetMrnOnNctsMovementActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (SetMrnOnNctsMovementActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckMovementSummary(activity, errors);

                    CheckMovementReference(activity, errors);
                }

                return errors;
            }

            private static void CheckMovementSummary(SetMrnOnNctsMovementActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsMovementSummary == null &&
                    activity.GetBinding(NctsMovementSummaryProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.NctsMovementSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
                    errors.Add(error);
                }
            }

            private static void CheckMovementReference(SetMrnOnNctsMovementActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MovementReference == null &&
                    activity.GetBinding(MovementReferenceProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.MovementReference);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
                    errors.Add(error);
                }
            }
        }
    }
}
