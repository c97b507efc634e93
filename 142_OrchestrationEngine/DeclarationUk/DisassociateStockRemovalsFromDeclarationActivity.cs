using System;
using System.CodeDom;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof (DisassociateStockRemovalsFromDeclarationActivity.DisassociateStockRemovalsFromDeclarationActivityValidator))]
    public class DisassociateStockRemovalsFromDeclarationActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<DisassociateStockRemovalsFromDeclarationActivity>(x => x.DeclarationSummary),
                                        typeof (BusinessObjectSummary),
                                        typeof (DisassociateStockRemovalsFromDeclarationActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        public DisassociateStockRemovalsFromDeclarationActivity ()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationSummary, "DeclarationSummary");

            try
            {
                var declarationId = DeclarationSummary.Id;

                Logger.Debug(x => x.Message("Retrieving ServiceClientFactory from execution context"));
                var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();

                Logger.Debug(x => x.Message("Using ServiceClientFactory to retrieve CustomsWarehousingServiceClient"));
                var warehousingServiceClient = serviceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
                
                Logger.Debug(x => x.Message("Retrieving DomainEntitiesProvider from execution context"));
                var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();

                Logger.Debug(x => x.Message("Using DomainEntitiesProvider to CreateSequoiaEntity of type IEntityIdentifier"));
                IGbDeclaration declaration = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclaration>(declarationId);

                Logger.Debug(x => x.Message("Calling DeclarationServiceClient to UnlinkRemovalsAssociatedToDeclaration with DeclarationID: [{0}]", declarationId));
                warehousingServiceClient.UnlinkRemovalsFromDeclaration(domainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declaration));
            }
            catch(Exception ex)
            {
                Logger.Debug(x => x.Message("An unexpected error occured whilst trying to UnlinkRemovalsFromDeclaration").Exception(ex));
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "DisassociateStockRemovalsFromDeclarationActivity";
        }

        private class DisassociateStockRemovalsFromDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DisassociateStockRemovalsFromDeclarationActivity;
                if (null == activity)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DisassociateStockRemovalsFromDeclarationActivity)));

                ValidationErrorCollection baseErrors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, baseErrors);
                }
                return baseErrors;
            }

            private static void CheckDeclarationSummary(DisassociateStockRemovalsFromDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    var msg = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, msg), 5001) { PropertyName = msg };
                    errors.Add(error);
                }
            }
        }
    }
}
