namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;

    using CYRETIX.Sequoia.Common.Resources;

    [ActivityValidator(typeof(GetNctsMovmentFromUnloadingRemarksActivityValidator))]
    public class GetNctsMovementFromUnloadingRemarksActivity 
        : Activity
    {
        public static readonly DependencyProperty NctsUnloadingRemarksSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetNctsMovementFromUnloadingRemarksActivity>(x => x.NctsUnloadingRemarksSummary), typeof(BusinessObjectSummary), typeof(GetNctsMovementFromUnloadingRemarksActivity));

        public BusinessObjectSummary NctsUnloadingRemarksSummary
        {
            get
            {
                return (BusinessObjectSummary)this.GetValue(NctsUnloadingRemarksSummaryProperty);
            }

            set
            {
                this.SetValue(NctsUnloadingRemarksSummaryProperty, value);
            }
        }

        public BusinessObjectSummary NctsMovementSummary { get; private set; }

        public GetNctsMovementFromUnloadingRemarksActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(NctsUnloadingRemarksSummary, this.GetMemberName(x => x.NctsUnloadingRemarksSummary));

            var db = new PersistenceManagerFactory().CreatePersistenceManager();

            var nctsUnloadingRemark = NctsUnloadingRemarksSummary.GetBusinessObject(db) as NctsUnloadingRemarksHeader;

            Check.ValidBusinessObject(nctsUnloadingRemark);
            Check.ValidBusinessObject(nctsUnloadingRemark.NctsMovement);

            this.NctsMovementSummary = BusinessObjectSummary.Create(nctsUnloadingRemark.NctsMovement);

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetNctsMovementFromUnloadingRemarksActivity";
        }

        private class GetNctsMovmentFromUnloadingRemarksActivityValidator 
            : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetNctsMovementFromUnloadingRemarksActivity;

                if (activity == null)
                {
                    throw new System.InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(GetNctsMovementFromUnloadingRemarksActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckUnloadingRemarksSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckUnloadingRemarksSummary(GetNctsMovementFromUnloadingRemarksActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsUnloadingRemarksSummary == null
                    && activity.GetBinding(NctsUnloadingRemarksSummaryProperty) == null)
                {
                    var member = activity.GetMemberName(x => x.NctsUnloadingRemarksSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, member), 5001, false, member);
                    errors.Add(error);
                }
            }
        }
    }
}
