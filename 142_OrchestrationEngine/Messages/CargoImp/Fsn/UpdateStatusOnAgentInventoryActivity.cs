/*
 * Windows Workflow Foundation activity that writes the InventoryStatus value onto the agent
 * inventory record identified by BusinessObjectId and saves the change. Execute checks the id,
 * then calls SetStatusOnAgentInventoryRecord in a loop that retries only when the thrown
 * exception's message mentions a deadlock. A nested validator, attached through the
 * ActivityValidator attribute, reports an unset or unbound id and a status left at None, but only
 * for activities that have a parent.
 */
using System;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.Common.Resources;
using System.Workflow.ComponentModel.Compiler;
using System.Threading;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    /// <summary>
    /// Links the nested validator below to this type, so workflow validation runs
    /// ValidateProperties on each instance.
    /// </summary>
    [ActivityValidator(typeof(UpdateStatusOnAgentInventoryActivity.UpdateStatusOnAgentInventoryActivityValidator))]
    public class UpdateStatusOnAgentInventoryActivity : Activity
    {
        public InventoryStatusEnum InventoryStatus
        {
            get { return (InventoryStatusEnum)GetValue(InventoryStatusProperty); }
            set { SetValue(InventoryStatusProperty, value); }
        }

        /// <summary>
        /// The registered name comes from the property expression, so it stays in step with the
        /// InventoryStatus property's actual name.
        /// </summary>
        public static DependencyProperty InventoryStatusProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateStatusOnAgentInventoryActivity>(activity => activity.InventoryStatus), typeof(InventoryStatusEnum), typeof(UpdateStatusOnAgentInventoryActivity));

        public Guid BusinessObjectId
        {
            get { return (Guid)GetValue(BusinessObjectIdProperty); }
            set { SetValue(BusinessObjectIdProperty, value); }
        }
        public static DependencyProperty BusinessObjectIdProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateStatusOnAgentInventoryActivity>(x => x.BusinessObjectId), typeof(Guid), typeof(UpdateStatusOnAgentInventoryActivity));
        
        /// <summary>
        /// One logger shared by every instance, named after the declaring type.
        /// </summary>
        [NonSerialized] private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public UpdateStatusOnAgentInventoryActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            const int maxRetries = 3;
            // Runs before any database work, so a failed check never opens a data context.
            Check.PropertyNotNull(BusinessObjectId, this.GetMemberName(thisActivity => thisActivity.BusinessObjectId));

            // The counter only advances in the deadlock branch, and success breaks out, so there
            // are at most maxRetries + 1 = 4 attempts. For example, if four attempts all deadlock,
            // currentRetry has reached 3 and the fourth exception is rethrown.
            for (int currentRetry = 0; currentRetry <= maxRetries; )
            {
                try
                {
                    SetStatusOnAgentInventoryRecord();
                    break;
                }
                catch (Exception ex)
                {
                    // Detection is a case-sensitive substring match on the message text; every
                    // other exception is rethrown on its first occurrence.
                    if(ex.Message.Contains("deadlock") && currentRetry < maxRetries)
                    {
                        currentRetry++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", currentRetry);
                        // Blocks the workflow thread for one second before the next attempt, up to
                        // three seconds in total.
                        Thread.Sleep(1000);

                    }
                    else
                    {
                        Logger.Error("Throwing the exception", ex);
                        // A bare throw keeps the original stack trace for the workflow runtime.
                        throw;
                    }
                }
            }

            // Closed tells the runtime the activity finished synchronously within this call.
            return ActivityExecutionStatus.Closed;
        }
        private void SetStatusOnAgentInventoryRecord()
        {
            Logger.Debug("Getting DataContext");
            // A fresh context is created on every attempt, so a retry does not reuse the context
            // of the failed one.
            var dataContext = DirectDataAccessFactory.Create();

            Logger.DebugFormat("Update agentinventory status for {0}", BusinessObjectId);
            // The update is built on the same context that SaveChanges is later called on.
            dataContext.AgentInventory(BusinessObjectId).
                       InventoryStatusID(InventoryStatus).
                       Update();

            Logger.Debug("About to do save changes");
            dataContext.SaveChanges();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "UpdateStatusOnAgentInventoryActivity";
        }

        #region Nested Activity Validator

        private class UpdateStatusOnAgentInventoryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateStatusOnAgentInventoryActivity;
                // A wrong object type throws instead of adding a validation error.
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateStatusOnAgentInventoryActivity)));

                var errors = base.ValidateProperties(manager, obj);
                // The property checks run only when the activity sits inside a parent.
                if (activity.Parent != null)
                {
                    CheckBusinessObjectId(activity, errors);
                    CheckErtsInventoryStatus(activity, errors);
                }

                return errors;
            }

            private static void CheckBusinessObjectId(UpdateStatusOnAgentInventoryActivity activity,
                                                      ValidationErrorCollection errors)
            {
                // An error is reported only if the id is empty and also has no binding, so a bound
                // id passes even though its design-time value is empty.
                if (activity.BusinessObjectId == Guid.Empty && activity.GetBinding(BusinessObjectIdProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.BusinessObjectId);
                    // Error number 5001 is marked as an error rather than a warning and is tied to
                    // the property name.
                    ValidationError error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckErtsInventoryStatus(UpdateStatusOnAgentInventoryActivity activity,
                                                     ValidationErrorCollection errors)
            {
                // Unlike the id check, no binding is considered here, so a bound status whose
                // value is still None is still reported.
                if (activity.InventoryStatus != InventoryStatusEnum.None)
                {
                    //Dont check if ErtsInventoryStatus has been set
                }
                else
                {
                    var propertyName = activity.GetMemberName(x => x.InventoryStatus);
                    ValidationError error = new ValidationError(String.Format("Property {0} should be set to a value other than None", propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion Nested Activity Validator
    }
}
