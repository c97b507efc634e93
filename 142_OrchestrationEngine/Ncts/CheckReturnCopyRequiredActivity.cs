using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    /// <summary>
    /// CheckReturnCopyRequiredActivity
    /// </summary>
    [ActivityValidator(typeof(CheckReturnCopyRequiredActivityValidator))]
    public class CheckReturnCopyRequiredActivity : Activity
    {
        #region Properties
        public static readonly DependencyProperty NctsDeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckReturnCopyRequiredActivity>(x => x.NctsDeclarationBusinessObjectSummary), typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(CheckReturnCopyRequiredActivity));
        public CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary NctsDeclarationBusinessObjectSummary
        {
            get { return (CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)GetValue(NctsDeclarationBusinessObjectSummaryProperty); }
            set { SetValue(NctsDeclarationBusinessObjectSummaryProperty, value); }
        }

        private bool _printReturnCopy;
        public bool PrintReturnCopy
        {
            get { return _printReturnCopy; }
            private set { _printReturnCopy = value; }
        }
        #endregion

        #region Constructor
        public CheckReturnCopyRequiredActivity()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Execute
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            //pre-checks
            Check.PropertyNotNull(NctsDeclarationBusinessObjectSummary, this.GetMemberName(x => x.NctsDeclarationBusinessObjectSummary));
            PersistenceManagerFactory persistenceManagerFactory = new PersistenceManagerFactory();
            PersistenceManager persistenceManager = persistenceManagerFactory.CreatePersistenceManager();
            BusinessObjectModel.NctsDeclaration nctsDeclaration = NctsDeclarationBusinessObjectSummary.GetBusinessObject(persistenceManager) as BusinessObjectModel.NctsDeclaration;

            Check.ValidBusinessObject<BusinessObjectModel.NctsDeclaration>(nctsDeclaration);
            PrintReturnCopy = !nctsDeclaration.NctsDeclarationHeader.ReturnCustomsOfficeParty.IsEmpty;

            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region InitializeComponent
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "CheckReturnCopyRequiredActivity";
        }
        #endregion

        #region CheckReturnCopyRequiredActivityValidator
        private class CheckReturnCopyRequiredActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CheckReturnCopyRequiredActivity checkReturnCopyRequiredActivity = obj as CheckReturnCopyRequiredActivity;
                if (checkReturnCopyRequiredActivity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckReturnCopyRequiredActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (checkReturnCopyRequiredActivity.Parent != null)
                {
                    CheckDeclarationBusinessObjectSummary(checkReturnCopyRequiredActivity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationBusinessObjectSummary(CheckReturnCopyRequiredActivity activity, ValidationErrorCollection errors)
            {
                //check if NctsDeclarationBusinessObjectSummary provided is null
                if (activity.NctsDeclarationBusinessObjectSummary == null && activity.GetBinding(CheckReturnCopyRequiredActivity.NctsDeclarationBusinessObjectSummaryProperty) == null)
                {
                    //property has not been properly set, add a validation error
                    string propertyName = activity.GetMemberName(x => x.NctsDeclarationBusinessObjectSummary);
                    ValidationError validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }
        #endregion
    }
}
