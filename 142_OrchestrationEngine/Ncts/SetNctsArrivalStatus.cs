using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    [ActivityValidator(typeof (SetNctsArrivalStatusActivity.SetNctsArrivalStatusActivityValidator))]
    public class SetNctsArrivalStatusActivity : Activity
    {
        public static readonly DependencyProperty NctsArrivalSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetNctsArrivalStatusActivity>(x => x.NctsArrivalSummary), typeof(BusinessObjectSummary), typeof(SetNctsArrivalStatusActivity));
        public static readonly DependencyProperty NctsArrivalStatusEnumProperty = DependencyProperty.Register(Utilities.GetMemberName<SetNctsArrivalStatusActivity>(x => x.NctsArrivalStatusEnum), typeof(ArrivalStatusEnum), typeof(SetNctsArrivalStatusActivity));

        public BusinessObjectSummary NctsArrivalSummary
        {
            get { return ((BusinessObjectSummary) (GetValue(NctsArrivalSummaryProperty))); }
            set { SetValue(NctsArrivalSummaryProperty, value); }
        }

        public ArrivalStatusEnum NctsArrivalStatusEnum
        {
            get { return ((ArrivalStatusEnum) (GetValue(NctsArrivalStatusEnumProperty))); }
            set { SetValue(NctsArrivalStatusEnumProperty, value); }
        }

        public SetNctsArrivalStatusActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(NctsArrivalSummary, Utilities.GetMemberName<SetNctsArrivalStatusActivity>(x => x.NctsArrivalSummary));

            var dataContext = Sequoia.DirectDataAccess.DirectDataAccessFactory.Create();
            dataContext.Arrival(NctsArrivalSummary.Id)
                .ArrivalStatusID(NctsArrivalStatusEnum)
                .Update();

            dataContext.SaveChanges();

            return (ActivityExecutionStatus.Closed);
        }

        #region Designer Generated Code
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "SetNctsArrivalStatusActivity";
        }
        #endregion

        #region Validator
        private sealed class SetNctsArrivalStatusActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetNctsArrivalStatusActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetNctsArrivalStatusActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckNctsArrivalSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckNctsArrivalSummary(SetNctsArrivalStatusActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsArrivalSummary == null && activity.GetBinding(NctsArrivalSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.NctsArrivalSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001)
                                {
                                    PropertyName = memberName
                                };
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
