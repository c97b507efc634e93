/*
 * A Windows Workflow activity that writes a chosen status onto the ErtsInventory record identified
 * by BusinessObjectId, clears that record's DataModified flag and saves the change. Both inputs
 * are dependency properties, so each can be set directly or bound to another activity's value. The
 * nested validator, named in the class attribute, reports an error when the activity sits inside a
 * parent and either input has neither a usable value nor a binding. Execute checks the id again at
 * run time and then runs the update, retrying only on deadlock.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Serialization;
using System.Linq.Expressions;
using System.Workflow.ComponentModel.Compiler;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Common.Logging;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// This activity exists to provide a more specific status than "Interchanged" at the record level.
    /// </summary>
    [ActivityValidator(typeof(UpdateStatusForErtsInventoryActivity.UpdateStatusForErtsInventoryActivityValidator))]
    public class UpdateStatusForErtsInventoryActivity : Activity
    {
        /// <summary>
        /// This is the status we want to update to.
        /// </summary>
        public ErtsInventoryStatusEnum ErtsInventoryStatus
        {
            get
            {
                return (ErtsInventoryStatusEnum) GetValue(ErtsInventoryStatusProperty);
            }
            set
            {
                SetValue(ErtsInventoryStatusProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the business object id.
        /// </summary>
        /// <value>The business object id.</value>
        public Guid BusinessObjectId
        {
            get
            {
                return (Guid)GetValue(BusinessObjectIdProperty);
            }
            set
            {
                SetValue(BusinessObjectIdProperty, value);
            }
        }

        /// <summary>
        /// One logger is shared by every instance, named after the declaring type found through
        /// reflection when the class is first initialised.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateStatusForErtsInventoryActivity"/> class.
        /// </summary>
        public UpdateStatusForErtsInventoryActivity() 
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Runtime guard: a bound id can still resolve to Guid.Empty, and the validator skips
            // activities with no parent, so neither design-time check rules this case out.
            Check.PropertyNotEmptyGuid(BusinessObjectId, this.GetMemberName(thisActivity => thisActivity.BusinessObjectId));
            // Four attempts in total: failures at retryAttempt 0, 1 and 2 lead to retries, while a
            // failure at retryAttempt 3 fails the test 3 < 3 and is rethrown.
            const int retryCount = 4;
            int retryAttempt = 0;
            while (retryAttempt < retryCount)
            {

                try
                {
                    SetStatusOnErtsInventoryRecord();
                    // Leaves the loop as soon as one attempt succeeds.
                    break;
                }
                catch (Exception e)
                {
                    // A deadlock is recognised only by the lowercase word "deadlock" in the
                    // exception message. Any other failure, or a deadlock on the last attempt, is
                    // rethrown.
                    if (e.Message.Contains("deadlock") && retryAttempt < retryCount - 1)
                    {
                        retryAttempt++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", retryAttempt);
                        // Blocks the executing thread for one second before the next attempt.
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", e);
                        // A bare throw keeps the original stack trace for the workflow runtime.
                        throw;
                    }
                }
            }
            // The work finishes synchronously, so the activity closes straight away.
            return ActivityExecutionStatus.Closed;
        }

        private void SetStatusOnErtsInventoryRecord()
        {
            Logger.Debug("Getting DataContext");
            // Each attempt creates a fresh context, so a retry does not reuse the context of the
            // failed attempt.
            DataContext data = DirectDataAccessFactory.Create();
            Logger.DebugFormat("Update ErtsInventory status for {0}", BusinessObjectId);
            // Targets the record keyed by BusinessObjectId, setting its status and marking it as
            // not modified.
            data.ErtsInventory(BusinessObjectId).ErtsInventoryStatusID(ErtsInventoryStatus).DataModified(false).Update();
            Logger.Debug("About to do save changes");
            data.SaveChanges();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateStatusForErtsInventoryActivity";
        }

        /// <summary>
        /// Gets the ErtsInventoryStatus dependency property.
        /// </summary>
        public static DependencyProperty ErtsInventoryStatusProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateStatusForErtsInventoryActivity>(activity => activity.ErtsInventoryStatus), typeof(ErtsInventoryStatusEnum), typeof(UpdateStatusForErtsInventoryActivity));

        /// <summary>
        /// Both registrations take their names from lambda expressions over the properties, so each
        /// name matches the CLR property that reads and writes through it.
        /// </summary>
        public static DependencyProperty BusinessObjectIdProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateStatusForErtsInventoryActivity>(x => x.BusinessObjectId), typeof(Guid), typeof(UpdateStatusForErtsInventoryActivity));

        /// <summary>
        /// Validator
        /// </summary>
        private class UpdateStatusForErtsInventoryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var status = obj as UpdateStatusForErtsInventoryActivity;
                if (status == null)
                {
                    // The validator is meant only for this activity type; any other object is a
                    // usage error and throws rather than being reported as a validation error.
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateStatusForErtsInventoryActivity)));
                }
                var validationErrors = base.ValidateProperties(manager, obj);
                // Checks run only when the activity has a parent, so an activity validated on its
                // own reports just the base errors.
                if (status.Parent != null)
                {
                    CheckBusinessObjectId(status, validationErrors);
                    CheckErtsInventoryStatus(status, validationErrors);
                }
                return validationErrors;
            }

            private static void CheckBusinessObjectId(UpdateStatusForErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // A binding is accepted even though its value is unknown until run time. Only an
                // empty id with no binding is an error.
                if (activity.BusinessObjectId == Guid.Empty && activity.GetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.BusinessObjectId);
                    // Error number 5001; false marks it as an error rather than a warning; the
                    // property name lets a designer point at the field.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);

                    errors.Add(error);
                }
            }

            private static void CheckErtsInventoryStatus(UpdateStatusForErtsInventoryActivity activity, ValidationErrorCollection errors)
            {
                // None counts as unset, so an unbound None status is rejected.
                if (activity.ErtsInventoryStatus == ErtsInventoryStatusEnum.None && activity.GetBinding(UpdateStatusForErtsInventoryActivity.ErtsInventoryStatusProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.ErtsInventoryStatus);
                    // Uses the same error number, 5001, as the id check.
                    ValidationError error = new ValidationError(string.Format("Property {0} should be set to a value other than None", name), 5001, false, name);

                    errors.Add(error);
                }
            }
        }
    }
}
