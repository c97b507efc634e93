/*
 * Deletes the removal record attached to an agent inventory's declaration, as a workflow activity
 * whose input is a summary of that inventory. A nested validator runs during workflow validation
 * and reports an error when that summary is neither set nor bound. At run time, Execute loads the
 * inventory through a new persistence manager. It then deletes through a separate direct-access
 * data context, saves, and closes in the same call.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using CYRETIX.Common;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.Common.Resources;
using static CYRETIX.Common.Guard;
using System.Workflow.ComponentModel.Compiler;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    [ActivityValidator(typeof(DeleteRemovalDeclationActivity.DeleteRemovalDeclationActivityValidator))]
    public class DeleteRemovalDeclationActivity : Activity
    {
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary AgentInventorySummary
        {
            // The value lives in a dependency property so the workflow can bind it to another
            // activity's output instead of setting it directly.
            get { return base.GetValue(AgentInventorySummaryProperty) as BusinessObjectSummary; }
            set { base.SetValue(AgentInventorySummaryProperty, value); }
        }

        private class DeleteRemovalDeclationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                DeleteRemovalDeclationActivity activity = obj as DeleteRemovalDeclationActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteRemovalDeclationActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // The summary check only runs for activities placed inside a parent, so a
                // standalone activity produces only the base errors.
                if (activity.Parent != null)
                {
                    CheckErtsInventorySummary(activity, errors);
                }
                return errors;
            }

            private static void CheckErtsInventorySummary(DeleteRemovalDeclationActivity activity, ValidationErrorCollection errors)
            {
                // An error is raised only when both a literal value and a binding are missing;
                // either one on its own passes.
                if (activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName<DeleteRemovalDeclationActivity, BusinessObjectSummary>(x => x.AgentInventorySummary);
                    // The false argument makes this an error rather than a warning, tagged with
                    // number 5001 and the property name.
                    ValidationError validationError = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                        5001,
                        false,
                        memberName);
                    errors.Add(validationError);
                }
            }
        }


        public DeleteRemovalDeclationActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(AgentInventorySummary, "AgentInventorySummary");
            PersistenceManagerFactory tempPmFact = new PersistenceManagerFactory();
            PersistenceManager pm = tempPmFact.CreatePersistenceManager();

            AgentInventory agentInventory = AgentInventorySummary.GetBusinessObject(pm) as AgentInventory;
            // When the declaration has no removal, nothing is deleted and the activity still
            // closes normally.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.Declaration.Removal))
            {
                Guid id = agentInventory.Declaration.Removal.RemovalID;
                DataContext context = DirectDataAccessFactory.Create();
                // The delete and SaveChanges run on one context, so the removal is written in that
                // single save.
                context.Removal(id).Delete();
                context.SaveChanges();
            }
            return ActivityExecutionStatus.Closed;
        }

        #region Component Designer generated code

        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "DeleteRemovalDeclationActivity";
        }

        #endregion
        /// <summary>
        /// The registered name comes from the lambda, so it stays in step if the CLR property is
        /// renamed.
        /// </summary>
        public static DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<DeleteRemovalDeclationActivity>(x => x.AgentInventorySummary), typeof(BusinessObjectSummary), typeof(DeleteRemovalDeclationActivity));
    }
}
