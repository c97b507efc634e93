/*
 * Windows Workflow activity that, when executed, loads an agent inventory from a bound summary and
 * marks its customs status as EC, but only if its SDC code is C or E and the status is not already
 * EC. The business object is read through a persistence manager. The update itself goes through a
 * separate direct data context that writes by ID. A nested validator, attached by attribute,
 * requires the summary to be set or bound whenever the activity has a parent. Every path through
 * Execute that does not throw returns Closed.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using static CYRETIX.Common.Guard;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar
{
    /// <summary>
    /// Designer-time class for updating a status of Agent Inventory to 'EC' (paired with EC edi).
    /// </summary>
    [ActivityValidator(typeof(SetAgentInventoryEcStatusActivity.SetAgentInventoryEcStatusActivityValidator))]
    public class SetAgentInventoryEcStatusActivity : Activity
    {
        /// <summary>
        /// Backed by the dependency property below so a workflow can set it directly or bind it;
        /// both Execute and the validator read it.
        /// </summary>
        public BusinessObjectSummary AgentInventorySummary
        {
            get { return (BusinessObjectSummary)GetValue(AgentInventorySummaryProperty); }
            set { SetValue(AgentInventorySummaryProperty, value); }
        }

        /// <summary>
        /// The registered name is taken from the property expression, so it stays in step with the
        /// property name.
        /// </summary>
        public static readonly DependencyProperty AgentInventorySummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<SetAgentInventoryEcStatusActivity>(activity => activity.AgentInventorySummary),
                typeof(BusinessObjectSummary),
                typeof(SetAgentInventoryEcStatusActivity));

        public SetAgentInventoryEcStatusActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Catches a null summary at run time, since the validator only checks that a value or
            // a binding exists.
            Check.PropertyNotNull(
                AgentInventorySummary,
                this.GetMemberName<SetAgentInventoryEcStatusActivity, BusinessObjectSummary>(activity => activity.AgentInventorySummary));

            PersistenceManager pm = new PersistenceManagerFactory().CreatePersistenceManager();

            // Get our Agent Inventory
            AgentInventory ai = AgentInventorySummary.GetBusinessObject(pm) as AgentInventory;
            // The as-cast gives null for any object that is not an AgentInventory, so this check
            // comes before ai is used.
            Check.ValidBusinessObject(ai);

            // The SDC null test comes first so that Code is never read from a null SDC code.
            // Example: code "E" with a non-EC status goes on to update, while code "X" closes
            // without writing.
            if (ai.SdcCode.IsBusinessObjectNull() || ai.CustomsStatus == CustomsStatusDataRow.EC(pm) || (ai.SdcCode.Code != "C" && ai.SdcCode.Code != "E"))
                return ActivityExecutionStatus.Closed;

            DataContext dc = DirectDataAccessFactory.Create();

            // Writes the EC status and the current local time to the row with this ID; nothing is
            // stored until SaveChanges.
            dc.AgentInventory(ai.AgentInventoryID)
                .CustomsStatusID(CustomsStatusEnum.Ec)
                .CustomsSummaryTime(DateTime.Now)
                .Update();
            
            dc.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        #region Validators
        private static void CheckAgentInventorySummary(SetAgentInventoryEcStatusActivity activity, ValidationErrorCollection errors)
        {
            // Either a value or a binding satisfies the check; the error is raised only when both
            // are absent.
            if (activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty) == null)
            {
                string propertyName = activity.GetMemberName<SetAgentInventoryEcStatusActivity, BusinessObjectSummary>(x => x.AgentInventorySummary);
                ValidationError validationError = new ValidationError(
                    String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                errors.Add(validationError);
            }
        }

        private class SetAgentInventoryEcStatusActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                SetAgentInventoryEcStatusActivity activity = obj as SetAgentInventoryEcStatusActivity;
                // A wrong activity type throws instead of being reported as a validation error.
                if (activity == null)
                    throw new InvalidOperationException(
                        String.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(SetAgentInventoryEcStatusActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // An activity with no parent is not checked for the summary.
                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                }

                return errors;
            }
        }
        #endregion

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "SetAgentInventoryEcStatusActivity";
        }
    }
}
