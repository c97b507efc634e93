/*
 * Implements a workflow activity that looks up one agent inventory record across all agents and
 * reports whether it was found. The enclosing workflow sets or binds the six string inputs.
 * Execute checks the four required inputs, builds a query from all six, and loads a single
 * AgentInventory through a new persistence manager. It then sets RenominatedAgentInventoryFound
 * and, on a hit, a summary that later activities can read. The nested validator runs when the
 * workflow is validated and checks that each of the four required inputs has either a value or a
 * binding.
 */
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    /// <summary>
    /// Attaches the nested validator class below, so its rules are applied when the workflow is
    /// validated rather than only when the activity runs.
    /// </summary>
    [ActivityValidator(typeof(FindOrphanedAgentInventoryActivityValidator))]
    public class FindRenominatedAgentInventoryActivity : Activity
    {
        public FindRenominatedAgentInventoryActivity()
        {
            InitializeComponent();
        }

        #region Public Properties

        /// <summary>
        /// Registering each input as a dependency property lets the workflow bind it to another
        /// activity's property; the registered name comes from a lambda, so it stays in step with
        /// the property name.
        /// </summary>
        public static readonly DependencyProperty ShedCodeProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindRenominatedAgentInventoryActivity>(x => x.ShedCode), typeof(string), typeof(FindRenominatedAgentInventoryActivity));

        public string ShedCode
        {
            get { return (string)GetValue(ShedCodeProperty); }
            set { SetValue(ShedCodeProperty, value); }
        }

        public static readonly DependencyProperty AirportCodeProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindRenominatedAgentInventoryActivity>(x => x.AirportCode), typeof(string), typeof(FindRenominatedAgentInventoryActivity));

        public string AirportCode
        {
            get { return (string)GetValue(AirportCodeProperty); }
            set { SetValue(AirportCodeProperty, value); }
        }

        public static readonly DependencyProperty AirWaybillPrefixProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindRenominatedAgentInventoryActivity>(x => x.AirWaybillPrefix), typeof(string), typeof(FindRenominatedAgentInventoryActivity));

        public string AirWaybillPrefix
        {
            get { return (string)GetValue(AirWaybillPrefixProperty); }
            set { SetValue(AirWaybillPrefixProperty, value); }
        }

        public static readonly DependencyProperty MasterAirWaybillNumberProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindRenominatedAgentInventoryActivity>(x => x.MasterAirWaybillNumber), typeof(string), typeof(FindRenominatedAgentInventoryActivity));

        public string MasterAirWaybillNumber
        {
            get { return (string)GetValue(MasterAirWaybillNumberProperty); }
            set { SetValue(MasterAirWaybillNumberProperty, value); }
        }

        public static readonly DependencyProperty HouseAirWaybillNumberProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindRenominatedAgentInventoryActivity>(x => x.HouseAirWaybillNumber), typeof(string), typeof(FindRenominatedAgentInventoryActivity));

        public string HouseAirWaybillNumber
        {
            get { return (string)GetValue(HouseAirWaybillNumberProperty); }
            set { SetValue(HouseAirWaybillNumberProperty, value); }
        }

        public static readonly DependencyProperty SplitReferenceProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindRenominatedAgentInventoryActivity>(x => x.SplitReference), typeof(string), typeof(FindRenominatedAgentInventoryActivity));

        public string SplitReference
        {
            get { return (string)GetValue(SplitReferenceProperty); }
            set { SetValue(SplitReferenceProperty, value); }
        }

        /// <summary>
        /// Results are plain fields rather than dependency properties, so other activities read
        /// them directly after this one has closed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _renominatedAgentInventoryFound;

        public bool RenominatedAgentInventoryFound
        {
            get { return _renominatedAgentInventoryFound; }
            private set { _renominatedAgentInventoryFound = value; }
        }

        /// <summary>
        /// Only assigned on a hit, so callers should read it only when
        /// RenominatedAgentInventoryFound is true.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BusinessObjectSummary _renominatedAgentInventorySummary;

        public BusinessObjectSummary RenominatedAgentInventorySummary
        {
            get { return _renominatedAgentInventorySummary; }
            private set { _renominatedAgentInventorySummary = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Runs to completion in one call: it validates, queries, sets the outputs and closes,
        /// without scheduling any child work.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Design-time validation accepts a binding in place of a value, and a bound property
            // can still resolve to null at run time, so the required inputs are checked again
            // here.
            CheckMandatoryProperties();

            // HouseAirWaybillNumber and SplitReference are not checked and are passed to the query
            // as they stand, possibly null.
            var rdbQuery = RdbQueryLibrary.GetAgentInventoryForAllAgents(ShedCode, AirportCode, AirWaybillPrefix, MasterAirWaybillNumber, HouseAirWaybillNumber, SplitReference);

            // A new persistence manager is created for each execution, so no persistence state is
            // shared with other activities.
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            // Returns a single entity for the query, and the result is tested with
            // IsBusinessObjectNull below rather than compared with null.
            var agentInventory = persistenceManager.GetEntity<AgentInventory>(rdbQuery);

            if (agentInventory.IsBusinessObjectNull())
            {
                RenominatedAgentInventoryFound = false;
            }
            else
            {
                RenominatedAgentInventoryFound = true;
                // The summary keeps only the ID and the entity type, not the loaded object, so a
                // later activity can reload the record by that key.
                RenominatedAgentInventorySummary = BusinessObjectSummary.Create((agentInventory.AgentInventoryID), typeof(AgentInventory));
            }

            // Returning Closed tells the workflow runtime the activity has finished, so the next
            // activity can read the outputs at once.
            return ActivityExecutionStatus.Closed;            
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks the same four properties the validator requires, so design-time and run-time
        /// rules stay aligned.
        /// </summary>
        private void CheckMandatoryProperties()
        {
            Check.PropertyNotNullString(ShedCode, this.GetMemberName(activity => activity.ShedCode));
            Check.PropertyNotNullString(AirportCode, this.GetMemberName(activity => activity.AirportCode));
            Check.PropertyNotNullString(AirWaybillPrefix, this.GetMemberName(activity => activity.AirWaybillPrefix));
            Check.PropertyNotNullString(MasterAirWaybillNumber, this.GetMemberName(activity => activity.MasterAirWaybillNumber));
        }

        /// <summary>
        /// Sets the activity's default Name when it is constructed.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "FindRenominatedAgentInventoryActivity";
        }

        /// <summary>
        /// Reports design-time errors for required inputs that have neither a literal value nor a
        /// binding.
        /// </summary>
        private class FindOrphanedAgentInventoryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Validation is only meaningful for this activity type, so any other object is
                // rejected with an exception rather than a validation error.
                var activity = obj as FindRenominatedAgentInventoryActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FindRenominatedAgentInventoryActivity)));

                // Base validation runs first, and this class's errors are added to the collection
                // it returns.
                var validationErrorCollection = base.ValidateProperties(manager, obj);

                // Property checks are skipped when the activity has no parent, that is when it is
                // not yet placed inside a workflow and its inputs cannot have been set.
                if (activity.Parent != null)
                {
                    CheckShedCode(activity, validationErrorCollection);
                    CheckAirportCode(activity, validationErrorCollection);
                    CheckAirWaybillPrefix(activity, validationErrorCollection);
                    CheckMasterAirWaybillNumber(activity, validationErrorCollection);
                }

                return validationErrorCollection;
            }

            private static void CheckShedCode(FindRenominatedAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                // An error is added only when the value is null and no binding exists. For
                // example, a ShedCode bound to a parent property passes even though its value is
                // null at design time.
                if (activity.ShedCode == null && activity.GetBinding(ShedCodeProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.ShedCode);
                    // In this ValidationError constructor, 5001 is the error number, false marks
                    // it as an error rather than a warning, and the member name ties the message
                    // to the property in the designer.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Applies the same value-or-binding rule as CheckShedCode, to AirportCode.
            /// </summary>
            private static void CheckAirportCode(FindRenominatedAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                if (activity.AirportCode == null && activity.GetBinding(AirportCodeProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.AirportCode);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Applies the same value-or-binding rule, to AirWaybillPrefix.
            /// </summary>
            private static void CheckAirWaybillPrefix(FindRenominatedAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                if (activity.AirWaybillPrefix == null && activity.GetBinding(AirWaybillPrefixProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.AirWaybillPrefix);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Applies the same value-or-binding rule, to MasterAirWaybillNumber, the last of the
            /// four required inputs. The house number and split reference are never checked here.
            /// </summary>
            private static void CheckMasterAirWaybillNumber(FindRenominatedAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MasterAirWaybillNumber == null && activity.GetBinding(MasterAirWaybillNumberProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.MasterAirWaybillNumber);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }

        #endregion


    }
}
