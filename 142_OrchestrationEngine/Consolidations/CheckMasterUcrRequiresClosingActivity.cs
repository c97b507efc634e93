using System;
using System.Diagnostics;
using System.Linq.Expressions;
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
    /// <summary>
    /// This activity is used to Check a Consolidation Master UCR to see if the updated consolidation requires it to 
    /// be closed before a Pay Bill is created from the new consolidation.
    /// </summary>
    [ActivityValidator(typeof (CheckMasterUcrRequiresClosingActivityValidator))]
    public class CheckMasterUcrRequiresClosingActivity : Activity
    {
        #region Static Fields

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        public static readonly DependencyProperty ConsolidationIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CheckMasterUcrRequiresClosingActivity>(x => x.ConsolidationId), typeof (Guid), typeof (CheckMasterUcrRequiresClosingActivity));

        public static readonly DependencyProperty ShipmentIdProperty =
          DependencyProperty.Register(Utilities.GetMemberName <CheckMasterUcrRequiresClosingActivity>(x => x.ShipmentId), typeof(Guid), typeof(CheckMasterUcrRequiresClosingActivity));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool masterUcrRequiresClosing;

        #endregion

        #region Public Members

        /// <summary>
        /// Gets or sets the Consolidation Id.
        /// </summary>
        public Guid ConsolidationId
        {
            get { return (Guid) GetValue(ConsolidationIdProperty); }
            set { SetValue(ConsolidationIdProperty, value); }
        }

        public Guid ShipmentId
        {
            get { return (Guid) GetValue(ShipmentIdProperty);  }
            set { SetValue(ShipmentIdProperty, value); }
        }

        /// <summary>
        /// The flag indicating the master UCR Required Closing.
        /// </summary>
        public bool MasterUcrRequiresClosing
        {
            get { return masterUcrRequiresClosing; }
            private set { masterUcrRequiresClosing = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckMasterUcrRequiresClosingActivity"/> class.
        /// </summary>
        public CheckMasterUcrRequiresClosingActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Overridden Activity Methods

        /// <summary>
        /// Atomic execution of this Activity.
        /// </summary>
        /// <param name="executionContext">
        /// <see cref="T:System.Workflow.ComponentModel.ActivityExecutionContext"/> END
        /// </param>
        /// <returns>
        /// The execution result of this Activity.
        /// </returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (ConsolidationId == Guid.Empty && ShipmentId == Guid.Empty)
                return ActivityExecutionStatus.Closed;

            try
            {
                Logger.DebugFormat("Activity is: {0}",Name);
                var persistenceManagerFactory = new PersistenceManagerFactory();
                var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

                if (ConsolidationId != Guid.Empty)
                {
                    Logger.DebugFormat("Fetch Consolidation for Id: {0}",ConsolidationId);
                    var consolidation =
                        persistenceManager.GetEntity<Consolidation>(
                            new PrimaryKey(typeof (Consolidation), ConsolidationId));

                    Guard.Check.ValidBusinessObject(consolidation);

                    MasterUcrRequiresClosing = !consolidation.HasCloseMucrBeenSent;

                    Logger.DebugFormat("Mucr requires closing is: {0} on Consolidation",MasterUcrRequiresClosing);
                    return ActivityExecutionStatus.Closed;
                }
                Logger.DebugFormat("Fetch Shipment for Id: {0}",ShipmentId);
                var shipment = persistenceManager.GetEntity<Shipment>(new PrimaryKey(typeof(Shipment), ShipmentId));
                Guard.Check.ValidBusinessObject(shipment);

                MasterUcrRequiresClosing = !shipment.HasCloseMucrBeenSent;   
                Logger.DebugFormat("Mucr requires closing is: {0} on Shipment", MasterUcrRequiresClosing);


            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Internal Methods

        private class CheckMasterUcrRequiresClosingActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CheckMasterUcrRequiresClosingActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof (CheckMasterUcrRequiresClosingActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    
                    CheckConsolidationId(activity, errors);
                    CheckShipmentId(activity, errors);
                }
                return errors;
            }
        }

        private static void CheckConsolidationId(CheckMasterUcrRequiresClosingActivity activity,
                                                 ValidationErrorCollection errors)
        {
            if (activity.ConsolidationId == Guid.Empty && activity.GetBinding(ConsolidationIdProperty) == null)
            {
                string id = activity.GetMemberName(x => x.ConsolidationId);
                var error =
                    new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, id),
                        5001, false, id);
                errors.Add(error);
            }
        }

        private static void CheckShipmentId(CheckMasterUcrRequiresClosingActivity activity,
                                    ValidationErrorCollection errors)
        {
            if (activity.ShipmentId == Guid.Empty && activity.GetBinding(ShipmentIdProperty) == null)
            {
                string id = activity.GetMemberName(x => x.ShipmentId);
                var error =
                    new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, id),
                        5001, false, id);
                errors.Add(error);
            }
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "CheckMasterUcrRequiresClosingActivity";
        }

        #endregion
    }
}
