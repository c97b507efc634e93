/*
 * Loads an agent inventory record named by a summary and exposes a few of its facts as read-only
 * properties for later workflow activities. Execute checks the summary, creates a persistence
 * manager and resolves the business object. It then hands the object to ExposeProperties, which
 * sets the flags, customs code and subordinate keys before the activity closes. The nested
 * validator reports error 5001 when the summary is neither set nor bound, but only for activities
 * that have a parent. The exposed properties are plain auto-properties, so they hold values only
 * after Execute has run.
 */
#region

using System;
using System.Diagnostics;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence.Rdb;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using Guard = CYRETIX.Common.Guard;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    [ActivityValidator(typeof(SerializableAgentInventoryPropertiesActivityValidator))]
    public class SerializableAgentInventoryPropertiesActivity : Activity
    {
        #region Dependency Properties

        /// <summary>
        /// Registering the summary as a dependency property lets it be bound in the workflow; the
        /// name comes from a lambda, so renaming the property keeps the registration in step.
        /// </summary>
        public static readonly DependencyProperty AgentInventorySummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<SerializableAgentInventoryPropertiesActivity>(x => x.AgentInventorySummary),
                typeof (BusinessObjectSummary), typeof (SerializableAgentInventoryPropertiesActivity));

        #endregion

        #region Properties

        public BusinessObjectSummary AgentInventorySummary
        {
            get { return (BusinessObjectSummary) GetValue(AgentInventorySummaryProperty); }
            set { SetValue(AgentInventorySummaryProperty, value); }
        }

        public Guid AgentInventoryId { get; private set; }

        public bool IsMaster { get; private set; }

        public Guid[] SubordinateRecordKeys { get; private set; }

        public string CustomsStatusCode { get; private set; }

        public bool IsHouseRecord { get; private set; }

        public bool IsSplitRecord { get; private set; }

        #endregion

        public SerializableAgentInventoryPropertiesActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The summary is checked before any persistence manager is created or any lookup is
            // made.
            Guard.Check.PropertyNotNull((object) AgentInventorySummary, this.GetMemberName(activity => activity.AgentInventorySummary));
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            // The 'as' cast yields null when the resolved object is not an AgentInventory, so the
            // guard below sees a wrong type the same way as a missing record.
            var agentInventory = AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
            Guard.Check.ValidBusinessObject<AgentInventory>(agentInventory);

            ExposeProperties(agentInventory);
            
            // All work is done synchronously, so the activity closes in a single step.
            return ActivityExecutionStatus.Closed;
        }

        private void ExposeProperties(AgentInventory agentInventory)
        {
            AgentInventoryId = agentInventory.AgentInventoryID;
            // Both record flags are true only for non-empty strings; null and "" both give false.
            IsHouseRecord = !String.IsNullOrEmpty(agentInventory.AirWaybillHouse);
            IsSplitRecord = !String.IsNullOrEmpty(agentInventory.AirWaybillSplitReference);
            // A null IsMaster on the record is treated as not master.
            IsMaster = agentInventory.IsMaster ?? false;
            // A null customs status entity becomes an empty string rather than null, so consumers
            // can compare codes without a null check.
            CustomsStatusCode = agentInventory.CustomsStatus.IsNullEntity
                                    ? String.Empty
                                    : agentInventory.CustomsStatus.Code;
            // Deleted subordinates are left out; with no live subordinates the result is an empty
            // array, not null.
            SubordinateRecordKeys = agentInventory.AgentInventories.Where(
                subordinateRecords => !subordinateRecords.IsDeleted).Select(
                    subordinateRecords => subordinateRecords.AgentInventoryID).ToArray();
        }

        #region Validation

        private static void CheckAgentInventorySummary(SerializableAgentInventoryPropertiesActivity activity, ValidationErrorCollection errors)
        {
            // A binding supplies the value at run time, so the error is raised only when there is
            // neither a value nor a binding.
            if (activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty)==null)
            {
                var memberName = activity.GetMemberName(x => x.AgentInventorySummary);
                var error = new ValidationError(
                    String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                  memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }

        #endregion

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "SerializableAgentInventoryPropertiesActivity";
        }

        #region Validator

        private class SerializableAgentInventoryPropertiesActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SerializableAgentInventoryPropertiesActivity;

                // A wrong activity type throws instead of adding a validation error.
                if (activity == null)
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (SerializableAgentInventoryPropertiesActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // Activities without a parent skip the summary check.
                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                }

                return errors;
            }
        }

        #endregion
    }
}
