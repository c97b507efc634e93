namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;

    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;

    using FensaFen.Persistence;

    /// <summary>
    ///     Activity for updating Cfsp Frontier summary with the declaration tax acceptance date.
    /// </summary>
    [ActivityValidator(typeof(UpdateCfspFrontierActivity.UpdateCfspFrontierActivityValidator))]
    public class UpdateCfspFrontierActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(
            "DeclarationSummary",
            typeof(BusinessObjectSummary),
            typeof(UpdateCfspFrontierActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty);
            }

            set
            {
                SetValue(DeclarationSummaryProperty, value);
            }
        }
        private class UpdateCfspFrontierActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(
                ValidationManager manager,
                object obj)
            {
                var activity = obj as UpdateCfspFrontierActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(UpdateCfspFrontierActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Check the DeclarationSummary property only when both the activity has a non-null parent.
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationSummary(UpdateCfspFrontierActivity activity, ValidationErrorCollection errors)
            {
                // Local workflow variables are hidden on validator properties.
                // PE for a null (not bound) value must use Guard.PropertyNotNull method.
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string name = activity.GetMemberName((UpdateCfspFrontierActivity x) => x.DeclarationSummary);
                    var error =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name),
                            5001,
                            false,
                            name);
                    errors.Add(error);
                }
            }
        }
        public UpdateCfspFrontierActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Logger.Debug("About to execute UpdateCfspFrontierActivity");
            Guard.Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));

            IServiceClientFactory service = executionContext.GetService<IServiceClientFactory>();
            var declarationServiceClient = service.GetServiceClient<IDeclarationServiceClient>();
            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();

            UpdateCfspFrontierSummary(declarationServiceClient, domainEntitiesProvider);
            return ActivityExecutionStatus.Closed;
        }

        private void UpdateCfspFrontierSummary(
            IDeclarationServiceClient declarationServiceClient,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary =
                GetCfspFrontierSummary(declarationServiceClient, domainEntitiesProvider);
            if (cfspDeclarationFrontierSummary == null)
            {
                Logger.DebugFormat(
                    "Cfsp Declaration Frontier Summary not available for declaration summary id [{0}]",
                    DeclarationSummary.Id);
                return;
            }

            Declaration declaration = GetDeclaration();
            SadAcceptanceResponse lastAcceptedResponse = GetSadAcceptanceResponse(declaration);
            if (lastAcceptedResponse == null)
            {
                return;
            }

            SetAcceptanceTimeOnSummary(declaration, lastAcceptedResponse, cfspDeclarationFrontierSummary);
            CommitCfspUpdates(
                declarationServiceClient,
                domainEntitiesProvider,
                cfspDeclarationFrontierSummary);
        }

        private ICfspDeclarationFrontierSummary GetCfspFrontierSummary(
            IDeclarationServiceClient declarationServiceClient, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            Logger.DebugFormat(
                    "About to invoke service to get cfsp frontier summary for declaration summary id [{0}]",
                    DeclarationSummary.Id);
                ICfspDeclarationFrontierSummary result = declarationServiceClient.GetCfspFrontierSummary(
                    DeclarationSummary.Id,
                    domainEntitiesProvider);
            return result;
        }

        private Declaration GetDeclaration()
        {
            PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            Logger.Debug("About to Get Declaration from BusinessObjectSummary");

            var declaration = this.DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declaration);
            return declaration;
        }

        private SadAcceptanceResponse GetSadAcceptanceResponse(Declaration declaration)
        {
            Guard.Check.ValidBusinessObject<Declaration>(declaration);

            // Get the last accepted response for this declaration.
            SadAcceptanceResponse lastAcceptedResponse = declaration.SadHeader.GetLastAcceptedResponse();
            if (lastAcceptedResponse.IsBusinessObjectNull())
            {
                Logger.DebugFormat(
                    "SadAcceptanceResponse is null for declaration id [{0}]",
                    declaration.DeclarationID);
                return null;
            }

            return lastAcceptedResponse;
        }

        private static void SetAcceptanceTimeOnSummary(
            Declaration declaration,
            SadAcceptanceResponse lastAcceptedResponse,
            ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary)
        {
            cfspDeclarationFrontierSummary.TaxPointDate = lastAcceptedResponse.AcceptanceTime;
        }

        private static void CommitCfspUpdates(
            IDeclarationServiceClient declarationServiceClient, 
            IDomainEntitiesProvider domainEntitiesProvider, 
            ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary)
        {
            declarationServiceClient.UpdateCfspFrontierSummary(cfspDeclarationFrontierSummary, domainEntitiesProvider);
            Logger.DebugFormat(
                "Updated Cfsp Frontier Summary for declaration id [{0}]",
                cfspDeclarationFrontierSummary.DeclarationId);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {            
            this.Name = "UpdateCfspFrontierActivity";
        }

        #endregion
    }
}
