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
  [ActivityValidator(typeof (SetNctsDeclarationStatusActivity.SetNctsDeclarationStatusActivityValidator))]
    public class SetNctsDeclarationStatusActivity : Activity
    {
        public BusinessObjectSummary NctsDeclarationSummary
        {
            get { return (BusinessObjectSummary) GetValue(NctsDeclarationSummaryProperty); }
            set { SetValue(NctsDeclarationSummaryProperty, value); }
        }

        public NctsDeclarationStatusEnum NctsDeclarationStatusEnum
        {
            get { return (NctsDeclarationStatusEnum)GetValue(NctsDeclarationStatusEnumProperty); }
            set { SetValue(NctsDeclarationStatusEnumProperty, value); }
        }

        public SetNctsDeclarationStatusActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(NctsDeclarationSummary,
                Utilities.GetMemberName<SetNctsDeclarationStatusActivity>(x => x.NctsDeclarationSummary));

            var context = DirectDataAccessFactory.Create();
            context.NctsDeclaration(NctsDeclarationSummary.Id)
                .NctsDeclarationStatusID(NctsDeclarationStatusEnum)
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
            Name = "SetNctsDeclarationStatusActivity";
        }

        #endregion

        public static readonly DependencyProperty NctsDeclarationSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<SetNctsDeclarationStatusActivity>(x => x.NctsDeclarationSummary),
                typeof (BusinessObjectSummary),
                typeof (SetNctsDeclarationStatusActivity)
            );

        public static readonly DependencyProperty NctsDeclarationStatusEnumProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<SetNctsDeclarationStatusActivity>(x => x.NctsDeclarationStatusEnum),
                typeof(NctsDeclarationStatusEnum),
                typeof(SetNctsDeclarationStatusActivity)
            );

        private class SetNctsDeclarationStatusActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetNctsDeclarationStatusActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (SetNctsDeclarationStatusActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationSummary(SetNctsDeclarationStatusActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsDeclarationSummary == null &&
                    activity.GetBinding(NctsDeclarationSummaryProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.NctsDeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
                    errors.Add(error);
                }
            }
        }
    }
}
