using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    [ActivityValidator(typeof(UpdateShipmentFromConsolidationActivityValidator))]
    public class UpdateShipmentFromConsolidationActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        // ReSharper disable once MemberCanBePrivate.Global
        public static readonly DependencyProperty ConsolidationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateShipmentFromConsolidationActivity>(x => x.ConsolidationSummary), typeof(BusinessObjectSummary), typeof(UpdateShipmentFromConsolidationActivity));

        // ReSharper disable once MemberCanBePrivate.Global
        public static readonly DependencyProperty ShipmentIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateShipmentFromConsolidationActivity>(x => x.ShipmentId), typeof(Guid), typeof(UpdateShipmentFromConsolidationActivity));

        public BusinessObjectSummary ConsolidationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(ConsolidationSummaryProperty);
            }
            set
            {
                SetValue(ConsolidationSummaryProperty, value);
            }
        }

        public Guid ShipmentId
        {
            get
            {
                return (Guid)GetValue(ShipmentIdProperty);
            }
            set
            {
                SetValue(ShipmentIdProperty, value);
            }
        }

        public UpdateShipmentFromConsolidationActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(ConsolidationSummary, this.GetMemberName(x => x.ConsolidationSummary));
            Check.PropertyNotEmptyGuid(ShipmentId, this.GetMemberName(x => x.ShipmentId));

            Logger.DebugFormat("Activity is: {0}", Name);

            try
            {
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.DebugFormat("Fetching Consolidation for Id: {0}", ConsolidationSummary.Id);
                var consolidation = ConsolidationSummary.GetBusinessObject(persistenceManager) as Consolidation;

                Check.ValidBusinessObject(consolidation);

                Logger.Debug("Creating Data Context");
                var dataContext = DirectDataAccessFactory.Create();

                Logger.DebugFormat("Updating Shipment id: {0}", ShipmentId);

                var shipmentDataRow = dataContext.Shipment(ShipmentId)
                    .DeliveryDestinationShedID(consolidation.DeliveryDestinationShedID)
                    .DeliveryDestinationUnLocationID(consolidation.DeliveryDestinationUnLocationID)
                    .DeliveryTransportCountryID(consolidation.DeliveryTransportCountryID)
                    .DeliveryDestinationDate(consolidation.DeliveryDestinationDate)
                    .DeliveryTransportIdentity(consolidation.DeliveryTransportIdentity)
                    .DeliveryTransportModeID(consolidation.DeliveryTransportModeID)
                    .MasterUcr(consolidation.MasterUcr)
                    .ShipmentDate(consolidation.DepartureDate);

                PopulateShipmentTypeSpecificFields(shipmentDataRow, consolidation, ShipmentId);

                Logger.Debug("Saving Changes");

                dataContext.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private static void PopulateShipmentTypeSpecificFields(IShipmentDirectDataRow shipmentDataRow, Consolidation consolidation, Guid shipmentID)
        {
            if (consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(consolidation.PersistenceManager))
            {
                shipmentDataRow
                    .AirCarrierID(consolidation.AirCarrierID)
                    .FlightNumber(consolidation.TransportIdentity)
                    .ModifiedOn(DateTime.Now)
                    .Update();
            }
            else
            {
                shipmentDataRow
                    .OceanCarrierID(consolidation.OceanCarrierID)
                    .Voyage(consolidation.TransportIdentity)
                    .Vessel(consolidation.Vessel)
                    .ModifiedOn(DateTime.Now)
                    .Update();
            }

            var shipment = consolidation.Shipments.FirstOrDefault(x => x.ShipmentID == shipmentID);

            if (shipment.IsBusinessObjectNull())
            {
                return;
            }

            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.Master(consolidation.PersistenceManager))
            {
                return;
            }

            if (shipment.ShipmentType == ShipmentTypeDataRow.RoadExport(consolidation.PersistenceManager))
            {
                return;
            }

            shipmentDataRow.Master(consolidation.MasterDocument);
        }

        class UpdateShipmentFromConsolidationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateShipmentFromConsolidationActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateShipmentFromConsolidationActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckConsolidationSummary(activity, errors);

                    CheckShipmentId(activity, errors);
                }

                return errors;
            }

            private static void CheckConsolidationSummary(UpdateShipmentFromConsolidationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ConsolidationSummary == null && activity.GetBinding(ConsolidationSummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.ConsolidationSummary);
                    var error = new ValidationError(string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);

                    errors.Add(error);
                }
            }

            private static void CheckShipmentId(UpdateShipmentFromConsolidationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(ShipmentIdProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.ShipmentId);
                    var error = new ValidationError(string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);

                    errors.Add(error);
                }
            }
        }

        #region Designer Generated

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "UpdateShipmentFromConsolidationActivity";
        }

        #endregion
    }
}
