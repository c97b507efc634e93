/*
 * Turns the workflow's shipment into the primary keys of its job headers that have reached an
 * accepted or closed state, and exposes them through JobHeaderPrimaryKeys. Execute loads the
 * Shipment through a new persistence manager from the ShipmentSummary. It then joins the results
 * of three LINQ queries over the shipment's job headers, in a fixed order: declarations with an
 * ACC response, offline entries with acceptance responses, and offline entries whose declaration
 * status is MucrClosed. A nested validator, attached by attribute, reports at design time when
 * ShipmentSummary is neither set nor bound.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
    [ActivityValidator(typeof(GetConsignmentsFromShipmentActivityValidator))]
    public class GetConsignmentsFromShipmentActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered as a dependency property so the workflow can bind ShipmentSummary to other
        /// data, with its name taken from the property expression rather than a literal string.
        /// </summary>
        public static readonly DependencyProperty ShipmentSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<GetConsignmentsFromShipmentActivity>(x => x.ShipmentSummary),
                typeof(BusinessObjectSummary),
                typeof(GetConsignmentsFromShipmentActivity));

        public BusinessObjectSummary ShipmentSummary { get { return (BusinessObjectSummary)GetValue(ShipmentSummaryProperty); } set { SetValue(ShipmentSummaryProperty, value); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid[] _jobHeaderPrimaryKeys;

        /// <summary>
        /// Only the constructor and Execute assign this, and it holds the keys in the order the
        /// three queries produce them.
        /// </summary>
        public Guid[] JobHeaderPrimaryKeys { get { return _jobHeaderPrimaryKeys; } private set { _jobHeaderPrimaryKeys = value; } }

        public GetConsignmentsFromShipmentActivity()
        {
            InitializeComponent();
            // Starts as an empty array rather than null, so readers see no keys before Execute has
            // run.
            JobHeaderPrimaryKeys = new Guid[0];
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Run-time counterpart of CheckShipmentSummary: here an unbound null value is rejected
            // when the activity actually executes.
            Check.PropertyNotNull(ShipmentSummary, this.GetMemberName(x => x.ShipmentSummary));

            try
            {
                Logger.Debug("About to create persistence manager connection");
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get shipment business object");
                // The as cast yields null when the loaded object is not a Shipment, and that
                // result goes straight to Check.ValidBusinessObject.
                var shipment = ShipmentSummary.GetBusinessObject(persistenceManager) as Shipment;
                Check.ValidBusinessObject(shipment);

                Logger.Debug("About to add jobid in the list");

                //the list should have a first-in, first-out principal
                //this means that the newly created job header primary key is added at the back of the list
                var jobPrimaryKeysList = new List<Guid>();

                //you need to add job headers to the list in this particular sequence
                jobPrimaryKeysList.AddRange(GetJobPrimaryKeysRelatedToAcceptedDeclarations(shipment));
                jobPrimaryKeysList.AddRange(GetJobPrimaryKeysRelatedToOfflineEntryDeclarations(shipment));
                jobPrimaryKeysList.AddRange(GetJobPrimaryKeysRelatedToOfflineEntryMasterUcrs(shipment));

                // A job header can appear more than once, once per matching response within a
                // query and again if it meets more than one query's condition.
                JobHeaderPrimaryKeys = jobPrimaryKeysList.ToArray();
                
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown unchanged, so the workflow runtime
                // still sees the failure.
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
            // All work is done synchronously, so the activity closes within this single Execute
            // call.
            return ActivityExecutionStatus.Closed;
        }

        private static IEnumerable<Guid> GetJobPrimaryKeysRelatedToAcceptedDeclarations(Shipment shipment)
        {
            // Each job header is judged only by its first declaration that is not deleted, and
            // jobs without one are dropped. One key is yielded per SadResponse whose type equals
            // the ACC row, so a job with two accepted responses yields its key twice.
            return from d in from jobHeader in shipment.JobHeaders
                             select new
                             {
                                 jobHeader,
                                 exportDeclaration = jobHeader.Declarations.FirstOrDefault(x => !x.IsDeleted)
                             }
                   where !d.exportDeclaration.IsBusinessObjectNull()
                   from response in d.exportDeclaration.SadHeader.SadResponses
                   select new
                   {
                       d, response
                   }
                       into t
                   where t.response.TypeOfResponse == ResponseTypeDataRow.ACC(t.d.jobHeader.PersistenceManager)
                   select t.d.jobHeader.JobHeaderID;
        }

        private static IEnumerable<Guid> GetJobPrimaryKeysRelatedToOfflineEntryDeclarations(Shipment shipment)
        {
            // Needs both a live declaration and an offline entry, and yields the job key once per
            // offline entry response that has at least one acceptance response.
            return from d in from jobHeader in shipment.JobHeaders
                             select new
                             {
                                 jobHeader,
                                 exportDeclaration = jobHeader.Declarations.FirstOrDefault(x => !x.IsDeleted)
                             }
                   where !d.exportDeclaration.IsBusinessObjectNull()
                   where !d.exportDeclaration.OfflineEntry.IsBusinessObjectNull()
                   from response in d.exportDeclaration.OfflineEntry.OfflineEntryResponses
                   select new
                   {
                       d, response
                   }
                       into t
                   where t.response.OfflineEntryAcceptanceResponses.Count > 0
                   select t.d.jobHeader.JobHeaderID;
        }

        private static IEnumerable<Guid> GetJobPrimaryKeysRelatedToOfflineEntryMasterUcrs(Shipment shipment)
        {
            // Unlike the other two queries, this one tests the declaration status rather than
            // responses, so it yields each qualifying job key at most once.
            return from d in from jobHeader in shipment.JobHeaders
                             select new
                             {
                                 jobHeader,
                                 exportDeclaration = jobHeader.Declarations.FirstOrDefault(x => !x.IsDeleted)
                             }
                   where !d.exportDeclaration.IsBusinessObjectNull()
                   where !d.exportDeclaration.OfflineEntry.IsBusinessObjectNull()
                   where d.exportDeclaration.DeclarationStatus == DeclarationStatusDataRow.MucrClosed(d.jobHeader.PersistenceManager)
                   select d.jobHeader.JobHeaderID;
        }

        private static void CheckShipmentSummary(GetConsignmentsFromShipmentActivity activity, ValidationErrorCollection errors)
        {
            // A binding counts as a value, so a bound property passes even while its current value
            // is still null.
            if (activity.ShipmentSummary == null && activity.GetBinding(ShipmentSummaryProperty) == null)
            {
                string propName = activity.GetMemberName(x => x.ShipmentSummary);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001) { PropertyName = propName };
                errors.Add(error);
            }
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetConsignmentsFromShipmentActivity";
        }

        private class GetConsignmentsFromShipmentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activityToValidate = obj as GetConsignmentsFromShipmentActivity;
                // Any other object type raises an exception instead of returning validation
                // errors.
                if (activityToValidate == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetConsignmentsFromShipmentActivity)));

                // Base validation runs first, and the shipment check adds to that same collection.
                var errors = base.ValidateProperties(manager, obj);

                // The check runs only for an activity placed inside a parent, so a standalone
                // activity gets no error for an unset ShipmentSummary.
                if (activityToValidate.Parent != null)
                {
                    CheckShipmentSummary(activityToValidate, errors);
                }

                return errors;
            }
        }
    }

}
