using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.Shipment;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    /// <summary>
    /// Implements the DisassociateShipment Activity
    /// </summary>
    [ActivityValidator(typeof (DisassociateShipmentActivityValidator))]
    public class DisassociateShipmentActivity : Activity
    {
        #region Static Fields

        /// <summary>
        ///   Logging service used by this activity
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        /// Shipment summary needed to determine if shipment exists in any consolidation
        /// </summary>
        public static readonly DependencyProperty ShipmentSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<DisassociateShipmentActivity>(x => x.ShipmentSummary),
                                        typeof (BusinessObjectSummary), typeof (DisassociateShipmentActivity));

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor for this Activity
        /// </summary>
        public DisassociateShipmentActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Members
        /// <summary>
        /// The Shipment summary of the shipment to be disassociated.
        /// </summary>
        public BusinessObjectSummary ShipmentSummary
        {
            get { return ((BusinessObjectSummary) (GetValue(ShipmentSummaryProperty))); }
            set { SetValue(ShipmentSummaryProperty, value); }
        }

        #endregion
        /// <summary>
        /// Atomic execution of this Activity
        /// </summary>
        /// <param name="executionContext">
        /// <see cref="T:System.Workflow.ComponentModel.ActivityExecutionContext" /> END
        /// </param>
        /// <returns>
        /// The execution result of this Activity
        /// </returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(ShipmentSummary, this.GetMemberName(x => x.ShipmentSummary));
            try
            {
                var persistenceManagerFactory = new PersistenceManagerFactory();
                var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();
                var shipment = ShipmentSummary.GetBusinessObject(persistenceManager) as Shipment;
                Guard.Check.ValidBusinessObject(shipment);

                if (shipment.Consolidation.IsBusinessObjectNull())
                    return ActivityExecutionStatus.Closed;
               shipment.RemoveFromConsolidation();
               persistenceManager.SaveChanges();

                //Broadcast changes to external apps
               var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
                var serviceClient = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();
                IDomainEntitiesProvider domainEntities = executionContext.GetService<IDomainEntitiesProvider>();
                var identifier = domainEntities.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment>(
                    shipment.ShipmentID);
             
                serviceClient.AfterShipmentRemovedFromConsol(identifier);

            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        #region Helper Methods

        private static void CheckShipmentSummary(DisassociateShipmentActivity activity,
                                                 ValidationErrorCollection errors)
        {
            if (activity.ShipmentSummary == null &&
                activity.GetBinding(ShipmentSummaryProperty) == null)
            {
                string id = activity.GetMemberName(x => x.ShipmentSummary);
                var error =
                    new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, id),
                                        5001, false, id);
                errors.Add(error);
            }
        }

        #endregion

        /// <summary>
        /// Class used to validate the DisassociateShipment activity
        /// </summary>
        private class DisassociateShipmentActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Method used to validate the DisassociateShipment activity
            /// </summary>
            /// <param name="manager">
            /// The manager for this activity
            /// </param>
            /// <param name="obj">
            /// The activity to validate
            /// </param>
            /// <returns>
            /// The list of validation errors
            /// </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DisassociateShipmentActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType,
                                      obj.GetType(), typeof (DisassociateShipmentActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckShipmentSummary(activity, errors);
                }

                return errors;
            }
        }

        /// <summary>
        ///   Generated method, that initialize Activity fields, events, workflow parameters
        /// </summary>
        /// <remarks>
        ///   WARNING! Do not change the contents of this method, because Visual Studio has right to regenerate this code without any notification.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "DisassociateShipmentActivity";
        }
    }
}
