/*
 * Unlinks a declaration from an agent inventory and then flags that declaration as deleted, as one
 * step of a workflow. Execute loads the agent inventory named by the bound summary through a
 * persistence manager. It records the inventory's job header summary, clears the declaration link
 * and saves. It then marks the same declaration deleted through a separate direct data access
 * context. The nested validator requires the summary to be either set or bound whenever the
 * activity has a parent.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    #region Delete Declaration Associated To Agent Inventory Related Actions

    /// <summary>
    /// The validator runs before the workflow executes, so a summary that is neither set nor bound
    /// is reported early instead of failing at run time.
    /// </summary>
    [ActivityValidator(typeof (DeleteDeclarationAssociatedToAgentInventoryValidator))]
    public class DeleteDeclarationAssociatedToAgentInventoryActivity : Activity
    {
        #region Dependency Properties

        // ReSharper disable InconsistentNaming
        public static DependencyProperty AgentInventoryBusinessObjectSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName((DeleteDeclarationAssociatedToAgentInventoryActivity x) => x.AgentInventoryBusinessObjectSummary),
                typeof (BusinessObjectSummary), typeof (DeleteDeclarationAssociatedToAgentInventoryActivity));

        // ReSharper restore InconsistentNaming
        #endregion

        #region Public Properties   

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary AgentInventoryBusinessObjectSummary
        {
            get { return ((BusinessObjectSummary) (GetValue(AgentInventoryBusinessObjectSummaryProperty))); }
            set { SetValue(AgentInventoryBusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// Only Execute sets this, and only when the loaded inventory has a job header; it stays
        /// null unless a job header was found.
        /// </summary>
        public BusinessObjectSummary JobHeaderSummary { get; private set; }

        #endregion

        #region Constructors

        public DeleteDeclarationAssociatedToAgentInventoryActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Overriden Activity Members

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // This throws at run time when the summary is null, whereas the validator only checks
            // that a value or a binding exists.
            Guard.Check.PropertyNotNull(AgentInventoryBusinessObjectSummary,
              this.GetMemberName(x => x.AgentInventoryBusinessObjectSummary));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var agentInventory = AgentInventoryBusinessObjectSummary.GetBusinessObject(persistenceManager) as AgentInventory;
            // A missing inventory is not treated as an error: the activity closes without changing
            // anything.
            if(agentInventory.IsBusinessObjectNull())return ActivityExecutionStatus.Closed;

            // The job header is captured before the declaration check, so it is available even
            // when there is no declaration to delete.
            if (!agentInventory.JobHeader.IsBusinessObjectNull())
                JobHeaderSummary = BusinessObjectSummary.Create(agentInventory.JobHeader);

            // With no declaration there is nothing to delete, so closing here skips both saves.
            if (agentInventory.Declaration.IsBusinessObjectNull()) return ActivityExecutionStatus.Closed;
            
            // The ID is read before the link is replaced, because afterwards the inventory no
            // longer points at this declaration.
            var declarationID = agentInventory.Declaration.DeclarationID;
            // The link is cleared with the persistence manager's null entity rather than null, and
            // this is saved before the delete flag is written through the other context.
            agentInventory.Declaration =  persistenceManager.GetNullEntity<Declaration>();
            persistenceManager.SaveChanges();

            var dataContext = DirectDataAccessFactory.Create();
            // The declaration row is soft-deleted by setting its IsDeleted flag, not removed.
            dataContext.Declaration(declarationID).IsDeleted(true).Update();
            dataContext.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        #endregion

        [DebuggerNonUserCode]
        void InitializeComponent()
        {
            Name = "DeleteDeclarationAssociatedToAgentInventoryActivity";
        }

        #region Validator

        class DeleteDeclarationAssociatedToAgentInventoryValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeleteDeclarationAssociatedToAgentInventoryActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteDeclarationAssociatedToAgentInventoryActivity)));

                var validationErrors = base.ValidateProperties(manager, obj);

                // An activity with no parent is being validated on its own, so the binding check
                // is skipped and only the base errors are returned.
                if (activity.Parent == null) return validationErrors;

                CheckAgentInventoryBusinessObjectSummary(activity, validationErrors);

                return validationErrors;
            }

            private static void CheckAgentInventoryBusinessObjectSummary(DeleteDeclarationAssociatedToAgentInventoryActivity activity,
              ValidationErrorCollection errors)
            {

                // Either a directly set value or a binding satisfies the rule; only when both are
                // absent is error 5001 added, and the false argument makes it an error rather than
                // a warning.
                if (activity.AgentInventoryBusinessObjectSummary == null &&
                  activity.GetBinding(AgentInventoryBusinessObjectSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.AgentInventoryBusinessObjectSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                      5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }

    #endregion
}
