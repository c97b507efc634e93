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
    [ActivityValidator(typeof(GetEntryRouteFromInventoryRelatedDeclarationActivity.GetEntryRouteFromInventoryRelatedDeclarationActivityValidator))]
    public class GetEntryRouteFromInventoryRelatedDeclarationActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region DependencyProperty: AgentInventorySummary

        public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetEntryRouteFromInventoryRelatedDeclarationActivity>(x => x.AgentInventorySummary), typeof (BusinessObjectSummary), typeof (GetEntryRouteFromInventoryRelatedDeclarationActivity));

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

        private string entryRoute;
        /// <summary>
        /// Entry route code fetched from the last SadAcceptanceResponse of the declaration, associated with the
        /// current <see cref="AgentInventory"/>.
        /// </summary>
        public string EntryRoute
        {
            get
            {
                return entryRoute;
            }
            private set
            {
                entryRoute = value;
            }
        }

        #region Constructors

        public GetEntryRouteFromInventoryRelatedDeclarationActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Activity Implementation

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(AgentInventorySummary, this.GetMemberName(x => x.AgentInventorySummary));
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var agentInventory = AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
            Guard.Check.ValidBusinessObject(agentInventory);
            Logger.DebugFormat("Declaration id {0} associated with AgentInventory id {1}", agentInventory.Declaration.DeclarationID, agentInventory.AgentInventoryID);

            var sadAcceptanceResponseDataRow = agentInventory.Declaration.SadHeader.GetLastResponse();
            EntryRoute = sadAcceptanceResponseDataRow.EntryRoute.IsBusinessObjectNull() || string.IsNullOrEmpty(sadAcceptanceResponseDataRow.EntryRoute.Code) ? string.Empty : sadAcceptanceResponseDataRow.EntryRoute.Code.Trim();
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Private Methods

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.Name = "GetEntryRouteFromDeclarationActivity";
		}
		

        #endregion

        #region Nested Types

        private class GetEntryRouteFromInventoryRelatedDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetEntryRouteFromInventoryRelatedDeclarationActivity;

                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (GetEntryRouteFromInventoryRelatedDeclarationActivity)));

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
            private static void CheckAgentInventorySummary(GetEntryRouteFromInventoryRelatedDeclarationActivity activity, ValidationErrorCollection errors)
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
