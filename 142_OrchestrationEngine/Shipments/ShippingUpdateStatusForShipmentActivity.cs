/*
 * Writes a new shipment state and modification time for one shipment record through the direct
 * data access layer. A workflow sets or binds ShipmentStatus and BusinessObjectId. Execute checks
 * that the id is not empty, then SetStatusOnShipmentRecord creates a data context, chains the
 * state and timestamp onto the shipment with that id, updates and saves. Failures are logged at
 * both levels and rethrown, so the workflow still sees the original exception. A nested validator
 * and two static checks report design-time errors when, inside a workflow, the id is empty or the
 * status is None and the property is not bound.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Reflection;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
    #region class UpdateStatusForShipmentActivity
    /// <summary>
    /// Workflow activity that is used to set the status of the shipment.
    /// </summary>
    [ActivityValidator(typeof(UpdateStatusForShipmentActivity.UpdateStatusForShipmentActivityValidator))]
    public class UpdateStatusForShipmentActivity : System.Workflow.ComponentModel.Activity
    {
        #region Dependency properties

        /// <summary>
        /// Registered as a dependency property so the status can be bound in the workflow; the
        /// validator treats None as unset.
        /// </summary>
        public static readonly DependencyProperty ShipmentStatusProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateStatusForShipmentActivity>(x => x.ShipmentStatus),
            typeof(ShipmentStateEnum),
            typeof(UpdateStatusForShipmentActivity));

        /// <summary>
        /// Gets or sets the status of the shipment.
        /// </summary>
        /// <value>The shipment status.</value>
        public ShipmentStateEnum ShipmentStatus
        {
            get
            {
                return (ShipmentStateEnum)base.GetValue(ShipmentStatusProperty);
            }
            set
            {
                base.SetValue(ShipmentStatusProperty, value);
            }
        }

        /// <summary>
        /// Registered as a dependency property so the id can be bound; Guid.Empty counts as unset
        /// both in Execute and in the validator.
        /// </summary>
        public static readonly DependencyProperty BusinessObjectIdProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateStatusForShipmentActivity>(x => x.BusinessObjectId), 
            typeof(Guid), 
            typeof(UpdateStatusForShipmentActivity));

        /// <summary>
        /// Gets or sets the id of the business object that is being updated.
        /// </summary>
        /// <value>The business object id.</value>
        public Guid BusinessObjectId
        {
            get
            {
                return (Guid)base.GetValue(BusinessObjectIdProperty);
            }
            set
            {
                base.SetValue(BusinessObjectIdProperty, value);
            }
        }

        #endregion

        #region Constructor

        public UpdateStatusForShipmentActivity()
        {
            this.InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateStatusForShipmentActivity";
        }

        #endregion

        #region Execute

        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            // Only the id is checked at run time. A ShipmentStatus of None is caught only by the
            // validator, and only when it is neither set nor bound.
            Guard.Check.PropertyNotEmptyGuid(BusinessObjectId, this.GetMemberName(thisActivity => thisActivity.BusinessObjectId));
            
            try
            {
                Logger.Debug("About to set status on shipment record");
                SetStatusOnShipmentRecord();
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                // A bare throw rethrows the same exception with its original stack trace once it
                // has been logged.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Sets the status on the shipment record in the database.
        /// </summary>
        private void SetStatusOnShipmentRecord()
        {
            try
            {
                Logger.Debug("About to create data context");

                DataContext dataContext = DirectDataAccessFactory.Create();

                Logger.Debug("About to update shipment status");
                // Selects the shipment by BusinessObjectId, sets its state to ShipmentStatus and
                // ModifiedOn to the local current time, then issues the update. Saving follows on
                // the same context.
                dataContext.Shipment(BusinessObjectId)
                .ShipmentStateID(ShipmentStatus)
                .ModifiedOn(DateTime.Now)
                .Update();

                Logger.Debug("About to save changes");
                dataContext.SaveChanges();

            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
        }
        
        #endregion

        #region Validation

        /// <summary>
        /// One logger is shared by all instances and created once. In a static field initializer,
        /// GetCurrentMethod returns the type's static constructor, whose DeclaringType is this
        /// activity class, so log entries are tagged with it.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private class UpdateStatusForShipmentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                UpdateStatusForShipmentActivity activity = obj as UpdateStatusForShipmentActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(), typeof(UpdateStatusForShipmentActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Property checks run only when the activity has a parent, so a standalone
                // activity gets no errors from them.
                if (activity.Parent != null)
                {
                    CheckBusinessObjectId(activity, errors);
                    CheckShipmentStatus(activity, errors);
                }
                return errors;
            }
        }


        private static void CheckBusinessObjectId(UpdateStatusForShipmentActivity activity, ValidationErrorCollection errors)
        {
            // An empty id with no binding adds a non-warning error. A binding alone passes, even
            // though its value is known only at run time.
            if(activity.BusinessObjectId == Guid.Empty &&
                null == activity.GetBinding(BusinessObjectIdProperty))
            {
                var propertyName = activity.GetMemberName(x => x.BusinessObjectId);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        (int)ValidationErrors.PropertyIsNotSetOrBound,
                        false,
                        propertyName);
                    errors.Add(error);
            }
        }

        private static void CheckShipmentStatus(UpdateStatusForShipmentActivity activity, ValidationErrorCollection errors)
        {
            // None with no binding is an error, while any other status, or any binding, passes.
            // This message is a fixed English string rather than the shared resource used for the
            // id check.
            if (activity.ShipmentStatus == ShipmentStateEnum.None &&
                activity.GetBinding(ShipmentStatusProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.ShipmentStatus);
                ValidationError error = new ValidationError(
                    string.Format("Property {0} should be set to a value other than None", propertyName),
                    (int)ValidationErrors.PropertyIsNotSetOrBound,
                    false,
                    propertyName);
                errors.Add(error);
            }
        }

        #endregion
    }
    #endregion
}
