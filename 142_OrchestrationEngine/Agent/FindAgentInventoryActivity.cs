/*
 * A Windows Workflow Foundation activity that looks up one agent inventory record by agent, shed,
 * airport, air waybill prefix and master air waybill number, plus the optional house and split
 * numbers. It reports whether the record was found, a summary of it, its customs status code and
 * whether every expected piece has been received. The nested validator checks at design or compile
 * time that the five key inputs are either set or bound. Execute checks those same five again at
 * run time, this time rejecting empty strings too. Inputs are dependency properties so they can be
 * bound, and outputs are auto-properties that only this class writes.
 */
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    /// <summary>
    /// Attaching the validator here lets the workflow compiler and designer report missing key
    /// inputs before the workflow runs.
    /// </summary>
    [ActivityValidator(typeof(FindAgentInventoryActivity.FindAgentInventoryActivityValidator))]
    public class FindAgentInventoryActivity : Activity
    {
        #region Supporting Types

        private class FindAgentInventoryActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Runs the base property validation first and then adds one error per missing key
            /// input. The key checks run only when the activity has a parent, so an activity
            /// validated with no parent gets only the base results.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                ValidationErrorCollection errors;

                FindAgentInventoryActivity activity = obj as FindAgentInventoryActivity;
                if (null == activity)
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof(FindAgentInventoryActivity)));

                errors = base.ValidateProperties(manager, obj);

                if (null != activity.Parent)
                {
                    CheckAgentCode(activity, errors);
                    CheckShedCode(activity, errors);
                    CheckAirportCode(activity, errors);
                    CheckAirWaybillPrefix(activity, errors);
                    CheckMasterAirWaybillNumber(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Reports an error only when the value is null and no binding exists, so either a
            /// literal value or a binding satisfies it. An empty string passes here, although
            /// Execute will still treat it as missing.
            /// </summary>
            static void CheckAgentCode(FindAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                if (null == activity.AgentCode && null == activity.GetBinding(FindAgentInventoryActivity.AgentCodeProperty))
                {
                    string message = null, propertyName = null;
                    // propertyName is assigned inside the format call, so the message text and the
                    // error's property name come from the same lambda-derived name.
                    message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyName = activity.GetMemberName(x => x.AgentCode));
                    // Error number 5001 with isWarning false makes this a blocking error rather
                    // than a warning; every key check uses the same number.
                    ValidationError error = new ValidationError(message, 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Same rule as CheckAgentCode, applied to ShedCode.
            /// </summary>
            static void CheckShedCode(FindAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                if (null == activity.ShedCode && null == activity.GetBinding(FindAgentInventoryActivity.ShedCodeProperty))
                {
                    string message = null, propertyName = null;
                    message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyName = activity.GetMemberName(x => x.ShedCode));
                    ValidationError error = new ValidationError(message, 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Same rule as CheckAgentCode, applied to AirportCode.
            /// </summary>
            static void CheckAirportCode(FindAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                if (null == activity.AirportCode && null == activity.GetBinding(FindAgentInventoryActivity.AirportCodeProperty))
                {
                    string message = null, propertyName = null;
                    message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyName = activity.GetMemberName(x => x.AirportCode));
                    ValidationError error = new ValidationError(message, 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Same rule as CheckAgentCode, applied to AirWaybillPrefix.
            /// </summary>
            static void CheckAirWaybillPrefix(FindAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                if (null == activity.AirWaybillPrefix && null == activity.GetBinding(FindAgentInventoryActivity.AirWaybillPrefixProperty))
                {
                    string message = null, propertyName = null;
                    message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyName = activity.GetMemberName(x => x.AirWaybillPrefix));
                    ValidationError error = new ValidationError(message, 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// Same rule as CheckAgentCode, applied to MasterAirWaybillNumber.
            /// </summary>
            static void CheckMasterAirWaybillNumber(FindAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                if (null == activity.MasterAirWaybillNumber && null == activity.GetBinding(FindAgentInventoryActivity.MasterAirWaybillNumberProperty))
                {
                    string message = null, propertyName = null;
                    message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                        propertyName = activity.GetMemberName(x => x.MasterAirWaybillNumber));
                    ValidationError error = new ValidationError(message, 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion

        #region DependencyProperty Definitions

        #region AgentCode
        /// <summary>
        /// The value is stored through AgentCodeProperty rather than a field, which is what lets
        /// the validator detect a binding with GetBinding.
        /// </summary>
        public string AgentCode
        {
            get
            {
                return (string)base.GetValue(FindAgentInventoryActivity.AgentCodeProperty);
            }
            set
            {
                base.SetValue(FindAgentInventoryActivity.AgentCodeProperty, value);
            }
        }

        /// <summary>
        /// The registered name comes from the property lambda, so renaming the property also
        /// renames the dependency property and keeps it in line with the name the validator
        /// reports.
        /// </summary>
        public static readonly DependencyProperty AgentCodeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FindAgentInventoryActivity>(x => x.AgentCode),
                typeof(string), typeof(FindAgentInventoryActivity));
        #endregion

        #region ShedCode
        public string ShedCode
        {
            get
            {
                return (string)base.GetValue(FindAgentInventoryActivity.ShedCodeProperty);
            }
            set
            {
                base.SetValue(FindAgentInventoryActivity.ShedCodeProperty, value);
            }
        }

        public static readonly DependencyProperty ShedCodeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FindAgentInventoryActivity>(x => x.ShedCode),
                typeof(string), typeof(FindAgentInventoryActivity));
        #endregion

        #region AirportCode
        public string AirportCode
        {
            get
            {
                return (string)base.GetValue(FindAgentInventoryActivity.AirportCodeProperty);
            }
            set
            {
                base.SetValue(FindAgentInventoryActivity.AirportCodeProperty, value);
            }
        }

        public static readonly DependencyProperty AirportCodeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FindAgentInventoryActivity>(x => x.AirportCode),
                typeof(string), typeof(FindAgentInventoryActivity));
        #endregion

        #region AirWaybillPrefix
        public string AirWaybillPrefix
        {
            get
            {
                return (string)base.GetValue(FindAgentInventoryActivity.AirWaybillPrefixProperty);
            }
            set
            {
                base.SetValue(FindAgentInventoryActivity.AirWaybillPrefixProperty, value);
            }
        }

        public static readonly DependencyProperty AirWaybillPrefixProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FindAgentInventoryActivity>(x => x.AirWaybillPrefix),
                typeof(string), typeof(FindAgentInventoryActivity));
        #endregion

        #region MasterAirWaybillNumber
        public string MasterAirWaybillNumber
        {
            get
            {
                return (string)base.GetValue(FindAgentInventoryActivity.MasterAirWaybillNumberProperty);
            }
            set
            {
                base.SetValue(FindAgentInventoryActivity.MasterAirWaybillNumberProperty, value);
            }
        }

        public static readonly DependencyProperty MasterAirWaybillNumberProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FindAgentInventoryActivity>(x => x.MasterAirWaybillNumber),
                typeof(string), typeof(FindAgentInventoryActivity));
        #endregion

        #region HouseAirWaybillNumber
        /// <summary>
        /// Optional input: neither the validator nor CheckMandatoryPropertyValues requires it, so
        /// it may reach the query as null or empty.
        /// </summary>
        public string HouseAirWaybillNumber
        {
            get
            {
                return (string)base.GetValue(FindAgentInventoryActivity.HouseAirWaybillNumberProperty);
            }
            set
            {
                base.SetValue(FindAgentInventoryActivity.HouseAirWaybillNumberProperty, value);
            }
        }

        public static readonly DependencyProperty HouseAirWaybillNumberProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FindAgentInventoryActivity>(x => x.HouseAirWaybillNumber),
                typeof(string), typeof(FindAgentInventoryActivity));
        #endregion

        #region SplitReferenceNumber
        /// <summary>
        /// Optional in the same way as HouseAirWaybillNumber and passed to the query unchanged.
        /// </summary>
        public string SplitReferenceNumber
        {
            get
            {
                return (string)base.GetValue(FindAgentInventoryActivity.SplitReferenceNumberProperty);
            }
            set
            {
                base.SetValue(FindAgentInventoryActivity.SplitReferenceNumberProperty, value);
            }
        }

        public static readonly DependencyProperty SplitReferenceNumberProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FindAgentInventoryActivity>(x => x.SplitReferenceNumber),
                typeof(string), typeof(FindAgentInventoryActivity));
        #endregion

        #region AgentInventoryFound
        /// <summary>
        /// The one output that is reset when the mandatory inputs are missing, so callers should
        /// test it before reading the other outputs.
        /// </summary>
        public bool AgentInventoryFound
        {
            get;
            private set;
        }
        #endregion

        #region AgentInventorySummary
        /// <summary>
        /// Assigned only when a record is found; a miss or an early return leaves whatever value
        /// the activity already held.
        /// </summary>
        public BusinessObjectSummary AgentInventorySummary
        {
            get;
            private set;
        }
        #endregion

        #region CustomsStatusCode
        /// <summary>
        /// Copied from the found record's customs status; like the summary, it is written only on a
        /// hit.
        /// </summary>
        public string CustomsStatusCode
        {
            get;
            private set;
        }
        #endregion

        #region Status1Set
        /// <summary>
        /// True only when the record expects more than zero pieces and the received count equals
        /// the expected count.
        /// </summary>
        public bool Status1Set
        {
            get;
            private set;
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Gives the activity a fixed default name through InitializeComponent.
        /// </summary>
        public FindAgentInventoryActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Runs synchronously and returns Closed on every path, so the activity never waits or
        /// schedules child work. A run validates the inputs, queries one record and copies the
        /// outputs from it.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Missing key inputs end the activity without touching the store; only
            // AgentInventoryFound is cleared.
            if (!CheckMandatoryPropertyValues()) return ActivityExecutionStatus.Closed;

            var persistenceManagerFactory = new PersistenceManagerFactory();

            // A new persistence manager is created for every execution; it is not shared across
            // runs.
            var pm = persistenceManagerFactory.CreatePersistenceManager();

            // All seven inputs, including the optional house and split numbers, go into the query
            // that selects the record.
            var agentInventory = pm.GetEntity<AgentInventory>(AgentInventoryQueries.GetAgentInventory(AgentCode, ShedCode, AirportCode, AirWaybillPrefix, MasterAirWaybillNumber, HouseAirWaybillNumber, SplitReferenceNumber));

            // Not-found is judged by BusinessObjectFunctions rather than a plain null test, and
            // the other outputs are left untouched in that case.
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                AgentInventoryFound = false;
            else
            {
                AgentInventoryFound = true;
                // The summary is built from the found entity before its individual fields are
                // read.
                AgentInventorySummary = BusinessObjectSummary.Create(agentInventory);
                CustomsStatusCode = agentInventory.CustomsStatus.Code;

                // The guard keeps a zero-expected record from reading as complete. For example,
                // expected 10 and received 10 gives true, received 7 gives false, and expected 0
                // gives false even when 0 pieces were received.
                if (agentInventory.PiecesExpected > 0)
                    Status1Set = (agentInventory.PiecesRecieved) == agentInventory.PiecesExpected;
                else
                    Status1Set = false;
            }

            return ActivityExecutionStatus.Closed;
        }
        
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns false when any of the five key inputs is null or empty. This is stricter than
        /// the validator, which accepts empty strings.
        /// </summary>
        bool CheckMandatoryPropertyValues()
        {
            if (string.IsNullOrEmpty(AgentCode) || string.IsNullOrEmpty(ShedCode) || string.IsNullOrEmpty(AirportCode) || string.IsNullOrEmpty(AirWaybillPrefix) || string.IsNullOrEmpty(MasterAirWaybillNumber))
            {
                // reset the output properties. Otherwise the workflows will hold onto its state
                AgentInventoryFound = false;
                // Returning false makes Execute close immediately without querying.
                return false;
            }
            return true;
        }

        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over this setup method.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "FindAgentInventoryActivity";
        }

        #endregion
    }


}
