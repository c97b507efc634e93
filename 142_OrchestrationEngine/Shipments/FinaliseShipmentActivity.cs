using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Shipment;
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
    [ActivityValidator(typeof(FinaliseShipmentActivityValidator))]
    public class FinaliseShipmentActivity : System.Workflow.ComponentModel.Activity
    {
        #region Static Fields
        /// <summary>
        /// Property storage for ShipmentSummary
        /// </summary>
        public static readonly DependencyProperty ShipmentSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FinaliseShipmentActivity>(x => x.ShipmentSummary), typeof(BusinessObjectSummary), typeof(FinaliseShipmentActivity));

        /// <summary>
        /// Property storage for the BadgeSummary - currently the Badge is only ever handled as a summary for a shipment.
        /// This is because we don't currently use many badges against our shipments. It is part of the core introduction.
        /// </summary>
        public static readonly DependencyProperty BadgeSummaryProperty = DependencyProperty.Register("BadgeSummary", typeof(BusinessObjectSummary), typeof(FinaliseShipmentActivity));

        /// <summary>
        /// Property storage for UserId
        /// </summary>
        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FinaliseShipmentActivity>(x => x.UserId), typeof(Guid), typeof(FinaliseShipmentActivity));

        /// <summary>
        /// Property storage for AirlineFallbackState
        /// </summary>
        public static readonly DependencyProperty AirlineFallbackStateProperty = DependencyProperty.Register("AirlineFallbackState", typeof(AirlineFallbackStatus), typeof(FinaliseShipmentActivity));
        #endregion

        #region Properties
        /// <summary>
        /// Property for shipment messages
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
        /// Property for BadgeSummary
        /// </summary>
        // ** VERY IMPORTANT ** - this or its value providing service must have the attribute 'OptionalDependencyAttribute'. If we don't supply a BadgeSummary
        // then the unity container is bound to say that it resolution failure occurred on this property, which isn't true - we don't always have a BadgeSummary to
        // use or construct.
        [OptionalDependencyAttribute]
        public BusinessObjectSummary BadgeSummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(BadgeSummaryProperty)));
            }
            set
            {
                base.SetValue(BadgeSummaryProperty, value);
            }
        }
     
     
        /// <summary>
        /// Property for UserId
        /// </summary>
        public Guid UserId
        {
            get
            {
                return ((Guid)(base.GetValue(UserIdProperty)));
            }
            set
            {
                base.SetValue(UserIdProperty, value);
            }
        }

        /// <summary>
        /// Property for indicating the state of the airline fallback
        /// </summary>
        public AirlineFallbackStatus AirlineFallbackState
        {
            get
            {
                return ((AirlineFallbackStatus)(base.GetValue(AirlineFallbackStateProperty)));
            }
            set
            {
                base.SetValue(AirlineFallbackStateProperty, value);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public FinaliseShipmentActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Execution Method

        /// <summary>
        /// Execute method when activity runs
        /// </summary>
        /// <param name="executionContext"></param>
        /// <returns>ActivityExecutionStatus.Closed - execution method called</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(ShipmentSummary, this.GetMemberName(x => x.ShipmentSummary));
            Check.PropertyNotEmptyGuid(UserId, this.GetMemberName(x => x.UserId));

            IUnityContainer container = executionContext.GetService<IUnityContainer>();
            FinaliseController finaliseController = container.Resolve<FinaliseController>();

            // BadgeSummary works with OptionalDependencyAttribute - if not an empty badgeSummary but an instance of Badges Summary.
            // if empty badgeSummary then badges summary was not supplied via unity, we have to go and get it.
            if (BadgeSummary == null)
            {
                var pm = new BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
                var badgeQ = BadgeQueries.GetBadgesByProcess("AssociationMessaging");
                var badge = pm.GetEntity<Badge>(badgeQ);
                BadgeSummary = BusinessObjectSummary.Create(badge);
            }
        
            finaliseController.Finalise(ShipmentSummary, UserId, WorkflowEnvironment.WorkflowInstanceId, AirlineFallbackState, BadgeSummary);

            return ActivityExecutionStatus.Closed;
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
            this.Name = "FinaliseShipmentActivity";

        }
        #endregion

        #region Validation Helper Class
        /// <summary>
        /// Validation Helper Class
        /// </summary>
        private class FinaliseShipmentActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validte properties for this activity
            /// </summary>
            /// <param name="manager"></param>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                FinaliseShipmentActivity activity = obj as FinaliseShipmentActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FinaliseShipmentActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckShipmentSummary(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Check shipmentSummary for validity - checks that the property has been set or is boudn to something
            /// </summary>
            /// <param name="activity"></param>
            /// <param name="errors"></param>
            private static void CheckShipmentSummary(FinaliseShipmentActivity activity, ValidationErrorCollection errors)
            {
                if ((activity.ShipmentSummary == null) && (activity.GetBinding(ShipmentSummaryProperty) == null))
                {
                    string property = activity.GetMemberName(x => x.ShipmentSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001, false, property);
                    errors.Add(error);
                }
            
            }
        }
        #endregion
    }
}
