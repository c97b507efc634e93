using System;
using System.CodeDom;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(DetermineIsDeclarationDeletedActivityValidator))]
    public class DetermineIsDeclarationDeletedActivity : Activity
    {
        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<DetermineIsDeclarationDeletedActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(DetermineIsDeclarationDeletedActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        bool isDeclarationDeleted;
        public bool IsDeclarationDeleted
        {
            get { return isDeclarationDeleted; }
            private set { isDeclarationDeleted = value; }
        }

        public DetermineIsDeclarationDeletedActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationSummary, "DeclarationSummary");

            try
            {
                var ds = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationSummary.Id);
                var declaration = DeclarationSummary.GetBusinessObject(ds) as Declaration;
                Guard.Check.ValidBusinessObject(declaration);
                Logger.DebugFormat("Determined that IsDeclarationDeleted = [{0}]", declaration.IsDeleted);
                IsDeclarationDeleted = declaration.IsDeleted;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to determine whether declaration isDeleted").Exception(ex));
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #region Designer Generated Code
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "DetermineIsDeclarationDeletedActivity";
        }
        #endregion


        class DetermineIsDeclarationDeletedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DetermineIsDeclarationDeletedActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineIsDeclarationDeletedActivity)));

                ValidationErrorCollection retVal = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, retVal);
                }

                return retVal;
            }

            static void CheckDeclarationSummary(DetermineIsDeclarationDeletedActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string propName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
                                                    (int)SADValidationError.ValidationFailed, false, propName);
                    errors.Add(error);
                }
            }

        }
    }
}
