/*
 * Links an agent inventory to an ERTS inventory by writing the ERTS inventory's Id into the agent
 * inventory's ErtsInventoryID through a direct data access context. Both inventories arrive as
 * BusinessObjectSummary dependency properties, so each can be set directly or bound. The nested
 * validator checks at design time that each summary is set or bound, but only when the activity
 * sits under a parent. Execute repeats the null checks at run time, because a binding may still
 * resolve to null. Any failure during the database write is logged and rethrown, which faults the
 * activity.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    /// <summary> Links an agent inventory to an ERTS inventory </summary>
    [ActivityValidator(typeof(LinkAgentInventoryToErtsInventoryActivity.LinkAgentInventoryToErtsInventoryActivityValidator))]
    public class LinkAgentInventoryToErtsInventoryActivity : Activity
    {
        /// <summary>
        /// Logger shared across all instances and named after this class.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The dependency property lets the summary be bound to another activity's output. A
        /// binding satisfies the validator even though its value is only known at run time.
        /// </summary>
        public static readonly DependencyProperty AgentInventorySummaryProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<LinkAgentInventoryToErtsInventoryActivity>(x => x.AgentInventorySummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(LinkAgentInventoryToErtsInventoryActivity));

        public BusinessObjectSummary AgentInventorySummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(AgentInventorySummaryProperty);
            }
            set
            {
                SetValue(AgentInventorySummaryProperty, value);
            }
        }

        public static readonly DependencyProperty ErtsInventorySummaryProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<LinkAgentInventoryToErtsInventoryActivity>(x => x.ErtsInventorySummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(LinkAgentInventoryToErtsInventoryActivity));

        public BusinessObjectSummary ErtsInventorySummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(ErtsInventorySummaryProperty);
            }
            set
            {
                SetValue(ErtsInventorySummaryProperty, value);
            }
        }
        

        /// <summary> Constructor </summary>
        public LinkAgentInventoryToErtsInventoryActivity()
        {
            InitializeComponent();
        }

        /// <summary> Stores the ERTS inventory ID on the agent inventory </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Run-time counterpart of the validator: a bound property whose source produced null
            // still fails here, before any data context is created.
            Check.PropertyNotNull(this.AgentInventorySummary, this.GetMemberName(x => x.AgentInventorySummary));
            Check.PropertyNotNull(this.ErtsInventorySummary, this.GetMemberName(x => x.ErtsInventorySummary));

            try
            {
                Logger.Debug("Creating DataContext");
                // A new data context is created on each execution, so nothing is carried over
                // between runs.
                var dataContext = DirectDataAccessFactory.Create();

                Logger.DebugFormat("Setting ErtsInventoryID property value {0} on AgentInventory {1}", ErtsInventorySummary.Id, AgentInventorySummary.Id);
                // Only the Id of each summary is used. The agent inventory is addressed by
                // AgentInventorySummary.Id, and ErtsInventoryID is set to ErtsInventorySummary.Id.
                var agentInventoryRow = dataContext.AgentInventory(AgentInventorySummary.Id).ErtsInventoryID(ErtsInventorySummary.Id);
                agentInventoryRow.Update();

                Logger.Debug("About to save changes");
                // The save happens after the row update on the same context, so the
                // ErtsInventoryID change is part of what gets saved.
                dataContext.SaveChanges();
                Logger.Debug("Changes saved");
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                // The bare throw rethrows the original exception with its stack trace, so the
                // workflow faults with the real cause after it has been logged.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "LinkAgentInventoryToErtsInventoryActivity";
        }

        /// <summary>
        /// Design-time validator, attached through the ActivityValidator attribute on the class.
        /// </summary>
        private class LinkAgentInventoryToErtsInventoryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as LinkAgentInventoryToErtsInventoryActivity;

                // The as-cast yields null for any other type, which is reported as an invalid
                // activity type instead of surfacing later as a null dereference.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,obj.GetType(),typeof(LinkAgentInventoryToErtsInventoryActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // The property checks run only when the activity has a parent, that is, when it is
                // placed inside a workflow. A standalone instance gets only the base validation.
                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                    CheckErtsInventorySummary(activity, errors);
                }

                return errors;

            }

            private static void CheckAgentInventorySummary(LinkAgentInventoryToErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // An error is added only when the property is both null and unbound. For example,
                // a binding with no value assigned passes here, and Execute then catches a null
                // result at run time.
                if (activity.AgentInventorySummary == null &&
                    activity.GetBinding(LinkAgentInventoryToErtsInventoryActivity.AgentInventorySummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.AgentInventorySummary); 

                    // Error number 5001 with isWarning set to false makes this a blocking error,
                    // and the member name ties the error to the offending property.
                    var ex = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(ex);
                }
            }

            private static void CheckErtsInventorySummary(LinkAgentInventoryToErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // Applies the same null-and-unbound rule to ErtsInventorySummary, with the same
                // 5001 error number.
                if (activity.ErtsInventorySummary == null &&
                    activity.GetBinding(LinkAgentInventoryToErtsInventoryActivity.ErtsInventorySummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.ErtsInventorySummary);

                    var ex = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(ex);
                }
            }
        }
    }
}
