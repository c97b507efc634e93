/*
 * Reports, when run inside a workflow, whether a DepHeader carries a customs status. It loads the
 * header named by DepHeaderBusinessObjectSummary through a new persistence manager and stores the
 * answer in CustomsStatusSet for later activities. The summary property must be bound in the
 * workflow; a nested validator adds an error when it is not, but only once the activity has a
 * parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    using System;
    using System.Diagnostics;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using CYRETIX.Sequoia.Common.Resources;
    using System.Workflow.ComponentModel.Compiler;

    /// <summary>
    /// Checks whether a customs status is set on a DepHeader
    /// </summary>
    [ActivityValidator(typeof(CheckForCustomsStatusOnDepHeaderActivity.CheckForCustomsStatusOnDepHeaderActivityValidator))]
    public class CheckForCustomsStatusOnDepHeaderActivity : Activity
    {
        /// <summary>
        /// Dependency property so the summary can be bound from another activity; the registered
        /// name is taken from the property expression.
        /// </summary>
        public static readonly DependencyProperty DepHeaderBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckForCustomsStatusOnDepHeaderActivity>(x => x.DepHeaderBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(CheckForCustomsStatusOnDepHeaderActivity));

        public BusinessObjectSummary DepHeaderBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)this.GetValue(DepHeaderBusinessObjectSummaryProperty); }
            set { this.SetValue(DepHeaderBusinessObjectSummaryProperty, value); }
        }
        
        /// <summary>
        /// Backing value for CustomsStatusSet, rewritten on every successful Execute so it reflects
        /// the header as last loaded.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool stsSet;

        /// <summary>
        /// True if the custoem status is set
        /// </summary>
        public bool CustomsStatusSet
        {
            get
            {
                return this.stsSet;
            }

            private set
            {
                this.stsSet = value;
            }
        }

        /// <summary>
        /// Lo gger used within this activity
        /// </summary>
	    [NonSerialized]
	    private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CheckForCustomsStatusOnDepHeaderActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Check to make sure someone has bound the DepHeaderBusinessObjectSummary property.
            Check.PropertyNotNull(this.DepHeaderBusinessObjectSummary, "DepHeaderBusinessObjectSummary");

            try
            {
                // Validate the target business object.                    
                Logger.Debug("About to create persistence manager connection");
                // Each execution opens its own persistence manager, used only for this one load.
                PersistenceManager pm = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get dep header business object");
                // The summary resolves to the stored business object, and the as cast gives a
                // DepHeader reference for the status check.
                DepHeader dephdr = this.DepHeaderBusinessObjectSummary.GetBusinessObject(pm) as DepHeader;

                Logger.Debug("About to set custom status");
                // True when the CustomsStatus reference points at a real business object and false
                // when it is the null object, so a header without a status yields false.
                this.CustomsStatusSet = !dephdr.CustomsStatus.IsBusinessObjectNull();
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                // Failures are logged and rethrown with a bare throw, keeping the original stack
                // trace and leaving handling to the workflow runtime.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CheckForCustomsStatusOnDepHeaderActivity";
        }
        
        /// <summary>
        /// Design-time validator wired in by the ActivityValidator attribute on the class.
        /// </summary>
        private class CheckForCustomsStatusOnDepHeaderActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CheckForCustomsStatusOnDepHeaderActivity depHeaderActivity = obj as CheckForCustomsStatusOnDepHeaderActivity;
                // Any other activity type passed in is a misuse of this validator and is rejected
                // with an exception rather than a validation error.
                if (depHeaderActivity == null)
                    throw new System.InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckForCustomsStatusOnDepHeaderActivity)));

                ValidationErrorCollection validationErrors = base.ValidateProperties(manager, obj);

                // If the activity does not yet have a parent, we don't want to validate.
                if (depHeaderActivity.Parent != null)
                {
                    CheckDepHeaderProperty(depHeaderActivity, validationErrors);
                }

                return validationErrors;
            }

            private static void CheckDepHeaderProperty(CheckForCustomsStatusOnDepHeaderActivity activity, ValidationErrorCollection errors)
            {
                // Unlike the departure check activity, a literal value is not enough here: only a
                // binding satisfies the rule, so setting the property directly still produces
                // error 5001.
                if ((activity.GetBinding(CheckForCustomsStatusOnDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty) == null))
                {
                    string memberName = activity.GetMemberName(x => x.DepHeaderBusinessObjectSummary);
                    // Reported as an error, not a warning, against the property name.
                    var columnsValueNotMatch = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001, false, memberName);
                    errors.Add(columnsValueNotMatch);
                }
            }
        }
    }
}
