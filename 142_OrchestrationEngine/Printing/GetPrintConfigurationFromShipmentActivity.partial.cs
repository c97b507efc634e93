/*
 * Declares the activity's inputs and outputs: the shipment summary and user id are stored as
 * workflow dependency properties, and Execute in the other part fills PrintClientName and UserRole
 * from the matching role of the chosen user.
 */
using System;
using System.Drawing.Printing;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using System.Reflection;
using CYRETIX.Sequoia.Common.Resources;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    public partial  class  GetPrintConfigurationFromShipmentActivity
    {
        public GetPrintConfigurationFromShipmentActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validation only adds error 5001 when the activity has a parent and this value is both
        /// null and unbound.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary ShipmentBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(ShipmentBusinessObjectSummaryProperty); }
            set { SetValue(ShipmentBusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// When left as Guid.Empty, Execute replaces it with the shipment's ModifiedBy, or
        /// CreatedBy if that is also empty.
        /// </summary>
        public Guid UserId
        {
            get { return (Guid)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        /// <summary>
        /// Set to "." when no user or no matching role is found.
        /// </summary>
        public string PrintClientName
        {
            get;
            private set;
        }

        public string UserRole
        {
            get;
            private set;
        }

        public string Badge
        {
            get;
            private set;
        }

         #region private Memebers

        /// <summary>
        /// Static, so every instance writes to one logger.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
