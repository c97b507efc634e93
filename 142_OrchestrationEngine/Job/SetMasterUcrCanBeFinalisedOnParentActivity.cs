/*
 * Marks, as one workflow step, that a close MUCR can be sent for the shipment or consolidation
 * above a job. The workflow supplies a job summary through a dependency property. Execute resolves
 * that summary to the job header through a persistence manager. It then sets CanCloseMucrBeSent on
 * the shipment's consolidation if there is one, and otherwise on the shipment itself, before
 * saving through a direct data access context. A job with no shipment is left untouched, and the
 * nested validator requires the summary to be set or bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.DirectDataAccess;


    public partial class SetMasterUcrCanBeFinalisedOnParentActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetMasterUcrCanBeFinalisedOnParentActivity>(x => x.JobSummary), typeof(BusinessObjectSummary), typeof(SetMasterUcrCanBeFinalisedOnParentActivity));

        /// <summary>
        /// Identifies the job; Execute resolves it to the JobHeader business object to reach the
        /// shipment and consolidation.
        /// </summary>
        public BusinessObjectSummary JobSummary
        {
            get { return (BusinessObjectSummary)GetValue(JobSummaryProperty); }
            set { SetValue(JobSummaryProperty, value); }
        }

        public SetMasterUcrCanBeFinalisedOnParentActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Two data paths are used: the persistence manager only reads the job header graph, and
        /// the direct data context does the write. Any exception is logged and rethrown.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Guards at run time against a null summary, which the validator accepts when the
            // property is bound.
            Check.PropertyNotNull(JobSummary, this.GetMemberName(x => x.JobSummary));

            try
            {
                Logger.Debug("About to create persistence manager connection");
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get jobheader business object");
                // The as-cast turns a summary of another business object type into null, so that
                // the check below receives null instead of a cast exception being thrown here.
                var jobHeaderDataRow = JobSummary.GetBusinessObject(persistenceManager) as JobHeader;

                Check.ValidBusinessObject<JobHeader>(jobHeaderDataRow);

                // With no shipment there is nothing to mark, so the step returns Closed before any
                // data context is created or any save is made.
                if (jobHeaderDataRow.Shipment.IsBusinessObjectNull())
                    return ActivityExecutionStatus.Closed;

                Logger.Debug("About to create data context");
                var dataContext = DirectDataAccessFactory.Create();

                // A consolidation takes precedence over the shipment. For example, a shipment
                // inside a consolidation gets only the consolidation flagged, while a standalone
                // shipment gets the shipment flagged.
                if (jobHeaderDataRow.Shipment.Consolidation.IsBusinessObjectNull())
                    UpdateShipment(dataContext, jobHeaderDataRow.Shipment);
                else
                    UpdateConsolidation(dataContext, jobHeaderDataRow.Shipment.Consolidation);

                Logger.Debug("About to save changes");
                // One save commits whichever of the two updates ran.
                dataContext.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Addresses the shipment row by its ShipmentID and only ever sets the flag to true;
        /// nothing in this activity clears it.
        /// </summary>
        private void UpdateShipment(DataContext dataContext, Shipment shipment)
        {
            Logger.Debug("About to update shipment");
            dataContext.Shipment(shipment.ShipmentID)
                       .CanCloseMucrBeSent(true)
                       .Update();
        }

        /// <summary>
        /// Mirrors UpdateShipment, but addresses the consolidation row by its ConsolidationID.
        /// </summary>
        private void UpdateConsolidation(DataContext dataContext, Consolidation consolidation)
        {
            Logger.Debug("About to update consolidation");
            dataContext.Consolidation(consolidation.ConsolidationID)
                       .CanCloseMucrBeSent(true)
                       .Update();
        }


        private class SetMasterUcrCanBeFinalisedOnParentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetMasterUcrCanBeFinalisedOnParentActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetMasterUcrCanBeFinalisedOnParentActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent, such as one validated outside a workflow, skips the
                // summary check.
                if (activity.Parent != null)
                {
                    CheckJobHeaderSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckJobHeaderSummary(SetMasterUcrCanBeFinalisedOnParentActivity activity, ValidationErrorCollection errors)
            {
                // Only a summary that is both null and unbound is an error; a bound summary is
                // resolved at run time.
                if (activity.JobSummary == null
                    && activity.GetBinding(SetMasterUcrCanBeFinalisedOnParentActivity.JobSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.JobSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
