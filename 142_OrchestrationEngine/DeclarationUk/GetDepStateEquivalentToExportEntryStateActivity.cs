using System;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(GetDepStateEquivalentToExportEntryStateActivityValidator))]
    public class GetDepStateEquivalentToExportEntryStateActivity : Activity
    {
        #region Properties

        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetDepStateEquivalentToExportEntryStateActivity>
                                            (x => x.DeclarationSummary), typeof(BusinessObjectSummary),
                                        typeof(GetDepStateEquivalentToExportEntryStateActivity));

        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        public bool DepStatusFound
        {
            get { return DepState != DepStateEnum.None; }
        }

        public DepStateEnum DepState { get; private set; }


        #endregion Properties

        public GetDepStateEquivalentToExportEntryStateActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));
            Logger.DebugFormat("Activity is: {0}", Name);
            try
            {
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationSummary.Id);
                var declaration = DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;
                Guard.Check.ValidBusinessObject<Declaration>(declaration);

                DepState = DepStateEnum.None;
                if (declaration.DeclarationType.IsImport)
                {
                    return ActivityExecutionStatus.Closed;
                }

                Logger.DebugFormat("Getting latest report response on declaration: {0}", DeclarationSummary.Id);
                var declarationRespsone = declaration.GetLatestReportResponse();
                if (BusinessObjectFunctions.IsBusinessObjectNull(declarationRespsone))
                {
                    return ActivityExecutionStatus.Closed;
                }

                Logger.DebugFormat("Getting latest report S8 or S9 response on declaration: {0}", DeclarationSummary.Id);
                var sadAcceptanceResponse = GetLatestApplicableReportTypeResponse(declarationRespsone);

                if (BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse))
                {
                    return ActivityExecutionStatus.Closed;
                }

                SetDepStateBasedOnExportEntryStatus(sadAcceptanceResponse.StatusOfExportEntry);

            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        private static SadAcceptanceResponse GetLatestApplicableReportTypeResponse(SadResponse sadResponse)
        {
            return (from acceptanceResponse in sadResponse.SadAcceptanceResponses
                    where
                        !(BusinessObjectFunctions.IsBusinessObjectNull(acceptanceResponse.StatusOfExportEntry) ||
                          BusinessObjectFunctions.IsBusinessObjectNull(acceptanceResponse.ReportType) ||
                          !(acceptanceResponse.ReportType.Code == "DTI-S8" || acceptanceResponse.ReportType.Code == "DTI-S9"))
                    select acceptanceResponse
                   ).FirstOrDefault();
        }

        private void SetDepStateBasedOnExportEntryStatus(StatusOfExportEntry statusOfExportEntry)
        {
            switch (statusOfExportEntry.Code)
            {
                case "8":
                    DepState = DepStateEnum.Departed;
                    break;
                case "9":
                    DepState = DepStateEnum.DepartedInland;
                    break;
                case "D":
                    DepState = DepStateEnum.DeclarationErrorDetectedByAnotherSystem;
                    break;
                default:
                    DepState = DepStateEnum.None;
                    break;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetDepStateEquivalentToExportEntryStateActivity";
        }

        #endregion Component Designer generated code

        #region Validator

        private class GetDepStateEquivalentToExportEntryStateActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetDepStateEquivalentToExportEntryStateActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                        obj.GetType(),
                        typeof(GetDepStateEquivalentToExportEntryStateActivity)));
                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckDeclarationSummary(GetDepStateEquivalentToExportEntryStateActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    var propName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
                            5001, false, propName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
