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
    [ActivityValidator(typeof(DetermineEadReportToBePrintedActivityValidator))]
    public class DetermineEadReportToBePrintedActivity : Activity
    {
        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<DetermineEadReportToBePrintedActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary),
                                        typeof(DetermineEadReportToBePrintedActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        bool eadRequired;
        public bool EadRequired
        {
            get { return eadRequired; }
            private set { eadRequired = value; }
        }

        public DetermineEadReportToBePrintedActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            EadRequired = false;

            if (DeclarationSummary == null)
                return ActivityExecutionStatus.Closed;

            try
            {
                var ds = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationSummary.Id);
                var declaration = DeclarationSummary.GetBusinessObject(ds) as Declaration;

                if (declaration.IsBusinessObjectNull())
                    return ActivityExecutionStatus.Closed;

                // do not do anything for Import
                if (declaration.DeclarationType.IsImport)
                    return ActivityExecutionStatus.Closed;

                EadRequired = !declaration.SadHeader.OfficeOfExit.IsBusinessObjectNull();
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #region Designer Generated Code
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "DetermineEadReportToBePrintedActivity";
        }
        #endregion

        class DetermineEadReportToBePrintedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DetermineEadReportToBePrintedActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineEadReportToBePrintedActivity)));

                ValidationErrorCollection retVal = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, retVal);
                }

                return retVal;
            }

            static void CheckDeclarationSummary(DetermineEadReportToBePrintedActivity activity, ValidationErrorCollection errors)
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
