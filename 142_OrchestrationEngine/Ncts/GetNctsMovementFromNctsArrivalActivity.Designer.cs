namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel.Design;
    using System.Linq.Expressions;

    [ActivityValidator(typeof(GetNctsMovementFromNctsArrivalActivity.GetNctsMovementFromNctsArrivalActivityValidator))]
    public class GetNctsMovementFromNctsArrivalActivity : Activity
	{
        #region Dependency Properties

        public static readonly DependencyProperty NctsArrivalSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<GetNctsMovementFromNctsArrivalActivity>(x => x.NctsArrivalSummary),
            typeof (BusinessObjectSummary), 
            typeof (GetNctsMovementFromNctsArrivalActivity));

        #endregion

        #region Public Properties

        public BusinessObjectSummary NctsArrivalSummary
        {
            get { return (BusinessObjectSummary) GetValue(NctsArrivalSummaryProperty); }
            set { SetValue(NctsArrivalSummaryProperty, value); }
        }

        private bool nctsMovementFound = false;

        public bool NctsMovementFound
        {
            get { return this.nctsMovementFound; }
            private set { this.nctsMovementFound = value; }
        }

        private BusinessObjectSummary nctsMovementSummary = null;

        public BusinessObjectSummary NctsMovementSummary
        {
            get { return this.nctsMovementSummary; }
            private set { this.nctsMovementSummary = value; }
        }

        #endregion

        #region Constructors

        public GetNctsMovementFromNctsArrivalActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(NctsArrivalSummary, this.GetMemberName(x => x.NctsArrivalSummary));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var nctsArrival = NctsArrivalSummary.GetBusinessObject(persistenceManager) as NctsArrival;

            Guard.Check.ValidBusinessObject<NctsArrival>(nctsArrival);

            if (nctsArrival.NctsMovement.IsBusinessObjectNull() || nctsArrival.NctsMovement.IsDeleted)
            {
                return ActivityExecutionStatus.Closed;
            }
            else
            {
                NctsMovementFound = true;
                NctsMovementSummary = BusinessObjectSummary.Create(nctsArrival.NctsMovement);
                return ActivityExecutionStatus.Closed;
            }
        }

        #endregion

        #region Private methods

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "GetNctsMovementFromNctsArrivalActivity";
        }

        #endregion

        private class GetNctsMovementFromNctsArrivalActivityValidator : ActivityValidator
        {
            #region Public methods

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetNctsMovementFromNctsArrivalActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType,
                        obj.GetType(),
                        typeof(GetNctsMovementFromNctsArrivalActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckNctsArrivalSummary(activity, errors);
                }

                return errors;
            }

            #endregion

            #region Private methods

            private static void CheckNctsArrivalSummary(GetNctsMovementFromNctsArrivalActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsArrivalSummary == null && activity.GetBinding(NctsArrivalSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.NctsArrivalSummary);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                        5001,
                        false,
                        memberName);

                    errors.Add(error);
                }
            }

            #endregion
        }
    }
}
