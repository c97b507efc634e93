using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    [ActivityValidator(typeof(GetUserDetailsFromShipmentActivityValidator))]
    public class GetReportDetailsFromShipmentActivity : Activity
    {
        #region Fields

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructor(s)

        public GetReportDetailsFromShipmentActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Dependency Properties

        public static DependencyProperty ShipmentBusinessObjectSummaryProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<GetReportDetailsFromShipmentActivity>(x => x.ShipmentBusinessObjectSummary),
                                        typeof(BusinessObjectSummary), typeof(GetReportDetailsFromShipmentActivity));

        /// <summary>
        ///     The name of the User DependencyProperty.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty UserIdProperty = System.Workflow.ComponentModel.DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<GetReportDetailsFromShipmentActivity>(x => x.UserId), typeof(System.Guid), typeof(GetReportDetailsFromShipmentActivity));

        #endregion

        #region Properties

        public BusinessObjectSummary ShipmentBusinessObjectSummary {
            get { return ((BusinessObjectSummary) (base.GetValue(ShipmentBusinessObjectSummaryProperty))); }
            set { base.SetValue(ShipmentBusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        ///     The user's unique ID.
        /// </summary>
        public System.Guid UserId {
            get {
                return ((System.Guid)base.GetValue(UserIdProperty));
            }
            set {
                base.SetValue(UserIdProperty, value);
            }
        }

        public string UserRole { get; private set; }
        public string ReferenceNumber { get; private set; }
        public string Author { get; private set; }

        public string PrintClientName { get; private set; }

        public bool UseConsolidation { get; private set; }

        public BusinessObjectSummary ConsolidationBusinessObjectSummary { get; private set; }

        #endregion

        #region Methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(ShipmentBusinessObjectSummary, "ShipmentBusinessObjectSummary");

            Logger.DebugFormat("Activity is: {0}", Name);

            try
            {
                var entityManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.DebugFormat("Fetching Shipment for Id: {0}", ShipmentBusinessObjectSummary.Id);
                
                var shipment = ShipmentBusinessObjectSummary.GetBusinessObject(entityManager) as Shipment;

                Guard.Check.ValidBusinessObject(shipment);
                
                // Check for the BOS as Consolidation or Shipment
                if (!shipment.Consolidation.IsBusinessObjectNull())
                {
                    Logger.Debug("Creating Consolidation BusinessObject Summary");
                    UseConsolidation = true;
                    ConsolidationBusinessObjectSummary = BusinessObjectSummary.Create(shipment.Consolidation);
                    return ActivityExecutionStatus.Closed;
                }
                
                ReferenceNumber = shipment.ShipmentReference;

                var userId = UserId == System.Guid.Empty ? shipment.ModifiedBy : UserId;
                var user = entityManager.GetEntity<User>(new PrimaryKey(typeof (User), userId));

                if (user.IsBusinessObjectNull())
                    Author = "Author";
                else
                    Author = user.UserName;
                var shipmentType = shipment.ShipmentType;

                if (shipmentType == ShipmentTypeDataRow.AirExport(entityManager))
                    GetUserRole<ExportAirRole>(user);
                else
                    GetUserRole<ExportOceanRole>(user);
                
            }
            catch (Exception exception)
            {
                Logger.Error("Exception occured while executing activity", exception);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        private void GetUserRole<TRole>(User user) where TRole: RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));

            var roles = user.RolesOfType<TRole>();

            var role = roles.FirstOrDefault();

            if (role.IsBusinessObjectNull())
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
                PrintClientName = ".";
                UserRole = "Unknown Role";
            }
            else
            {
                PrintClientName = role.PrintClientName;
                UserRole = role.RoleName;

                Logger.DebugFormat("PrintClientName is {0}", PrintClientName);
                Logger.DebugFormat("UserRole is {0}", UserRole);
            }
        }

        #endregion

        #region Methods

        #region InitializeComponent Method

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetReportDetailsFromShipmentActivity";
        }

        #endregion

        #endregion

        #region Nested Types

        class GetUserDetailsFromShipmentActivityValidator : ActivityValidator
        {
            #region Public Methods

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetReportDetailsFromShipmentActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                      typeof (GetReportDetailsFromShipmentActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckBusinessObject(activity, errors);
                }
                return errors;
            }

            #endregion

            #region Private Methods

            private static void CheckBusinessObject(GetReportDetailsFromShipmentActivity activity,
                                                    ValidationErrorCollection errors)
            {
                if (activity.ShipmentBusinessObjectSummary == null
                    && activity.GetBinding(ShipmentBusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.ShipmentBusinessObjectSummary);
                    var errorMessage = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName);
                    var error = new ValidationError(errorMessage, 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            #endregion
        }

        #endregion
    }
}
