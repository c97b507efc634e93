using System;
using System.CodeDom;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;

using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    [ActivityValidator(typeof(GetPrintConfigurationFromShipmentActivity.GetPrintConfigurationFromShipmentActivityValidator))]
    public partial  class GetPrintConfigurationFromShipmentActivity : Activity, IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        /// <summary>
        /// This class validates GetPrintConfigurationFromShipmentActivity properties.
        /// </summary>
        private class GetPrintConfigurationFromShipmentActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validate custom activity properties from their design surface.
            /// </summary>
            /// <param name="manager"></param>
            /// <param name="obj">Custom activity reference</param>
            /// <returns>reference of an Errors collection</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetPrintConfigurationFromShipmentActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (
                                                                          GetPrintConfigurationFromShipmentActivity)));
                }
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                //Check for the activity's property to have valid values
                if (activity.Parent != null)
                {
                    CheckShipmentBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckShipmentBusinessObjectSummary(GetPrintConfigurationFromShipmentActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ShipmentBusinessObjectSummary == null && activity.GetBinding(ShipmentBusinessObjectSummaryProperty) == null)
                {
                    string propName = activity.GetMemberName(x => x.ShipmentBusinessObjectSummary);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }
        };

        #region Public Methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(ShipmentBusinessObjectSummary, "ShipmentBusinessObjectSummary");

            try
            {
                PersistenceManager pm;
                Logger.Debug(@"About to create persistence manager connection");
                pm = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug(@"About to get shipment business object");
                var shipment = (Shipment)ShipmentBusinessObjectSummary.GetBusinessObject(pm);
                if (UserId == Guid.Empty) UserId = shipment.ModifiedBy != Guid.Empty ? shipment.ModifiedBy : shipment.CreatedBy;
                //load user
                Logger.Debug(@"About to get user information");
                User user = pm.GetEntity<User>(UserQueries.GetUserByUserId(UserId));

                if (user.IsBusinessObjectNull())
                {
                    Logger.Debug(@"Unable to identify user: Using defaults");
                    PrintClientName = ".";
                    UserRole = "Unknown Role";
                    return ActivityExecutionStatus.Closed;
                }

                if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(pm))
                    GetUserRole<ExportAirRole>(user);
                else if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(pm))
                    GetUserRole<ExportOceanRole>(user);
                else
                    GetUserRole<ImportOceanRole>(user);
            }
            catch (Exception ex)
            {
                Logger.Error(@"Unexpected error occurred {0}", ex);
                throw;
            }


            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region private methods

        private void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
        {
            Logger.DebugFormat(@"Looking for role of type: {0}", typeof(TRole));
            var role = user.RolesOfType<TRole>().FirstOrDefault();
            if (role.IsBusinessObjectNull())
            {
                Logger.DebugFormat(@"No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
                PrintClientName = ".";
                UserRole = "Unknown Role";
            }
            else
            {
                PrintClientName = role.PrintClientName;
                UserRole = role.RoleName;
                Logger.DebugFormat(@"PrintClientName is {0}", PrintClientName);
                Logger.DebugFormat(@"UserRole is {0}", UserRole);
            }



        }
        #endregion

        public static readonly DependencyProperty ShipmentBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromShipmentActivity>(x => x.ShipmentBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(GetPrintConfigurationFromShipmentActivity));

        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromShipmentActivity>(x => x.UserId), typeof(Guid), typeof(GetPrintConfigurationFromShipmentActivity));

        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetPrintConfigurationFromShipmentActivity";
        }
    }
}
