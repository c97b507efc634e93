namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.DirectDataAccess;
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel.Design;
    using System.Linq.Expressions;

    [ActivityValidator(typeof(DeleteNctsDeclarationActivity.DeleteNctsDeclarationActivityValidator))]
	public class DeleteNctsDeclarationActivity : Activity
	{
        #region Dependency Properties

        public static readonly DependencyProperty NctsDeclarationSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<DeleteNctsDeclarationActivity>(x => x.NctsDeclarationSummary),
            typeof (BusinessObjectSummary), 
            typeof (DeleteNctsDeclarationActivity));

        #endregion

        #region Public Properties

        public BusinessObjectSummary NctsDeclarationSummary
        {
            get { return (BusinessObjectSummary) GetValue(NctsDeclarationSummaryProperty); }
            set { SetValue(NctsDeclarationSummaryProperty, value); }
        }

        #endregion

        #region Constructors

        public DeleteNctsDeclarationActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(NctsDeclarationSummary, this.GetMemberName(x => x.NctsDeclarationSummary));

            var dataContext = DirectDataAccessFactory.Create();
            ((IDirectDataRow)dataContext.NctsDeclaration(NctsDeclarationSummary.Id).IsDeleted(true)).Update();
            dataContext.SaveChanges();
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Private methods

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "DeleteNctsDeclarationActivity";
        }

        #endregion

        private class DeleteNctsDeclarationActivityValidator : ActivityValidator
        {
            #region Public methods

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeleteNctsDeclarationActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType,
                        obj.GetType(),
                        typeof(DeleteNctsDeclarationActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            #endregion

            #region Private methods

            private static void CheckDeclarationSummary(DeleteNctsDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsDeclarationSummary == null && activity.GetBinding(NctsDeclarationSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.NctsDeclarationSummary);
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
