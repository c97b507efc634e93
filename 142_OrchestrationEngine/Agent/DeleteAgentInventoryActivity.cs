/*
 * Marks one agent inventory record as deleted through the direct data access layer, as a workflow
 * activity that takes the record id from a dependency property. Execute creates a data context on
 * each attempt, sets the deleted flag, replaces the three air waybill fields with random strings
 * from MangleReference, and saves. If the save fails on the unique consignment index, the whole
 * attempt runs again with new random values. Any other error is logged and rethrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    [ActivityValidator(typeof(DeleteAgentInventoryActivityValidator))]
    public class DeleteAgentInventoryActivity : Activity
    {
        #region NonSerializedFields

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion NonSerializedFields

        /// <summary>
        /// The property is registered as a Guid, so it can never be null. The validator therefore
        /// checks only for a binding, and an empty id is caught at run time in Execute.
        /// </summary>
        public static readonly DependencyProperty AgentInventoryIdProperty = DependencyProperty.Register(
            Utilities.GetMemberName<DeleteAgentInventoryActivity>(x => x.AgentInventoryId),
            typeof(Guid), typeof(DeleteAgentInventoryActivity));

        public Guid AgentInventoryId
        {
            get
            {
                return (Guid)GetValue(AgentInventoryIdProperty);
            }
            set
            {
                SetValue(AgentInventoryIdProperty, value);
            }
        }

        public DeleteAgentInventoryActivity()
        {
            InitializeComponent();
        }

          protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotEmptyGuid(this.AgentInventoryId, this.GetMemberName(activity => activity.AgentInventoryId));
            // The counter goes up only in the catch block, on a unique consignment index error.
            // Trace: attempts run with counter at 0, 1, 2 and 3. The first three such failures
            // raise it to 1, 2 and 3, each after a one-second pause. A fourth failure, with
            // counter at 3, is rethrown, so there are at most four attempts.
            for (int counter = 0; counter < 4; )
            {
                try
                {
                    Logger.Debug("Creating DataContext");
                    var dcont = DirectDataAccessFactory.Create();
                    Logger.DebugFormat("Setting Deleted on inventory id: {0}", this.AgentInventoryId);

                    // The deleted flag and new random values of 8, 3 and 8 characters go into the
                    // same chained update.
                    dcont
                        .AgentInventory(this.AgentInventoryId)
                        .IsDeleted(true)
                        .AirWaybillMaster(MangleReference(8))
                        .AirWaybillPrefix(MangleReference(3))
                        .AirWaybillHouse(MangleReference(8))
                        .Update();

                    Logger.Debug("About to save changes");
                    dcont.SaveChanges();
                    Logger.Debug("Changes saved");
                    return ActivityExecutionStatus.Closed;

                }
                catch (Exception e)
                {
                    // The constraint is matched by its index name in the exception message, so
                    // only that error is retried.
                    if (e.Message.Contains("IX_UniqueAgentInventoryConsignment") && counter < 3)
                    {
                        counter++;
                        Logger.WarnFormat("Retrying transaction as AgentInventory with the same randomised consignment details exists. Attempt: {0}", counter);
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", e);
                        throw;
                    }
                }
            }
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Builds a string of the given length, taking each character from a new RandomWrapper
        /// draw. If NextDouble returns values in [0, 1), Floor(32 * value) gives character codes 0
        /// to 31; for example, 0.5 gives 16.
        /// </summary>
        private static string MangleReference(int length)
        {
            var sbuilder = new StringBuilder();
            var r = new RandomWrapper();
            for (int i = 0; i < length; i++)
            {
                var l = Convert.ToChar(Convert.ToInt32(Math.Floor(32 * r.NextDouble())));
                sbuilder.Append(l);
            }
            return sbuilder.ToString();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "DeleteAgentInventoryActivity";
        }


        #region ValidatorClass

        class DeleteAgentInventoryActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Any other type causes a throw instead of a returned error. Property checks run only
            /// when the activity has a parent, so an activity validated on its own reports only the
            /// base errors.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeleteAgentInventoryActivity;
                if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteAgentInventoryActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckAgentInventoryId(activity, errors);
                }
                return errors;
            }
        }

        private static void CheckAgentInventoryId(DeleteAgentInventoryActivity activity,
                                                  ValidationErrorCollection errors)
        {
            // Only the binding is tested, so a value assigned directly still adds error 5001. The
            // false argument makes it an error, not a warning.
            if (activity.GetBinding(AgentInventoryIdProperty) == null)
            {
                var name = activity.GetMemberName(x => x.AgentInventoryId);
                var message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name);
                var ex = new ValidationError(message, 5001, false, name);
                errors.Add(ex);
            }
        }
        #endregion ValidatorClass
    }
}
