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

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    [ActivityValidator(typeof(UpdateAgentInventoryModifiedOnActivityValidator))]
    public class UpdateAgentInventoryModifiedOnActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateAgentInventoryModifiedOnActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(UpdateAgentInventoryModifiedOnActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        public UpdateAgentInventoryModifiedOnActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (DeclarationSummary == null) return ActivityExecutionStatus.Closed;

            try
            {
                Logger.Debug("About to get agent inventory from declaration");
                var agentInventory = GetAgentInventoryFromDeclaration();
                if (agentInventory.IsBusinessObjectNull()) return ActivityExecutionStatus.Closed;

                Logger.Debug("About to create data context");
                var dataContext = DirectDataAccessFactory.Create();

                Logger.Debug("About to update agent inventory");
                dataContext.AgentInventory(agentInventory.AgentInventoryID).ModifiedOn(DateTime.Now).Update();

                Logger.Debug("About to save changes");
                dataContext.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        private AgentInventory GetAgentInventoryFromDeclaration()
        {
            Logger.Debug("About to create persistence manager connection");
            var persistenceManagerFactory = new PersistenceManagerFactory();
            var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

            Logger.Debug("About to get declaration business object");
            var declaration = DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;

            return declaration.IsBusinessObjectNull() ? persistenceManager.GetNullEntity<AgentInventory>() : declaration.AgentInventory;
        }

        #region Designer generated code
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "UpdateAgentInventoryModifiedOnActivity";
        }
        #endregion

        private class UpdateAgentInventoryModifiedOnActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateAgentInventoryModifiedOnActivity;

                if (activity == null) throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateAgentInventoryModifiedOnActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationProperty(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationProperty(UpdateAgentInventoryModifiedOnActivity activity, ValidationErrorCollection errors)
            {
                // if it is bound then we can't check for null but will have to rely on the check during execution
                if (activity.GetBinding(DeclarationSummaryProperty) != null)
                {
                    return;
                }

                var propertyName = activity.GetMemberName(x => x.DeclarationSummary);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                errors.Add(error);
            }
        }
    }
}
