/*
 * Workflow activity that, once an agent inventory record is cleared, moves a matching
 * ErtsInventory record out of its fallback-released state. Execute loads the agent record from the
 * AgentInventorySummary property and goes on only if its customs status equals
 * CustomsStatusDataRow.CC and its summary text contains "CUSTOMS CLEARED". It then looks for
 * exactly one ErtsInventory record with the same shed, destination port and air waybill fields. If
 * that record has the same status and its text contains "Fallback Released", the agent record's
 * customs status, text and time are copied onto it and saved. The nested validator requires the
 * summary property to be set or bound once the activity sits in a workflow.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    [ActivityValidator(typeof(UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivityValidator))]
    public class UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Biz object model object that represents a summary of the agent inventory record.
        /// </summary>
        /// <value>
        /// The BusinessObjectModel representation of the BusinessObjectSummary we are going to operate on.
        /// </value>
        /// <seealso cref="BusinessObjectSummary"/>
        public BusinessObjectSummary AgentInventorySummary
        {
            get => (BusinessObjectSummary)GetValue(AgentInventorySummaryProperty);
            set => SetValue(AgentInventorySummaryProperty, value);
        }

        #region Dependency Property Section


        /// <summary>
        /// The registered name comes from the property expression, so renaming
        /// AgentInventorySummary keeps the dependency property name in step with it.
        /// </summary>
        public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity>(x => x.AgentInventorySummary), typeof(BusinessObjectSummary), typeof(UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity));
        #endregion

        #region Constructor Section

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity"/> class.
        /// </summary>
        public UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides of Activity

        /// <summary>
        /// Executes the activity.
        /// </summary>
        /// <param name="executionContext">Workflow execution context.</param>
        /// <returns>The new state of the activity execution.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Checks the precondition before any persistence manager is created or record loaded.
            Guard.Check.PropertyNotNull(AgentInventorySummary, this.GetMemberName(x => x.AgentInventorySummary));
            Logger.Debug("Getting Persistence manager");
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            // The as-cast yields null when the loaded object is not an AgentInventory, so the null
            // check below covers both a missing record and a wrong type.
            var inventoryRecord = AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
            if (BusinessObjectFunctions.IsBusinessObjectNull(inventoryRecord))
            {
                Logger.Debug("Did not get an agent inventory summary record");
                return ActivityExecutionStatus.Closed;
            }
            // Both parts must hold: the status must equal the CC value, and the text must contain
            // the phrase in any letter case. Text such as "Customs cleared at shed" passes, while
            // "Held" returns here without changes.
            if (inventoryRecord.CustomsStatus != CustomsStatusDataRow.CC(persistenceManager) || inventoryRecord.CustomsSummaryText.IndexOf("CUSTOMS CLEARED", StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                Logger.Debug("The agent inventory record is not cleared - nothing to do here.");
                return ActivityExecutionStatus.Closed;
            }

            // The activity closes whether or not the ErtsInventory record was updated, so a caller
            // cannot tell the two outcomes apart from the status.
            UpdateQuanebexIfAssociatedRecordInFallback(inventoryRecord);
            return ActivityExecutionStatus.Closed;
        }

        private static void UpdateQuanebexIfAssociatedRecordInFallback(AgentInventory inventoryRecord)
        {
            // The match uses the shed code, the destination IATA port code and all four air
            // waybill parts (prefix, master, house, split reference).
            var query = ErtsInventoryQueries.GetErtsInventory(inventoryRecord.Shed.Code, inventoryRecord.DestinationUnLocation.IataPortCode,
                inventoryRecord.AirWaybillPrefix, inventoryRecord.AirWaybillMaster, inventoryRecord.AirWaybillHouse, inventoryRecord.AirWaybillSplitReference);
            var result = inventoryRecord.PersistenceManager.GetEntities<ErtsInventory>(query);
            // Zero matches and several matches are treated alike, so no record is changed when the
            // lookup is ambiguous.
            if (result.Count != 1)
            {
                Logger.Debug("Could not find a matching QUANEBEX inventory record");
                return;
            }
            var quanebexRecord = result[0];
            // This mirrors the agent check, except that the text must contain "Fallback Released"
            // and not "CUSTOMS CLEARED".
            if (quanebexRecord.CustomsStatus != CustomsStatusDataRow.CC(inventoryRecord.PersistenceManager) ||
                quanebexRecord.CustomsSummaryText.IndexOf("Fallback Released", StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                Logger.Debug("The QUANEBEX record is not release in fallback. nothing to do here.");
                return;
            }
            // After the copy the text no longer contains "Fallback Released" unless the agent text
            // does, so running the activity again normally leaves the record untouched.
            quanebexRecord.CustomsStatus = inventoryRecord.CustomsStatus;
            quanebexRecord.CustomsSummaryText = inventoryRecord.CustomsSummaryText;
            quanebexRecord.CustomsSummaryTime = inventoryRecord.CustomsSummaryTime;
            // ModifiedOn is set from local time, not UTC.
            quanebexRecord.ModifiedOn = DateTime.Now;
            // Saves through the ErtsInventory record's own persistence manager, which sends the
            // four field changes in one call.
            quanebexRecord.PersistenceManager.SaveChanges();
        }
        #endregion

        private void InitializeComponent()
        {
            Name = "UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity";
        }

        private class UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity;
                // Being attached to the wrong activity type counts as a programming fault, so the
                // validator throws instead of adding a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity)));
                var errors = base.ValidateProperties(manager, obj);
                // A standalone activity with no parent skips the property check, because it can
                // only be bound once it is placed in a workflow.
                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                }

                return errors;
            }

            private static void CheckAgentInventorySummary(UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity activity, ValidationErrorCollection errors)
            {
                // Either a value or a binding meets the rule. The error uses number 5001, its
                // false flag marks it as an error and not a warning, and it names the property.
                if (activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.AgentInventorySummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
                    errors.Add(error);
                }
            }
        }
    }
}
