using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using System.Linq.Expressions;
using static CYRETIX.Common.ExtentionMethods;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
    using Utilities = CYRETIX.Common.Utilities;
    /// <summary>
    /// Check shipment for Master UCR
    /// Assume: Business object summary is the correct type for use here.
    /// </summary>
    [ActivityValidator(typeof(CheckForMasterUcrSetOnShipmentActivityValidator))]
    public class CheckForMasterUcrSetOnShipmentActivity : System.Workflow.ComponentModel.Activity
    {
        #region Static Fields

        /// <summary>
        /// Shipment to check for UCR
        /// </summary>
        public static readonly DependencyProperty ShipmentSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CheckForMasterUcrSetOnShipmentActivity>(x => x.ShipmentSummary),
                 typeof(BusinessObjectSummary), typeof(CheckForMasterUcrSetOnShipmentActivity));

        #endregion

        #region Property Variables

        /// <summary>
        /// Used as a method to return boolean state for use within a workflow.
        /// This action always succeeds.
        /// </summary>
        private bool masterUcrPresent;

        #endregion

        #region Properties
        /// <summary>
        /// Shipment to use for performing check for UCR.
        /// Is a BusinessObjectSummary detailing the shipment in question.
        /// </summary>
        public BusinessObjectSummary ShipmentSummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(ShipmentSummaryProperty)));
            }
            set
            {
                base.SetValue(ShipmentSummaryProperty, value);
            }
        }

        /// <summary>
        /// True is a Master UCR is present on the shipment, false is not present.
        /// </summary>
        public bool MasterUcrPresent
        {
            get { return masterUcrPresent; }
            private set { masterUcrPresent = value; }
        }

        #endregion

        #region Constructors


        /// <summary>
        /// Constructor - calls initialise component
        /// </summary>
        public CheckForMasterUcrSetOnShipmentActivity()
        {
            InitializeComponent();
        }

     
        #endregion

        #region Execute

        /// <summary>
        /// Execute method for this activity.
        /// </summary>
        /// <param name="executionContext"></param>
        /// <returns>ActivityExecutionStatus - Closed</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(ShipmentSummary, this.GetMemberName(x => x.ShipmentSummary));

            try
            {
                Logger.Debug(string.Format("About to create persistence manager connection"));
                PersistenceManager pm = new BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug(string.Format("About to get shipment summary for shipment"));
                Shipment shipment = ShipmentSummary.GetBusinessObject(pm) as Shipment;
                Check.ValidBusinessObject(shipment);
                Logger.Debug(string.Format("About to set shipment master ucr present"));
                MasterUcrPresent = !string.IsNullOrEmpty( shipment.MasterUcr);

            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region Validation  static method

        /// <summary>
        /// Validation for checking properties
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="errors"></param>
        private static void CheckShipmentSummary(CheckForMasterUcrSetOnShipmentActivity activity, ValidationErrorCollection errors)
        {
            if ((activity.ShipmentSummary == null) && (activity.GetBinding(ShipmentSummaryProperty) == null))
            {
                string property = activity.GetMemberName(x => x.ShipmentSummary);
                ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001, false, property);
                errors.Add(error);
            }
        }
        #endregion

        #region Initialise Component
        /// <summary>
        /// Initialise component, set default values.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "CheckForMasterUcrSetOnShipmentActivity";
        }
        #endregion

        #region Logging

        /// <summary>
        /// The logger to leveage for this class.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Validation Helper Class

        /// <summary>
        /// Validation Helper Class
        /// </summary>
        private class CheckForMasterUcrSetOnShipmentActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validate Activity Properties for 'this' activity
            /// </summary>
            /// <param name="manager"></param>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CheckForMasterUcrSetOnShipmentActivity activity = obj as CheckForMasterUcrSetOnShipmentActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckForMasterUcrSetOnShipmentActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckShipmentSummary(activity, errors);
                }
                return errors;
            }

        }
        #endregion
    }
}
