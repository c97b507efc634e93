using System;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
    [ActivityValidator(typeof(GetDepRecordsAssociatedWithShipmentActivity.GetDepRecordsAssociatedWithShipmentActivityValidator))]
    public class GetDepRecordsAssociatedWithShipmentActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Dependency Properties

        public static readonly DependencyProperty ShipmentSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetDepRecordsAssociatedWithShipmentActivity>(x => x.ShipmentSummary), typeof(BusinessObjectSummary), typeof(GetDepRecordsAssociatedWithShipmentActivity));
        #endregion
        #region Properties

        public CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary ShipmentSummary
        {
            get { return ((CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)(base.GetValue(GetDepRecordsAssociatedWithShipmentActivity.ShipmentSummaryProperty))); }
            set { base.SetValue(GetDepRecordsAssociatedWithShipmentActivity.ShipmentSummaryProperty, value); }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Guid[] depHeaderPrimaryKeys;

        public System.Guid[] DepHeaderPrimaryKeys
        {
            get { return depHeaderPrimaryKeys; }
            private set { depHeaderPrimaryKeys = value; }
        }

        #endregion
        #region Contructors
        public GetDepRecordsAssociatedWithShipmentActivity()
        {
            InitializeComponent();
        }
        #endregion
        #region Activity Executors
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            try
            {
                Logger.Debug("About to create persistence manager connection");
                
                var persistenceManager = new CYRETIX.Sequoia.BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug("About to get shipment business object");

                var shipment = (ShipmentSummary.GetBusinessObject(persistenceManager)) as CYRETIX.Sequoia.BusinessObjectModel.Shipment;
                Guard.Check.ValidBusinessObject<CYRETIX.Sequoia.BusinessObjectModel.Shipment>(shipment);

                Logger.Debug(x => x.Message("Getting all DepHeader primary keys which are associated with Shipment record ID [{0}]", shipment.ShipmentID));
                var depHeaderRecords = persistenceManager.GetEntities<DepHeader>(DepHeaderQueries.GetDepHeadersAssociatedWithShipment(shipment));
                Logger.Debug(x => x.Message("There are [{0}] DepHeaders associated", depHeaderRecords.Count));

                DepHeaderPrimaryKeys = (from depHeader in depHeaderRecords select depHeader.DepHeaderID).ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        #endregion
        private class GetDepRecordsAssociatedWithShipmentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetDepRecordsAssociatedWithShipmentActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetDepRecordsAssociatedWithShipmentActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckShipmentSummary(activity, errors);
                }
                return errors;
            }
        }

        private static void CheckShipmentSummary(GetDepRecordsAssociatedWithShipmentActivity activity, ValidationErrorCollection errors)
        {
            if (activity.ShipmentSummary == null && activity.GetBinding(ShipmentSummaryProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.ShipmentSummary);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                errors.Add(error);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetDepRecordsAssociatedWithShipmentActivity";
        }

    }
}
