using System;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    // ReSharper disable RedundantArgumentNameForLiteralExpression ConvertToConstant
    [ActivityValidator(typeof(GetInventoryLinkedDeclarationActivity.GetInventoryLinkedDeclarationActivityValidator))]
    public class GetInventoryLinkedDeclarationActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region DependencyProperty: AgentInventorySummary
        
        public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetInventoryLinkedDeclarationActivity>(x => x.AgentInventorySummary), typeof (BusinessObjectSummary), typeof (GetInventoryLinkedDeclarationActivity));

        public BusinessObjectSummary AgentInventorySummary
        {
            get
            {
                return (BusinessObjectSummary) GetValue(AgentInventorySummaryProperty);
            }
            set
            {
                SetValue(AgentInventorySummaryProperty, value);
            }
        }

        #endregion

        #region DeclarationFound property

        private bool declarationFound;
        public bool DeclarationFound
        {
            get
            {
                return declarationFound;
            }
            private set
            {
                declarationFound = value;
            }
        }

        #endregion

        #region DeclarationSummary property

        private BusinessObjectSummary declarationSummary;
        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return declarationSummary;
            }
            private set
            {
                declarationSummary = value;
            }
        }

        #endregion

        #region Constructors

        public GetInventoryLinkedDeclarationActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Activity Implementation

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(AgentInventorySummary, this.GetMemberName(x => x.AgentInventorySummary));
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            //
            // If the AgentInventory has no declaration we just return.
            //
            var agentInventory = AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
            Guard.Check.ValidBusinessObject(agentInventory);

            if (agentInventory.Declaration.IsBusinessObjectNull())
            {
                Logger.DebugFormat("No Declaration associated with AgentInventory id {0}", agentInventory.AgentInventoryID);
                return ActivityExecutionStatus.Closed;
            }

            Logger.DebugFormat("Declaration id {0} associated with AgentInventory id {1}", agentInventory.Declaration.DeclarationID, agentInventory.AgentInventoryID);
            DeclarationFound = true;
            DeclarationSummary = BusinessObjectSummary.Create(agentInventory.Declaration);
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Private Methods

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.Name = "GetInventoryLinkedDeclaration";
		}
		
        #endregion

        #region Nested Types

        private class GetInventoryLinkedDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetInventoryLinkedDeclarationActivity;

                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (GetInventoryLinkedDeclarationActivity)));

                var errors = base.ValidateProperties(manager, obj);

                //
                // Do not run further validation on root activities.
                //
                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                }

                return errors;
            }
            private static void CheckAgentInventorySummary(GetInventoryLinkedDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.AgentInventorySummary == null)
                {
                    if (activity.GetBinding(AgentInventorySummaryProperty) == null)
                    {
                        string propertyName = activity.GetMemberName(x => x.AgentInventorySummary);
                        var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                        errors.Add(error);
                    }
                }
            }
        }
        #endregion

    }
}
