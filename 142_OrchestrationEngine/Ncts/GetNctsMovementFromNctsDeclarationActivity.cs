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

    [ActivityValidator(typeof(GetNctsMovementFromNctsDeclarationActivityValidator))]
    public class GetNctsMovementFromNctsDeclarationActivity 
        : Activity
    {
        public static readonly DependencyProperty NctsDeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetNctsMovementFromNctsDeclarationActivity>(x => x.NctsDeclarationSummary), typeof(BusinessObjectSummary), typeof(GetNctsMovementFromNctsDeclarationActivity));

        public BusinessObjectSummary NctsDeclarationSummary
        {
            get
            {
                return (BusinessObjectSummary)this.GetValue(NctsDeclarationSummaryProperty);
            }

            set
            {
                this.SetValue(NctsDeclarationSummaryProperty, value);
            }
        }

        public bool NctsMovementFound { get; private set; }

        public BusinessObjectSummary NctsMovementSummary { get; private set; }

        public GetNctsMovementFromNctsDeclarationActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(NctsDeclarationSummary, this.GetMemberName(x => x.NctsDeclarationSummary));

            var db = new PersistenceManagerFactory().CreatePersistenceManager();

            var nctsDeclaration = NctsDeclarationSummary.GetBusinessObject(db) as NctsDeclaration;

            Check.ValidBusinessObject(nctsDeclaration);

            if (nctsDeclaration.NctsMovement.IsBusinessObjectNull() || nctsDeclaration.NctsMovement.IsDeleted)
            {
                return ActivityExecutionStatus.Closed;
            }

            this.NctsMovementFound = true;

            this.NctsMovementSummary = BusinessObjectSummary.Create(nctsDeclaration.NctsMovement);

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetNctsMovementFromNctsDeclarationActivity";
        }

        private class GetNctsMovementFromNctsDeclarationActivityValidator 
            : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetNctsMovementFromNctsDeclarationActivity;

                if (activity == null)
                {
                    throw new System.InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(GetNctsMovementFromNctsDeclarationActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckNctsDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckNctsDeclarationSummary(GetNctsMovementFromNctsDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsDeclarationSummary == null
                    && activity.GetBinding(NctsDeclarationSummaryProperty) == null)
                {
                    var member = activity.GetMemberName(x => x.NctsDeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, member), 5001, false, member);
                    errors.Add(error);
                }
            }
        }
    }
}
