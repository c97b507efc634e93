using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    public class PostProcessDeletedDeclarationActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public PostProcessDeletedDeclarationActivity()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty DeclarationIdProperty = DependencyProperty.Register(Utilities.GetMemberName<PostProcessDeletedDeclarationActivity>(x => x.DeclarationId), typeof(Guid), typeof(PostProcessDeletedDeclarationActivity));

        public Guid DeclarationId
        {
            get { return (Guid)GetValue(DeclarationIdProperty); }
            set { SetValue(DeclarationIdProperty, value); }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            var declarationIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(DeclarationId);

            var serviceFactory = executionContext.GetService<IServiceClientFactory>();
            IDeclarationServiceClient serviceClient =
                serviceFactory.GetServiceClient<IDeclarationServiceClient>();

            Logger.Debug(m => m.Message("Invoking AfterDeclarationDeleted on Declaration Servce with Declaration ID [{0}]", DeclarationId));

            serviceClient.AfterDeclarationDeleted(declarationIdentifier);
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "PostProcessDeletedDeclarationActivity";
        }
    }
}
