/*
 * Decides, when run inside a workflow, whether a DepHeader should be departed. It loads the header
 * through a new persistence manager and checks the delivery destination country of its
 * declaration's job shipment, first on the consolidation and then on the shipment itself.
 * DepHeaderSummary must be set or bound before Execute runs, and the answer is exposed through
 * DepHeaderToBeDeparted for later activities to read. A nested validator enforces the input rule
 * once the activity sits inside a parent workflow.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    using System;
    using System.Diagnostics;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
    using FensaFen.Persistence;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using CYRETIX.Sequoia.Common.Resources;
    using System.Workflow.ComponentModel.Compiler;

    [ActivityValidator(typeof(CheckDepHeaderToBeDepartedActivity.CheckDepHeaderToBeDepartedActivityValidator))]
    public class CheckDepHeaderToBeDepartedActivity : Activity
    {
        /// <summary>
        /// Registered as a dependency property so the workflow can bind the summary from another
        /// activity; the name comes from the property expression, so renaming the property keeps
        /// them matched.
        /// </summary>
        public static readonly DependencyProperty DepHeaderSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckDepHeaderToBeDepartedActivity>(x => x.DepHeaderSummary), typeof(BusinessObjectSummary), typeof(CheckDepHeaderToBeDepartedActivity));

        public BusinessObjectSummary DepHeaderSummary
        {
            get { return (BusinessObjectSummary)this.GetValue(DepHeaderSummaryProperty); }
            set { this.SetValue(DepHeaderSummaryProperty, value); }
        }
        
        /// <summary>
        /// Backing value for DepHeaderToBeDeparted. Execute only ever sets it to true, so when no
        /// check passes it keeps its current value, which is false for a fresh instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool dephdrToBeDep;

        /// <summary>
        /// True if the DepHeader needs to be departed
        /// </summary>
        public bool DepHeaderToBeDeparted
        {
            get
            {
                return this.dephdrToBeDep;
            }

            private set
            {
                this.dephdrToBeDep = value;
            }
        }
        
        /// <summary>
        /// Lo gger used within this activity
        /// </summary>
	    [NonSerialized]
	    private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CheckDepHeaderToBeDepartedActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Check to make sure someone has bound the DepHeaderSummary property.
            Check.PropertyNotNull(this.DepHeaderSummary, this.GetMemberName(x => x.DepHeaderSummary));

            try
            {
                // Validate the target business object.                    
                Logger.Debug("About to create persistence manager connection");
                // A fresh persistence manager is created on each execution and used only to load
                // the header.
                PersistenceManager pm = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get dep header");
                DepHeader dephdr = this.DepHeaderSummary.GetBusinessObject(pm) as DepHeader;
                Check.ValidBusinessObject(dephdr);

                // Consolidation check: the flag is set only when a consolidation exists, it has a
                // delivery destination, and that destination's country ISO code is not GB; for
                // example, a consolidation delivering to FR sets the flag and ends here.
                if (!(dephdr.Declaration.JobHeader.Shipment.Consolidation.IsBusinessObjectNull()
                    || dephdr.Declaration.JobHeader.Shipment.Consolidation.DeliveryDestinationUnLocation.IsBusinessObjectNull()
                    || dephdr.Declaration.JobHeader.Shipment.Consolidation.DeliveryDestinationUnLocation.Country.IsoCode == "GB") )
                {
                    this.DepHeaderToBeDeparted = true;
                    return ActivityExecutionStatus.Closed;
                }

                // Reached when the consolidation is missing, has no destination or delivers to GB;
                // the shipment's own destination is then tested the same way, so a GB
                // consolidation with a shipment bound for DE still sets the flag.
                if (!(dephdr.Declaration.JobHeader.Shipment.IsBusinessObjectNull() || dephdr.Declaration.JobHeader.Shipment.DeliveryDestinationUnLocation.IsBusinessObjectNull() 
                    || dephdr.Declaration.JobHeader.Shipment.DeliveryDestinationUnLocation.Country.IsoCode == "GB"))
                {
                    this.DepHeaderToBeDeparted = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                // The bare throw keeps the original stack trace after logging.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CheckDepHeaderToBeDepartedActivity";
        }

        private class CheckDepHeaderToBeDepartedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CheckDepHeaderToBeDepartedActivity depHeaderActivity = obj as CheckDepHeaderToBeDepartedActivity;
                if (depHeaderActivity == null)
                    throw new System.InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckDepHeaderToBeDepartedActivity)));

                // Base validation errors are collected first, and the summary check appends to the
                // same collection.
                ValidationErrorCollection validationErrors = base.ValidateProperties(manager, obj);

                // If the activity does not yet have a parent, we don't want to validate.
                if (depHeaderActivity.Parent != null)
                {
                    CheckDepHeaderSummary(depHeaderActivity, validationErrors);
                }

                return validationErrors;
            }

            private static void CheckDepHeaderSummary(CheckDepHeaderToBeDepartedActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding satisfies the rule; an error is added only
                // when both are absent.
                if ((activity.DepHeaderSummary == null) && 
                   (activity.GetBinding(CheckDepHeaderToBeDepartedActivity.DepHeaderSummaryProperty) == null))
                {
                    string memberName = activity.GetMemberName(x => x.DepHeaderSummary);
                    // Error number 5001, flagged as an error rather than a warning and attached to
                    // the property name so the designer can point at it.
                    var columnsValueNotMatch = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(columnsValueNotMatch);
                }
            }
        }
    }
}
