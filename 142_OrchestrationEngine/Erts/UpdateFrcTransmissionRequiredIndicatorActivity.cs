/*
 * Clears the FrcTransmissionRequired flag on one ERTS inventory row, identified by the bound
 * ErtsInventoryId, as a synchronous workflow activity. Execute creates a data context, marks the
 * row for update and saves. When the exception message mentions a deadlock, it pauses one second
 * and retries. A nested validator checks at design time that the id property is bound whenever the
 * activity sits inside a parent.
 */
using System;
using System.Threading;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Linq.Expressions;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DirectDataAccess;
using DataContext = CYRETIX.Sequoia.DirectDataAccess.DataContext;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    [ActivityValidator(typeof(UpdateFrcTransmissionRequiredIndicatorActivity.UpdateFrcTransmissionRequiredIndicatorActivityValidator))]
    public class UpdateFrcTransmissionRequiredIndicatorActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty ErtsInventoryIdProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<UpdateFrcTransmissionRequiredIndicatorActivity>(x => x.ErtsInventoryId),
                typeof(Guid),
                typeof(UpdateFrcTransmissionRequiredIndicatorActivity));

        public Guid ErtsInventoryId
        {
            get { return (Guid)GetValue(ErtsInventoryIdProperty); }
            set { SetValue(ErtsInventoryIdProperty, value); }
        }

        public UpdateFrcTransmissionRequiredIndicatorActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            #region Check Parameters

            // Rejects an empty Guid before any data access, so no attempt runs without a real id.
            Check.PropertyNotEmptyGuid(ErtsInventoryId,
                this.GetMemberName(activity => activity.ErtsInventoryId));

            #endregion
            // retryCount counts retries, not attempts. The first try plus three deadlock retries
            // makes at most four attempts; a deadlock on the fourth fails the retryCount < 3 test
            // and is rethrown, so the loop's own exit test never turns false.
            int retryCount = 0;
            while (retryCount < 4)
            {
                try
                {
                    Logger.Debug("Getting DataContext");
                    // Each pass creates its own context, so a retry works with a new context
                    // rather than the one whose save failed.
                    DataContext dataContext = DirectDataAccessFactory.Create();

                    Logger.DebugFormat("Update ErtsInventory id & FrcTransmissionRequired for {0}",
                        ErtsInventoryId);
                    ((IDirectDataRow)dataContext.ErtsInventory(ErtsInventoryId).FrcTransmissionRequired(false)).Update();

                    Logger.Debug("About to do save changes");
                    dataContext.SaveChanges();
                    // Leaving through this break after a successful save is the only path that
                    // reaches Closed.
                    break;
                }
                catch (Exception e)
                {
                    // The match is on message text only; any other exception, or a deadlock once
                    // three retries are used, is logged and rethrown, so the activity faults
                    // instead of closing.
                    if (e.Message.Contains("deadlock") && retryCount < 3)
                    {
                        retryCount++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", retryCount);
                        Thread.Sleep(1000);
                        continue;
                    }
                    Logger.Error("Throwing the exception", e);
                    throw;
                }
            }
            return ActivityExecutionStatus.Closed;
        }

        private static void CheckErtsInventoryId(UpdateFrcTransmissionRequiredIndicatorActivity activity,
            ValidationErrorCollection errors)
        {
            // Only the binding is checked, not the value, so a literal Guid assigned directly is
            // still reported here as error 5001, which is an error rather than a warning.
            if (activity.GetBinding(UpdateFrcTransmissionRequiredIndicatorActivity.ErtsInventoryIdProperty) == null)
            {
                string propertyName =
                    activity.GetMemberName<UpdateFrcTransmissionRequiredIndicatorActivity, Guid>(
                        x => x.ErtsInventoryId);

                ValidationError err = new ValidationError(string.Format(
                    CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                    propertyName),
                    5001,
                    false,
                    propertyName);

                errors.Add(err);
            }
        }

        private class UpdateFrcTransmissionRequiredIndicatorActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                UpdateFrcTransmissionRequiredIndicatorActivity litAct =
                        obj as UpdateFrcTransmissionRequiredIndicatorActivity;
                if (litAct == null)
                    throw new InvalidOperationException(
                        string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType,
                                      obj.GetType(), typeof(UpdateFrcTransmissionRequiredIndicatorActivity)));
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // An activity with no parent skips the binding check, so validating it on its own
                // does not demand a binding.
                if (litAct.Parent != null)
                {
                    UpdateFrcTransmissionRequiredIndicatorActivity.CheckErtsInventoryId(litAct, errors);
                }
                return errors;
            }
        }

        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateFrcTransmissionRequiredIndicatorActivity";
        }

        #endregion
    }
}
