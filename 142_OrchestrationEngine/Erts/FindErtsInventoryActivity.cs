/*
 * Looks up one existing ErtsInventory record inside a workflow and reports whether it exists, plus
 * a summary of it when it does. The six lookup keys are dependency properties, so they can be set
 * directly or bound to other values in the workflow. Execute re-checks four mandatory keys,
 * creates a persistence manager, runs the query and sets the two outputs, returning Closed in the
 * same call. A nested validator covers design time: for an activity placed under a parent, it adds
 * an error for each of the same four keys that is neither set nor bound. The house number and the
 * split reference are optional in both checks.
 */
using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// Attaches the nested validator, so the workflow compiler runs ValidateProperties on every
    /// instance of this activity.
    /// </summary>
    [ActivityValidator(typeof(FindErtsInventoryActivity.FindErtsInventoryActivityValidator))]
    public class FindErtsInventoryActivity : Activity
    {
        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each input is registered under a name taken from a property expression rather than a
        /// string literal; the CLR property below just reads and writes the stored value.
        /// </summary>
        public static readonly DependencyProperty ShedCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<FindErtsInventoryActivity>(x => x.ShedCode), typeof(string), typeof(FindErtsInventoryActivity));
        public string ShedCode { get { return (String)GetValue(ShedCodeProperty); } set { SetValue(ShedCodeProperty, value); } }

        public static readonly DependencyProperty AirportCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<FindErtsInventoryActivity>(x => x.AirportCode), typeof(string), typeof(FindErtsInventoryActivity));
        public string AirportCode { get { return (String)GetValue(AirportCodeProperty); } set { SetValue(AirportCodeProperty, value); } }

        public static readonly DependencyProperty AirWaybillPrefixProperty = DependencyProperty.Register(Utilities.GetMemberName<FindErtsInventoryActivity>(x => x.AirWaybillPrefix), typeof(string), typeof(FindErtsInventoryActivity));
        public string AirWaybillPrefix { get { return (String)GetValue(AirWaybillPrefixProperty); } set { SetValue(AirWaybillPrefixProperty, value); } }

        public static readonly DependencyProperty MasterAirWaybillNumberProperty = DependencyProperty.Register(Utilities.GetMemberName<FindErtsInventoryActivity>(x => x.MasterAirWaybillNumber), typeof(string), typeof(FindErtsInventoryActivity));
        public string MasterAirWaybillNumber { get { return (String)GetValue(MasterAirWaybillNumberProperty); } set { SetValue(MasterAirWaybillNumberProperty, value); } }

        public static readonly DependencyProperty HouseAirWaybillNumberProperty = DependencyProperty.Register(Utilities.GetMemberName<FindErtsInventoryActivity>(x => x.HouseAirWaybillNumber), typeof(string), typeof(FindErtsInventoryActivity));
        public string HouseAirWaybillNumber { get { return (String)GetValue(HouseAirWaybillNumberProperty); } set { SetValue(HouseAirWaybillNumberProperty, value); } }

        public static readonly DependencyProperty SplitReferenceNumberProperty = DependencyProperty.Register(Utilities.GetMemberName<FindErtsInventoryActivity>(x => x.SplitReferenceNumber), typeof(string), typeof(FindErtsInventoryActivity));
        public string SplitReferenceNumber { get { return (String)GetValue(SplitReferenceNumberProperty); } set { SetValue(SplitReferenceNumberProperty, value); } }
        
        /// <summary>
        /// Output flag, written only by Execute through the private setter.
        /// </summary>
        bool _ErtsInventoryFound;
        public bool ErtsInventoryFound
        {
            get { return _ErtsInventoryFound; }
            private set { _ErtsInventoryFound = value; } }

        /// <summary>
        /// Assigned only on the found path, so read it only when ErtsInventoryFound is true.
        /// </summary>
        CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary _ErtsInventorySummary;
        public BusinessObjectSummary ErtsInventorySummary
        {
            get { return _ErtsInventorySummary; }
            private set { _ErtsInventorySummary = value; }
        }

        public FindErtsInventoryActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs synchronously: the lookup and both outputs are finished before Closed is returned,
        /// so the workflow never waits on an event here.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Runs the mandatory-value checks before any logging, persistence manager or query.
            CheckMandatoryPropertyValues();

            Logger.Debug("Creating a PersistenceManager so we can search for an existing erts record");
            Logger.DebugFormat("Using Shed = '{0}', AirportCode ='{1}', Prefix = '{2}', Master = '{3}', House = '{4}', Split = '{5}'", ShedCode, AirportCode, 
                                AirWaybillPrefix, MasterAirWaybillNumber, HouseAirWaybillNumber, SplitReferenceNumber);
            PersistenceManagerFactory factory = new PersistenceManagerFactory();
            var manager = factory.CreatePersistenceManager();

            // All six keys go to the query, including a house number or split reference that may
            // still be null because neither is checked.
            ErtsInventory ertsInventory = manager.GetEntity<ErtsInventory>(ErtsInventoryQueries.GetErtsInventory(ShedCode, AirportCode, AirWaybillPrefix,
                                                                                                                 MasterAirWaybillNumber, HouseAirWaybillNumber,
                                                                                                                 SplitReferenceNumber));

            // The not-found case is detected with IsBusinessObjectNull rather than a plain null
            // comparison on the result.
            if (ertsInventory.IsBusinessObjectNull())
            {
                Logger.Debug("Couldn't find a record");
                ErtsInventoryFound = false;
            }
            else
            {
                Logger.Debug("Found a record");
                ErtsInventoryFound = true;
                ErtsInventorySummary = BusinessObjectSummary.Create(ertsInventory);
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Covers the same four keys as the design-time validator, but on their values at run time,
        /// after any bindings have supplied them.
        /// </summary>
        private void CheckMandatoryPropertyValues()
        {
            // The second argument is the property's own name, taken from the lambda, for use in
            // the check's report.
            Check.PropertyNotNullString(ShedCode, this.GetMemberName<FindErtsInventoryActivity, string>(activity => activity.ShedCode));
            Check.PropertyNotNullString(AirportCode, this.GetMemberName<FindErtsInventoryActivity, string>(activity => activity.AirportCode));
            Check.PropertyNotNullString(AirWaybillPrefix, this.GetMemberName<FindErtsInventoryActivity, string>(activity => activity.AirWaybillPrefix));
            Check.PropertyNotNullString(MasterAirWaybillNumber, this.GetMemberName<FindErtsInventoryActivity, string>(activity => activity.MasterAirWaybillNumber));
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "FindErtsInventoryActivity";
        }

        #region Validator
        /// <summary>
        /// Nested and private, so it is reachable only through the ActivityValidator attribute on
        /// the outer class.
        /// </summary>
        private class FindErtsInventoryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                FindErtsInventoryActivity activity = obj as FindErtsInventoryActivity;
                // A wrong object type is raised as an exception rather than added as a validation
                // error, because the checks below need this activity's properties.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                      typeof(FindErtsInventoryActivity)));

                // Errors from the base validator come first; the key checks only add to that
                // collection.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // With no parent, as when the activity is validated on its own, the key checks are
                // skipped and only the base errors are returned.
                if (activity.Parent != null)
                {
                    CheckShedCode(activity, errors);
                    CheckAirportCode(activity, errors);
                    CheckAirWaybillPrefix(activity, errors);
                    CheckMasterAirWaybillNumber(activity, errors);
                }

                return errors;
            }

            static void CheckShedCode(FindErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // An error is added only when the value is null and no binding is set, so an unset
                // property that is bound passes. The arguments are code 5001, false for an error
                // rather than a warning, and the property name.
                if (activity.ShedCode == null && activity.GetBinding(ShedCodeProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.ShedCode);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            static void CheckAirportCode(FindErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as the shed code check: unset and unbound gives error 5001.
                if (activity.AirportCode == null && activity.GetBinding(AirportCodeProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.AirportCode);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            static void CheckAirWaybillPrefix(FindErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // Same rule: an unset, unbound prefix gives error 5001.
                if (activity.AirWaybillPrefix == null && activity.GetBinding(AirWaybillPrefixProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.AirWaybillPrefix);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            static void CheckMasterAirWaybillNumber(FindErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // Same rule: an unset, unbound master number gives error 5001. No check exists for
                // the house number or split reference.
                if (activity.MasterAirWaybillNumber == null && activity.GetBinding(MasterAirWaybillNumberProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MasterAirWaybillNumber);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
