using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(PostProcessAcceptanceResponseReceivedActivity.PostProcessAcceptanceResponseReceivedActivityValidator))]
    public class PostProcessAcceptanceResponseReceivedActivity : Activity
    {
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<PostProcessAcceptanceResponseReceivedActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(PostProcessAcceptanceResponseReceivedActivity));
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        public PostProcessAcceptanceResponseReceivedActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationSummary, Utilities.GetMemberName<PostProcessAcceptanceResponseReceivedActivity>(x => x.DeclarationSummary));

            Logger.Debug(x=>x.Message("Post processing acceptance response to Declaration ID [{0}]", DeclarationSummary.Id));
            Logger.Debug(x=>x.Message("Invoking DeclarationService to indicate acceptance has been received for Declaration ID [{0}]", DeclarationSummary.Id));

            var runtimeService = executionContext.GetService<IServiceClientFactory>();
            IDeclarationServiceClient client = runtimeService.GetServiceClient<IDeclarationServiceClient>();
            client.DeclarationAcceptanceResponseReceived(DeclarationSummary.Id);
            return ActivityExecutionStatus.Closed;
        }

        private Declaration GetDeclaration()
        {
            Logger.Debug(x=>x.Message("About to Get Declaration from BusinessObjectSummary"));

            var persistenceManagerFactory = new PersistenceManagerFactory();
            PersistenceManager manager = persistenceManagerFactory.CreatePersistenceManager();
            var declaration = DeclarationSummary.GetBusinessObject(manager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declaration);
            return declaration;
        }

        private static void CheckDeclarationSummary(PostProcessAcceptanceResponseReceivedActivity activity, ValidationErrorCollection errors)
        {
            if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
            {
                string name = activity.GetMemberName(x => x.DeclarationSummary);
                var error = new ValidationError(string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
                errors.Add(error);
            }
        }

        #region Activity Designer generated code

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "PostProcessAcceptanceResponseReceivedActivity";
        }

        #endregion

        private class PostProcessAcceptanceResponseReceivedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PostProcessAcceptanceResponseReceivedActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PostProcessAcceptanceResponseReceivedActivity)));
                }
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }
        }
    }
}
