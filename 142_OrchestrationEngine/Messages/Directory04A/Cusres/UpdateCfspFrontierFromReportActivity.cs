using System;
using System.Data;
using System.Workflow.ComponentModel.Compiler;
using System.Reflection;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using FensaFen.Persistence;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    [ActivityValidator(typeof(UpdateCfspFrontierFromReportActivityValidator))]
    public class UpdateCfspFrontierFromReportActivity : Activity
    {
        [NonSerialized]
        private readonly static ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register("DeclarationSummary", typeof(BusinessObjectSummary), typeof(UpdateCfspFrontierFromReportActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)base.GetValue(DeclarationSummaryProperty); }
            set { base.SetValue(DeclarationSummaryProperty, value); }
        }

        public UpdateCfspFrontierFromReportActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationSummary, Utilities.GetMemberName<UpdateCfspFrontierFromReportActivity>(x => x.DeclarationSummary));

            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var declarationService = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            
            var entitiesProvider = executionContext.GetService<CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider>();

            Logger.Debug(x => x.Message("Invoking Declaration Service to get CFSP Frontier Summary for Declaration ID [{0}]", DeclarationSummary.Id));

            var frontierSummary = declarationService.GetCfspFrontierSummary(DeclarationSummary.Id, entitiesProvider);

            if (frontierSummary == null)
                return ActivityExecutionStatus.Closed;

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var declaration = DeclarationSummary.GetBusinessObject(persistenceManager) as BusinessObjectModel.Declaration;
            Guard.Check.ValidBusinessObject<BusinessObjectModel.Declaration>(declaration);

            Logger.Debug(x => x.Message("Getting the latest Report type response"));

            SadAcceptanceResponse lastReportResponse = declaration.SadHeader.SadResponses.OrderByDescending(x => x.ResponseTime)
                .Where(sadResponse => sadResponse.TypeOfResponse == ResponseTypeDataRow.REP(declaration.PersistenceManager))
                .Select(sadResponse => sadResponse.SadAcceptanceResponses[0])
                .DefaultIfEmpty(persistenceManager.GetNullEntity<SadAcceptanceResponse>())
                .FirstOrDefault();

            if (lastReportResponse.IsBusinessObjectNull() || lastReportResponse.AcceptanceTime == null)
            {
                Logger.Debug(x => x.Message("Latest Report response {0}", 
                    lastReportResponse.IsBusinessObjectNull() ? "not found" : "has no AcceptanceTime"));
                return ActivityExecutionStatus.Closed;
            }

            frontierSummary.TaxPointDate = lastReportResponse.AcceptanceTime.Value;

            Logger.Debug(x => x.Message("Updating CFSP Frontier Summary ID [{0}] with TaxPointDate [{1}]", frontierSummary.Id, frontierSummary.TaxPointDate));

            declarationService.UpdateCfspFrontierSummary(frontierSummary, entitiesProvider);

            return ActivityExecutionStatus.Closed;
        }

        private class UpdateCfspFrontierFromReportActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateCfspFrontierFromReportActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateCfspFrontierFromReportActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }
        }

        private static void CheckDeclarationSummary(UpdateCfspFrontierFromReportActivity activity, ValidationErrorCollection errors)
        {
            if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
            {
                string propertyName = activity.GetMemberName(x => x.DeclarationSummary);
                ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                errors.Add(error);
            }
        }

        #region Component Designer generated code

        //NOTE: The following procedure is required by the Designer
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "UpdateCfspFrontierFromReportActivity";
        }

        #endregion
    }
}
